using System;

/// <summary>
/// The callee has answered; the operator takes the call or moves on.
/// </summary>
internal sealed class TalkState : StateBase
{
    public TalkState() : base(ResultStatus.ExecutingConnect)
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }

    public override void Terminate()
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }

    public override void Cancel()
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }

    public void Proceed()
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }
}
