using System;
using System.ComponentModel;
using System.Threading;

using Voice2Phone.Library.Helpers;

internal sealed class MarshaledEventRelay : IDisposable {
    private readonly ISynchronizeInvoke synchronizingObject;

    private readonly AudioRouter dispatchQueue = new AudioRouter();
    private readonly PlaybackDevice playbackDevice;
    private readonly SoundFilePlayer soundPlayer;

    private ViewCommand pendingCommand;

    public MarshaledEventRelay(string operatorName, ISynchronizeInvoke synchronizingObject) {
        Guard.ArgumentNotNullOrWhiteString(operatorName, "operatorName");
        Guard.ArgumentNotNull(synchronizingObject, "synchronizingObject");

        this.playbackDevice = PlaybackDevice.Create(this.dispatchQueue);
        this.soundPlayer = new SoundFilePlayer(this.dispatchQueue, operatorName);
        this.synchronizingObject = synchronizingObject;

        this.soundPlayer.AddCompleted(new EventHandler<EventArgs>(this.OnSoundPlayed));
    }

    public void Play(ViewCommand command) {
        if (Interlocked.CompareExchange(ref this.pendingCommand, command, null) != null) {
            throw new InvalidOperationException("An application state change event is already being processed.");
        }

        this.dispatchQueue.ConnectIfAbsent(this.soundPlayer.GetSource(), new MediaSink[] { this.playbackDevice.GetStream() });
    }

    #region IDisposable Members

    /// <summary>
    /// Disposes resources used by this relay.
    /// </summary>
    public void Dispose() {
        GC.SuppressFinalize(this);
        this.Dispose(true);
    }

    /// <summary>
    /// Disposes resources used by this relay.
    /// </summary>
    /// <param name="disposing">An indication whether this relay is being disposed explicitly by a call to <see cref="Dispose()"/>.</param>
    protected void Dispose(bool disposing) {
        if (disposing) {
            this.dispatchQueue.Shutdown();
            this.playbackDevice.Dispose();
            this.soundPlayer.Dispose();
        }
    }

    ~MarshaledEventRelay() {
        this.Dispose(false);
    }

    #endregion

    private void OnSoundPlayed(object sender, EventArgs e) {
        ViewCommand command = this.pendingCommand;
        if (command != null) {
            this.synchronizingObject.Invoke(command, null);
        }
    }
}
