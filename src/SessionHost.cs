public sealed class SessionHost {
    
    private System.EventHandler<RequestEventArgs> requestReceived;
    
    private System.EventHandler<ResponseEventArgs> responseReceived;
    
    private System.EventHandler<RequestEventArgs> requestSent;
    
    private System.EventHandler<ResponseEventArgs> responseSent;
    
    private readonly Connection transport;
    
    private readonly AudioRouter registry;
    
    private readonly SipContextManager dispatcher;
    
    public SessionHost() {
        for (int port = 5060; (port < 65535); port = (port + 2)) {
            try {
                this.transport = new UdpConnection(port);
            }
            catch (System.Net.Sockets.SocketException) {
                continue;
            }
            break;
        }
        if ((null == this.transport)) {
            throw new System.InvalidOperationException(StringTable.Get(995281433));
        }
        try {
            this.transport.AddHandler(new System.EventHandler<RequestEventArgs>(this.OnTransportRequest));
            this.transport.AddHandler(new System.EventHandler<ResponseEventArgs>(this.OnTransportResponse));
            this.registry = new AudioRouter();
            this.dispatcher = new SipContextManager(this);
        }
        catch {
            AudioRouter queue = this.Router();
            if ((null != queue)) {
                queue.Shutdown();
            }
            throw;
        }
    }
    
    public Connection Transport() {
        return this.transport;
    }
    
    public AudioRouter Router() {
        return this.registry;
    }
    
    public SipContextManager ContextManager() {
        return this.dispatcher;
    }
    
    public void AddRequestReceivedHandler(System.EventHandler<RequestEventArgs> handler) {
        System.EventHandler<RequestEventArgs> current = this.requestReceived;
        System.EventHandler<RequestEventArgs> previous;
        do {
            previous = current;
            System.EventHandler<RequestEventArgs> combined = ((System.EventHandler<RequestEventArgs>)(System.Delegate.Combine(previous, handler)));
            current = System.Threading.Interlocked.CompareExchange(ref this.requestReceived, combined, previous);
        }
        while ((current != previous));
    }
    
    public void RemoveRequestReceivedHandler(System.EventHandler<RequestEventArgs> handler) {
        System.EventHandler<RequestEventArgs> current = this.requestReceived;
        System.EventHandler<RequestEventArgs> previous;
        do {
            previous = current;
            System.EventHandler<RequestEventArgs> remaining = ((System.EventHandler<RequestEventArgs>)(System.Delegate.Remove(previous, handler)));
            current = System.Threading.Interlocked.CompareExchange(ref this.requestReceived, remaining, previous);
        }
        while ((current != previous));
    }
    
    public void AddRequestReceivedHandler(System.EventHandler<ResponseEventArgs> handler) {
        System.EventHandler<ResponseEventArgs> current = this.responseReceived;
        System.EventHandler<ResponseEventArgs> previous;
        do {
            previous = current;
            System.EventHandler<ResponseEventArgs> combined = ((System.EventHandler<ResponseEventArgs>)(System.Delegate.Combine(previous, handler)));
            current = System.Threading.Interlocked.CompareExchange(ref this.responseReceived, combined, previous);
        }
        while ((current != previous));
    }
    
    public void RemoveRequestReceivedHandler(System.EventHandler<ResponseEventArgs> handler) {
        System.EventHandler<ResponseEventArgs> current = this.responseReceived;
        System.EventHandler<ResponseEventArgs> previous;
        do {
            previous = current;
            System.EventHandler<ResponseEventArgs> remaining = ((System.EventHandler<ResponseEventArgs>)(System.Delegate.Remove(previous, handler)));
            current = System.Threading.Interlocked.CompareExchange(ref this.responseReceived, remaining, previous);
        }
        while ((current != previous));
    }
    
    public void AddRequestSentHandler(System.EventHandler<RequestEventArgs> handler) {
        System.EventHandler<RequestEventArgs> current = this.requestSent;
        System.EventHandler<RequestEventArgs> previous;
        do {
            previous = current;
            System.EventHandler<RequestEventArgs> combined = ((System.EventHandler<RequestEventArgs>)(System.Delegate.Combine(previous, handler)));
            current = System.Threading.Interlocked.CompareExchange(ref this.requestSent, combined, previous);
        }
        while ((current != previous));
    }
    
    public void RemoveRequestSentHandler(System.EventHandler<RequestEventArgs> handler) {
        System.EventHandler<RequestEventArgs> current = this.requestSent;
        System.EventHandler<RequestEventArgs> previous;
        do {
            previous = current;
            System.EventHandler<RequestEventArgs> remaining = ((System.EventHandler<RequestEventArgs>)(System.Delegate.Remove(previous, handler)));
            current = System.Threading.Interlocked.CompareExchange(ref this.requestSent, remaining, previous);
        }
        while ((current != previous));
    }
    
    public void AddRequestSentHandler(System.EventHandler<ResponseEventArgs> handler) {
        System.EventHandler<ResponseEventArgs> current = this.responseSent;
        System.EventHandler<ResponseEventArgs> previous;
        do {
            previous = current;
            System.EventHandler<ResponseEventArgs> combined = ((System.EventHandler<ResponseEventArgs>)(System.Delegate.Combine(previous, handler)));
            current = System.Threading.Interlocked.CompareExchange(ref this.responseSent, combined, previous);
        }
        while ((current != previous));
    }
    
    public void RemoveRequestSentHandler(System.EventHandler<ResponseEventArgs> handler) {
        System.EventHandler<ResponseEventArgs> current = this.responseSent;
        System.EventHandler<ResponseEventArgs> previous;
        do {
            previous = current;
            System.EventHandler<ResponseEventArgs> remaining = ((System.EventHandler<ResponseEventArgs>)(System.Delegate.Remove(previous, handler)));
            current = System.Threading.Interlocked.CompareExchange(ref this.responseSent, remaining, previous);
        }
        while ((current != previous));
    }
    
    protected void OnRequestReceived(RequestEventArgs args) {
        EventRaiser.RaiseEvent(this.requestReceived, this, args);
    }
    
    protected void OnResponseReceived(ResponseEventArgs args) {
        EventRaiser.RaiseEvent(this.responseReceived, this, args);
    }
    
    protected void OnResponseSent(ResponseEventArgs args) {
        EventRaiser.RaiseEvent(this.responseSent, this, args);
    }
    
    protected void OnRequestSent(RequestEventArgs args) {
        EventRaiser.RaiseEvent(this.requestSent, this, args);
    }
    
    private void OnTransportRequest(object source, RequestEventArgs args) {
        if ((null == args.GetMessage())) {
            return;
        }
        Connection connection = (source as Connection);
        if ((null == connection)) {
            return;
        }
        if (((null != args.GetError()) 
                    || (false == args.GetMessage().IsValid()))) {
            this.OnRequestReceived(args);
            return;
        }
        if ((TextMatcher.MatchesQuaternaryKeyword(args.GetMessage()) 
                    && this.ContextManager().DispatchRequest(args.GetMessage(), connection, args.GetRemoteEndPoint()))) {
            return;
        }
        if (((false == TextMatcher.MatchesSecondaryKeyword(args.GetMessage())) 
                    && (false == TextMatcher.MatchesQuaternaryKeyword(args.GetMessage())))) {
            SipResponse response = args.GetMessage().CreateResponse(StatusCode.Forbidden);
            connection.BeginSend(response, args.GetRemoteEndPoint(), null, null);
        }
        this.OnRequestSent(args);
    }
    
    private void OnTransportResponse(object source, ResponseEventArgs args) {
        SipResponse response = args.GetMessage();
        if ((null == response)) {
            return;
        }
        if (((null != args.GetError()) 
                    || ((null != response) 
                    && (false == response.IsValid())))) {
            this.OnResponseReceived(args);
            return;
        }
        if (this.ContextManager().DispatchResponse(response)) {
            return;
        }
        this.OnResponseSent(args);
    }
}
