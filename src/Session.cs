/// <summary>
/// The calling session the licensing service has granted: the SIP account and its credentials.
/// </summary>
internal sealed class Session
{
    private readonly SipContact account;
    private readonly SipCredential[] credentials;

    public Session(SipContact account, SipCredential[] credentials)
    {
        this.account = account;
        this.credentials = credentials;
    }

    public SipContact GetAccount()
    {
        return this.account;
    }

    public SipCredential[] GetCredentials()
    {
        return this.credentials;
    }
}
