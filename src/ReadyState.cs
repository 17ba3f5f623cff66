using System;

/// <summary>
/// 架電待ち状態。
/// </summary>
internal sealed class ReadyState : StateBase
{
    /// <summary>
    /// 新しいインスタンスを初期化する。
    /// </summary>
    /// <param name="status">架電待ちの状態。</param>
    public ReadyState(ResultStatus status) : base(status)
    {
        if (status > ResultStatus.ReadyRejected)
        {
            throw new ArgumentOutOfRangeException();
        }
    }

    /// <summary>
    /// 状態を開始し、試行回数を増やして発信する。
    /// </summary>
    /// <param name="e">状態の開始に必要なデータ。</param>
    public override void Start(StateArgs e)
    {
        base.Start(e);
        TransitionTo(new DialingState(), null, GetArgs().GetAttempt() + 1);
    }

    /// <summary>
    /// 強制的に、未達の完了状態へ遷移する。
    /// </summary>
    public override void Terminate()
    {
        TransitionTo(new CompletedState(ResultStatus.CompletedUnDelivered));
    }

    /// <summary>
    /// 架電を取り消し、直前の結果に応じた完了状態へ遷移する。
    /// </summary>
    public override void Cancel()
    {
        switch (GetStatus())
        {
            case ResultStatus.ReadyUnDelivered:
                TransitionTo(new CompletedState(ResultStatus.CompletedUnDelivered));
                return;

            case ResultStatus.ReadyUnAnswered:
                TransitionTo(new CompletedState(ResultStatus.CompletedUnAnswered));
                return;

            case ResultStatus.ReadyRejected:
                TransitionTo(new CompletedState(ResultStatus.CompletedRejected));
                return;

            default:
                TransitionTo(new CompletedState(ResultStatus.CompletedUnProcessed));
                return;
        }
    }
}
