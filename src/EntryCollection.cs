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
        return this.entries.FindAll(entry => entry.GetName() == name).ToArray();
    }

    /// <summary>
    /// The attribute lines whose type name is the one given.
    /// </summary>
    public ItemSpec[] GetTypedByName(string name)
    {
        List<ItemSpec> found = new List<ItemSpec>();
        foreach (Attribute entry in this.entries)
        {
            ItemSpec spec = entry as ItemSpec;
            if (spec != null && spec.GetTypeName() == name)
                found.Add(spec);
        }
        return found.ToArray();
    }

    /// <summary>
    /// -1 when no entry has that name.
    /// </summary>
    public int IndexOfName(string name)
    {
        return this.entries.FindIndex(entry => entry.GetName() == name);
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
