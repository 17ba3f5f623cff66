using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The lines of a session description, in order.
/// </summary>
public sealed class EntryCollection : IEnumerable<Attribute>
{
    private readonly List<Attribute> entries = new List<Attribute>();

    public Attribute this[int index]
    {
        get { return this.entries[index]; }
    }

    public void Add(Attribute entry)
    {
        this.entries.Add(entry);
    }

    public Attribute[] ToArray()
    {
        return this.entries.ToArray();
    }

    public Attribute[] GetByName(string name)
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }

    public ItemSpec[] GetTypedByName(string name)
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }

    public int IndexOfName(string name)
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }

    public IEnumerator<Attribute> GetEnumerator()
    {
        return this.entries.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return this.GetEnumerator();
    }
}
