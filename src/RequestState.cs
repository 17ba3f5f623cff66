using System;
using System.Net;

/// <summary>
/// A licence request under way and the callback that takes its answer.
/// </summary>
internal sealed class RequestState
{
    private readonly HttpWebRequest request;
    private readonly Action<CredentialInfo> callback;

    public RequestState(HttpWebRequest request, Action<CredentialInfo> callback)
    {
        this.request = request;
        this.callback = callback;
    }

    public HttpWebRequest GetRequest()
    {
        return this.request;
    }

    public Action<CredentialInfo> GetCallback()
    {
        return this.callback;
    }
}
