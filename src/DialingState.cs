/// <summary>
/// The line's call is being set up: the call to the line's number is placed from the session's
/// account, and the call then proceeds.
/// </summary>
internal sealed class DialingState : StateBase
{
    public DialingState() : base(ResultStatus.Ready)
    {
    }

    public override void Start(StateArgs e)
    {
        base.Start(e);
        Session session = e.GetSession();
        DialerLine line = e.GetLine();
        Sip.SipUri account = session.GetAccount().Uri();
        string number = line.GetNumber();
        Sip.SipUri target = number.StartsWith("sip:") || number.StartsWith("sips:")
            ? Sip.SipUri.Parse(number)
            : new Sip.SipUri(number, account.Port == 0 ? account.DestinationHost : account.DestinationHost + ":" + account.Port);
        SipContext context = e.GetHost().ContextManager().CreateContext(session.GetAccount(), new SipContact(target, line.DisplayName()), session.GetCredentials(), line);
        TransitionTo(new ProceedingState(), context, e.GetAttempt());
    }

    public override void Terminate()
    {
        TransitionTo(new CompletedState(ResultStatus.CompletedUnDelivered));
    }

    public override void Cancel()
    {
        TransitionTo(new CompletedState(ResultStatus.CompletedUnDelivered));
    }
}
