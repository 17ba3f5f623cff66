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

    public static Attribute Create(string name, string value)
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }

    public string GetName()
    {
        return this.name;
    }

    public string GetValue()
    {
        return this.value;
    }

    public virtual string BuildDisplayName()
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }
}
