/*
 * Groups sheet entries under a title and a weight on top of ContentBase, and builds two labels by
 * appending fixed IdGenerator strings to the inherited Prefix(). The entry list is exposed and
 * replaced directly, so callers edit it in place.
 */
using System.Collections.Generic;
using App.ArticleScoring;

namespace IntTuples
{
    public class Batch : ContentBase
    {
        public string Title()
        {
            return title;
        }
        public void Title(string value)
        {
            title = value;
        }
        public double Weight()
        {
            return weight;
        }
        public void Weight(double value)
        {
            weight = value;
        }
        public List<SheetEntry> Entries()
        {
            return entries;
        }
        public void Entries(List<SheetEntry> value)
        {
            entries = value;
        }
        public string SummaryLabel()
        {
            return Prefix() + Resources.IdGenerator.aase();
        }
        public string DetailLabel()
        {
            return Prefix() + Resources.IdGenerator.aasf();
        }
        private string title = Resources.IdGenerator.wat();
        private double weight;
        /// <summary>
        /// Starts as an empty list; Entries() returns this same instance, so additions made by
        /// callers change the batch, and Entries(value) can replace it with another list or null.
        /// </summary>
        private List<SheetEntry> entries = new List<SheetEntry>();
    }
}
