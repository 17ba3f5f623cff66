using System;
using System.Net;

/// <summary>
/// A connection over a UDP socket bound to a local port.
/// </summary>
public sealed class UdpConnection : Connection
{
    public UdpConnection(int port)
    {
        throw new NotImplementedException("SIP transport, transactions and calls, and a SIP peer stand-in to call");
    }

    public override IAsyncResult BeginTransmit(byte[] buffer, IPEndPoint endPoint, AsyncCallback callback, object asyncState)
    {
        throw new NotImplementedException("SIP transport, transactions and calls, and a SIP peer stand-in to call");
    }

    public override void EndTransmit(IAsyncResult ar)
    {
        throw new NotImplementedException("SIP transport, transactions and calls, and a SIP peer stand-in to call");
    }

    public override bool IsReliable()
    {
        return false;
    }
}
