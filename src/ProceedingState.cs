using System;
using System.Threading;

/// <summary>
/// 呼出中状態。
/// </summary>
internal sealed class ProceedingState : StateBase
{
    /// <summary>
    /// 呼出タイマー。
    /// </summary>
    private readonly Timer timer;

    /// <summary>
    /// 新しいインスタンスを初期化する。
    /// </summary>
    public ProceedingState() : base(ResultStatus.ExecutingProceeding)
    {
        timer = new Timer(OnTimerTimeout);
    }

    /// <summary>
    /// 状態を開始する。
    /// </summary>
    /// <param name="e">状態の開始に必要なデータ。</param>
    public override void Start(StateArgs e)
    {
        base.Start(e);
        timer.Change(GetArgs().GetLine().GetRingTimeout(), Timeout.Infinite);
    }

    /// <summary>
    /// 強制的に、未達の完了状態へ遷移する。
    /// </summary>
    public override void Terminate()
    {
        TransitionTo(new CompletedState(ResultStatus.CompletedUnDelivered));
    }

    /// <summary>
    /// 顧客の通話状態が切替わると実行される。
    /// </summary>
    /// <param name="newState">遷移先の顧客の状態。</param>
    /// <param name="oldState">遷移元の顧客の状態。</param>
    public override void HandleEvent(CallState newState, CallState oldState)
    {
        switch (newState)
        {
            case CallState.Ringing:
                TransitionTo(new RingbackState());
                return;

            case CallState.Connected:
                TransitionTo(new TalkState());
                return;

            case CallState.Disconnected:
                StateBase next;
                if (GetArgs().GetAttempt() >= GetArgs().GetLine().GetRetryLimit())
                {
                    next = new CompletedState(ResultStatus.CompletedUnDelivered);
                }
                else
                {
                    next = new SuspendedState(ResultStatus.SuspendedUnDelivered);
                }

                TransitionTo(next);
                return;

            default:
                throw new InvalidOperationException(StringTable.GetString(995268959));
        }
    }

    /// <summary>
    /// 呼出を取り消し、無応答の完了状態へ遷移する。
    /// </summary>
    public override void Cancel()
    {
        ReleaseTimer(true);
        TransitionTo(new CompletedState(ResultStatus.CompletedUnAnswered));
    }

    /// <summary>
    /// タイマーを解放する。
    /// </summary>
    /// <param name="disposing">
    /// マネージ リソースを解放するなら true。
    /// </param>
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
    /// タイムアウトが発生すると実行される。
    /// </summary>
    /// <param name="state">コールバック メソッドが実行されるたびに渡されるオブジェクト。</param>
    private void OnTimerTimeout(object state)
    {
        StateBase next;
        if (GetArgs().GetAttempt() >= GetArgs().GetLine().GetRetryLimit())
        {
            next = new CompletedState(ResultStatus.CompletedUnDelivered);
        }
        else
        {
            next = new SuspendedState(ResultStatus.SuspendedUnDelivered);
        }

        TransitionTo(next);
    }
}
