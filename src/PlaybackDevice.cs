using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// サウンドデバイスに対して音声を送るクラス。
/// </summary>
public sealed class PlaybackDevice : WaveDevice
{
    /// <summary>
    /// 新しいインスタンスを初期化する。
    /// </summary>
    /// <param name="deviceId">オーディオ装置 ID。</param>
    private PlaybackDevice(int deviceId)
        : base(deviceId)
    {
    }

    /// <summary>
    /// 再生デバイスを列挙する。
    /// </summary>
    /// <returns>
    /// 再生デバイスの一覧。
    /// </returns>
    public static PlaybackDevice[] CreateAll()
    {
        List<PlaybackDevice> devices = new List<PlaybackDevice>();
        for (int deviceCount = WaveInterop.GetOutDeviceCount(), index = 0; index < deviceCount; index++)
        {
            devices.Add(new PlaybackDevice(index));
        }

        return devices.ToArray();
    }

    /// <summary>
    /// ディスパッチャの音声形式で新しいインスタンスを作成する。
    /// </summary>
    /// <param name="queue">再生処理を実施するディスパッチャ。</param>
    /// <returns>
    /// 新しいインスタンス。
    /// </returns>
    public static PlaybackDevice Create(AudioRouter queue)
    {
        return CreateWithFormat(queue, queue.GetSampleRate(), queue.GetBitsPerSample(), queue.GetChannels());
    }

    /// <summary>
    /// 指定した音声形式で新しいインスタンスを作成する。
    /// </summary>
    /// <param name="queue">再生処理を実施するディスパッチャ。</param>
    /// <param name="sampleRate">音声データのサンプリングレート。</param>
    /// <param name="bits">音声データのビット数。</param>
    /// <param name="channels">音声データのチャンネル数。</param>
    /// <returns>
    /// 新しいインスタンス。
    /// </returns>
    public static PlaybackDevice CreateWithFormat(AudioRouter queue, int sampleRate, int bits, int channels)
    {
        WaveGuard.ArgumentNotNull(queue, StringTable.GetString(995268183));
        WaveGuard.ArgumentPositive(sampleRate);
        WaveGuard.ArgumentValidBits(bits);
        WaveGuard.ArgumentValidChannels(channels);
        PlaybackDevice device = new PlaybackDevice(-1);
        device.Initialize(queue, sampleRate, bits, channels);
        return device;
    }

    /// <summary>
    /// ディスパッチャの音声形式でデバイスを開く。
    /// </summary>
    /// <param name="queue">再生処理を実施するディスパッチャ。</param>
    public void Attach(AudioRouter queue)
    {
        Initialize(queue, queue.GetSampleRate(), queue.GetBitsPerSample(), queue.GetChannels());
    }

    /// <summary>
    /// 指定した音声形式でデバイスを開く。
    /// </summary>
    /// <param name="queue">再生処理を実施するディスパッチャ。</param>
    /// <param name="sampleRate">音声データのサンプリングレート。</param>
    /// <param name="bits">音声データのビット数。</param>
    /// <param name="channels">音声データのチャンネル数。</param>
    public void Initialize(AudioRouter queue, int sampleRate, int bits, int channels)
    {
        WaveGuard.ArgumentNotNull(queue, StringTable.GetString(995268183));
        WaveGuard.ArgumentPositive(sampleRate);
        WaveGuard.ArgumentValidBits(bits);
        WaveGuard.ArgumentValidChannels(channels);
        if (IntPtr.Zero != DeviceHandle)
        {
            throw new WaveDeviceException(StringTable.GetString(995285754));
        }

        // オーディオ処理を開始する。
        WaveFormatEx waveFormat = new WaveFormatEx(1, sampleRate, (short)bits, (short)channels);
        DeviceHandle = WaveInterop.OpenWaveOut(GetDeviceId(), waveFormat);

        // 音声データを格納するバッファを用意する。
        int totalSamples = sampleRate * channels * queue.GetBufferMilliseconds() / 1000;
        BufferLength = bits / 8 * totalSamples;

        for (int i = 0; i < 5; i++)
        {
            WaveHeader header = new WaveHeader(Marshal.AllocHGlobal(BufferLength), BufferLength);
            SafeStructHandle<WaveHeader> handle = new SafeStructHandle<WaveHeader>(header);
            WaveInterop.PrepareOutHeader(DeviceHandle, handle);

            // 再生時の音声データ保管用 Handle を保持する。
            Headers[i] = handle;
        }

        Channel = new MediaSink(queue, sampleRate, channels, bits, new Action<AudioBuffer>(WriteBuffer));
    }

    /// <summary>
    /// サウンドデバイス名を取得する。
    /// </summary>
    /// <returns>サウンドデバイス名。</returns>
    public string GetDeviceName()
    {
        return WaveInterop.GetOutDeviceCaps(GetDeviceId()).szPname;
    }

    /// <summary>
    /// 再生する音声を受け取るストリームを返す。
    /// </summary>
    /// <returns>
    /// 再生する音声のストリーム。
    /// </returns>
    public MediaSink GetStream()
    {
        return (MediaSink)Channel;
    }

    /// <summary>
    /// 空いているバッファに音声を書き込み、デバイスに送る。
    /// </summary>
    /// <param name="buffer">音声データ。</param>
    private unsafe void WriteBuffer(AudioBuffer buffer)
    {
        if (DeviceHandle == IntPtr.Zero || buffer.GetLength() <= 0)
        {
            return;
        }

        // キューされていないバッファを使う。
        for (int i = 0; i < 5; i++)
        {
            SafeStructHandle<WaveHeader> handle = Headers[i];
            WaveHeader* header = (WaveHeader*)handle.DangerousGetHandle().ToPointer();
            if ((header->Flags & WaveHeaderFlags.InQueue) != WaveHeaderFlags.InQueue)
            {
                Marshal.Copy(buffer.GetData(), 0, header->Data, BufferLength);
                WaveInterop.WriteOutBuffer(DeviceHandle, handle);
                return;
            }
        }
    }

    /// <summary>
    /// デバイスを閉じる。
    /// </summary>
    protected override void OnClose()
    {
        if (DeviceHandle == IntPtr.Zero)
        {
            return;
        }

        WaveInterop.ResetOutput(DeviceHandle);
        for (int i = 0; i < 5; i++)
        {
            WaveInterop.UnprepareOutHeader(DeviceHandle, Headers[i]);
        }

        WaveInterop.CloseOutput(DeviceHandle);
    }
}
