using System;
using System.Collections.Generic;

/// <summary>
/// The media line of a session description: "audio port RTP/AVP formats...".
/// </summary>
public sealed class MediaField : SdpField
{
    private readonly int port;
    private readonly List<int> payloadTypes = new List<int>();

    public MediaField(int port, MediaFormat[] formats)
        : base(StringTable.Get(995286793), "audio " + port + " RTP/AVP " + string.Join(" ", MediaFormat.ToNumbers(formats)))
    {
        this.port = port;
        this.payloadTypes.AddRange(MediaFormat.ToNumbers(formats));
    }

    internal MediaField(string value) : base(StringTable.Get(995286793), value)
    {
        string[] terms = value.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (terms.Length < 3)
            throw new ArgumentException(value);

        this.port = int.Parse(terms[1]);
        for (int i = 3; i < terms.Length; i++)
            this.payloadTypes.Add(int.Parse(terms[i]));
    }

    /// <summary>
    /// The port.
    /// </summary>
    public int GetPort()
    {
        return this.port;
    }

    /// <summary>
    /// The payload type numbers, in order of preference.
    /// </summary>
    public List<int> GetPayloadTypes()
    {
        return this.payloadTypes;
    }
}
