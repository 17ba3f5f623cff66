using System;
using System.Net;
using System.Threading.Tasks;

/// <summary>
/// A call: its INVITE dialog, its state and its audio. Its state changes under its own lock; the
/// events that tell of them run one after another outside it, so handlers may call back.
/// </summary>
public sealed class SipContext
{
    internal const string MaxForwards = "Max-Forwards";
    internal const string ContentType = "Content-Type";
    internal const string SessionType = "application/sdp";
    // Methods are TextMatcher's keywords, the only ones CSeqHeader takes; the call's own request has
    // the primary one. SessionHost hands requests of the hang-up keyword to the calls and answers none
    // of the acknowledgement keyword; SipDialog keeps the sequence number for that one and the cancel
    // keyword.
    internal static readonly string InviteMethod = StringTable.GetString(995279964);
    internal static readonly string AckMethod = StringTable.GetString(995279968);
    internal static readonly string CancelMethod = StringTable.GetString(995279990);
    internal static readonly string ByeMethod = StringTable.GetString(995280779);

    private readonly object sync = new object();
    private readonly object posting = new object();
    private readonly SessionHost host;
    private readonly SipContact from;
    private readonly SipContact to;
    private readonly Connection connection;
    private readonly SipCredential[] challenges;
    private readonly Sip.SipUri target;
    private readonly string callId = IdGenerator.GetRandomTag();
    private readonly string localTag = IdGenerator.GetRandomTag();
    private Task notifications = Task.FromResult(true);
    private SipContextState state = SipContextState.Idle;
    private CallState callState = CallState.Idle;
    private CallState deliveredCallState = CallState.Idle;
    private string statusText = string.Empty;
    private string deliveredStatusText = string.Empty;
    private Exception error;
    private bool failureDelivered;
    private SocketPair sockets;
    private UdpChannel channel;
    private IPEndPoint localEndPoint;
    private IPEndPoint remoteEndPoint;
    private SipRequest invite;
    private InviteTransaction inviteTransaction;
    private RequestTransaction endTransaction;
    private SipDialog dialog;
    private SipRequest ack;
    private bool cancelling;

    public SipContext(SessionHost host, SipContact from, SipContact to, Connection connection, SipCredential[] challenges, Sip.SipUri target)
    {
        this.host = host;
        this.from = from;
        this.to = to;
        this.connection = connection;
        this.challenges = challenges;
        this.target = target;
    }

    public object UserData { get; set; }

    public SipContextState State
    {
        get { return this.state; }
    }

    /// <summary>
    /// Opens the call's RTP channel and sends the INVITE that offers it. A failure ends the call
    /// with that error.
    /// </summary>
    public void Start()
    {
        this.Post(delegate { this.host.ContextManager().RaiseContextStarted(this); });
        lock (this.sync)
        {
            try
            {
                this.sockets = SocketFactory.Create();
                this.channel = new UdpChannel(this.host.Router(), this.sockets);
                this.channel.AddKeyPressedHandler(this.OnKeyPressed);
                this.localEndPoint = new IPEndPoint(this.sockets.RtpEndPoint().Address, this.connection.GetLocalEndPoint().Port);
                SipRequest request = new SipRequest(InviteMethod, (this.target ?? this.to.Uri()).Clone());
                request.Headers().Add(new Header[] {
                    this.NewVia(),
                    new FromToHeader(StringTable.Get(995279817), this.from.Uri(), this.localTag, this.from.DisplayName()),
                    new FromToHeader(StringTable.Get(995279836), this.to.Uri(), null, this.to.DisplayName()),
                    new StringHeader(StringTable.Get(995279829), this.callId),
                    new CSeqHeader(IdGenerator.NewSequenceNumber(), InviteMethod),
                    new ContactHeader(new Sip.SipUri(this.from.Uri().User, this.localEndPoint.ToString())),
                    new MaxForwardsHeader(MaxForwards, 70),
                    new StringHeader(ContentType, SessionType) });
                request.Body(new SessionDescription(this.sockets.RtpEndPoint()).ToString());
                this.remoteEndPoint = EndPointResolver.GetEndPoint(request);
                this.Update(SipContextState.Calling, CallState.Idle, null);
                this.SendInvite(request);
            }
            catch (Exception ex)
            {
                this.End(ex);
            }
        }
    }

