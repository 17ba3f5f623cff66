using System;
using System.Collections.Generic;

/// <summary>
/// One "name=value" line of a session description.
/// </summary>
public class SdpField
{
    protected static readonly Dictionary<string, Func<string, SdpField>> AttributeParsers = new Dictionary<string, Func<string, SdpField>>();

    private readonly string name;
    private readonly string value;

    public SdpField(string name, string value)
    {
        this.name = name;
        this.value = value;
    }

    /// <summary>
    /// The entry a line of that name reads as: media, connection and attribute lines get their own
    /// kinds, the rest stay plain.
    /// </summary>
    public static SdpField Create(string name, string value)
    {
        if (name == StringTable.Get(995286793))
            return new MediaField(value);
        if (name == StringTable.Get(995287025))
            return new ConnectionField(ConnectionAddress.Parse(value));
        if (name == StringTable.Get(995286801))
            return AttributeField.Parse(value);
        return new SdpField(name, value);
    }

    public string GetName()
    {
        return this.name;
    }

    /// <summary>
    /// The text after the "=".
    /// </summary>
    public virtual string GetValue()
    {
        return this.value;
    }

    public override string ToString()
    {
        return this.name + "=" + this.GetValue();
    }
}
