using System;

/// <summary>
/// An audio source of the dispatch queue: its callback fills a buffer each period.
/// </summary>
public sealed class WorkItem
{
    public WorkItem(DispatchQueue queue, int sampleRate, int channels, int bitsPerSample, Action<AudioBuffer> callback)
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }
}
