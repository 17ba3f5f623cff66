using System;
using System.IO;
using System.Text;
using System.Threading;

/// <summary>
/// Plays a stream of sound (RIFF/WAVE PCM, 8 or 16 bits) into the audio router in the router's
/// format, and tells when it has reached the end.
/// </summary>
internal sealed class StreamPlayer : IDisposable
{
    private readonly MediaSource source;

    private readonly byte[] data;

    private readonly int sourceRate;

    private readonly int sourceChannels;

    private readonly int sourceBytes;

    private readonly int rate;

    private readonly int channels;

    private EventHandler<EventArgs> completed;

    private double position;

    private bool finished;

    public StreamPlayer(AudioRouter queue, Stream stream)
    {
        BinaryReader reader = new BinaryReader(stream);
        byte[] header = reader.ReadBytes(12);
        if (header.Length < 12 || Tag(header, 0) != "RIFF" || Tag(header, 8) != "WAVE")
        {
            throw new InvalidDataException();
        }

        int format = 0;
        while (this.data == null)
        {
            byte[] chunk = reader.ReadBytes(8);
            if (chunk.Length < 8)
            {
                throw new InvalidDataException();
            }

            int size = BitConverter.ToInt32(chunk, 4);
            if (Tag(chunk, 0) == "data")
            {
                this.data = reader.ReadBytes(size);
            }
            else if (Tag(chunk, 0) == "fmt " && size >= 16)
            {
                byte[] body = reader.ReadBytes(size + (size & 1));
                format = BitConverter.ToUInt16(body, 0);
                this.sourceChannels = BitConverter.ToUInt16(body, 2);
                this.sourceRate = BitConverter.ToInt32(body, 4);
                this.sourceBytes = BitConverter.ToUInt16(body, 14) / 8;
            }
            else
            {
                reader.ReadBytes(size + (size & 1));
            }
        }

        if ((format != 1 && format != 0xFFFE) || this.sourceChannels < 1 || this.sourceRate < 1 || (this.sourceBytes != 1 && this.sourceBytes != 2))
        {
            throw new InvalidDataException();
        }

        this.rate = queue.GetSampleRate();
        this.channels = queue.GetChannels();
        this.source = new MediaSource(queue, this.rate, this.channels, 16, new Action<AudioBuffer>(this.Read));
    }

    public MediaSource GetSource()
    {
        return this.source;
    }

    public void AddCompleted(EventHandler<EventArgs> handler)
    {
        this.completed += handler;
    }

    /// <summary>
    /// Plays again from the start.
    /// </summary>
    public void Restart()
    {
        lock (this.data)
        {
            this.position = 0;
            this.finished = false;
        }
    }

    public void Dispose()
    {
        this.source.Dispose();
    }

    private static string Tag(byte[] data, int offset)
    {
        return Encoding.ASCII.GetString(data, offset, 4);
    }

    private void Read(AudioBuffer buffer)
    {
        byte[] output = buffer.GetData();
        int frames = 0;
        lock (this.data)
        {
            int total = this.data.Length / (this.sourceChannels * this.sourceBytes);
            for (; frames < output.Length / (2 * this.channels) && (int)this.position < total; frames++)
            {
                int sample = 0;
                for (int channel = 0, offset = (int)this.position * this.sourceChannels * this.sourceBytes; channel < this.sourceChannels; channel++, offset += this.sourceBytes)
                {
                    sample += this.sourceBytes == 1 ? (this.data[offset] - 128) << 8 : (short)(this.data[offset] | (this.data[offset + 1] << 8));
                }

                sample /= this.sourceChannels;
                for (int channel = 0; channel < this.channels; channel++)
                {
                    output[2 * ((frames * this.channels) + channel)] = (byte)sample;
                    output[(2 * ((frames * this.channels) + channel)) + 1] = (byte)(sample >> 8);
                }

                this.position += (double)this.sourceRate / this.rate;
            }

            buffer.SetLength(2 * frames * this.channels);
            if (frames > 0 || this.finished)
            {
                return;
            }

            this.finished = true;
        }

        ThreadPool.QueueUserWorkItem(state => EventRaiser.RaiseEvent(this.completed, this, EventArgs.Empty));
    }
}
