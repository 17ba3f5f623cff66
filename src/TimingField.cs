/// <summary>
/// The timing line of a session description: a session without bounds. Its name is the one
/// RFC 4566 gives.
/// </summary>
public sealed class TimingField : SdpField
{
    public TimingField() : base("t", "0 0")
    {
    }
}
