// A small working replacement of the helper library the program was written against: single-instance check.
// The instance holds a byte-range lock on a file in the temporary folder; the lock is shared between
// processes on Windows and under Mono alike, and is released when the process ends.
using System.IO;
using System.Windows.Forms;

namespace Voice2Phone.Library.Helpers
{
    public sealed class InstanceChecker
    {
        private static readonly InstanceChecker instance = new InstanceChecker();
        private FileStream lockFile;

        public static InstanceChecker Instance
        {
            get { return instance; }
        }

        /// <summary>Returns true when <paramref name="count"/> instances named <paramref name="name"/> already run.</summary>
        public bool Check(string name, Form mainForm, int count)
        {
            var file = new FileStream(Path.Combine(Path.GetTempPath(), name + ".lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            for (int slot = 0; slot < count; slot++)
            {
                try
                {
                    file.Lock(slot, 1);
                    this.lockFile = file;
                    return false;
                }
                catch (IOException)
                {
                }
            }
            file.Dispose();
            return true;
        }
    }
}
