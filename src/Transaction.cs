using System;
using System.Net;
using System.Threading;

/// <summary>
/// A SIP transaction: a request and the messages that answer it.
/// </summary>
public abstract class Transaction
{
    protected readonly object lockObject = new object();
    private readonly SipRequest request;
    private readonly Connection connection;
    private readonly IPEndPoint remoteEndPoint;
    private EventHandler<TransactionFailedEventArgs> failedHandlers;
    private bool failed;

    protected Transaction(SipRequest request, Connection connection, IPEndPoint remoteEndPoint)
    {
        this.request = request;
        this.connection = connection;
        this.remoteEndPoint = remoteEndPoint;
    }

    public ISipMessage Request
    {
        get { return this.request; }
    }

    public Connection Connection
    {
        get { return this.connection; }
    }

    public void Start()
    {
        lock (this.lockObject)
        {
            this.OnStart();
        }
    }

    /// <summary>
    /// Raised when the transaction ends by itself, with the error (a timeout or a failed send) that
    /// ended it.
    /// </summary>
    public void AddFailedHandler(EventHandler<TransactionFailedEventArgs> handler)
    {
        this.failedHandlers += handler;
    }

    protected abstract void OnStart();

    protected abstract void OnStop();

    protected void Fail(Exception error)
    {
        if (this.failed)
        {
            return;
        }
        this.failed = true;
        this.OnStop();
        EventRaiser.RaiseEvent(this.failedHandlers, this, new TransactionFailedEventArgs(this, error));
    }

    protected void SendMessage(ISipMessage message)
    {
        try
        {
            this.connection.BeginSend(message, this.remoteEndPoint, this.OnSent, null);
        }
        catch (Exception ex)
        {
            this.Fail(ex);
        }
    }

    private void OnSent(IAsyncResult ar)
    {
        try
        {
            this.connection.EndTransmit(ar);
        }
        catch (Exception ex)
        {
            lock (this.lockObject)
            {
                this.Fail(ex);
            }
        }
    }

    protected static void DisposeAndNull(ref Timer timer)
    {
        if (timer != null)
        {
            timer.Dispose();
            timer = null;
        }
    }
}
