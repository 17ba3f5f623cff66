using System;
using System.Net;

/// <summary>
/// Text received by a connection that does not start with the response prefix.
/// </summary>
public sealed class PlainMessageEventArgs : EventArgs
{
    private readonly string text;
    private readonly IPEndPoint remoteEndPoint;

    public PlainMessageEventArgs(string text, IPEndPoint remoteEndPoint)
    {
        this.text = text;
        this.remoteEndPoint = remoteEndPoint;
    }

    public string GetText()
    {
        return this.text;
    }

    public IPEndPoint GetRemoteEndPoint()
    {
        return this.remoteEndPoint;
    }
}
