using System;

/// <summary>
/// Builds and parses the RTP packets of one stream.
/// </summary>
internal sealed class RtpCodec
{
    public RtpPacket BuildPacket(byte[] payload, uint payloadType)
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public RtpPacket ParsePacket(byte[] data)
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public DtmfEvent ParseDtmf(RtpPacket packet)
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }
}
