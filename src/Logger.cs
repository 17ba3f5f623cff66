using System;

/// <summary>
/// The program's log file.
/// </summary>
internal static class Logger
{
    public static void SetLogFile(string path)
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }

    public static void Write(string text)
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }
}
