using System;
using System.IO;

/// <summary>
/// The calling run's log file: one line per final disposition, the line's call record.
/// </summary>
internal static class CallLog
{
    private static readonly object sync = new object();
    private static StreamWriter writer;

    public static void OpenLogFile(string fileName, FileMode mode, FileShare share)
    {
        lock (sync)
        {
            CloseLogFile();
            writer = new StreamWriter(new FileStream(fileName, mode, FileAccess.Write, share));
            writer.AutoFlush = true;
        }
    }

    public static void CreateLogEntry(ProgressItem item, ContactRow row, ResultStatus disposition, DateTime timestamp)
    {
        lock (sync)
        {
            if (writer == null)
            {
                return;
            }

            CallRecord record = new CallRecord(item.GetLine());
            record.Callee(row.HeaderPhoneNumber);
            record.Caller(item.GetLine().AgentName());
            record.Reason(disposition.ToString());
            TimeSegment segment = new TimeSegment();
            segment.StartTime(item.GetStarted());
            segment.EndTime(timestamp);
            segment.Text(row.HeaderName);
            record.Segments().Add(segment);
            writer.WriteLine(record.ToString());
        }
    }

    public static void CloseLogFile()
    {
        lock (sync)
        {
            if (writer != null)
            {
                writer.Dispose();
                writer = null;
            }
        }
    }
}
