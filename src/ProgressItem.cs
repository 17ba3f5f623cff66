using System;

/// <summary>
/// The item of the calling list a progress report is about.
/// </summary>
internal sealed class ProgressItem
{
    public object Status
    {
        get { throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup"); }
    }
}
