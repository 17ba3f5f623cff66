using System;

/// <summary>
/// The item of the calling list a progress report is about: the line, and when its run began.
/// </summary>
internal sealed class ProgressItem
{
    private readonly DialerLine line;
    private readonly DateTime started;

    public ProgressItem(DialerLine line, DateTime started)
    {
        this.line = line;
        this.started = started;
    }

    /// <summary>
    /// The list row of the line.
    /// </summary>
    public object Row
    {
        get { return this.line.CurrentRow(); }
    }

    public DialerLine GetLine()
    {
        return this.line;
    }

    public DateTime GetStarted()
    {
        return this.started;
    }
}
