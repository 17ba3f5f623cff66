using System;
using System.IO;
using Voice2Phone.Library.Helpers;

/// <summary>
/// The program's log file: the lines written go to the file set last, or nowhere when none is.
/// </summary>
internal static class Logger
{
    private static string logFile = string.Empty;

    public static void SetLogFile(string path)
    {
        logFile = path ?? string.Empty;
    }

    public static void Write(string text)
    {
        if (!Guard.IsNullOrWhiteString(logFile))
        {
            File.AppendAllText(logFile, text + Environment.NewLine);
        }
    }
}
