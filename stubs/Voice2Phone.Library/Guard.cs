// A small working replacement of the helper library the program was written against: argument checks.
using System;

namespace Voice2Phone.Library.Helpers
{
    public static class Guard
    {
        public static void ArgumentNotNull(object value, string name)
        {
            if (value == null)
                throw new ArgumentNullException(name);
        }

        public static void ArgumentNotNullOrEmptyString(string value, string name)
        {
            ArgumentNotNull(value, name);
            if (value.Length == 0)
                throw new ArgumentException("Value cannot be empty.", name);
        }

        public static void ArgumentNotNullOrWhiteString(string value, string name)
        {
            ArgumentNotNull(value, name);
            if (IsNullOrWhiteString(value))
                throw new ArgumentException("Value cannot be empty or white space.", name);
        }

        public static bool IsNullOrWhiteString(string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }
    }
}
