using Sip;

/// <summary>
/// Base for headers whose value holds a URI; every accessor works on the single value GetValue
/// returns.
/// </summary>
public abstract class UriHeaderBase<TValue> : HeaderBase<TValue> where TValue : AddressValue
{
    internal UriHeaderBase(string name) : base(name)
    {
    }

    public string HeaderText
    {
        get
        {
            return this.GetValue().Core;
        }
        set
        {
            this.GetValue().Core = value;
        }
    }

    public SipUri Uri
    {
        get
        {
            return this.GetValue().Uri;
        }
        // Private, so outside code can change the URI only through the value object itself.
        private set
        {
            this.GetValue().Uri = value;
        }
    }
}
