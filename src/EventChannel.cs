using System;
using System.IO;

/// <summary>
/// Plays a sound file into the dispatch queue.
/// </summary>
internal sealed class EventChannel : IDisposable
{
    private readonly StreamPlayer player;

    public EventChannel(DispatchQueue queue, string path)
    {
        using (Stream stream = File.OpenRead(path))
        {
            this.player = new StreamPlayer(queue, stream);
        }
    }

    public WorkItem GetSource()
    {
        return this.player.GetSource();
    }

    public WorkItem GetWorkItem()
    {
        return this.player.GetSource();
    }

    public void AddCompleted(EventHandler<EventArgs> handler)
    {
        this.player.AddCompleted(handler);
    }

    public void Subscribe(EventHandler<EventArgs> handler)
    {
        this.player.AddCompleted(handler);
    }

    public void Dispose()
    {
        this.player.Dispose();
    }
}
