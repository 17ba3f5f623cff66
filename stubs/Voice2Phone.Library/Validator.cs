// A small working replacement of the helper library the program was written against: value checks.
using System;

namespace Voice2Phone.Library
{
    public static class Validator
    {
        public static void CheckStringForNull(string value, string name)
        {
            if (value == null)
                throw new ArgumentNullException(name);
        }
    }
}
