/// <summary>
/// A header holding plain text.
/// </summary>
public sealed class StringHeader : Header
{
    private readonly string value;

    public StringHeader(string name, string value) : base(name)
    {
        this.value = value;
    }

    public string Value()
    {
        return this.value;
    }

    protected override string GetText()
    {
        return this.value;
    }
}
