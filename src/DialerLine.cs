/// <summary>
/// One row of the calling list as the dialer calls it: its number and names, and the call
/// settings in milliseconds and attempts.
/// </summary>
internal sealed class DialerLine
{
    private readonly ContactRow row;
    private readonly string number;
    private readonly string displayName;
    private readonly string agentName;
    private readonly int ringTimeout;
    private readonly int retryLimit;
    private readonly int retryInterval;

    public DialerLine(ContactRow row, string number, string displayName, string agentName, int ringTimeout, int retryLimit, int retryInterval)
    {
        this.row = row;
        this.number = number;
        this.displayName = displayName;
        this.agentName = agentName;
        this.ringTimeout = ringTimeout;
        this.retryLimit = retryLimit;
        this.retryInterval = retryInterval;
    }

    public object CurrentRow()
    {
        return this.row;
    }

    public string GetNumber()
    {
        return this.number;
    }

    public string DisplayName()
    {
        return this.displayName;
    }

    public string AgentName()
    {
        return this.agentName;
    }

    public int GetRingTimeout()
    {
        return this.ringTimeout;
    }

    public int GetRetryLimit()
    {
        return this.retryLimit;
    }

    public int GetRetryInterval()
    {
        return this.retryInterval;
    }
}
