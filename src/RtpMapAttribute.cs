using System;

/// <summary>
/// The attribute line that maps a payload type to its format ("rtpmap").
/// </summary>
public sealed class RtpMapAttribute : SdpField
{
    private readonly MediaFormat format;

    // ':' is where AttributeField.Parse splits the type name from the argument.
    public RtpMapAttribute(MediaFormat format) : base(StringTable.Get(995286801), StringTable.Get(995286877) + ":" + format)
    {
        this.format = format;
    }

    /// <summary>
    /// Reads the argument "number detail".
    /// </summary>
    public RtpMapAttribute(string text) : this(Parse(text))
    {
    }

    public MediaFormat GetFormat()
    {
        return this.format;
    }

    private static MediaFormat Parse(string text)
    {
        string[] terms = text.Split(new char[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
        if (terms.Length != 2)
            throw new ArgumentException(text);
        return new MediaFormat(int.Parse(terms[0]), terms[1].Trim());
    }
}
