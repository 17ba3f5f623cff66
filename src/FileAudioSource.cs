using System;
using System.Threading;
using Voice2Phone.Library.Helpers;

/// <summary>
/// 音声ファイルを通話に流す音源。
/// </summary>
internal sealed class FileAudioSource : AudioSource
{
    /// <summary>
    /// 音声ファイルのパス。
    /// </summary>
    private readonly string path;

    /// <summary>
    /// 音声ファイルのプレイヤ。
    /// </summary>
    private SoundFilePlayer player;

    /// <summary>
    /// 新しいインスタンスを初期化する。
    /// </summary>
    /// <param name="path">音声ファイルのパス。</param>
    public FileAudioSource(string path)
    {
        Guard.ArgumentNotNullOrWhiteString(path, StringTable.GetString(995269020));
        this.path = path;
    }

    /// <summary>
    /// 音声ファイルのパスを返す。
    /// </summary>
    /// <returns>音声ファイルのパス。</returns>
    public string GetPath()
    {
        return path;
    }

    /// <summary>
    /// 通話に音声を流し始める。
    /// </summary>
    /// <param name="queue">音声処理を実施するディスパッチャ。</param>
    /// <param name="context">通話。</param>
    protected override void OnOpen(AudioRouter queue, SipContext context)
    {
        Guard.ArgumentNotNull(queue, StringTable.GetString(995268183));
        Guard.ArgumentNotNull(context, StringTable.GetString(995268258));
        if (context.GetState() == CallState.Disconnected)
        {
            OnCompleted(EventArgs.Empty);
            return;
        }

        SoundFilePlayer newPlayer = new SoundFilePlayer(queue, GetPath());
        if (Interlocked.CompareExchange(ref player, newPlayer, null) != null)
        {
            newPlayer.Dispose();
            throw new InvalidOperationException(StringTable.GetString(995268200));
        }

        queue.Connect(newPlayer.GetSource(), new MediaSink[] { context.GetSendSink() });
        newPlayer.AddCompleted(OnPlayerCompleted);
    }

    /// <summary>
    /// プレイヤを解放する。
    /// </summary>
    /// <param name="disposing">マネージ リソースを解放するなら true。</param>
    protected override void Dispose(bool disposing)
    {
        SoundFilePlayer current = player;
        if (current != null)
        {
            current.Dispose();
        }
    }

    /// <summary>
    /// 再生が終わると実行される。
    /// </summary>
    /// <param name="sender">イベントを発生させたオブジェクト。</param>
    /// <param name="e">イベント データを格納している System.EventArgs。</param>
    private void OnPlayerCompleted(object sender, EventArgs e)
    {
        OnCompleted(EventArgs.Empty);
    }
}
