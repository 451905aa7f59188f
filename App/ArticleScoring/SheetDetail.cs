/*
 * Holds the descriptive data for one sheet: caption, description, comment, key, a visibility flag
 * and a location, with no logic beyond reading and writing them. Most values use overloaded method
 * pairs, where the parameterless overload returns the field and the one-argument overload replaces
 * it, while Key and Location are ordinary properties.
 */
namespace App.ArticleScoring
{
    public class SheetDetail
    {
        public string Caption()
        {
            return caption;
        }
        public void Caption(string value)
        {
            caption = value;
        }
        public string Description()
        {
            return description;
        }
        public void Description(string value)
        {
            description = value;
        }
        public string Comment()
        {
            return comment;
        }
        public void Comment(string value)
        {
            comment = value;
        }
        public string Key
        {
            get
            {
                return key;
            }
            set
            {
                key = value;
            }
        }
        public bool Visible()
        {
            return visible;
        }
        public void Visible(bool value)
        {
            visible = value;
        }
        public string Location
        {
            get
            {
                return location;
            }
            set
            {
                location = value;
            }
        }
        /// <summary>
        /// Caption, description and comment each receive the result of Resources.IdGenerator.wat()
        /// when an instance is constructed.
        /// </summary>
        private string caption = Resources.IdGenerator.wat();
        private string description = Resources.IdGenerator.wat();
        private string comment = Resources.IdGenerator.wat();
        /// <summary>
        /// Key and location have no initializer, so they stay null until assigned, and visible
        /// starts false.
        /// </summary>
        private string key;
        private bool visible;
        private string location;
    }
}
