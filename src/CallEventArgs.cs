using System;

/// <summary>
/// The state or status of a call has changed.
/// </summary>
public sealed class CallEventArgs : EventArgs
{
    private readonly SipContext context;

    public CallEventArgs(SipContext context)
    {
        this.context = context;
    }

    public SipContext GetContext()
    {
        return this.context;
    }
}
