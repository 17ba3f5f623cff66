using System;
using System.Net;
using System.Threading;

public abstract class OutgoingTransaction: Transaction
{
    protected System.Threading.Timer RetransmitTimer;

    protected System.Threading.Timer TimeoutTimer;

    protected System.Threading.Timer RetryTimer;

    protected int RetransmitInterval = 500;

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
        if (!Connection.IsReliable() && RetransmitTimer == null)
        {
            RetransmitTimer = new Timer(RetransmitTimerCallback, this, RetransmitInterval, Timeout.Infinite);
        }

        if (TimeoutTimer == null)
        {
            // One-shot 32-second limit for the whole transaction.
            TimeoutTimer = new Timer(TimeoutTimerCallback, this, 32000, Timeout.Infinite);
        }
    }

    protected override void OnStop()
    {
        DisposeAndNull(ref RetransmitTimer);    
        DisposeAndNull(ref TimeoutTimer);    
        DisposeAndNull(ref RetryTimer); 
    }

    private void RetransmitTimerCallback(Object state)
    {
        // Timer callbacks run on pool threads, so they take the transaction lock.
        Monitor.Enter(lockObject);
        try
        {
            Retransmit();
        }
        finally
        {
            Monitor.Exit(lockObject);
        }
    }

    protected abstract void Retransmit();

    private void TimeoutTimerCallback(Object state)
    {
        Monitor.Enter(lockObject);
        try
        {
            OnTimeout();
        }
        finally
        {
            Monitor.Exit(lockObject);
        }
    }

    protected abstract void OnTimeout();
}
