using System;
using System.Net;
using System.Threading;

public abstract class OutgoingTransaction: Transaction
{
    protected System.Threading.Timer PrimaryTimer;

    protected System.Threading.Timer KeepAliveTimer;

    protected System.Threading.Timer RetryTimer;

    protected int InitialDelay = 500;

    public OutgoingTransaction( SipRequest request, Connection connection, IPEndPoint remoteEndPoint): 
        base( request, connection, remoteEndPoint)
    {
    }

    public bool IsMatchingPeer(SipResponse response)
    {
        ArgumentGuard.RequireValidResponse(response);
            
        return response.TopVia.Branch.Trim() == Request.TopVia.Branch.Trim() &&
               response.CSeq.Method.Trim() == Request.CSeq.Method.Trim();
    }

    protected override void OnStart()
    {
        SendMessage(Request);

        // Only unreliable links need retransmission. The null checks keep a repeated start from
        // creating second timers.
        if (!Connection.IsReliable() && PrimaryTimer == null)
        {
            PrimaryTimer = new Timer(PrimaryTimerCallback, this, InitialDelay, Timeout.Infinite);
        }

        if (KeepAliveTimer == null)
        {
            // One-shot 32-second limit for the whole transaction.
            KeepAliveTimer = new Timer(KeepAliveTimerCallback, this, 32000, Timeout.Infinite);
        }
    }

    protected override void OnStop()
    {
        DisposeAndNull(ref PrimaryTimer);    
        DisposeAndNull(ref KeepAliveTimer);    
        DisposeAndNull(ref RetryTimer); 
    }

    private void PrimaryTimerCallback(Object state)
    {
        // Timer callbacks run on pool threads, so they take the transaction lock.
        Monitor.Enter(lockObject);
        try
        {
            RunPrimaryCheck();
        }
        finally
        {
            Monitor.Exit(lockObject);
        }
    }

    protected abstract void RunPrimaryCheck();

    private void KeepAliveTimerCallback(Object state)
    {
        Monitor.Enter(lockObject);
        try
        {
            RunKeepAlive();
        }
        finally
        {
            Monitor.Exit(lockObject);
        }
    }

    protected abstract void RunKeepAlive();
}
