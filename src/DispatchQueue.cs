using System;

/// <summary>
/// Moves audio from sources to sinks every buffer period.
/// </summary>
public sealed class DispatchQueue
{
    public DispatchQueue()
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public int GetSampleRate()
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public int GetChannels()
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public int GetChannelCount()
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public int GetBitsPerSample()
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public int GetBufferMilliseconds()
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public void Connect(WorkItem source, WorkResult[] sinks)
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public void Disconnect(WorkItem source, WorkResult[] sinks)
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public void TryDispatch(WorkItem source, WorkResult[] sinks)
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public void Shutdown()
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }
}
