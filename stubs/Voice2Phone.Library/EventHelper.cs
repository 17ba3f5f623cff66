// A small working replacement of the helper library the program was written against: event raising.
using System;

namespace Voice2Phone.Library.Helpers
{
    public static class EventHelper
    {
        public static void Fire<T>(EventHandler<T> handler, object sender, T args) where T : EventArgs
        {
            if (handler != null)
                handler(sender, args);
        }
    }
}
