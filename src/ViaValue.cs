using System;

/// <summary>
/// One value of a Via header.
/// </summary>
public sealed class ViaValue
{
    public string Branch
    {
        get { throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions"); }
    }
}
