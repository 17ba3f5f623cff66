using System;

/// <summary>
/// Runs the calling run: dials the lines on the session host, one call controller each, and reports
/// progress.
/// </summary>
internal sealed class CallEngine
{
    public static CallEngine Instance
    {
        get { throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup"); }
    }

    public static CallEngine GetInstance()
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }

    public bool IsRunning
    {
        get { throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup"); }
    }

    public bool IsBusy()
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }

    public SessionHost GetHost()
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }

    public AudioDevice GetCurrentDevice()
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }

    public void RunBackgroundThreadOperation(DialerLine[] requests, Session session)
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }

    public void SendStopRequest(bool value)
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }

    public void RequestRefresh()
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }

    public void Accept()
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }

    public void AddStatusChanged(EventHandler<ProgressEventArgs> handler)
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }

    public void RemoveStatusChanged(EventHandler<ProgressEventArgs> handler)
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }

    public void AddCompleted(EventHandler<EventArgs> handler)
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }

    public void RemoveCompleted(EventHandler<EventArgs> handler)
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }

    public void AddConnectingHandler(EventHandler<ProgressEventArgs> handler)
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }

    public void AddStatusHandler(EventHandler<EventArgs> handler)
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }

    public void AddStatusHandler(EventHandler<ProgressEventArgs> handler)
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }
}
