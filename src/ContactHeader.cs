using Sip;
using Sip.Messaging;

public sealed class ContactHeader : UriHeaderBase<ValueContact>
{
    /// <summary>
    /// Builds a Contact header from a URI with no display name; a null URI is rejected before any
    /// value is added.
    /// </summary>
    public ContactHeader(SipUri uri) : base(StringTable.Get(995279847))
    {
        ArgumentGuard.RequireNotNull(uri, StringTable.Get(995269481));

        this.GetValues().Add(new ValueContact(uri, null));
    }

    /// <summary>
    /// Leaves the value list empty, for callers that fill it in later.
    /// </summary>
    internal ContactHeader(string name) : base(name)
    {
    }
}
