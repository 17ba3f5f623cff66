using System;
using System.Net;

/// <summary>
/// A network address of a session description.
/// </summary>
public sealed class Dimensions
{
    public Dimensions(string a, string b, string c)
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }

    public static explicit operator Dimensions(IPAddress address)
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }

    public string GetText()
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }
}
