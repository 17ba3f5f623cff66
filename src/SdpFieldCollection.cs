using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The lines of a session description, in order.
/// </summary>
public sealed class SdpFieldCollection : IEnumerable<SdpField>
{
    private readonly List<SdpField> entries = new List<SdpField>();

    public SdpField this[int index]
    {
        get { return this.entries[index]; }
    }

    public void Add(SdpField entry)
    {
        this.entries.Add(entry);
    }

    public SdpField[] ToArray()
    {
        return this.entries.ToArray();
    }

    public SdpField[] GetByName(string name)
    {
        return this.entries.FindAll(entry => entry.GetName() == name).ToArray();
    }

    /// <summary>
    /// The attribute lines whose type name is the one given.
    /// </summary>
    public AttributeField[] GetTypedByName(string name)
    {
        List<AttributeField> found = new List<AttributeField>();
        foreach (SdpField entry in this.entries)
        {
            AttributeField spec = entry as AttributeField;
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

    public IEnumerator<SdpField> GetEnumerator()
    {
        return this.entries.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return this.GetEnumerator();
    }
}
