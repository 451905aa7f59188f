/*
 * Keeps a list of sheet details on top of ContentBase, with heading and trailer labels formed from
 * the inherited Prefix() plus fixed IdGenerator strings.
 */
using System.Collections.Generic;
using App.ArticleScoring;

namespace IntTuples
{
    public class SheetGroup : ContentBase
    {
        public List<SheetDetail> Sheets()
        {
            return sheets;
        }
        public void Sheets(List<SheetDetail> value)
        {
            sheets = value;
        }
        public string HeadingLabel()
        {
            return Prefix() + Resources.IdGenerator.aasg();
        }
        public string TrailerLabel()
        {
            return Prefix() + Resources.IdGenerator.aash();
        }
        /// <summary>
        /// Starts empty, and Sheets() hands out this same list, so changes made by callers affect
        /// the group.
        /// </summary>
        private List<SheetDetail> sheets = new List<SheetDetail>();
    }
}
