using System;
using System.Net;

/// <summary>
/// Text received by a connection that starts with the response prefix.
/// </summary>
public sealed class PrefixedMessageEventArgs : EventArgs
{
    private readonly string text;
    private readonly IPEndPoint remoteEndPoint;

    public PrefixedMessageEventArgs(string text, IPEndPoint remoteEndPoint)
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
