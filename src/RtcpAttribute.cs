using System;

#region RtcpAttribute
public sealed class RtcpAttribute : AttributeField
{
    #region Fields
    private int port;
    private ConnectionAddress address;
    #endregion

    #region Constructors
    public RtcpAttribute(int port,
        ConnectionAddress address)
            : base(StringTable.Get(995286894))
    {
        // Zero is allowed; only negative ports are rejected.
        Require.NotNegative(port, StringTable.Get(995286909));
        ArgumentGuard.RequireNotNull(address, "link");

        SetPort(port);
        SetAddress(address);
    }

    internal RtcpAttribute(string text)
        : base(StringTable.Get(995286894), text)
    {
        ArgumentGuard.RequireNotEmpty(text, StringTable.Get(995286657));

        // Needs exactly four space-separated terms: a port and the three terms of a connection
        // address, e.g. "9 IN IP4 host". Repeated spaces are ignored.
        string[] terms = text.Split(new char[] { ' ' },
            StringSplitOptions.RemoveEmptyEntries);
        if (terms == null || terms.Length != 4)
        {
            throw new ArgumentException();
        }

        // int.Parse throws FormatException or OverflowException for non-numeric or out-of-range
        // text; negatives are rejected as in the public constructor.
        int port = int.Parse(terms[0].Trim());
        Require.NotNegative(port, StringTable.Get(995286909));
        SetPort(port);
        SetAddress(new ConnectionAddress(
            terms[1].Trim(), terms[2].Trim(), terms[3].Trim()));
    }
    #endregion

    #region Public methods
    public int GetPort()
    {
        return port;
    }

    private void SetPort(int port)
    {
        this.port = port;
    }

    public ConnectionAddress GetAddress()
    {
        return address;
    }

    private void SetAddress(ConnectionAddress address)
    {
        this.address = address;
    }

    public override string GetValue()
    {
        // Formats the type name, port and address; how the address appears depends on
        // its ToString.
        return string.Format(StringTable.Get(995286703),
            GetTypeName(), GetPort(), GetAddress());
    }
    #endregion
}
#endregion
