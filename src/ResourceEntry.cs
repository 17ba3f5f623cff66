using System;

/// <summary>
/// The connection line of a session description.
/// </summary>
public sealed class ResourceEntry : Attribute
{
    public ResourceEntry(Dimensions address) : base(null, null)
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }

    public Dimensions Target()
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }
}
