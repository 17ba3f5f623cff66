using System.Collections.Generic;

/// <summary>
/// The values of a header, in order.
/// </summary>
public sealed class HeaderValueList<T>
{
    private readonly List<T> items = new List<T>();

    public void Add(T value)
    {
        this.items.Add(value);
    }

    public int Count()
    {
        return this.items.Count;
    }

    public T Item(int index)
    {
        return this.items[index];
    }

    public T[] ToArray()
    {
        return this.items.ToArray();
    }
}
