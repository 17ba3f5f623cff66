using System;

/// <summary>
/// An RTP payload format: its payload type number and its "encoding/clock rate" detail.
/// </summary>
public sealed class MediaFormat
{
    // RFC 3551 static payload types, and the dynamic type commonly used for RFC 4733 events.
    public static readonly MediaFormat Pcmu = new MediaFormat(0, "PCMU/8000");
    public static readonly MediaFormat Pcma = new MediaFormat(8, "PCMA/8000");
    public static readonly MediaFormat TelephoneEvent = new MediaFormat(101, "telephone-event/8000");

    private readonly int number;
    private readonly string detail;

    public MediaFormat(int number, string detail)
    {
        this.number = number;
        this.detail = detail;
    }

    public int GetNumber()
    {
        return this.number;
    }

    public static int[] ToNumbers(MediaFormat[] formats)
    {
        ArgumentGuard.RequireNotNull(formats, "formats");
        return Array.ConvertAll(formats, format => format.number);
    }

    /// <summary>
    /// MediaDescription.GetFormats reads an rtpmap line's format both as its number and as its detail.
    /// </summary>
    public static explicit operator int(MediaFormat format)
    {
        return format.number;
    }

    public static explicit operator string(MediaFormat format)
    {
        return format.detail;
    }

    public override string ToString()
    {
        return this.number + " " + this.detail;
    }
}
