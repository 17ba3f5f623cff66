using System;

/// <summary>
/// The origin line of a session description.
/// </summary>
public sealed class OriginField : Attribute
{
    public OriginField(Dimensions address) : base(null, null)
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }
}
