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
}
