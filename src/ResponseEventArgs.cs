using System;
using System.Net;

/// <summary>
/// A response received by a connection, or the error met while reading it.
/// </summary>
public sealed class ResponseEventArgs : EventArgs
{
    private readonly SipResponse message;
    private readonly Exception error;

    public ResponseEventArgs(string text, IPEndPoint remoteEndPoint)
    {
        try
        {
            this.message = new SipResponse(text);
        }
        catch (Exception ex)
        {
            this.error = ex;
        }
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
