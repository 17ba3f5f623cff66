/// <summary>
/// A header of a SIP message.
/// </summary>
public abstract class Header
{
    private readonly string name;

    protected Header(string name)
    {
        this.name = name;
    }

    public string GetName()
    {
        return this.name;
    }

    /// <summary>
    /// The header line as a message carries it, without the line end.
    /// </summary>
    public override string ToString()
    {
        return this.name + ": " + this.GetText();
    }

    protected abstract string GetText();
}
