/// <summary>
/// The connection line of a session description.
/// </summary>
public sealed class ResourceEntry : Attribute
{
    private readonly Dimensions address;

    public ResourceEntry(Dimensions address) : base(StringTable.Get(995287025), address.ToString())
    {
        this.address = address;
    }

    public Dimensions Target()
    {
        return this.address;
    }
}
