using System;

/// <summary>
/// A state of a dialer line's call: it starts, reacts to the call's events and hands over to the
/// next state.
/// </summary>
internal abstract class StateBase
{
    private readonly ResultStatus status;

    protected StateBase(ResultStatus status)
    {
        this.status = status;
    }

    public ResultStatus GetStatus()
    {
        return this.status;
    }

    public virtual void Start(StateArgs e)
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }

    public abstract void Terminate();

    public abstract void Cancel();

    public virtual void HandleEvent(CallState newState, CallState oldState)
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }

    public virtual void HandleStatus(string statusText)
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }

    public void AddTransition(EventHandler<TransitionEventArgs> handler)
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }

    public void RemoveTransition(EventHandler<TransitionEventArgs> handler)
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }

    public void AddFinished(EventHandler<EventArgs> handler)
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }

    public void RemoveFinished(EventHandler<EventArgs> handler)
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }

    public void Dispose()
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }

    protected StateArgs GetArgs()
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }

    protected void TransitionTo(StateBase next)
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }

    protected void TransitionTo(StateBase next, SipContext context, int attempt)
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }

    protected void HangUp()
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }

    protected virtual void ReleaseTimer(bool disposing)
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }
}
