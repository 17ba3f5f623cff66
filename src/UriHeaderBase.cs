using Sip;

/// <summary>
/// Base for headers whose value holds a URI; every accessor works on the single value GetValue
/// returns.
/// </summary>
public abstract class UriHeaderBase<T0> : HeaderBase<T0> where T0 : HeaderValue2
{
    internal UriHeaderBase(string name) : base(name)
    {
    }

    public string HeaderText
    {
        get
        {
            T0 obj = this.GetValue();
            return obj.Core;
        }
        set
        {
            T0 obj = this.GetValue();
            obj.Core = value;
        }
    }

    public SipUri Uri
    {
        get
        {
            T0 obj = this.GetValue();
            return obj.Uri;
        }
        // Private, so outside code can change the URI only through the value object itself.
        private set
        {
            T0 obj = this.GetValue();
            obj.Uri = value;
        }
    }
}