    /// <summary>
    /// Cancels a call not yet answered (once a provisional response has come) or hangs up an
    /// answered one.
    /// </summary>
    public void Terminate()
    {
        lock (this.sync)
        {
            switch (this.state)
            {
                case SipContextState.Idle:
                    this.End(null);
                    break;
                case SipContextState.Calling:
                case SipContextState.Proceeding:
                case SipContextState.Ringing:
                    this.cancelling = true;
                    if (this.state != SipContextState.Calling)
                    {
                        this.SendCancel();
                    }
                    this.Update(SipContextState.Disconnecting, this.callState, null);
                    break;
                case SipContextState.Connected:
                    this.SendBye();
                    this.Update(SipContextState.Disconnecting, this.callState, null);
                    break;
            }
        }
    }

    public bool Matches(ISipMessage message)
    {
        SipResponse response = message as SipResponse;
        if (response != null)
        {
            return (this.inviteTransaction != null && this.inviteTransaction.IsMatchingPeer(response))
                || (this.endTransaction != null && this.endTransaction.IsMatchingPeer(response));
        }
        SipRequest request = (SipRequest)message;
        return request.CallId().Value() == this.callId && request.Headers().To().Tag == this.localTag;
    }

    /// <summary>
    /// SessionHost hands the calls the far end's hang-up only: it is answered and ends the call.
    /// </summary>
    public void HandleRequest(SipRequest request, Connection connection, IPEndPoint remoteEndPoint)
    {
        connection.BeginSend(request.CreateResponse(StatusCode.Ok), remoteEndPoint, null, null);
        lock (this.sync)
        {
            this.End(null);
        }
    }

    public void HandleResponse(SipResponse response)
    {
        lock (this.sync)
        {
            try
            {
                this.Follow(response);
            }
            catch (Exception ex)
            {
                // A step that cannot go on, such as reading the answer's session description, ends
                // the call with its error; an answered call ends once it is hung up.
                if (this.dialog != null && this.state < SipContextState.Disconnecting)
                {
                    this.error = ex;
                    this.SendBye();
                    this.Update(SipContextState.Disconnecting, this.callState, null);
                }
                else
                {
                    this.End(ex);
                }
            }
        }
    }

    private void Follow(SipResponse response)
    {
        if (this.endTransaction != null && this.endTransaction.IsMatchingPeer(response))
        {
            if (this.endTransaction.HandleResponse(response) && this.dialog != null && !this.IsProvisional(response))
            {
                this.End(null);
            }
        }
        else if (this.inviteTransaction.HandleResponse(response))
        {
            if (StatusCode.IsSuccess(response))
            {
                this.OnAnswered(response);
            }
            else if (StatusCode.IsFailure(response))
            {
                this.OnRejected(response);
            }
            else if (this.cancelling)
            {
                this.SendCancel();
            }
            else if (this.state != SipContextState.Disconnecting && this.state != SipContextState.Terminated)
            {
                bool trying = response.Status() <= StatusCode.Trying;
                this.Update(trying ? SipContextState.Proceeding : SipContextState.Ringing, trying ? CallState.Idle : CallState.Ringing, response.Status().ToString());
            }
        }
    }

    public CallState GetState()
    {
        return this.callState;
    }

    public string GetStatusText()
    {
        return this.statusText;
    }

    public object GetLine()
    {
        return this.UserData;
    }

    public MediaSource GetReceiveSource()
    {
        return this.channel.GetReceiveSource();
    }

    public MediaSink GetSendSink()
    {
        return this.channel.GetSendSink();
    }

    private bool IsProvisional(SipResponse response)
    {
        return !StatusCode.IsSuccess(response) && !StatusCode.IsFailure(response);
    }

    private void OnAnswered(SipResponse response)
    {
        if (this.ack != null)
        {
            // A repeated answer: the far end has not had the ACK.
            this.connection.BeginSend(this.ack, EndPointResolver.GetEndPoint(this.ack), null, null);
            return;
        }
        this.dialog = new SipDialog(this.invite, response);
        this.ack = this.dialog.BuildRequest(AckMethod);
        this.ack.Headers().Add(new Header[] { this.NewVia(), new MaxForwardsHeader(MaxForwards, 70) });
        this.connection.BeginSend(this.ack, EndPointResolver.GetEndPoint(this.ack), null, null);
        if (this.cancelling)
        {
            // Answered while being cancelled: the call is hung up at once.
            this.SendBye();
            return;
        }
        MediaDescription media = new SessionDescription(response.Body()).SplitSections()[0];
        this.channel.SelectCodec(media.GetPayloadTypes());
        this.channel.Connect(new IPEndPoint(IPAddress.Parse(media.GetAddress()), media.GetPort()));
        this.Update(SipContextState.Connected, CallState.Connected, response.Status().ToString());
    }

