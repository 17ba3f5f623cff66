using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// サウンドデバイスで録音された音声を取得するクラス。
/// </summary>
public sealed class RecordingDevice : WaveDevice
{
    /// <summary>
    /// 録音完了のメッセージ (MM_WIM_DATA)。
    /// </summary>
    private const int MM_WIM_DATA = 0x3C0;

    /// <summary>
    /// デバイスからのコールバック（解放されないよう保持する）。
    /// </summary>
    private WaveInProc callback;

    /// <summary>
    /// 録音が完了したバッファのキュー。
    /// </summary>
    private Queue<SafeStructHandle<WaveHeader>> completedHeaders = new Queue<SafeStructHandle<WaveHeader>>();

    /// <summary>
    /// 新しいインスタンスを初期化する。
    /// </summary>
    /// <param name="deviceId">オーディオ装置 ID。</param>
    private RecordingDevice(int deviceId)
        : base(deviceId)
    {
    }

    /// <summary>
    /// 録音デバイスを列挙する。
    /// </summary>
    /// <returns>
    /// 録音デバイスの一覧。
    /// </returns>
    public static RecordingDevice[] CreateDevices()
    {
        List<RecordingDevice> devices = new List<RecordingDevice>();
        for (int deviceCount = WaveInterop.GetInDeviceCount(), index = 0; index < deviceCount; index++)
        {
            devices.Add(new RecordingDevice(index));
        }

        return devices.ToArray();
    }

    /// <summary>
    /// ディスパッチャの音声形式で新しいインスタンスを作成する。
    /// </summary>
    /// <param name="queue">録音処理を実施するディスパッチャ。</param>
    /// <returns>
    /// 新しいインスタンス。
    /// </returns>
    public static RecordingDevice Create(AudioRouter queue)
    {
        return CreateWithFormat(queue, queue.GetSampleRate(), queue.GetBitsPerSample(), queue.GetChannels());
    }

    /// <summary>
    /// 指定した音声形式で新しいインスタンスを作成する。
    /// </summary>
    /// <param name="queue">録音処理を実施するディスパッチャ。</param>
    /// <param name="sampleRate">音声データのサンプリングレート。</param>
    /// <param name="bits">音声データのビット数。</param>
    /// <param name="channels">音声データのチャンネル数。</param>
    /// <returns>
    /// 新しいインスタンス。
    /// </returns>
    public static RecordingDevice CreateWithFormat(AudioRouter queue, int sampleRate, int bits, int channels)
    {
        WaveGuard.ArgumentNotNull(queue, StringTable.GetString(995268183));
        WaveGuard.ArgumentPositive(sampleRate);
        WaveGuard.ArgumentValidBits(bits);
        WaveGuard.ArgumentValidChannels(channels);
        RecordingDevice device = new RecordingDevice(-1);
        device.Initialize(queue, sampleRate, bits, channels);
        return device;
    }

    /// <summary>
    /// ディスパッチャの音声形式でデバイスを開く。
    /// </summary>
    /// <param name="queue">録音処理を実施するディスパッチャ。</param>
    public void Attach(AudioRouter queue)
    {
        Initialize(queue, queue.GetSampleRate(), queue.GetBitsPerSample(), queue.GetChannels());
    }

    /// <summary>
    /// 指定した音声形式でデバイスを開き、録音を開始する。
    /// </summary>
    /// <param name="queue">録音処理を実施するディスパッチャ。</param>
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
        callback = new WaveInProc(OnWaveMessage);
        DeviceHandle = WaveInterop.OpenWaveIn(GetDeviceId(), waveFormat, callback);
        WaveInterop.StartInput(DeviceHandle);

        // 音声データを格納するバッファを用意する。
        int totalSamples = sampleRate * channels * queue.GetBufferMilliseconds() / 1000;
        BufferLength = bits / 8 * totalSamples;

        for (int i = 0; i < 5; i++)
        {
            WaveHeader header = new WaveHeader(Marshal.AllocHGlobal(BufferLength), BufferLength);
            SafeStructHandle<WaveHeader> handle = new SafeStructHandle<WaveHeader>(header);
            WaveInterop.PrepareInHeader(DeviceHandle, handle);
            WaveInterop.AddInBuffer(DeviceHandle, handle);

            // 録音時の音声データ保管用 Handle を保持する。
            Headers[i] = handle;
        }

        Channel = new MediaSource(queue, sampleRate, channels, bits, new Action<AudioBuffer>(ReadBuffer));
    }

    /// <summary>
    /// サウンドデバイス名を取得する。
    /// </summary>
    /// <returns>サウンドデバイス名。</returns>
    public string GetDeviceName()
    {
        return WaveInterop.GetInDeviceCaps(GetDeviceId()).szPname;
    }

    /// <summary>
    /// 録音された音声を送り出すストリームを返す。
    /// </summary>
    /// <returns>
    /// 録音された音声のストリーム。
    /// </returns>
    public MediaSource GetStream()
    {
        return (MediaSource)Channel;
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

        WaveInterop.ResetInput(DeviceHandle);
        for (int i = 0; i < 5; i++)
        {
            WaveInterop.UnprepareInHeader(DeviceHandle, Headers[i]);
        }

        WaveInterop.CloseInput(DeviceHandle);
    }

    /// <summary>
    /// 録音が完了したバッファの音声を読み出し、バッファをデバイスに戻す。
    /// </summary>
    /// <param name="buffer">音声データの格納先。</param>
    private unsafe void ReadBuffer(AudioBuffer buffer)
    {
        if (completedHeaders.Count == 0)
        {
            return;
        }

        SafeStructHandle<WaveHeader> handle = completedHeaders.Dequeue();
        if (handle == null || handle.IsClosed)
        {
            return;
        }

        WaveHeader* header = (WaveHeader*)handle.DangerousGetHandle().ToPointer();
        if ((header->Flags & WaveHeaderFlags.Done) == WaveHeaderFlags.Done)
        {
            buffer.SetLength(header->BytesRecorded);
            if (buffer.GetLength() > buffer.GetData().Length)
            {
                buffer.SetLength(buffer.GetData().Length);
            }

            Marshal.Copy(header->Data, buffer.GetData(), 0, buffer.GetLength());
            WaveInterop.AddInBuffer(DeviceHandle, handle);
        }
    }

    /// <summary>
    /// デバイスからメッセージを受けると発生する。
    /// </summary>
    /// <param name="device">デバイスのハンドル。</param>
    /// <param name="message">メッセージ。</param>
    /// <param name="instance">インスタンス データ。</param>
    /// <param name="param1">録音が完了したバッファのアドレス。</param>
    /// <param name="param2">予備のパラメータ。</param>
    private void OnWaveMessage(IntPtr device, int message, IntPtr instance, IntPtr param1, IntPtr param2)
    {
        // 録音完了のコールバック以外は取らない。
        if (message != MM_WIM_DATA || completedHeaders.Count >= 5)
        {
            return;
        }

        // 送出されたバッファオブジェクトと同じものをキューに積む。
        IntPtr bufferAddress = param1;
        for (int i = 0; i < 5; i++)
        {
            SafeStructHandle<WaveHeader> handle = Headers[i];
            if (handle.DangerousGetHandle() == bufferAddress)
            {
                completedHeaders.Enqueue(handle);
                return;
            }
        }
    }
}
