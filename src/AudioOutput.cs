/// <summary>
/// An audio output a call's sound can be routed to.
/// </summary>
internal sealed class AudioOutput
{
    private readonly MediaSink sink;

    public AudioOutput(MediaSink sink)
    {
        this.sink = sink;
    }

    public MediaSink GetSink()
    {
        return this.sink;
    }
}
