using System;

/// <summary>
/// An audio sink of the dispatch queue: its callback takes a buffer each period.
/// </summary>
public sealed class WorkResult
{
    public WorkResult(DispatchQueue queue, int sampleRate, int channels, int bitsPerSample, Action<AudioBuffer> callback)
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public void Dispose()
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }
}
