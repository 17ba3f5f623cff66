/// <summary>
/// A media channel: the audio source it feeds into the audio router.
/// </summary>
public abstract class MediaChannelBase : DisposableBase
{
    protected object source;

    protected override void ReleaseResources()
    {
        MediaSource item = this.source as MediaSource;
        if (item != null)
        {
            item.Dispose();
        }
    }
}
