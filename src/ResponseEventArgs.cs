using System;

/// <summary>
/// A response received by a connection, or the error met while reading it.
/// </summary>
public sealed class ResponseEventArgs : EventArgs
{
    private readonly SipResponse message;
    private readonly Exception error;

    public ResponseEventArgs(SipResponse message, Exception error)
    {
        this.message = message;
        this.error = error;
    }

    public SipResponse GetMessage()
    {
        return this.message;
    }

    public Exception GetError()
    {
        return this.error;
    }
}
