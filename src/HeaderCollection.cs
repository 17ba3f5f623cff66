using System;

/// <summary>
/// The headers of a SIP message.
/// </summary>
public sealed class HeaderCollection
{
    public void Add(Header[] headers)
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }

    public T[] Get<T>(string name)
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

    public ProxyAuthenticateHeader Authorization()
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }

    public ProxyAuthenticateHeader ProxyAuthorization()
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }

    public ProxyAuthenticateHeader ProxyAuthenticate()
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }

    public ProxyAuthenticateHeader WwwAuthenticate()
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }
}
