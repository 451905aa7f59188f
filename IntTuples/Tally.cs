/*
 * Keeps a count, its own prefix and suffix text and an enabled flag on top of ContentBase. Summary
 * combines the inherited prefix with a fixed IdGenerator string and the count.
 */
using App.ArticleScoring;

namespace IntTuples
{
    public class Tally : ContentBase
    {
        public int Count()
        {
            return count;
        }
        public void Count(int value)
        {
            count = value;
        }
        /// <summary>
        /// PrefixText reads and writes the prefix field. Summary uses Prefix() instead.
        /// </summary>
        public string PrefixText()
        {
            return prefix;
        }
        public void PrefixText(string value)
        {
            prefix = value;
        }
        public bool Enabled()
        {
            return enabled;
        }
        public void Enabled(bool value)
        {
            enabled = value;
        }
        public string Suffix()
        {
            return suffix;
        }
        public void Suffix(string value)
        {
            suffix = value;
        }
        /// <summary>
        /// For a count of 3 this gives Prefix(), then the aask() text, then "3"; the stored suffix
        /// and the enabled flag play no part.
        /// </summary>
        public string Summary()
        {
            return $"{Prefix()}{Resources.IdGenerator.aask()}{Count()}";
        }
        /// <summary>
        /// Prefix and suffix each start with the result of wat(), count starts at 0 and enabled
        /// starts false.
        /// </summary>
        private string prefix = Resources.IdGenerator.wat();
        private int count;
        private bool enabled;
        private string suffix = Resources.IdGenerator.wat();
    }
}
