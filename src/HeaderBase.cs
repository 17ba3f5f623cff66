using System;

/// <summary>
/// A header holding a list of values of one kind.
/// </summary>
public abstract class HeaderBase<T> : Header
{
    private readonly HeaderValueList<T> values = new HeaderValueList<T>();

    protected HeaderBase(string name) : base(name)
    {
    }

    public HeaderValueList<T> GetValues()
    {
        return this.values;
    }

    public HeaderValueList<T> Values()
    {
        return this.values;
    }

    public T GetValue()
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }
}
