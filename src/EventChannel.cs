using System;

/// <summary>
/// Plays a sound file into the dispatch queue.
/// </summary>
internal sealed class EventChannel : IDisposable
{
    public EventChannel(DispatchQueue queue, string name)
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public WorkItem GetSource()
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public WorkItem GetWorkItem()
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public void AddCompleted(EventHandler<EventArgs> handler)
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public void Subscribe(EventHandler<EventArgs> handler)
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public void Dispose()
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }
}
