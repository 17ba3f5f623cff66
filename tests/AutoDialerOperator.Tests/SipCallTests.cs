using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

public sealed class SipPeerFixture : IDisposable
{
    public readonly SipPeer Peer = new SipPeer(0, new[] { "100=answer", "200=ring", "201=ring:1:480", "300=reject:486", "400=silent", "500=auth:ring" });
    public readonly SessionHost Host = new SessionHost();

    public SipContext Call(string number, object line, SipCredential[] credentials = null)
    {
        SipContact from = new SipContact(new Sip.SipUri("operator", "127.0.0.1"));
        SipContact to = new SipContact(new Sip.SipUri(number, "127.0.0.1:" + this.Peer.GetPort()));
        return this.Host.ContextManager().CreateContext(from, to, credentials, line);
    }

    public int Received(string line)
    {
        return this.Peer.GetLog().Count(l => l == line);
    }

    public static void Wait(Func<bool> condition)
    {
        Assert.True(SpinWait.SpinUntil(condition, 5000));
    }

    public void Dispose()
    {
        this.Peer.Dispose();
    }
}

public class SipCallTests : IClassFixture<SipPeerFixture>
{
    private readonly SipPeerFixture f;

    public SipCallTests(SipPeerFixture fixture)
    {
        this.f = fixture;
    }

    [Fact]
    public void CallsReachTheStateThePeerChoseAndTheDispatcherTellsTheirLines()
    {
        object line = new object();
        List<CallState> seen = new List<CallState>();
        Exception answerError = null;
        this.f.Host.ContextManager().AddHandler(new EventHandler<CallEventArgs>((s, e) => { if (e.GetContext().GetLine() == line) lock (seen) seen.Add(e.GetContext().GetState()); }));

        object answerLine = new object();
        this.f.Host.ContextManager().AddHandler(new EventHandler<CallErrorEventArgs>((s, e) => { if (e.GetContext().GetLine() == answerLine) answerError = e.GetError(); }));
        SipContext answered = this.f.Call("100", answerLine);
        SipContext rejected = this.f.Call("300", new object());
        SipContext ringOut = this.f.Call("201", line);

        SipPeerFixture.Wait(() => rejected.State == SipContextState.Terminated && ringOut.State == SipContextState.Ringing);
        Assert.Equal(CallState.Disconnected, rejected.GetState());
        Assert.Contains("486", rejected.GetStatusText());
        Assert.Contains(ringOut, this.f.Host.ContextManager().GetActiveContexts());
        Assert.DoesNotContain(rejected, this.f.Host.ContextManager().GetActiveContexts());
        SipPeerFixture.Wait(() => ringOut.State == SipContextState.Terminated);
        Assert.Contains("480", ringOut.GetStatusText());
        SipPeerFixture.Wait(() => seen.Count == 2);
        Assert.Equal(new[] { CallState.Ringing, CallState.Disconnected }, seen.ToArray());
        Assert.Equal(1, this.f.Received(SipContext.AckMethod + " 300"));

        // The answer's session description, written by SessionDescription with the string table's names,
        // is refused by SessionDescription when read back: the call ends there, acknowledged and hung up.
        SipPeerFixture.Wait(() => answerError != null);
        Assert.IsType<ArgumentException>(answerError);
        Assert.Equal(CallState.Disconnected, answered.GetState());
        Assert.Equal(1, this.f.Received(SipContext.AckMethod + " 100"));
        SipPeerFixture.Wait(() => this.f.Received(SipContext.ByeMethod + " 100") == 1);
    }

    [Fact]
    public void AChallengeIsAnsweredWithTheCallsCredentials()
    {
        SipContext call = this.f.Call("500", null, new[] { new SipCredential("operator", "secret") });
        SipPeerFixture.Wait(() => call.State == SipContextState.Ringing);
        Assert.Equal(2, this.f.Received(SipContext.InviteMethod + " 500"));
        call.Terminate();
    }

