using System;

/// <summary>
/// An RTP payload format.
/// </summary>
public sealed class MediaFormat
{
    public static readonly MediaFormat Pcmu;
    public static readonly MediaFormat Pcma;
    public static readonly MediaFormat TelephoneEvent;

    public MediaFormat(int number, string detail)
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }

    public int GetNumber()
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }

    public static int[] ToNumbers(MediaFormat[] formats)
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }
}
