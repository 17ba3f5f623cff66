using System;

/// <summary>
/// A route header: a list of URIs.
/// </summary>
public sealed class HeaderEntry : HeaderBase<HeaderValue2>
{
    public HeaderEntry(string name, Sip.SipUri uri) : base(name)
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }

    public Sip.SipUri FirstUri()
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }
}
