using System;

/// <summary>
/// Audio played into a call; it tells when it has finished.
/// </summary>
internal abstract class AudioSource : IDisposable
{
    private EventHandler<EventArgs> completed;

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Starts playing into the call on the queue.
    /// </summary>
    public void Open(AudioRouter queue, SipContext context)
    {
        this.OnOpen(queue, context);
    }

    public void AddCompleted(EventHandler<EventArgs> handler)
    {
        this.completed += handler;
    }

    protected abstract void OnOpen(AudioRouter queue, SipContext context);

    protected virtual void Dispose(bool disposing)
    {
    }

    protected void OnCompleted(EventArgs e)
    {
        EventRaiser.RaiseEvent(this.completed, this, e);
    }
}
