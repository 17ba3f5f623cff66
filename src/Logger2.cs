using System;
using System.IO;

/// <summary>
/// The calling run's log file: one entry per final disposition.
/// </summary>
internal static class Logger2
{
    public static void OpenLogFile(string fileName, FileMode mode, FileShare share)
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }

    public static void CreateLogEntry(ProgressItem item, ContactRow row, ResultStatus disposition, DateTime timestamp)
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }

    public static void CloseLogFile()
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }
}
