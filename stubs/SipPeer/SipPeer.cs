// Stands in for the SIP provider the dialer calls through: a small SIP peer on 127.0.0.1, built on
// the program's own message classes. Per dialled number it answers, lets it ring, or rejects.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public sealed class SipPeer : IDisposable
{
    private readonly UdpClient socket;
    private readonly Dictionary<string, string> rules = new Dictionary<string, string>();
    private readonly Dictionary<string, PeerCall> calls = new Dictionary<string, PeerCall>();
    private readonly List<string> log = new List<string>();
    private readonly bool echo;

    /// <summary>
    /// Rules: "number=answer[:hang-up seconds]", "number=ring[:seconds:final code]",
    /// "number=reject:code", "number=silent", "number=auth:rule" (asks for credentials first), and
    /// "rtp=echo" to send RTP back (else it is dropped).
    /// </summary>
    public SipPeer(int port, string[] rules)
    {
        foreach (string rule in rules)
        {
            string[] parts = rule.Split(new char[] { '=' }, 2);
            this.rules[parts[0]] = parts.Length > 1 ? parts[1] : string.Empty;
        }
        this.echo = this.Rule("rtp") == "echo";
        this.socket = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
        new Thread(this.Receive) { IsBackground = true }.Start();
    }

    public event Action<string> Logged;

    public int GetPort()
    {
        return ((IPEndPoint)this.socket.Client.LocalEndPoint).Port;
    }

    /// <summary>
    /// One line per request received: the method and the dialled number.
    /// </summary>
    public string[] GetLog()
    {
        lock (this.log)
        {
            return this.log.ToArray();
        }
    }

    public void Dispose()
    {
        this.socket.Close();
        lock (this.calls)
        {
            foreach (PeerCall call in this.calls.Values)
            {
                call.Close();
            }
        }
    }

    private string Rule(string name)
    {
        string rule;
        return this.rules.TryGetValue(name, out rule) ? rule : null;
    }

    private void Receive()
    {
        while (true)
        {
            IPEndPoint source = null;
            byte[] data;
            try
            {
                data = this.socket.Receive(ref source);
            }
            catch (SocketException)
            {
                continue;
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            string text = Encoding.UTF8.GetString(data);
            if (text.StartsWith(HeaderCollection.SipVersion()))
            {
                continue;
            }
            try
            {
                SipRequest request = new SipRequest(text);
                if (request.IsValid())
                {
                    this.Handle(request, source);
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
            }
        }
    }

    private void Handle(SipRequest request, IPEndPoint source)
    {
        string line = request.Method() + " " + request.Headers().To().Uri.User;
        lock (this.log)
        {
            this.log.Add(line);
        }
        Action<string> logged = this.Logged;
        if (logged != null)
        {
            logged(line);
        }
        lock (this.calls)
        {
            PeerCall call;
            this.calls.TryGetValue(request.CallId().Value(), out call);
            if (request.Method() == SipContext.InviteMethod)
            {
                if (call == null || call.Number() != request.CSeq().Number)
                {
                    call = new PeerCall(this, request, source);
                    this.calls[request.CallId().Value()] = call;
                    call.Begin(this.Rule(request.Uri().User) ?? "reject:404");
                }
                else
                {
                    call.Repeat();
                }
            }
            else if (request.Method() == SipContext.CancelMethod)
            {
                this.Send(request.CreateResponse(StatusCode.Ok), source);
                if (call != null)
                {
                    call.Final(StatusCode.RequestTerminated);
                }
            }
            else if (request.Method() == SipContext.ByeMethod)
            {
                this.Send(request.CreateResponse(StatusCode.Ok), source);
                if (call != null)
                {
                    call.Close();
                }
            }
        }
    }

    internal void Send(object message, IPEndPoint endPoint)
    {
        byte[] data = Encoding.UTF8.GetBytes(message.ToString());
        try
        {
            this.socket.Send(data, data.Length, endPoint);
        }
        catch (ObjectDisposedException)
        {
        }
    }

    private sealed class PeerCall
    {
        private readonly SipPeer peer;
        private readonly SipRequest invite;
        private readonly IPEndPoint source;
        private readonly string tag = IdGenerator.GetRandomTag();
        private SipResponse last;
        private bool final;
        private Timer timer;
        private UdpClient rtp;

        public PeerCall(SipPeer peer, SipRequest invite, IPEndPoint source)
        {
            this.peer = peer;
            this.invite = invite;
            this.source = source;
        }

        public int Number()
        {
            return this.invite.CSeq().Number;
        }

        public void Begin(string rule)
        {
            string[] parts = rule.Split(':');
            if (parts[0] == "silent")
            {
                return;
            }
            this.Reply(StatusCode.Trying, null);
            if (parts[0] == "auth")
            {
                if (this.invite.Headers().ProxyAuthorization() == null)
                {
                    this.Challenge();
                    return;
                }
                parts = rule.Substring(5).Split(':');
            }
            switch (parts[0])
            {
                case "answer":
                    this.Reply(StatusCode.Ringing, null);
                    this.Answer();
                    this.Later(parts, 1, this.HangUp);
                    break;
                case "ring":
                    this.Reply(StatusCode.Ringing, null);
                    this.Later(parts, 1, delegate { this.Final(StatusCode.FromCode(int.Parse(parts[2]))); });
                    break;
                case "reject":
                    this.Final(StatusCode.FromCode(int.Parse(parts[1])));
                    break;
            }
        }

        public void Repeat()
        {
            if (this.last != null)
            {
                this.peer.Send(this.last, this.source);
            }
        }

        public void Final(StatusCode code)
        {
            lock (this.peer.calls)
            {
                if (!this.final)
                {
                    this.Reply(code, null);
                }
            }
        }

        public void Close()
        {
            this.final = true;
            if (this.timer != null)
            {
                this.timer.Dispose();
            }
            if (this.rtp != null)
            {
                this.rtp.Close();
            }
        }

        private void Reply(StatusCode code, string body, params Header[] headers)
        {
            SipResponse response = this.invite.CreateResponse(code);
            response.To().GetValue().Tag = this.tag;
            response.Headers().Add(headers);
            response.Body(body);
            this.final = StatusCode.IsSuccess(response) || StatusCode.IsFailure(response);
            this.last = response;
            this.peer.Send(response, this.source);
        }

        /// <summary>
        /// Asks for credentials with the parameters DigestAuthenticator reads.
        /// </summary>
        private void Challenge()
        {
            ProxyAuthenticateHeader challenge = new ProxyAuthenticateHeader(HeaderCollection.ProxyAuthenticateName);
            challenge.Values().Add(new Sip.Messaging.ValueProxyAuthenticate(StringTable.Get(995278854), "peer", true));
            challenge.Values().Add(new Sip.Messaging.ValueProxyAuthenticate(StringTable.Get(995278874), this.invite.Uri().User));
            challenge.Values().Add(new Sip.Messaging.ValueProxyAuthenticate(StringTable.Get(995278914), this.tag));
            this.Reply(StatusCode.FromCode(407), null, challenge);
        }

        private void Answer()
        {
            this.rtp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            this.Reply(StatusCode.Ok, new SessionDescription((IPEndPoint)this.rtp.Client.LocalEndPoint).ToString(),
                new ContactHeader(new Sip.SipUri(this.invite.Uri().User, new IPEndPoint(IPAddress.Loopback, this.peer.GetPort()).ToString())),
                new StringHeader(SipContext.ContentType, SipContext.SessionType));
            this.rtp.BeginReceive(this.OnRtp, null);
        }

        private void OnRtp(IAsyncResult ar)
        {
            try
            {
                IPEndPoint from = null;
                byte[] data = this.rtp.EndReceive(ar, ref from);
                if (this.peer.echo)
                {
                    this.rtp.Send(data, data.Length, from);
                }
                this.rtp.BeginReceive(this.OnRtp, null);
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void HangUp()
        {
            FromToHeader caller = this.invite.Headers().From();
            SipRequest bye = new SipRequest(SipContext.ByeMethod, caller.Uri);
            bye.Headers().Add(new Header[] {
                new ViaHeader((IPEndPoint)this.peer.socket.Client.LocalEndPoint, IdGenerator.NewBranch()),
                new FromToHeader(StringTable.Get(995279817), this.invite.Headers().To().Uri, this.tag),
                new FromToHeader(StringTable.Get(995279836), caller.Uri, caller.Tag),
                this.invite.CallId(),
                new CSeqHeader(1, SipContext.ByeMethod),
                new MaxForwardsHeader(SipContext.MaxForwards, 70) });
            this.peer.Send(bye, this.source);
            lock (this.peer.calls)
            {
                this.Close();
            }
        }

        private void Later(string[] parts, int index, Action action)
        {
            if (parts.Length > index)
            {
                this.timer = new Timer(delegate { action(); }, null, (int)(double.Parse(parts[index]) * 1000), Timeout.Infinite);
            }
        }
    }
}
