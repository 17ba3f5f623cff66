using System;

/// <summary>
/// The line's call is being set up.
/// </summary>
internal sealed class DialingState : StateBase
{
    public DialingState() : base(ResultStatus.Ready)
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
