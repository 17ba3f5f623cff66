using System;
using System.Threading;

/// <summary>
/// 一定時間だけ待つ無音の音源。
/// </summary>
internal sealed class DelayAudioSource : AudioSource
{
    /// <summary>
    /// 待ち時間（ミリ秒）。
    /// </summary>
    private int delay;

    /// <summary>
    /// 待ち時間のタイマー。
    /// </summary>
    private Timer timer;

    /// <summary>
    /// 新しいインスタンスを初期化する。
    /// </summary>
    /// <param name="delay">待ち時間（ミリ秒）。</param>
    public DelayAudioSource(int delay)
    {
        if (delay <= 0)
        {
            throw new ArgumentException(StringTable.GetString(995269011));
        }

        this.delay = delay;
    }

    /// <summary>
    /// 待ち時間を返す。
    /// </summary>
    /// <returns>待ち時間（ミリ秒）。</returns>
    public int GetDelay()
    {
        return delay;
    }

    /// <summary>
    /// 待ち時間の計測を始める。
    /// </summary>
    /// <param name="queue">音声処理を実施するディスパッチャ。</param>
    /// <param name="context">通話。</param>
    protected override void OnOpen(AudioRouter queue, SipContext context)
    {
        timer = new Timer(OnTimeout, this, delay, -1);
    }

    /// <summary>
    /// タイマーを解放する。
    /// </summary>
    /// <param name="disposing">マネージ リソースを解放するなら true。</param>
    protected override void Dispose(bool disposing)
    {
        Timer current = timer;
        if (current != null)
        {
            current.Dispose();
        }
    }

    /// <summary>
    /// 待ち時間が過ぎると実行される。
    /// </summary>
    /// <param name="state">コールバック メソッドが実行されるたびに渡されるオブジェクト。</param>
    private void OnTimeout(object state)
    {
        OnCompleted(EventArgs.Empty);
    }
}
