using System;

/// <summary>
/// An RTP packet (RFC 3550): payload type, sequence number, timestamp, SSRC and payload.
/// </summary>
internal sealed class RtpPacket
{
    private readonly uint payloadType;

    private readonly ushort sequence;

    private readonly uint timestamp;

    private readonly uint ssrc;

    private readonly byte[] payload;

    public RtpPacket(uint payloadType, ushort sequence, uint timestamp, uint ssrc, byte[] payload)
    {
        this.payloadType = payloadType;
        this.sequence = sequence;
        this.timestamp = timestamp;
        this.ssrc = ssrc;
        this.payload = payload;
    }

    public uint GetPayloadType()
    {
        return this.payloadType;
    }

    public byte[] GetPayload()
    {
        return this.payload;
    }

    public byte[] ToBytes()
    {
        byte[] data = new byte[12 + this.payload.Length];
        data[0] = 0x80;
        data[1] = (byte)(this.payloadType & 0x7F);
        data[2] = (byte)(this.sequence >> 8);
        data[3] = (byte)this.sequence;
        for (int i = 0; i < 4; i++)
        {
            data[4 + i] = (byte)(this.timestamp >> (24 - (8 * i)));
            data[8 + i] = (byte)(this.ssrc >> (24 - (8 * i)));
        }

        Buffer.BlockCopy(this.payload, 0, data, 12, this.payload.Length);
        return data;
    }
}
