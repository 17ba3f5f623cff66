using System;

/// <summary>
/// A call state hands over to the next state.
/// </summary>
internal sealed class TransitionEventArgs : EventArgs
{
    private readonly StateBase nextState;
    private readonly SipContext context;
    private readonly int attempt;
    private readonly Exception error;

    public TransitionEventArgs(StateBase nextState, SipContext context, int attempt, Exception error)
    {
        this.nextState = nextState;
        this.context = context;
        this.attempt = attempt;
        this.error = error;
    }

    public StateBase GetNextState()
    {
        return this.nextState;
    }

    public SipContext GetContext()
    {
        return this.context;
    }

    public int GetAttempt()
    {
        return this.attempt;
    }

    public Exception GetError()
    {
        return this.error;
    }
}
