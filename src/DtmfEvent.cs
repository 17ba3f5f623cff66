using System;

/// <summary>
/// A telephone-event carried in RTP.
/// </summary>
internal sealed class DtmfEvent
{
    public char GetDigit()
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public int GetDuration()
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }
}
