using System;
using System.IO;
using Voice2Phone.Library.Helpers;

/// <summary>
/// 通話音声制御。
/// </summary>
internal sealed class AudioSession
{
    /// <summary>
    /// 再生音声バッファ。
    /// </summary>
    private readonly MemoryStream audioStream;

    /// <summary>
    /// 再生音声プレイヤ。
    /// </summary>
    private readonly StreamPlayer player;

    /// <summary>
    /// 再生装置名。
    /// </summary>
    private string playbackDeviceName;

    /// <summary>
    /// 録音装置名。
    /// </summary>
    private string recordingDeviceName;

    /// <summary>
    /// 再生装置。
    /// </summary>
    private PlaybackDevice playbackDevice;

    /// <summary>
    /// 録音装置。
    /// </summary>
    private RecordingDevice recordingDevice;

    /// <summary>
    /// 新しいインスタンスを初期化する。
    /// </summary>
    private AudioSession()
    {
        audioStream = new MemoryStream(ImageResources.GetOperationStartAudio());
        player = new StreamPlayer(GetQueue(), audioStream);
        player.AddCompleted(OnPlaybackCompleted);
    }

    private static AudioSession instance = new AudioSession();

    /// <summary>
    /// シングルトン インスタンスを返す。
    /// </summary>
    /// <returns>
    /// シングルトン インスタンス。
    /// </returns>
    public static AudioSession GetInstance()
    {
        return instance;
    }

    /// <summary>
    /// 利用する再生装置と録音装置を設定する。
    /// </summary>
    /// <param name="playbackDeviceName">再生装置名。</param>
    /// <param name="recordingDeviceName">録音装置名。</param>
    public void Configure(string playbackDeviceName, string recordingDeviceName)
    {
        if (Guard.IsNullOrWhiteString(this.playbackDeviceName) || !string.Equals(playbackDeviceName, this.playbackDeviceName))
        {
            EnsurePlaybackDevice(playbackDeviceName);
            this.playbackDeviceName = playbackDeviceName;
        }

        if (Guard.IsNullOrWhiteString(this.recordingDeviceName) || !string.Equals(recordingDeviceName, this.recordingDeviceName))
        {
            EnsureRecordingDevice(recordingDeviceName);
            this.recordingDeviceName = recordingDeviceName;
        }
    }

    /// <summary>
    /// 顧客との通話音声を再生装置と録音装置に接続する。
    /// </summary>
    /// <param name="context">通話。</param>
    public void RouteCall(SipContext context)
    {
        Guard.ArgumentNotNull(context, StringTable.GetString(995268258));

        // 顧客の音声を再生装置で聞かせる。
        AudioRouter receiveQueue = GetQueue();
        MediaSource receiveSource = context.GetReceiveSource();
        receiveQueue.Connect(receiveSource, new MediaSink[] { GetPlaybackDevice().GetStream() });

        // 録音装置の音声を顧客に聞かせる。
        AudioRouter sendQueue = GetQueue();
        MediaSource sendSource = GetRecordingDevice().GetStream();
        sendQueue.Connect(sendSource, new MediaSink[] { context.GetSendSink() });
    }

    /// <summary>
    /// 再生音声を再生装置へ流し始める。
    /// </summary>
    public void StartStreaming()
    {
        AudioRouter queue = GetQueue();
        MediaSource source = player.GetSource();
        queue.Connect(source, new MediaSink[] { GetPlaybackDevice().GetStream() });
    }

    /// <summary>
    /// 再生音声を再生装置へ流すのを止める。
    /// </summary>
    public void StopStreaming()
    {
        AudioRouter queue = GetQueue();
        MediaSource source = player.GetSource();
        queue.Disconnect(source, new MediaSink[] { GetPlaybackDevice().GetStream() });
    }

    /// <summary>
    /// 録音装置の音声を指定した出力先へ接続する。
    /// </summary>
    /// <param name="output">音声の出力先。</param>
    public void RouteInput(AudioOutput output)
    {
        Guard.ArgumentNotNull(output, StringTable.GetString(995268281));
        AudioRouter queue = GetQueue();
        MediaSource source = GetRecordingDevice().GetStream();
        queue.Connect(source, new MediaSink[] { output.GetSink() });
    }

    /// <summary>
    /// 各種オブジェクトを破棄する。
    /// </summary>
    public void ReleaseAll()
    {
        try
        {
            UIHelper.ReleaseResource(recordingDevice);
            UIHelper.ReleaseResource(playbackDevice);
            UIHelper.ReleaseResource(player);
            UIHelper.ReleaseResource(audioStream);
        }
        catch (Exception)
        {
            // 何もしない。
        }
    }

    /// <summary>
    /// 再生装置が未作成または閉じられていれば作成する。
    /// </summary>
    /// <param name="deviceName">再生装置名。</param>
    private void EnsurePlaybackDevice(string deviceName)
    {
        if (playbackDevice == null || playbackDevice.IsClosed())
        {
            playbackDevice = PlaybackDevice.Create(GetQueue());
        }
    }

    /// <summary>
    /// 録音装置が未作成または閉じられていれば作成する。
    /// </summary>
    /// <param name="deviceName">録音装置名。</param>
    private void EnsureRecordingDevice(string deviceName)
    {
        if (recordingDevice == null || recordingDevice.IsClosed())
        {
            recordingDevice = RecordingDevice.Create(GetQueue());
        }
    }

    /// <summary>
    /// 音声処理を実施するディスパッチャを返す。
    /// </summary>
    /// <returns>ディスパッチャ。</returns>
    private AudioRouter GetQueue()
    {
        SessionHost host = CallEngine.GetInstance().GetHost();
        if (host == null)
        {
            throw new InvalidOperationException(StringTable.GetString(995268296));
        }

        AudioRouter queue = host.Router();
        if (queue == null)
        {
            throw new InvalidOperationException(StringTable.GetString(995268329));
        }

        return queue;
    }

    /// <summary>
    /// 再生装置を返す。
    /// </summary>
    /// <returns>再生装置。</returns>
    private PlaybackDevice GetPlaybackDevice()
    {
        PlaybackDevice device = playbackDevice;
        if (device == null)
        {
            throw new InvalidOperationException(StringTable.GetString(995268101));
        }

        return device;
    }

    /// <summary>
    /// 録音装置を返す。
    /// </summary>
    /// <returns>録音装置。</returns>
    private RecordingDevice GetRecordingDevice()
    {
        RecordingDevice device = recordingDevice;
        if (device == null)
        {
            throw new InvalidOperationException(StringTable.GetString(995268131));
        }

        return device;
    }

    /// <summary>
    /// 再生が終わると、先頭から再生し直す。
    /// </summary>
    /// <param name="sender">イベントを発生させたオブジェクト。</param>
    /// <param name="e">イベント データを格納している System.EventArgs。</param>
    private void OnPlaybackCompleted(object sender, EventArgs e)
    {
        player.Restart();
    }
}
