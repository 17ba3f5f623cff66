using System;

/// <summary>
/// Audio played into a call; it tells when it has finished.
/// </summary>
internal abstract class AudioSource : IDisposable
{
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected abstract void OnOpen(DispatchQueue queue, SipContext context);

    protected virtual void Dispose(bool disposing)
    {
    }

    protected void OnCompleted(EventArgs e)
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }
}
