using System;
using System.Threading;

/// <summary>
/// 再架電待ちの状態。
/// </summary>
internal sealed class SuspendedState : StateBase
{
    /// <summary>
    /// 再架電タイマー。
    /// </summary>
    private readonly Timer timer;

    /// <summary>
    /// 新しいインスタンスを初期化する。
    /// </summary>
    /// <param name="status">再架電待ちの状態。</param>
    public SuspendedState(ResultStatus status) : base(status)
    {
        if (status < ResultStatus.SuspendedUnDelivered || status > ResultStatus.SuspendedRejected)
        {
            throw new ArgumentOutOfRangeException();
        }

        timer = new Timer(OnTimerTimeout);
    }

    /// <summary>
    /// 状態を開始し、通話を切って再架電までの時間を計る。
    /// </summary>
    /// <param name="e">状態の開始に必要なデータ。</param>
    public override void Start(StateArgs e)
    {
        base.Start(e);
        HangUp();
        timer.Change(GetArgs().GetLine().GetRetryInterval(), Timeout.Infinite);
    }

    /// <summary>
    /// 強制的に完了状態へ遷移する。
    /// </summary>
    public override void Terminate()
    {
        Cancel();
    }

    /// <summary>
    /// 再架電を取り消し、直前の結果に応じた完了状態へ遷移する。
    /// </summary>
    public override void Cancel()
    {
        ReleaseTimer(true);
        switch (GetStatus())
        {
            case ResultStatus.SuspendedUnDelivered:
                TransitionTo(new CompletedState(ResultStatus.CompletedUnDelivered));
                return;

            case ResultStatus.SuspendedUnAnswered:
                TransitionTo(new CompletedState(ResultStatus.CompletedUnAnswered));
                return;

            case ResultStatus.SuspendedRejected:
                TransitionTo(new CompletedState(ResultStatus.CompletedRejected));
                return;

            default:
                return;
        }
    }

    /// <summary>
    /// タイマーを解放する。
    /// </summary>
    /// <param name="disposing">マネージ リソースを解放するなら true。</param>
    protected override void ReleaseTimer(bool disposing)
    {
        if (!disposing)
        {
            return;
        }

        Timer current = timer;
        if (current != null)
        {
            current.Dispose();
        }
    }

    /// <summary>
    /// 再架電までの時間が過ぎると、架電待ち状態へ遷移する。
    /// </summary>
    /// <param name="state">コールバック メソッドが実行されるたびに渡されるオブジェクト。</param>
    private void OnTimerTimeout(object state)
    {
        switch (GetStatus())
        {
            case ResultStatus.SuspendedUnDelivered:
                TransitionTo(new ReadyState(ResultStatus.ReadyUnDelivered));
                return;

            case ResultStatus.SuspendedUnAnswered:
                TransitionTo(new ReadyState(ResultStatus.ReadyUnAnswered));
                return;

            case ResultStatus.SuspendedRejected:
                TransitionTo(new ReadyState(ResultStatus.ReadyRejected));
                return;

            default:
                return;
        }
    }
}