    private void OnRejected(SipResponse response)
    {
        // DigestAuthenticator answers a challenge once: a request that carries credentials gets none.
        SipRequest request = this.cancelling ? null : DigestAuthenticator.AddAuthorization(this.invite, response, this.challenges);
        if (request != null)
        {
            this.SendInvite(request);
            return;
        }
        this.statusText = response.Status().ToString();
        this.End(null);
    }

    private void SendInvite(SipRequest request)
    {
        this.invite = request;
        this.inviteTransaction = new InviteTransaction(request, this.connection, this.remoteEndPoint);
        this.inviteTransaction.AddFailedHandler(this.OnTransactionFailed);
        this.inviteTransaction.Start();
    }

    private void SendCancel()
    {
        if (this.endTransaction == null)
        {
            this.StartEndTransaction(InviteTransaction.Derive(this.invite, CancelMethod, this.invite.Headers().To()), this.remoteEndPoint);
        }
    }

    private void SendBye()
    {
        SipRequest bye = this.dialog.BuildRequest(ByeMethod);
        bye.Headers().Add(new Header[] { this.NewVia(), new MaxForwardsHeader(MaxForwards, 70) });
        this.StartEndTransaction(bye, EndPointResolver.GetEndPoint(bye));
    }

    private void StartEndTransaction(SipRequest request, IPEndPoint endPoint)
    {
        this.endTransaction = new RequestTransaction(request, this.connection, endPoint);
        this.endTransaction.AddFailedHandler(this.OnTransactionFailed);
        this.endTransaction.Start();
    }

    private Header NewVia()
    {
        return new ViaHeader(this.localEndPoint, IdGenerator.NewBranch());
    }

    private void OnTransactionFailed(object sender, TransactionFailedEventArgs e)
    {
        // Raised under the transaction's lock: the call takes its own lock later, in order.
        this.Post(delegate
        {
            lock (this.sync)
            {
                this.End(e.GetException());
            }
        });
    }

    /// <summary>
    /// A digit the far end keys becomes the call's status text, raised even when it repeats.
    /// </summary>
    private void OnKeyPressed(object sender, KeyPressedEventArgs e)
    {
        lock (this.sync)
        {
            this.statusText = e.GetDigit().ToString();
            this.deliveredStatusText = null;
        }
        this.Post(this.Deliver);
    }

    private void End(Exception failure)
    {
        if (this.state == SipContextState.Terminated)
        {
            return;
        }
        this.error = this.error ?? failure;
        if (this.channel != null)
        {
            this.channel.Dispose();
            this.sockets.RtcpClient().Close();
        }
        this.Update(SipContextState.Terminated, CallState.Disconnected, null);
    }

    private void Update(SipContextState next, CallState nextCallState, string status)
    {
        this.state = next;
        this.callState = nextCallState;
        if (status != null)
        {
            this.statusText = status;
        }
        this.Post(this.Deliver);
    }

    /// <summary>
    /// Raises what has changed since the last delivery, so a handler reading the call sees each
    /// state once.
    /// </summary>
    private void Deliver()
    {
        SipContextManager manager = this.host.ContextManager();
        bool statusChanged, stateChanged, failed, ended;
        lock (this.sync)
        {
            statusChanged = this.statusText != this.deliveredStatusText;
            stateChanged = this.callState != this.deliveredCallState;
            failed = this.error != null && !this.failureDelivered;
            ended = this.state == SipContextState.Terminated && this.deliveredCallState != CallState.Disconnected;
            this.deliveredStatusText = this.statusText;
            this.deliveredCallState = this.callState;
            this.failureDelivered |= failed;
        }
        manager.RaiseContextUpdated(this);
        if (statusChanged)
        {
            manager.RaiseCallStatusChanged(this);
        }
        if (failed)
        {
            manager.RaiseCallFailed(this, this.error);
        }
        if (stateChanged)
        {
            manager.RaiseCallStateChanged(this);
        }
        if (ended)
        {
            manager.RemoveContext(this, this.error);
        }
    }

    private void Post(Action action)
    {
        // Its own lock: a transaction posts while holding the transaction's.
        lock (this.posting)
        {
            this.notifications = this.notifications.ContinueWith(delegate { action(); }, TaskScheduler.Default);
        }
    }
}
