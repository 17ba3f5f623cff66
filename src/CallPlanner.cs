using System;

/// <summary>
/// Turns the calling list into the lines the dialer calls.
/// </summary>
internal sealed class CallPlanner
{
    public DialerLine[] GenerateSynthesisRequests(EntryListView view)
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }
}
