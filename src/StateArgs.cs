/// <summary>
/// What a call state works on: the line, the host, the session, the call and the attempt number.
/// </summary>
internal sealed class StateArgs
{
    private readonly DialerLine line;
    private readonly SessionHost host;
    private readonly Session session;
    private readonly SipContext context;
    private readonly int attempt;

    public StateArgs(DialerLine line, SessionHost host, Session session, SipContext context, int attempt)
    {
        this.line = line;
        this.host = host;
        this.session = session;
        this.context = context;
        this.attempt = attempt;
    }

    public DialerLine GetLine()
    {
        return this.line;
    }

    public SessionHost GetHost()
    {
        return this.host;
    }

    public Session GetSession()
    {
        return this.session;
    }

    public SipContext GetContext()
    {
        return this.context;
    }

    public int GetAttempt()
    {
        return this.attempt;
    }
}
