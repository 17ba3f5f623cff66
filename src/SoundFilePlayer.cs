using System;
using System.IO;

/// <summary>
/// Plays a sound file into the audio router.
/// </summary>
internal sealed class SoundFilePlayer : IDisposable
{
    private readonly StreamPlayer player;

    public SoundFilePlayer(AudioRouter queue, string path)
    {
        using (Stream stream = File.OpenRead(path))
        {
            this.player = new StreamPlayer(queue, stream);
        }
    }

    public MediaSource GetSource()
    {
        return this.player.GetSource();
    }

    public void AddCompleted(EventHandler<EventArgs> handler)
    {
        this.player.AddCompleted(handler);
    }

    public void Dispose()
    {
        this.player.Dispose();
    }
}
