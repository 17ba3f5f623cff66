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

    public RequestEventArgs(SipRequest message, IPEndPoint remoteEndPoint, Exception error)
    {
        this.message = message;
        this.remoteEndPoint = remoteEndPoint;
        this.error = error;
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
