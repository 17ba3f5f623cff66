using System;

/// <summary>
/// A SIP response.
/// </summary>
public sealed class SipResponse : ISipMessage
{
    public CSeqHeader CSeq
    {
        get { throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions"); }
    }

    public ViaValue TopVia
    {
        get { throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions"); }
    }

    public StatusCode Status()
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }

    public HeaderCollection Headers()
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }

    public StringHeader CallId()
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }

    public FromToHeader From()
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }

    public FromToHeader To()
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }

    public bool IsValid()
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }

    public bool TryParse(ref string error)
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }
}
