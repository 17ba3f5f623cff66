using System;

/// <summary>
/// The line is done, with its final result.
/// </summary>
internal sealed class CompletedState : StateBase
{
    public CompletedState(ResultStatus status) : base(status)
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
}
