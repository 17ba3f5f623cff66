using System.Collections.Generic;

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

    /// <summary>
    /// The first value, or the default when there is none.
    /// </summary>
    public T GetValue()
    {
        return this.values.Count() > 0 ? this.values.Item(0) : default(T);
    }

    protected override string GetText()
    {
        List<string> texts = new List<string>();
        foreach (T value in this.values.ToArray())
            texts.Add(value.ToString());
        return string.Join(", ", texts.ToArray());
    }
}
