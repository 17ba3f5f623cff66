/// <summary>
/// The origin line of a session description. No existing line names it, so its name is the one
/// RFC 4566 gives.
/// </summary>
public sealed class OriginField : SdpField
{
    public OriginField(ConnectionAddress address) : base("o", "- 0 0 " + address)
    {
    }
}
