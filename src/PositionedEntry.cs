using System;

/// <summary>
/// The payload-format line of a session description.
/// </summary>
public sealed class PositionedEntry : Attribute
{
    public PositionedEntry(MediaFormat format) : base(null, null)
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }

    public PositionedEntry(string text) : base(null, null)
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }

    public object Detail()
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }
}
