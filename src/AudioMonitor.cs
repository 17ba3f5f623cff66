using System;

/// <summary>
/// Watches the sound device while the calling run uses it.
/// </summary>
internal sealed class AudioMonitor
{
    public void Stop()
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }
}
