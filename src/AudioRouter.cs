using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

/// <summary>
/// Moves audio from sources to sinks every buffer period: 8 kHz, mono, 16 bits, 20 ms.
/// </summary>
public sealed class AudioRouter
{
    private readonly Dictionary<MediaSource, List<MediaSink>> routes = new Dictionary<MediaSource, List<MediaSink>>();

    private readonly Stopwatch clock = Stopwatch.StartNew();

    private readonly Timer timer;

    private long ticks;

    private bool shutdown;

    public AudioRouter()
    {
        this.timer = new Timer(new TimerCallback(this.OnTimer), null, this.GetBufferMilliseconds(), Timeout.Infinite);
    }

    public int GetSampleRate()
    {
        return 8000;
    }

    public int GetChannels()
    {
        return 1;
    }

    public int GetChannelCount()
    {
        return this.GetChannels();
    }

    public int GetBitsPerSample()
    {
        return 16;
    }

    public int GetBufferMilliseconds()
    {
        return 20;
    }

    public void Connect(MediaSource source, MediaSink[] sinks)
    {
        ArgumentGuard.RequireNotNull(source, StringTable.Get(995268183));
        lock (this.routes)
        {
            List<MediaSink> targets;
            if (!this.routes.TryGetValue(source, out targets))
            {
                targets = new List<MediaSink>();
                this.routes.Add(source, targets);
            }

            foreach (MediaSink sink in sinks)
            {
                if (sink != null && !targets.Contains(sink))
                {
                    targets.Add(sink);
                }
            }
        }
    }

    public void Disconnect(MediaSource source, MediaSink[] sinks)
    {
        lock (this.routes)
        {
            List<MediaSink> targets;
            if (source == null || !this.routes.TryGetValue(source, out targets))
            {
                return;
            }

            foreach (MediaSink sink in sinks)
            {
                targets.Remove(sink);
            }

            if (targets.Count == 0)
            {
                this.routes.Remove(source);
            }
        }
    }

    /// <summary>
    /// Connects the source unless it is connected already.
    /// </summary>
    public void ConnectIfAbsent(MediaSource source, MediaSink[] sinks)
    {
        lock (this.routes)
        {
            if (!this.routes.ContainsKey(source))
            {
                this.Connect(source, sinks);
            }
        }
    }

    public void Shutdown()
    {
        lock (this.routes)
        {
            this.shutdown = true;
            this.routes.Clear();
            this.timer.Dispose();
        }
    }

    private void OnTimer(object state)
    {
        try
        {
            this.Pump();
        }
        finally
        {
            lock (this.routes)
            {
                if (!this.shutdown)
                {
                    // Keeps to the period on average; after a long stall it starts afresh.
                    long period = this.GetBufferMilliseconds();
                    long now = this.clock.ElapsedMilliseconds;
                    this.ticks = Math.Max(this.ticks + 1, (now / period) - 2);
                    this.timer.Change(Math.Max(0, ((this.ticks + 1) * period) - now), Timeout.Infinite);
                }
            }
        }
    }

    private void Pump()
    {
        List<KeyValuePair<MediaSource, MediaSink[]>> snapshot = new List<KeyValuePair<MediaSource, MediaSink[]>>();
        lock (this.routes)
        {
            foreach (KeyValuePair<MediaSource, List<MediaSink>> route in new List<KeyValuePair<MediaSource, List<MediaSink>>>(this.routes))
            {
                route.Value.RemoveAll(sink => sink.IsDisposed());
                if (route.Key.IsDisposed() || route.Value.Count == 0)
                {
                    this.routes.Remove(route.Key);
                }
                else
                {
                    snapshot.Add(new KeyValuePair<MediaSource, MediaSink[]>(route.Key, route.Value.ToArray()));
                }
            }
        }

        Dictionary<MediaSink, List<AudioBuffer>> inputs = new Dictionary<MediaSink, List<AudioBuffer>>();
        foreach (KeyValuePair<MediaSource, MediaSink[]> route in snapshot)
        {
            AudioBuffer buffer = null;
            try
            {
                buffer = route.Key.Read();
            }
            catch (Exception)
            {
            }

            foreach (MediaSink sink in route.Value)
            {
                List<AudioBuffer> list;
                if (!inputs.TryGetValue(sink, out list))
                {
                    list = new List<AudioBuffer>();
                    inputs.Add(sink, list);
                }

                if (buffer != null)
                {
                    list.Add(buffer);
                }
            }
        }

        foreach (KeyValuePair<MediaSink, List<AudioBuffer>> input in inputs)
        {
            try
            {
                input.Key.Write(input.Value.ToArray());
            }
            catch (Exception)
            {
            }
        }
    }
}
