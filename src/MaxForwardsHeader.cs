using Sip.Messaging;

public sealed class MaxForwardsHeader : HeaderBase<ValueNumeric>
{
    public MaxForwardsHeader(string name, int number) : base(name)
    {
        this.GetValues().Add(new ValueNumeric(number));
    }

    /// <summary>
    /// -1 marks an unset value, since this constructor supplies no number.
    /// </summary>
    internal MaxForwardsHeader(string name) : this(name, -1)
    {
    }

    /// <summary>
    /// The setter does not check the range; negative values are stored as given.
    /// </summary>
    public int Value
    {
        get { return this.GetValue().Value; }
        set { this.GetValue().Value = value; }
    }
}
