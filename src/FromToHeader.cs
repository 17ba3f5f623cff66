using Sip;
using Sip.Messaging;

/// <summary>
/// From/To header value: URI, optional display name and tag.
/// </summary>
public sealed class FromToHeader : UriHeaderBase<ValueFromTo>
{
    /// <summary>
    /// With no tag given, a random one is generated, so two headers built this way usually differ.
    /// </summary>
    public FromToHeader(string name, SipUri uri) : this(name, uri, IdGenerator.GetRandomTag())
    {
    }

    /// <summary>
    /// Passing a null tag is allowed and stores null, not a random tag.
    /// </summary>
    public FromToHeader(string name, SipUri uri, string tag) : this(name, uri, tag, null)
    {
    }

    public FromToHeader(string name, SipUri uri, string tag, string displayName) : base(name)
    {
        ArgumentGuard.RequireNotNull(uri, StringTable.Get(995269481));

        this.GetValues().Add(new ValueFromTo(uri, displayName));
        // The tag is set after the value is added, because the Tag setter works on that value.
        this.Tag = tag;
    }

    internal FromToHeader(string name) : base(name)
    {
    }

    public string Tag
    {
        get
        {
            return this.GetValue().Tag;
        }
        private set
        {
            this.GetValue().Tag = value;
        }
    }
}
