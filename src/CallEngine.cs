using System;
using System.Threading;
using Voice2Phone.Library.Helpers;

/// <summary>
/// Runs the calling run: dials the lines on the session host one after another, one call
/// controller each, and reports progress on the thread that started the run.
/// </summary>
internal sealed class CallEngine
{
    private static readonly CallEngine instance = new CallEngine();

    private readonly object syncRoot = new object();
    private SessionHost host;
    private SynchronizationContext startContext;
    private Thread worker;
    private CallController current;
    private AudioDevice device;
    private volatile bool stopRequested;

    /// <summary>
    /// Each final disposition of a line.
    /// </summary>
    private EventHandler<ProgressEventArgs> dispositionReported;

    /// <summary>
    /// Each change of a line's state.
    /// </summary>
    private EventHandler<ProgressEventArgs> lineStateChanged;

    /// <summary>
    /// A callee has answered.
    /// </summary>
    private EventHandler<ProgressEventArgs> connecting;

    /// <summary>
    /// The run has ended.
    /// </summary>
    private EventHandler<EventArgs> completed;

    public static CallEngine Instance
    {
        get { return instance; }
    }

    public static CallEngine GetInstance()
    {
        return instance;
    }

    public bool IsRunning
    {
        get { return this.worker != null; }
    }

    public bool IsBusy()
    {
        return this.IsRunning;
    }

    public SessionHost GetHost()
    {
        lock (this.syncRoot)
        {
            if (this.host == null)
            {
                this.host = new SessionHost();
            }

            return this.host;
        }
    }

    /// <summary>
    /// The operator's devices with the call last accepted, or null before any.
    /// </summary>
    public AudioDevice GetCurrentDevice()
    {
        return this.device;
    }

    public void StartRun(DialerLine[] requests, Session session)
    {
        Guard.ArgumentNotNull(requests, "requests");
        Guard.ArgumentNotNull(session, "session");
        SessionHost sessionHost = this.GetHost();
        lock (this.syncRoot)
        {
            if (this.worker != null)
            {
                throw new InvalidOperationException();
            }

            this.stopRequested = false;
            this.startContext = SynchronizationContext.Current;
            this.worker = new Thread(delegate() { this.Run(requests, session, sessionHost); });
            this.worker.IsBackground = true;
            this.worker.Start();
        }
    }

    /// <summary>
    /// With true, the line being called is cancelled and the lines not yet called end unprocessed.
    /// The line's controller works under the engine's lock, so a stop waits for a state change
    /// under way.
    /// </summary>
    public void SendStopRequest(bool value)
    {
        this.stopRequested = value;
        lock (this.syncRoot)
        {
            CallController controller = this.current;
            if (value && controller != null)
            {
                controller.Cancel();
            }
        }
    }

    /// <summary>
    /// Moves on from the answered call: it is hung up and the run goes to the next line.
    /// </summary>
    public void MoveToNextLine()
    {
        lock (this.syncRoot)
        {
            CallController controller = this.current;
            if (controller != null)
            {
                controller.Advance();
            }
        }
    }

    /// <summary>
    /// Takes the answered call: its sound goes to and comes from the operator's devices.
    /// </summary>
    public void Accept()
    {
        CallController controller = this.current;
        if (controller == null || controller.GetState() != ResultStatus.ExecutingConnect)
        {
            return;
        }

        foreach (SipContext call in this.GetHost().ContextManager().GetActiveContexts())
        {
            if (ReferenceEquals(call.GetLine(), controller.GetLine()))
            {
                AudioSession.GetInstance().Configure(string.Empty, string.Empty);
                AudioSession.GetInstance().RouteCall(call);
                this.device = new AudioDevice(new AudioMonitor(call));
            }
        }
    }

    public void AddStatusChanged(EventHandler<ProgressEventArgs> handler)
    {
        lock (this.syncRoot)
        {
            this.dispositionReported += handler;
        }
    }

    public void RemoveStatusChanged(EventHandler<ProgressEventArgs> handler)
    {
        lock (this.syncRoot)
        {
            this.dispositionReported -= handler;
        }
    }

    public void AddCompleted(EventHandler<EventArgs> handler)
    {
        lock (this.syncRoot)
        {
            this.completed += handler;
        }
    }

    public void RemoveCompleted(EventHandler<EventArgs> handler)
    {
        lock (this.syncRoot)
        {
            this.completed -= handler;
        }
    }

    public void AddConnectingHandler(EventHandler<ProgressEventArgs> handler)
    {
        lock (this.syncRoot)
        {
            this.connecting += handler;
        }
    }

    /// <summary>
    /// The end of the run.
    /// </summary>
    public void AddStatusHandler(EventHandler<EventArgs> handler)
    {
        this.AddCompleted(handler);
    }

    /// <summary>
    /// Every change of a line's state.
    /// </summary>
    public void AddStatusHandler(EventHandler<ProgressEventArgs> handler)
    {
        lock (this.syncRoot)
        {
            this.lineStateChanged += handler;
        }
    }

    private void Run(DialerLine[] requests, Session session, SessionHost sessionHost)
    {
        int completedCalls = 0;
        foreach (DialerLine line in requests)
        {
            ProgressItem item = new ProgressItem(line, DateTime.Now);
            ResultStatus result = this.stopRequested ? ResultStatus.CompletedUnProcessed : this.Dial(line, session, sessionHost, item);
            completedCalls++;
            this.Post(this.dispositionReported, new ProgressEventArgs(item, line, result, completedCalls, requests.Length, DateTime.Now));
        }

        lock (this.syncRoot)
        {
            this.worker = null;
        }

        this.Post(this.completed, EventArgs.Empty);
    }

    /// <summary>
    /// Calls one line until its controller finishes, and gives its final state.
    /// </summary>
    private ResultStatus Dial(DialerLine line, Session session, SessionHost sessionHost, ProgressItem item)
    {
        CallController controller = new CallController(sessionHost, session, line, this.syncRoot);
        using (ManualResetEvent done = new ManualResetEvent(false))
        {
            controller.AddFinished(delegate { done.Set(); });
            controller.AddStateChanged(delegate
            {
                ProgressEventArgs e = new ProgressEventArgs(item, line, controller.GetState(), 0, 0, DateTime.Now);
                if (e.Status() == ResultStatus.ExecutingConnect)
                {
                    this.Post(this.connecting, e);
                }

                this.Post(this.lineStateChanged, e);
            });
            this.current = controller;
            controller.Start();
            if (this.stopRequested)
            {
                controller.Cancel();
            }

            done.WaitOne();
            this.current = null;
            return controller.GetState();
        }
    }

    /// <summary>
    /// Raises an event on the thread that started the run, or at once when that thread has no
    /// message loop.
    /// </summary>
    private void Post<T>(EventHandler<T> handler, T e) where T : EventArgs
    {
        SynchronizationContext context = this.startContext;
        if (context == null)
        {
            EventHelper.Fire(handler, this, e);
        }
        else
        {
            context.Post(delegate { EventHelper.Fire(handler, this, e); }, null);
        }
    }
}
