/// <summary>
/// The calling session the licensing service has granted: the SIP account and its credentials.
/// </summary>
internal sealed class Session
{
    private readonly SipContact account;
    private readonly AuthChallenge[] credentials;

    public Session(SipContact account, AuthChallenge[] credentials)
    {
        this.account = account;
        this.credentials = credentials;
    }

    public SipContact GetAccount()
    {
        return this.account;
    }

    public AuthChallenge[] GetCredentials()
    {
        return this.credentials;
    }
}
