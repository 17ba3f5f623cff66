using Sip.Messaging;

/// <summary>
/// A route header: a list of URIs.
/// </summary>
public sealed class RouteHeader : HeaderBase<AddressValue>
{
    public RouteHeader(string name, Sip.SipUri uri) : base(name)
    {
        ArgumentGuard.RequireNotNull(uri, "uri");
        this.GetValues().Add(new ValueContact(uri, null));
    }

    internal RouteHeader(string name) : base(name)
    {
    }

    public Sip.SipUri FirstUri()
    {
        AddressValue value = this.GetValue();
        return value == null ? null : value.Uri;
    }
}
