using System;
using System.IO;

/// <summary>
/// Plays a stream of sound into the dispatch queue.
/// </summary>
internal sealed class StreamPlayer : IDisposable
{
    public StreamPlayer(DispatchQueue queue, Stream stream)
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public WorkItem GetSource()
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public void AddCompleted(EventHandler<EventArgs> handler)
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public void Restart()
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public void Dispose()
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }
}
