using System;

/// <summary>
/// An audio output a call's sound can be routed to.
/// </summary>
internal sealed class AudioOutput
{
    public WorkResult GetSink()
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }
}
