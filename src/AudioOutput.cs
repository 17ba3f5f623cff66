/// <summary>
/// An audio output a call's sound can be routed to.
/// </summary>
internal sealed class AudioOutput
{
    private readonly WorkResult sink;

    public AudioOutput(WorkResult sink)
    {
        this.sink = sink;
    }

    public WorkResult GetSink()
    {
        return this.sink;
    }
}
