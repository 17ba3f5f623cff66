using System;
using System.IO;

namespace AutoDialerOperator.Data.Entities
{
    /// <summary>
    /// The log-file settings of a calling list.
    /// </summary>
    [Serializable]
    internal sealed class LoggingEntity
    {
        public bool AcceptChanges { get; set; }

        public string FileName { get; set; }

        public FileShare FileShare { get; set; }

        public bool OverwriteFile { get; set; }

        public bool DialOnFile { get; set; }
    }
}
