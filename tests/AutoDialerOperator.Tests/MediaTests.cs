using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Xunit;

public class MediaTests
{
    [Fact]
    public void G711RoundTripsWithinTheCodecsErrorAndEncodesSilenceAsTheStandardSays()
    {
        byte[] pcm = new byte[2 * 9363];
        for (int i = 0; i < pcm.Length / 2; i++)
        {
            short sample = (short)(-32768 + (7 * i));
            pcm[2 * i] = (byte)sample;
            pcm[(2 * i) + 1] = (byte)(sample >> 8);
        }

        foreach (bool alaw in new[] { false, true })
        {
            byte[] encoded = alaw ? AudioConverter.ConvertAlaw(pcm) : AudioConverter.ConvertUlaw(pcm);
            byte[] decoded = new byte[pcm.Length];
            Assert.Equal(pcm.Length, alaw ? AudioConverter.ConvertAlaw(encoded, decoded) : AudioConverter.ConvertUlaw(encoded, decoded));
            for (int i = 0; i < pcm.Length / 2; i++)
            {
                int original = (short)(pcm[2 * i] | (pcm[(2 * i) + 1] << 8));
                int result = (short)(decoded[2 * i] | (decoded[(2 * i) + 1] << 8));
                Assert.True(Math.Abs(original - result) <= Math.Max(16, Math.Abs(original) / 16), original + " -> " + result);
            }
        }

        Assert.Equal(new byte[] { 0xFF }, AudioConverter.ConvertUlaw(new byte[2]));
        Assert.Equal(new byte[] { 0xD5 }, AudioConverter.ConvertAlaw(new byte[2]));
    }

    [Fact]
    public void UdpChannelPairCarriesAudioBothWaysAndReportsEachKeyPressOnce()
    {
        AudioRouter queue = new AudioRouter();
        SocketPair socketsA = SocketFactory.Create(IPAddress.Loopback);
        SocketPair socketsB = SocketFactory.Create(IPAddress.Loopback);
        UdpChannel a = new UdpChannel(queue, socketsA);
        UdpChannel b = new UdpChannel(queue, socketsB);
        try
        {
            a.Connect(socketsB.RtpEndPoint());
            b.Connect(socketsA.RtpEndPoint());
            b.SelectCodec(new[] { MediaFormat.TelephoneEvent.GetNumber(), MediaFormat.Pcma.GetNumber() });
            List<short> heardByB = Capture(queue, b.GetReceiveSource());
            List<short> heardByA = Capture(queue, a.GetReceiveSource());
            queue.Connect(Tone(queue, 1000), new[] { a.GetSendSink() });
            queue.Connect(Tone(queue, -2000), new[] { b.GetSendSink() });

            List<char> digits = new List<char>();
            b.AddKeyPressedHandler((sender, e) => { lock (digits) { digits.Add(e.GetDigit()); } });
            RtpCodec codec = new RtpCodec();
            foreach (int[] packet in new[] { new[] { 160, 0 }, new[] { 320, 0 }, new[] { 480, 1 }, new[] { 480, 1 }, new[] { 480, 1 }, new[] { 160, 0 }, new[] { 320, 1 }, new[] { 320, 1 } })
            {
                byte[] payload = { 5, (byte)(packet[1] == 1 ? 0x8A : 0x0A), (byte)(packet[0] >> 8), (byte)packet[0] };
                byte[] data = codec.BuildPacket(payload, (uint)MediaFormat.TelephoneEvent.GetNumber()).ToBytes();
                socketsA.RtpClient().Send(data, data.Length, socketsB.RtpEndPoint());
                Thread.Sleep(20);
            }

            Thread.Sleep(500);
            Assert.Equal(new[] { '5', '5' }, Snapshot(digits));
            Assert.Contains((short)1000, ApproximatelyTone(Snapshot(heardByB)));
            Assert.Contains((short)-2000, ApproximatelyTone(Snapshot(heardByA)));
        }
        finally
        {
            a.Dispose();
            b.Dispose();
            queue.Shutdown();
        }
    }

