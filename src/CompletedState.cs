/// <summary>
/// The line is done, with its final result.
/// </summary>
internal sealed class CompletedState : StateBase
{
    public CompletedState(ResultStatus status) : base(status)
    {
    }

    public override void Start(StateArgs e)
    {
        base.Start(e);
        HangUp();
        Finish();
    }

    public override void Terminate()
    {
    }

    public override void Cancel()
    {
    }
}
