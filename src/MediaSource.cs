using System;

/// <summary>
/// An audio source of the audio router: its callback fills a buffer each period.
/// </summary>
public sealed class MediaSource : IDisposable
{
    private readonly Action<AudioBuffer> callback;

    private readonly AudioBuffer buffer;

    private bool disposed;

    public MediaSource(AudioRouter queue, int sampleRate, int channels, int bitsPerSample, Action<AudioBuffer> callback)
    {
        this.callback = callback;
        this.buffer = new AudioBuffer(sampleRate * channels * (bitsPerSample / 8) * queue.GetBufferMilliseconds() / 1000);
    }

    public bool IsDisposed()
    {
        return this.disposed;
    }

    /// <summary>
    /// Reads one period; a short read is padded with silence, an empty or disposed one gives null.
    /// </summary>
    public AudioBuffer Read()
    {
        lock (this)
        {
            if (this.disposed)
            {
                return null;
            }

            this.buffer.SetLength(0);
            this.callback(this.buffer);
            int length = Math.Min(this.buffer.GetLength(), this.buffer.GetData().Length);
            if (length <= 0)
            {
                return null;
            }

            Array.Clear(this.buffer.GetData(), length, this.buffer.GetData().Length - length);
            this.buffer.SetLength(this.buffer.GetData().Length);
            return this.buffer;
        }
    }

    /// <summary>
    /// Stops the callback; returns once a callback under way has finished.
    /// </summary>
    public void Dispose()
    {
        lock (this)
        {
            this.disposed = true;
        }
    }
}
