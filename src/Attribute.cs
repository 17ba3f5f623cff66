using System;
using System.Collections.Generic;

/// <summary>
/// One "name=value" line of a session description.
/// </summary>
public class Attribute
{
    protected static readonly Dictionary<string, Func<string, Attribute>> Dictionary = new Dictionary<string, Func<string, Attribute>>();

    private readonly string name;
    private readonly string value;

    public Attribute(string name, string value)
    {
        this.name = name;
        this.value = value;
    }

    /// <summary>
    /// The entry a line of that name reads as: media, connection and attribute lines get their own
    /// kinds, the rest stay plain.
    /// </summary>
    public static Attribute Create(string name, string value)
    {
        if (name == StringTable.Get(995286793))
            return new ParsedRecord(value);
        if (name == StringTable.Get(995287025))
            return new ResourceEntry(Dimensions.Parse(value));
        if (name == StringTable.Get(995286801))
            return ItemSpec.Parse(value);
        return new Attribute(name, value);
    }

    public string GetName()
    {
        return this.name;
    }

    /// <summary>
    /// The text after the "=".
    /// </summary>
    public virtual string BuildDisplayName()
    {
        return this.value;
    }

    public override string ToString()
    {
        return this.name + "=" + this.BuildDisplayName();
    }
}
