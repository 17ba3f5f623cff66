/// <summary>
/// The connection line of a session description.
/// </summary>
public sealed class ConnectionField : SdpField
{
    private readonly ConnectionAddress address;

    public ConnectionField(ConnectionAddress address) : base(StringTable.Get(995287025), address.ToString())
    {
        this.address = address;
    }

    public ConnectionAddress GetAddress()
    {
        return this.address;
    }
}
