using System;
using System.Net;

/// <summary>
/// Hands the requests and responses a session host receives to the calls they belong to, and
/// raises the calls' state, status and error events.
/// </summary>
public sealed class RequestDispatcher
{
    public RequestDispatcher(SessionHost host)
    {
        throw new NotImplementedException("SIP transport, transactions and calls, and a SIP peer stand-in to call");
    }

    public bool Handle(SipRequest request, Connection connection, IPEndPoint remoteEndPoint)
    {
        throw new NotImplementedException("SIP transport, transactions and calls, and a SIP peer stand-in to call");
    }

    public bool Handle(SipResponse response)
    {
        throw new NotImplementedException("SIP transport, transactions and calls, and a SIP peer stand-in to call");
    }

    public void AddHandler(EventHandler<CallEventArgs> handler)
    {
        throw new NotImplementedException("SIP transport, transactions and calls, and a SIP peer stand-in to call");
    }

    public void RemoveHandler(EventHandler<CallEventArgs> handler)
    {
        throw new NotImplementedException("SIP transport, transactions and calls, and a SIP peer stand-in to call");
    }

    public void AddStatusHandler(EventHandler<CallEventArgs> handler)
    {
        throw new NotImplementedException("SIP transport, transactions and calls, and a SIP peer stand-in to call");
    }

    public void RemoveStatusHandler(EventHandler<CallEventArgs> handler)
    {
        throw new NotImplementedException("SIP transport, transactions and calls, and a SIP peer stand-in to call");
    }

    public void AddHandler(EventHandler<CallErrorEventArgs> handler)
    {
        throw new NotImplementedException("SIP transport, transactions and calls, and a SIP peer stand-in to call");
    }

    public void RemoveHandler(EventHandler<CallErrorEventArgs> handler)
    {
        throw new NotImplementedException("SIP transport, transactions and calls, and a SIP peer stand-in to call");
    }
}
