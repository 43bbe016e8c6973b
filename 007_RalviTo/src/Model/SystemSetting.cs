/*
 * Holds one key and its value as plain strings, with no mapping method; both stay null until set.
 */
namespace RalviTo.Model
{
    public class SystemSetting
    {
        private string _key;

        public string Key
        {
            get { return _key; }
            set { _key = value; }

        }

        private string _value;

        public string Value
        {
            get { return _value; }
            set { _value = value; }

        }
    }
}
