using System;
using System.Collections.Generic;

/// <summary>
/// The media line of a session description: port and payload formats.
/// </summary>
public sealed class ParsedRecord : Attribute
{
    public ParsedRecord(int port, MediaFormat[] formats) : base(null, null)
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }

    public int Code()
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }

    public List<int> Values()
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }
}
