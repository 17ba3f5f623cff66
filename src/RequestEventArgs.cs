using System;
using System.Net;

/// <summary>
/// A request received by a connection, or the error met while reading it.
/// </summary>
public sealed class RequestEventArgs : EventArgs
{
    private readonly SipRequest message;
    private readonly IPEndPoint remoteEndPoint;
    private readonly Exception error;

    public RequestEventArgs(string text, IPEndPoint remoteEndPoint)
    {
        this.remoteEndPoint = remoteEndPoint;
        try
        {
            this.message = new SipRequest(text);
        }
        catch (Exception ex)
        {
            this.error = ex;
        }
    }

    public SipRequest GetMessage()
    {
        return this.message;
    }

    public IPEndPoint GetRemoteEndPoint()
    {
        return this.remoteEndPoint;
    }

    public Exception GetError()
    {
        return this.error;
    }
}
