/// <summary>
/// The callee has answered; the operator takes the call or moves on. The line ends connected when
/// either side hangs up.
/// </summary>
internal sealed class TalkState : StateBase
{
    public TalkState() : base(ResultStatus.ExecutingConnect)
    {
    }

    public override void HandleEvent(CallState newState, CallState oldState)
    {
        if (newState == CallState.Disconnected)
        {
            TransitionTo(new CompletedState(GetStatus()));
        }
    }

    public override void Terminate()
    {
        Proceed();
    }

    public override void Cancel()
    {
        Proceed();
    }

    /// <summary>
    /// Hangs up and ends the line, so the run moves to the next one.
    /// </summary>
    public void Proceed()
    {
        HangUp();
        TransitionTo(new CompletedState(GetStatus()));
    }
}
