/*
 * Holds display settings in private fields behind get/set method pairs, plus the auto-property
 * Caption; each setter stores its value without checks.
 */
namespace App.Documents
{
    public class DisplayOptions
    {
        private int level;
        private string prefix;
        private string suffix;
        /// <summary>
        /// The initializer runs once for each new instance, so every object starts with its own
        /// result from Resources.IdGenerator.NewId() until SetPattern replaces it.
        /// </summary>
        private string pattern = Resources.IdGenerator.NewId();
        private double scale = 1d;
        private bool isEnabled;

        public int GetLevel() => level;
        public void SetLevel(int value) => level = value;

        public string GetPrefix() => prefix;
        public void SetPrefix(string value) => prefix = value;

        public string GetSuffix() => suffix;
        public void SetSuffix(string value) => suffix = value;

        public string Caption { get; set; }

        public string GetPattern() => pattern;
        public void SetPattern(string value) => pattern = value;

        public double GetScale() => scale;
        public void SetScale(double value) => scale = value;

        public bool GetIsEnabled() => isEnabled;
        public void SetIsEnabled(bool value) => isEnabled = value;
    }
}
