using Sip.Messaging;

/// <summary>
/// A route header: a list of URIs.
/// </summary>
public sealed class HeaderEntry : HeaderBase<HeaderValue2>
{
    public HeaderEntry(string name, Sip.SipUri uri) : base(name)
    {
        ArgumentGuard.RequireNotNull(uri, "uri");
        this.GetValues().Add(new ValueContact(uri, null));
    }

    internal HeaderEntry(string name) : base(name)
    {
    }

    public Sip.SipUri FirstUri()
    {
        HeaderValue2 value = this.GetValue();
        return value == null ? null : value.Uri;
    }
}