    [Fact]
    public void AudioRouterMixesTheSourcesOfOneSinkIntoOneBufferAPeriod()
    {
        AudioRouter queue = new AudioRouter();
        List<short> heard = Capture(queue, null);
        MediaSink sink = Sink(queue, heard);
        queue.Connect(Tone(queue, 1000), new[] { sink });
        queue.Connect(Tone(queue, -3000), new[] { sink });
        Thread.Sleep(300);
        queue.Shutdown();
        Assert.All(Snapshot(heard), sample => Assert.Equal(-2000, sample));
        Assert.InRange(Snapshot(heard).Count, 160 * 5, 160 * 20);
    }

    [Fact]
    public void DelayAudioSourceCompletesAfterItsDelay()
    {
        Assert.InRange(TimeToComplete(new DelayAudioSource(300), null, null), 250, 1500);
    }

    [Fact]
    public void FileAudioSourcePlaysIntoACallForTheFilesLengthAndTheSessionRoutesTheCall()
    {
        string path = Path.GetTempFileName();
        File.WriteAllBytes(path, Wave(8000, 1, new byte[2 * 8000 * 4 / 10]));
        SessionHost host = CallEngine.Instance.GetHost();
        using (SipPeer peer = new SipPeer(0, new[] { "200=ring" }))
        {
            SipContext call = host.ContextManager().CreateContext(new SipContact(new Sip.SipUri("operator", "127.0.0.1")), new SipContact(new Sip.SipUri("200", "127.0.0.1:" + peer.GetPort())));
            Assert.InRange(TimeToComplete(new FileAudioSource(path), host.Router(), call), 350, 1500);
            AudioSession.GetInstance().Configure(string.Empty, string.Empty);
            AudioSession.GetInstance().RouteCall(call);
            call.Terminate();
        }
        File.Delete(path);
    }

    [Fact]
    public void StreamPlayerPlaysAWaveInTheQueuesFormatAndCompletesAtItsEnd()
    {
        AudioRouter queue = new AudioRouter();
        byte[] stereo = new byte[4 * 16000 / 5];
        for (int i = 0; i < stereo.Length; i += 2)
        {
            stereo[i + 1] = (byte)(i % 4 == 0 ? 0x10 : 0x30);
        }

        StreamPlayer player = new StreamPlayer(queue, new MemoryStream(Wave(16000, 2, stereo)));
        ManualResetEvent completed = new ManualResetEvent(false);
        player.AddCompleted((sender, e) => completed.Set());
        List<short> heard = Capture(queue, null);
        Stopwatch watch = Stopwatch.StartNew();
        queue.Connect(player.GetSource(), new[] { Sink(queue, heard) });
        Assert.True(completed.WaitOne(3000));
        Assert.InRange(watch.ElapsedMilliseconds, 150, 1500);
        Assert.Equal(8000 / 5, Snapshot(heard).Count);
        Assert.All(Snapshot(heard), sample => Assert.Equal(0x2000, sample));
        queue.Shutdown();
    }

    [Fact]
    public void SoundDevicesOpenThroughWinmmAndCarryRecordedBuffersToPlayback()
    {
        AudioRouter queue = new AudioRouter();
        Assert.Contains(RecordingDevice.CreateDevices(), device => device.GetDeviceName().Length > 0);
        Assert.Contains(PlaybackDevice.CreateAll(), device => device.GetDeviceName().Length > 0);
        RecordingDevice recording = RecordingDevice.Create(queue);
        PlaybackDevice playback = PlaybackDevice.Create(queue);
        List<short> recorded = Capture(queue, recording.GetStream());
        queue.Connect(recording.GetStream(), new[] { playback.GetStream() });
        Thread.Sleep(400);
        recording.Dispose();
        playback.Dispose();
        Assert.True(recording.IsClosed() && playback.IsClosed());
        Assert.InRange(Snapshot(recorded).Count, 160 * 5, 160 * 25);
        queue.Shutdown();
    }

