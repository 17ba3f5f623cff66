using System;
using Sip.Messaging;

public abstract class AddressValue : ValueUri
{
    private string mDisplayName;
    public AddressValue(string value)
    {
        ArgumentGuard.RequireNotEmpty(value, "value");
        // Only the first '<' splits, so later ones stay in the address; empty parts are dropped,
        // so "<addr" yields one part and is read as a bare address.
        string[] split = value.Split(new char[] { '<' }, 2, StringSplitOptions.RemoveEmptyEntries);
        if (split.Length == 0 || split.Length > 2)
        {
            throw new ArgumentException("value");
        }
        if (split.Length == 2)
        {
            SetDisplayName(split[0].Trim());
            ParseUri(split[1].Trim());
            return;
        }
        ParseUri(split[0].Trim());
    }
    public AddressValue(Sip.SipUri uri) : this(uri, string.Empty) { }
    public AddressValue(Sip.SipUri uri, string displayName) : base(uri)
    {
        SetDisplayName(displayName);
    }

    public string GetDisplayName()
    {
        return mDisplayName;
    }

    public void SetDisplayName(string value)
    {
        mDisplayName = value;
    }

    public override string ToString()
    {
        if (string.IsNullOrEmpty(GetDisplayName()))
        {
            return base.ToString();
        }
        // Same "name <address" form the string constructor reads; base.ToString() brings the '<'.
        return GetDisplayName() + " " + base.ToString();
    }
}
