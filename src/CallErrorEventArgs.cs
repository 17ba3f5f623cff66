using System;

/// <summary>
/// A call has met an error.
/// </summary>
public sealed class CallErrorEventArgs : EventArgs
{
    private readonly SipContext context;
    private readonly Exception error;

    public CallErrorEventArgs(SipContext context, Exception error)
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
