using System;

/// <summary>
/// An audio sink of the audio router: its callback takes a buffer each period.
/// </summary>
public sealed class MediaSink : IDisposable
{
    private readonly Action<AudioBuffer> callback;

    private readonly AudioBuffer mix;

    private bool disposed;

    public MediaSink(AudioRouter queue, int sampleRate, int channels, int bitsPerSample, Action<AudioBuffer> callback)
    {
        this.callback = callback;
        this.mix = new AudioBuffer(sampleRate * channels * (bitsPerSample / 8) * queue.GetBufferMilliseconds() / 1000);
    }

    public bool IsDisposed()
    {
        return this.disposed;
    }

    /// <summary>
    /// Writes one period: the only buffer as it is, several mixed as 16-bit samples.
    /// </summary>
    public void Write(AudioBuffer[] buffers)
    {
        lock (this)
        {
            if (this.disposed || buffers.Length == 0)
            {
                return;
            }

            if (buffers.Length == 1)
            {
                this.callback(buffers[0]);
                return;
            }

            byte[] data = this.mix.GetData();
            for (int i = 0; i + 1 < data.Length; i += 2)
            {
                int sum = 0;
                foreach (AudioBuffer buffer in buffers)
                {
                    if (i + 1 < buffer.GetLength())
                    {
                        sum += (short)(buffer.GetData()[i] | (buffer.GetData()[i + 1] << 8));
                    }
                }

                sum = Math.Max(short.MinValue, Math.Min(short.MaxValue, sum));
                data[i] = (byte)sum;
                data[i + 1] = (byte)(sum >> 8);
            }

            this.mix.SetLength(data.Length);
            this.callback(this.mix);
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
