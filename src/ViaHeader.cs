using System;

/// <summary>
/// The Via header of a request.
/// </summary>
public sealed class ViaHeader : Header
{
    private ViaHeader(string name) : base(name)
    {
    }

    public void Branch(string value)
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }
}
