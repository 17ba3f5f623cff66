using System;
using System.IO;
using System.Threading;
using Voice2Phone.Library.Helpers;

/// <summary>
/// メモリ上の音声を通話に流す音源。
/// </summary>
internal sealed class StreamAudioSource : AudioSource
{
    /// <summary>
    /// 音声バッファ。
    /// </summary>
    private readonly MemoryStream audioStream;

    /// <summary>
    /// 音声プレイヤ。
    /// </summary>
    private StreamPlayer player;

    /// <summary>
    /// 新しいインスタンスを初期化する。
    /// </summary>
    /// <param name="data">音声データ。</param>
    public StreamAudioSource(byte[] data)
    {
        Guard.ArgumentNotNull(data, StringTable.GetString(995268160));
        audioStream = new MemoryStream(data);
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

        StreamPlayer newPlayer = new StreamPlayer(queue, audioStream);
        if (Interlocked.CompareExchange(ref player, newPlayer, null) != null)
        {
            newPlayer.Dispose();
            throw new InvalidOperationException(StringTable.GetString(995268200));
        }

        queue.Connect(newPlayer.GetSource(), new MediaSink[] { context.GetSendSink() });
        newPlayer.AddCompleted(OnPlayerCompleted);
    }

    /// <summary>
    /// プレイヤと音声バッファを解放する。
    /// </summary>
    /// <param name="disposing">マネージ リソースを解放するなら true。</param>
    protected override void Dispose(bool disposing)
    {
        StreamPlayer current = player;
        if (current != null)
        {
            current.Dispose();
        }

        Stream stream = audioStream;
        if (stream != null)
        {
            stream.Dispose();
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
