using Sip.Messaging;

public sealed class ProxyAuthenticateHeader : HeaderBase<ValueProxyAuthenticate>
{
    public ProxyAuthenticateHeader(string name) : base(name)
    {
    }

    public string Algorithm
    {
        get
        {
            return this.GetValueFromParameterName(StringTable.Get(995278881));
        }
    }

    public string Realm
    {
        get
        {
            return this.GetValueFromParameterName(StringTable.Get(995278854));
        }
    }

    public string Nonce
    {
        get
        {
            return this.GetValueFromParameterName(StringTable.Get(995278874));
        }
    }

    public string FourthParameter
    {
        get
        {
            return this.GetValueFromParameterName(StringTable.Get(995279880));
        }
    }

    public string Qop
    {
        get
        {
            return this.GetValueFromParameterName(StringTable.Get(995278914));
        }
    }

    /// <summary>
    /// Returns the Data of the first parameter whose name matches, ignoring case and surrounding
    /// whitespace. Null or nameless entries are skipped. Returns null when nothing matches, so null
    /// can mean either missing or a null Data. The array copy means the loop does not enumerate the
    /// live list.
    /// </summary>
    private string GetValueFromParameterName(string name)
    {
        foreach(ValueProxyAuthenticate param in this.GetValues().ToArray())
        {
            if (param != null && !string.IsNullOrEmpty(param.Name) && param.Name.Trim().ToLower() == name.Trim().ToLower())
                return param.Data;
        }

        return null;
    }
}
