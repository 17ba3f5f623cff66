using System;

#region RtcpAttribute
public sealed class RtcpAttribute : AttributeField
{
    #region Fields
    private int quantity;
    private ConnectionAddress dimensions;
    #endregion

    #region Constructors
    public RtcpAttribute(int quantity,
        ConnectionAddress dimensions)
            : base(StringTable.Get(995286894))
    {
        // Zero is allowed; only negative quantities are rejected.
        Require.NotNegative(quantity, StringTable.Get(995286909));
        ArgumentGuard.RequireNotNull(dimensions, "link");

        SetQuantity(quantity);
        SetDimensions(dimensions);
    }

    internal RtcpAttribute(string text)
        : base(StringTable.Get(995286894), text)
    {
        ArgumentGuard.RequireNotEmpty(text, StringTable.Get(995286657));

        // Needs exactly four space-separated terms: a quantity and three dimensions, e.g. "2 10 20
        // 30". Repeated spaces are ignored.
        string[] terms = text.Split(new char[] { ' ' },
            StringSplitOptions.RemoveEmptyEntries);
        if (terms == null || terms.Length != 4)
        {
            throw new ArgumentException();
        }

        // int.Parse throws FormatException or OverflowException for non-numeric or out-of-range
        // text; negatives are rejected as in the public constructor.
        int quantity = int.Parse(terms[0].Trim());
        Require.NotNegative(quantity, StringTable.Get(995286909));
        SetQuantity(quantity);
        SetDimensions(new ConnectionAddress(
            terms[1].Trim(), terms[2].Trim(), terms[3].Trim()));
    }
    #endregion

    #region Public methods
    public int GetQuantity()
    {
        return quantity;
    }

    private void SetQuantity(int quantity)
    {
        this.quantity = quantity;
    }

    public ConnectionAddress GetDimensions()
    {
        return dimensions;
    }

    private void SetDimensions(ConnectionAddress dimensions)
    {
        this.dimensions = dimensions;
    }

    public override string BuildDisplayName()
    {
        // Formats the type name, quantity and dimensions; how the dimensions appear depends on
        // their ToString.
        return string.Format(StringTable.Get(995286703),
            GetTypeName(), GetQuantity(), GetDimensions());
    }
    #endregion
}
#endregion