    [Fact]
    public void MarshaledEventRelayRunsTheCommandWhenItsSoundHasPlayed()
    {
        string path = Path.GetTempFileName();
        File.WriteAllBytes(path, Wave(8000, 1, new byte[3200]));
        ManualResetEvent ran = new ManualResetEvent(false);
        using (MarshaledEventRelay relay = new MarshaledEventRelay(path, new DirectInvoke()))
        {
            Stopwatch watch = Stopwatch.StartNew();
            relay.Play(() => ran.Set());
            Assert.True(ran.WaitOne(3000));
            Assert.InRange(watch.ElapsedMilliseconds, 150, 1500);
        }

        File.Delete(path);
    }

    [Fact]
    public void WorkQueueDispatcherReportsAFailureAndGoesOnWithTheRest()
    {
        WorkQueueDispatcher dispatcher = new WorkQueueDispatcher();
        List<string> seen = new List<string>();
        ManualResetEvent done = new ManualResetEvent(false);
        dispatcher.AddErrorHandler((sender, e) => { lock (seen) { seen.Add(e.GetException().Message); } });
        dispatcher.Post(new Action(() => { throw new InvalidOperationException("first"); }), new object[0]);
        dispatcher.Post(new Action(() => done.Set()), new object[0]);
        Assert.True(done.WaitOne(3000));
        Assert.Equal(new[] { "first" }, Snapshot(seen));
    }

    internal static byte[] Wave(int rate, int channels, byte[] samples)
    {
        MemoryStream stream = new MemoryStream();
        BinaryWriter writer = new BinaryWriter(stream);
        writer.Write("RIFF".ToCharArray());
        writer.Write(36 + samples.Length);
        writer.Write("WAVEfmt ".ToCharArray());
        writer.Write(16);
        writer.Write((short)1);
        writer.Write((short)channels);
        writer.Write(rate);
        writer.Write(rate * channels * 2);
        writer.Write((short)(channels * 2));
        writer.Write((short)16);
        writer.Write("data".ToCharArray());
        writer.Write(samples.Length);
        writer.Write(samples);
        return stream.ToArray();
    }

    internal static long TimeToComplete(AudioSource source, AudioRouter queue, SipContext context)
    {
        ManualResetEvent completed = new ManualResetEvent(false);
        source.AddCompleted((sender, e) => completed.Set());
        Stopwatch watch = Stopwatch.StartNew();
        source.Open(queue, context);
        Assert.True(completed.WaitOne(5000));
        source.Dispose();
        return watch.ElapsedMilliseconds;
    }

    private static List<T> Snapshot<T>(List<T> list)
    {
        lock (list)
        {
            return new List<T>(list);
        }
    }

    private static MediaSink Sink(AudioRouter queue, List<short> samples)
    {
        return new MediaSink(queue, 8000, 1, 16, buffer =>
        {
            lock (samples)
            {
                for (int i = 0; i + 1 < buffer.GetLength(); i += 2)
                {
                    samples.Add((short)(buffer.GetData()[i] | (buffer.GetData()[i + 1] << 8)));
                }
            }
        });
    }

    private static List<short> Capture(AudioRouter queue, MediaSource source)
    {
        List<short> samples = new List<short>();
        if (source != null)
        {
            queue.Connect(source, new[] { Sink(queue, samples) });
        }

        return samples;
    }

    private static MediaSource Tone(AudioRouter queue, short level)
    {
        return new MediaSource(queue, 8000, 1, 16, buffer =>
        {
            for (int i = 0; i < buffer.GetData().Length; i += 2)
            {
                buffer.GetData()[i] = (byte)level;
                buffer.GetData()[i + 1] = (byte)(level >> 8);
            }

            buffer.SetLength(buffer.GetData().Length);
        });
    }

    private static IEnumerable<short> ApproximatelyTone(List<short> samples)
    {
        return samples.Select(sample => (short)(Math.Round(sample / 1000.0) * 1000));
    }

    private sealed class DirectInvoke : ISynchronizeInvoke
    {
        public bool InvokeRequired
        {
            get { return false; }
        }

        public IAsyncResult BeginInvoke(Delegate method, object[] args)
        {
            throw new NotSupportedException();
        }

        public object EndInvoke(IAsyncResult result)
        {
            throw new NotSupportedException();
        }

        public object Invoke(Delegate method, object[] args)
        {
            return method.DynamicInvoke(args);
        }
    }
}
