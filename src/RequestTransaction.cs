using System;
using System.Net;
using System.Threading;

/// <summary>
/// The client transaction of a request other than INVITE: retransmits it, at most every four
/// seconds, until a final response comes, and times out when none comes within the transaction limit.
/// </summary>
internal sealed class RequestTransaction : OutgoingTransaction
{
    private const int MaxInterval = 4000;
    private int interval;
    private bool completed;

    public RequestTransaction(SipRequest request, Connection connection, IPEndPoint remoteEndPoint)
        : base(request, connection, remoteEndPoint)
    {
        this.interval = this.RetransmitInterval;
    }

    /// <summary>
    /// Returns false for a response after the final one.
    /// </summary>
    public bool HandleResponse(SipResponse response)
    {
        lock (this.lockObject)
        {
            if (this.completed)
            {
                return false;
            }
            if (StatusCode.IsSuccess(response) || StatusCode.IsFailure(response))
            {
                this.completed = true;
                this.OnStop();
            }
            else
            {
                this.interval = MaxInterval;
            }
            return true;
        }
    }

    protected override void Retransmit()
    {
        if (this.RetransmitTimer == null)
        {
            return;
        }
        this.SendMessage(this.Request);
        this.interval = Math.Min(this.interval * 2, MaxInterval);
        this.RetransmitTimer.Change(this.interval, Timeout.Infinite);
    }

    protected override void OnTimeout()
    {
        if (!this.completed)
        {
            this.completed = true;
            this.Fail(new TimeoutException());
        }
    }
}
