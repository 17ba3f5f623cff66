using System;

/// <summary>
/// Progress of a calling run: the line and item concerned, its result, and the counts so far.
/// </summary>
internal sealed class ProgressEventArgs : EventArgs
{
    private readonly DialerLine line;
    private readonly ResultStatus status;

    public ProgressEventArgs(ProgressItem item, DialerLine line, ResultStatus status, int completedCalls, int totalCalls, DateTime timestamp)
    {
        this.Item = item;
        this.line = line;
        this.status = status;
        this.CompletedCalls = completedCalls;
        this.TotalCalls = totalCalls;
        this.Timestamp = timestamp;
    }

    public ProgressItem Item { get; private set; }

    public int CompletedCalls { get; private set; }

    public int TotalCalls { get; private set; }

    public DateTime Timestamp { get; private set; }

    public ResultStatus Disposition
    {
        get { return this.status; }
    }

    public ResultStatus Status()
    {
        return this.status;
    }

    public DialerLine Line()
    {
        return this.line;
    }
}
