public class ContextEventArgs : System.EventArgs
{
    /// <summary>
    /// Set once at construction, so every handler sees the same call.
    /// </summary>
    private readonly SipContext _call;

    internal ContextEventArgs(SipContext call)
    {
        ArgumentGuard.RequireNotNull(call, StringTable.Get(995268258));
        this._call = call;
    }

    public SipContext Call()
    {
        return this._call;
    }
}
