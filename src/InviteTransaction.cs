using System;
using System.Net;
using System.Threading;

/// <summary>
/// The client transaction of an INVITE: retransmits it until a response comes, times out when none
/// comes within the transaction limit, and acknowledges a failure response itself.
/// </summary>
internal sealed class InviteTransaction : OutgoingTransaction
{
    private int interval;
    private bool answered;
    private SipRequest ack;

    public InviteTransaction(SipRequest request, Connection connection, IPEndPoint remoteEndPoint)
        : base(request, connection, remoteEndPoint)
    {
        this.interval = this.RetransmitInterval;
    }

    /// <summary>
    /// Returns false for a repeated failure response, which is only acknowledged again.
    /// </summary>
    public bool HandleResponse(SipResponse response)
    {
        lock (this.lockObject)
        {
            this.answered = true;
            DisposeAndNull(ref this.RetransmitTimer);
            if (StatusCode.IsFailure(response))
            {
                bool first = this.ack == null;
                if (first)
                {
                    this.OnStop();
                    this.ack = Derive((SipRequest)this.Request, SipContext.AckMethod, response.To());
                }
                this.SendMessage(this.ack);
                return first;
            }
            if (StatusCode.IsSuccess(response))
            {
                this.OnStop();
            }
            return true;
        }
    }

    /// <summary>
    /// Builds the ACK of a failure response or the CANCEL of this INVITE: same target, Via, From,
    /// Call-ID and sequence number.
    /// </summary>
    internal static SipRequest Derive(SipRequest invite, string method, FromToHeader to)
    {
        SipRequest request = new SipRequest(method, invite.Uri());
        request.Headers().Add(new Header[] { invite.Via(), invite.From(), to, invite.CallId(), new CSeqHeader(invite.CSeq().Number, method), new MaxForwardsHeader(SipContext.MaxForwards, 70) });
        return request;
    }

    protected override void Retransmit()
    {
        if (this.RetransmitTimer == null)
        {
            return;
        }
        this.SendMessage(this.Request);
        this.interval *= 2;
        this.RetransmitTimer.Change(this.interval, Timeout.Infinite);
    }

    protected override void OnTimeout()
    {
        if (!this.answered)
        {
            this.Fail(new TimeoutException());
        }
    }
}
