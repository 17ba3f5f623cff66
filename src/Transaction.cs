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

    public IPEndPoint RemoteEndPoint
    {
        get { return this.remoteEndPoint; }
    }

    protected abstract void OnStart();

    protected abstract void OnStop();

    protected void SendMessage(ISipMessage message)
    {
        throw new NotImplementedException("SIP transport, transactions and calls, and a SIP peer stand-in to call");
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
