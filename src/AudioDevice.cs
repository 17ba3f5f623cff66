/// <summary>
/// The operator's sound devices while an accepted call is routed to them.
/// </summary>
internal sealed class AudioDevice
{
    private readonly AudioMonitor monitor;

    public AudioDevice(AudioMonitor monitor)
    {
        this.monitor = monitor;
    }

    public AudioMonitor GetMonitor()
    {
        return this.monitor;
    }
}