    [Fact]
    public void TerminateAllCancelsARingingCallAndItsInviteIsNotRepeated()
    {
        SipContext call = this.f.Call("200", null);
        SipPeerFixture.Wait(() => call.State == SipContextState.Ringing);
        int invites = this.f.Received(SipContext.InviteMethod + " 200");
        Thread.Sleep(1200);
        Assert.Equal(invites, this.f.Received(SipContext.InviteMethod + " 200"));

        this.f.Host.ContextManager().TerminateAll();
        SipPeerFixture.Wait(() => call.State == SipContextState.Terminated);
        Assert.Equal(1, this.f.Received(SipContext.CancelMethod + " 200"));
        Assert.Contains("487", call.GetStatusText());
        SipPeerFixture.Wait(() => this.f.Received(SipContext.AckMethod + " 200") == 1);
    }

    [Fact]
    public void ARequestIsRepeatedUntilItsFinalResponseOnly()
    {
        UdpClient far = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
        IPEndPoint farEnd = (IPEndPoint)far.Client.LocalEndPoint;
        SipRequest bye = new SipRequest(SipContext.ByeMethod, new Sip.SipUri("100", farEnd.ToString()));
        bye.Headers().Add(new Header[] {
            new ViaHeader(farEnd, IdGenerator.NewBranch()),
            new FromToHeader(StringTable.Get(995279817), bye.Uri(), "a"),
            new FromToHeader(StringTable.Get(995279836), bye.Uri(), "b"),
            new StringHeader(StringTable.Get(995279829), "c"),
            new CSeqHeader(1, SipContext.ByeMethod) });
        RequestTransaction transaction = new RequestTransaction(bye, this.f.Host.Transport(), farEnd);
        transaction.Start();
        Thread.Sleep(200);
        Assert.True(transaction.HandleResponse(bye.CreateResponse(StatusCode.Trying)));
        Thread.Sleep(500);
        Assert.True(transaction.HandleResponse(bye.CreateResponse(StatusCode.Ok)));
        Assert.False(transaction.HandleResponse(bye.CreateResponse(StatusCode.Ok)));
        Thread.Sleep(1100);
        int sent = 0;
        for (IPEndPoint source = null; far.Available > 0; sent++)
        {
            far.Receive(ref source);
        }
        // Sent at once and again after half a second despite the provisional; the final stopped the third.
        Assert.Equal(2, sent);
    }

    [Fact]
    public void ATakenPortIsRefusedAndTheHostMovesToTheNextEvenPort()
    {
        Socket blocker = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
        blocker.Bind(new IPEndPoint(IPAddress.Any, 0));
        int taken = ((IPEndPoint)blocker.LocalEndPoint).Port;
        Assert.Throws<SocketException>(() => new UdpConnection(taken));

        try
        {
            new UdpConnection(5060);
        }
        catch (SocketException)
        {
        }
        int port = new SessionHost().Transport().GetLocalEndPoint().Port;
        Assert.True(port > 5060 && port % 2 == 0);
        blocker.Close();
    }
}

// Apart, so its wait for the transaction limit runs beside the other calls.
public class SipTimeoutTests : IClassFixture<SipPeerFixture>
{
    private readonly SipPeerFixture f;

    public SipTimeoutTests(SipPeerFixture fixture)
    {
        this.f = fixture;
    }

    [Fact]
    public void AnUnansweredInviteIsRepeatedThenTimesOutWithAnError()
    {
        Exception error = null;
        SipContext call = this.f.Call("400", null);
        this.f.Host.ContextManager().AddHandler(new EventHandler<CallErrorEventArgs>((s, e) => { if (e.GetContext() == call) error = e.GetError(); }));
        Assert.True(SpinWait.SpinUntil(() => error != null, 40000));
        Assert.IsType<TimeoutException>(error);
        Assert.Equal(SipContextState.Terminated, call.State);
        // Sent at 0, 0.5, 1.5, 3.5, 7.5, 15.5 and 31.5 seconds; none after the timeout at 32.
        Thread.Sleep(1000);
        Assert.Equal(7, this.f.Received(SipContext.InviteMethod + " 400"));
    }
}
