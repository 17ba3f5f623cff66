using System;

/// <summary>
/// A call has ended, with the error that ended it, if any.
/// </summary>
public sealed class ContextEndedEventArgs : EventArgs
{
    private readonly SipContext context;
    private readonly Exception error;

    public ContextEndedEventArgs(SipContext context, Exception error)
    {
        this.context = context;
        this.error = error;
    }

    public SipContext GetContext()
    {
        return this.context;
    }

    public Exception GetError()
    {
        return this.error;
    }
}
