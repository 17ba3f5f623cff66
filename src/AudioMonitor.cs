/// <summary>
/// Watches the call routed to the operator's sound devices; stopping it hangs that call up.
/// </summary>
internal sealed class AudioMonitor
{
    private readonly SipContext call;

    public AudioMonitor(SipContext call)
    {
        this.call = call;
    }

    public void Stop()
    {
        if (this.call.State != SipContextState.Terminated)
        {
            this.call.Terminate();
        }
    }
}
