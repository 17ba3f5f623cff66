using System;

/// <summary>
/// The sound device the calling run uses.
/// </summary>
internal sealed class AudioDevice
{
    public AudioMonitor GetMonitor()
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }
}
