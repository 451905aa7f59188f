/*
 * Adds a timestamp to ContentBase and builds header and footer labels from the inherited Prefix()
 * plus fixed IdGenerator strings.
 */
using System;
using App.ArticleScoring;

namespace IntTuples
{
    public class DatedEntry : ContentBase
    {
        public DateTime Timestamp()
        {
            return timestamp;
        }
        public void Timestamp(DateTime value)
        {
            timestamp = value;
        }
        public string HeaderLabel()
        {
            return Prefix() + Resources.IdGenerator.aasc();
        }
        public string FooterLabel()
        {
            return Prefix() + Resources.IdGenerator.aasd();
        }
        /// <summary>
        /// Holds DateTime.MinValue until a timestamp is set.
        /// </summary>
        private DateTime timestamp;
    }
}
