/// <summary>
/// A telephone-event carried in RTP (RFC 4733).
/// </summary>
internal sealed class DtmfEvent
{
    private readonly char digit;

    private readonly int duration;

    public DtmfEvent(char digit, int duration)
    {
        this.digit = digit;
        this.duration = duration;
    }

    public char GetDigit()
    {
        return this.digit;
    }

    public int GetDuration()
    {
        return this.duration;
    }
}
