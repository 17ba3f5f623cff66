using System;

/// <summary>
/// Builds and parses the RTP packets of one stream (RFC 3550) and its telephone-events (RFC 4733).
/// </summary>
internal sealed class RtpCodec
{
    private const string Digits = "0123456789*#ABCD";

    private static readonly Random Randomizer = new Random();

    private readonly uint ssrc;

    private ushort sequence;

    private uint timestamp;

    public RtpCodec()
    {
        lock (Randomizer)
        {
            this.ssrc = (uint)Randomizer.Next();
            this.sequence = (ushort)Randomizer.Next();
            this.timestamp = (uint)Randomizer.Next();
        }
    }

    /// <summary>
    /// Builds the next packet of the stream; G.711 payloads hold one sample per byte.
    /// </summary>
    public RtpPacket BuildPacket(byte[] payload, uint payloadType)
    {
        lock (this)
        {
            RtpPacket packet = new RtpPacket(payloadType, this.sequence++, this.timestamp, this.ssrc, payload);
            this.timestamp += (uint)payload.Length;
            return packet;
        }
    }

    /// <summary>
    /// Parses a packet; null when it is no RTP version 2 packet.
    /// </summary>
    public RtpPacket ParsePacket(byte[] data)
    {
        if (data.Length < 12 || (data[0] >> 6) != 2)
        {
            return null;
        }

        int offset = 12 + (4 * (data[0] & 0x0F));
        int end = data.Length - ((data[0] & 0x20) != 0 ? data[data.Length - 1] : 0);
        if ((data[0] & 0x10) != 0)
        {
            if (offset + 4 > end)
            {
                return null;
            }

            offset += 4 + (4 * ((data[offset + 2] << 8) | data[offset + 3]));
        }

        if (offset > end)
        {
            return null;
        }

        byte[] payload = new byte[end - offset];
        Buffer.BlockCopy(data, offset, payload, 0, payload.Length);
        return new RtpPacket(
            (uint)(data[1] & 0x7F),
            (ushort)((data[2] << 8) | data[3]),
            ((uint)data[4] << 24) | ((uint)data[5] << 16) | ((uint)data[6] << 8) | data[7],
            ((uint)data[8] << 24) | ((uint)data[9] << 16) | ((uint)data[10] << 8) | data[11],
            payload);
    }

    /// <summary>
    /// Reads the telephone-event of a packet; null unless it is a DTMF digit.
    /// </summary>
    public DtmfEvent ParseDtmf(RtpPacket packet)
    {
        byte[] payload = packet.GetPayload();
        if (payload.Length < 4 || payload[0] >= Digits.Length)
        {
            return null;
        }

        return new DtmfEvent(Digits[payload[0]], (payload[2] << 8) | payload[3]);
    }
}
