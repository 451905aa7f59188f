/*
 * Holds one numbered sheet entry: a code, a label, a note, a reference, a source, a target and an
 * active flag, stored as plain mutable values with no validation or logic. Each value except
 * Reference is read through a parameterless method and written through a same-named overload that
 * takes the new value, and Reference is an ordinary property.
 */
namespace App.ArticleScoring
{
    public class SheetEntry
    {
        public int Number()
        {
            return number;
        }
        public void Number(int value)
        {
            number = value;
        }
        public string Code()
        {
            return code;
        }
        public void Code(string value)
        {
            code = value;
        }
        public string Label()
        {
            return label;
        }
        public void Label(string value)
        {
            label = value;
        }
        public string Note()
        {
            return note;
        }
        public void Note(string value)
        {
            note = value;
        }
        public string Reference
        {
            get
            {
                return reference;
            }
            set
            {
                reference = value;
            }
        }
        public string Source()
        {
            return source;
        }
        public void Source(string value)
        {
            source = value;
        }
        public string Target()
        {
            return target;
        }
        public void Target(string value)
        {
            target = value;
        }
        public bool IsActive()
        {
            return isActive;
        }
        public void IsActive(bool value)
        {
            isActive = value;
        }
        /// <summary>
        /// Number starts at 0 and isActive starts false until set.
        /// </summary>
        private int number;
        /// <summary>
        /// Code, label, note, source and target each start with the value
        /// Resources.IdGenerator.wat() returns at construction, while reference is null until set.
        /// </summary>
        private string code = Resources.IdGenerator.wat();
        private string label = Resources.IdGenerator.wat();
        private string note = Resources.IdGenerator.wat();
        private string reference;
        private string source = Resources.IdGenerator.wat();
        private string target = Resources.IdGenerator.wat();
        private bool isActive;
    }
}
