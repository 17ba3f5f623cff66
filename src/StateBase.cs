using System;
using Voice2Phone.Library.Helpers;

/// <summary>
/// A state of a dialer line's call: it starts, reacts to the call's events and hands over to the
/// next state.
/// </summary>
internal abstract class StateBase
{
    private readonly ResultStatus status;
    private readonly object sync = new object();
    private EventHandler<TransitionEventArgs> transition;
    private EventHandler<EventArgs> finished;
    private StateArgs args;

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
        Guard.ArgumentNotNull(e, "e");
        this.args = e;
    }

    public abstract void Terminate();

    public abstract void Cancel();

    /// <summary>
    /// A state that waits for no call event ignores it.
    /// </summary>
    public virtual void HandleEvent(CallState newState, CallState oldState)
    {
    }

    public virtual void HandleStatus(string statusText)
    {
    }

    public void AddTransition(EventHandler<TransitionEventArgs> handler)
    {
        lock (this.sync)
        {
            this.transition += handler;
        }
    }

    public void RemoveTransition(EventHandler<TransitionEventArgs> handler)
    {
        lock (this.sync)
        {
            this.transition -= handler;
        }
    }

    public void AddFinished(EventHandler<EventArgs> handler)
    {
        lock (this.sync)
        {
            this.finished += handler;
        }
    }

    public void RemoveFinished(EventHandler<EventArgs> handler)
    {
        lock (this.sync)
        {
            this.finished -= handler;
        }
    }

    public void Dispose()
    {
        this.ReleaseTimer(true);
    }

    protected StateArgs GetArgs()
    {
        return this.args;
    }

    /// <summary>
    /// Hands over to the next state on the same call and attempt.
    /// </summary>
    protected void TransitionTo(StateBase next)
    {
        StateArgs current = this.args;
        this.TransitionTo(next, current == null ? null : current.GetContext(), current == null ? 0 : current.GetAttempt());
    }

    protected void TransitionTo(StateBase next, SipContext context, int attempt)
    {
        EventHelper.Fire(this.transition, this, new TransitionEventArgs(next, context, attempt, null));
    }

    /// <summary>
    /// Tells the line's owner that the line is done.
    /// </summary>
    protected void Finish()
    {
        EventHelper.Fire(this.finished, this, EventArgs.Empty);
    }

    /// <summary>
    /// Ends the state's call, if it has one still going.
    /// </summary>
    protected void HangUp()
    {
        SipContext context = this.args == null ? null : this.args.GetContext();
        if (context != null && context.State != SipContextState.Terminated)
        {
            context.Terminate();
        }
    }

    protected virtual void ReleaseTimer(bool disposing)
    {
    }
}
