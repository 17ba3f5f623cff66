using System;
using System.Net;

/// <summary>
/// A call: its INVITE dialog, its state and its audio.
/// </summary>
public sealed class SipContext
{
    public SipContext(SessionHost host, SipContact from, SipContact to, Connection connection, AuthChallenge[] challenges, Sip.SipUri target)
    {
        throw new NotImplementedException("SIP transport, transactions and calls, and a SIP peer stand-in to call");
    }

    public object UserData { get; set; }

    public SipContextState State
    {
        get { throw new NotImplementedException("SIP transport, transactions and calls, and a SIP peer stand-in to call"); }
    }

    public void Start()
    {
        throw new NotImplementedException("SIP transport, transactions and calls, and a SIP peer stand-in to call");
    }

    public void Terminate()
    {
        throw new NotImplementedException("SIP transport, transactions and calls, and a SIP peer stand-in to call");
    }

    public bool Matches(ISipMessage message)
    {
        throw new NotImplementedException("SIP transport, transactions and calls, and a SIP peer stand-in to call");
    }

    public void HandleRequest(SipRequest request, Connection connection, IPEndPoint remoteEndPoint)
    {
        throw new NotImplementedException("SIP transport, transactions and calls, and a SIP peer stand-in to call");
    }

    public void HandleResponse(SipResponse response)
    {
        throw new NotImplementedException("SIP transport, transactions and calls, and a SIP peer stand-in to call");
    }

    public CallState GetState()
    {
        throw new NotImplementedException("SIP transport, transactions and calls, and a SIP peer stand-in to call");
    }

    public string GetStatusText()
    {
        throw new NotImplementedException("SIP transport, transactions and calls, and a SIP peer stand-in to call");
    }

    public object GetLine()
    {
        throw new NotImplementedException("SIP transport, transactions and calls, and a SIP peer stand-in to call");
    }

    public WorkItem GetReceiveSource()
    {
        throw new NotImplementedException("SIP transport, transactions and calls, and a SIP peer stand-in to call");
    }

    public WorkResult GetSendSink()
    {
        throw new NotImplementedException("SIP transport, transactions and calls, and a SIP peer stand-in to call");
    }
}
