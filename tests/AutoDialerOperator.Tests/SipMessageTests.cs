using System;
using System.Net;
using Sip;
using Sip.Messaging;
using Xunit;

public class SipMessageTests
{
    // Method keywords as TextMatcher, SipDialog and SessionHost take them: one TextMatcher accepts,
    // the one SipDialog keeps the sequence number for, the one SessionHost hands to the calls.
    private static readonly string Invite = StringTable.GetString(995279964);
    private static readonly string Ack = StringTable.GetString(995279968);
    private static readonly string Bye = StringTable.GetString(995280779);
    private static readonly string FromName = StringTable.Get(995279817);

    private static SipRequest NewInvite()
    {
        SipRequest request = new SipRequest(Invite, new SipUri("100", "127.0.0.1:5062"));
        request.Headers().Add(new Header[] {
            new ViaHeader(new IPEndPoint(IPAddress.Loopback, 5060), IdGenerator.NewBranch()),
            new FromToHeader(FromName, new SipUri("alice", "127.0.0.1"), "a1", "Alice"),
            new FromToHeader(StringTable.Get(995279836), new SipUri("100", "127.0.0.1:5062"), null),
            new StringHeader(StringTable.Get(995279829), "call-1"),
            new CSeqHeader(7, Invite),
            new ContactHeader(new SipUri("alice", "127.0.0.1:5060")) });
        request.Body(new SessionDescription(new IPEndPoint(IPAddress.Loopback, 40000)).ToString());
        return request;
    }

    private static SipResponse NewChallenge(SipRequest request, bool complete)
    {
        SipResponse challenge = request.CreateResponse(StatusCode.FromCode(407));
        ProxyAuthenticateHeader header = new ProxyAuthenticateHeader("Proxy-Authenticate");
        header.Values().Add(new ValueProxyAuthenticate(StringTable.Get(995278854), "example.org", true));
        if (complete)
            header.Values().Add(new ValueProxyAuthenticate(StringTable.Get(995278874), "4f1cec41e6"));
        challenge.Headers().Add(new Header[] { header });
        return new SipResponse(challenge.ToString());
    }

    [Fact]
    public void RequestBuiltInCodeIsWrittenAndParsedBackEqual()
    {
        SipRequest request = NewInvite();

        SipRequest parsed = new SipRequest(request.ToString());

        Assert.True(parsed.IsValid());
        Assert.Contains("\r\n" + FromName + ": Alice <sip:alice@127.0.0.1>;tag=a1\r\n", request.ToString());
        Assert.Equal(request.ToString(), parsed.ToString());
        Assert.Equal(7, parsed.CSeq().Number);
        Assert.Equal("a1", parsed.From().Tag);
        Assert.Equal(request.Body(), parsed.Body());
    }

    [Fact]
    public void ResponseCarriesTheHeadersOfItsRequest()
    {
        SipRequest request = NewInvite();

        SipResponse response = new SipResponse(request.CreateResponse(StatusCode.Ok).ToString());

        Assert.True(response.IsValid());
        Assert.True(StatusCode.IsSuccess(response));
        Assert.Equal(request.Via().GetValue().Branch, response.TopVia.Branch);
        Assert.Equal(request.CallId().Value(), response.CallId().Value());
        Assert.Equal(request.From().Tag, response.From().Tag);
        Assert.Equal(request.CSeq().Method, response.CSeq.Method);
        Assert.Equal(request.CSeq().Number, response.CSeq.Number);
    }

    [Fact]
    public void HeaderUnderItsCompactPartnerNameIsFound()
    {
        string partner = CompactHeaderNames.ToCompactName(FromName);

        SipRequest parsed = new SipRequest(NewInvite().ToString().Replace("\r\n" + FromName + ":", "\r\n" + partner + ":"));

        Assert.True(parsed.IsValid());
        Assert.Equal("a1", parsed.From().Tag);
    }

    [Fact]
    public void MalformedTextIsRefusedWithAReason()
    {
        string error = null;
        Assert.False(new SipRequest("not a request").Validate(ref error));
        Assert.False(string.IsNullOrEmpty(error));

        string text = NewInvite().ToString();
        Assert.False(new SipRequest(text.Replace(" 7 " + Invite, " seven " + Invite)).IsValid());
        Assert.False(new SipRequest(text.Replace(StringTable.Get(995279829) + ": call-1\r\n", string.Empty)).IsValid());

        string version = StringTable.GetString(995279926);
        string response = NewInvite().CreateResponse(StatusCode.Ok).ToString();
        Assert.True(new SipResponse(response).IsValid());
        Assert.False(new SipResponse(response.Replace(version + " 200", version + " 2x0")).IsValid());
        Assert.False(new SipResponse(response.Replace(version + " 200", version + " 700")).IsValid());
    }

    [Fact]
    public void ChallengeIsAnsweredWithTheCredentialOfItsRealm()
    {
        SipRequest request = NewInvite();
        SipResponse challenge = NewChallenge(request, true);

        SipRequest answered = DigestAuthenticator.AddAuthorization(request, challenge, new[] { new SipCredential("alice", "secret", "example.org") });

        ProxyAuthenticateHeader header = new SipRequest(answered.ToString()).Headers().ProxyAuthorization();
        Assert.Equal("example.org", header.Realm);
        Assert.Equal(request.CSeq().Number + 1, answered.CSeq().Number);
        Assert.NotEqual(request.Via().GetValue().Branch, ((ISipMessage)answered).TopVia.Branch);
        Assert.Null(request.Headers().ProxyAuthorization());
        Assert.Null(DigestAuthenticator.AddAuthorization(request, challenge, new[] { new SipCredential("alice", "secret", "other.org") }));
    }

    [Fact]
    public void ChallengeLackingAParameterIsRefused()
    {
        SipRequest request = NewInvite();

        Assert.False(DigestAuthenticator.TryAddAuthorization(ref request, NewChallenge(request, false), new[] { new SipCredential("alice", "secret", "example.org") }));
        Assert.Null(request.Headers().ProxyAuthorization());
    }

    [Fact]
    public void SipDialogSendsByeToTheFirstHopOfTheRouteSet()
    {
        SipRequest invite = NewInvite();
        SipUri contact = new SipUri("100", "127.0.0.1:5080");
        SipResponse ok = invite.CreateResponse(StatusCode.Ok);
        ok.Headers().Add(new Header[] {
            new RouteHeader(StringTable.Get(995279772), SipUri.Parse("sip:127.0.0.1:5070;" + StringTable.Get(995279787))),
            new ContactHeader(contact) });
        SipDialog plan = new SipDialog(invite, new SipResponse(ok.ToString()));

        SipRequest ack = plan.BuildRequest(Ack);
        SipRequest bye = plan.BuildRequest(Bye);

        Assert.Equal(new IPEndPoint(IPAddress.Loopback, 5070), EndPointResolver.GetEndPoint(bye));
        Assert.Equal(contact.ToString(), bye.Uri().ToString());
        Assert.Equal(invite.CSeq().Number, ack.CSeq().Number);
        Assert.Equal(invite.CSeq().Number + 1, bye.CSeq().Number);
        Assert.Equal(invite.CallId().Value(), bye.CallId().Value());
        Assert.Equal("a1", bye.From().Tag);
    }

    [Fact]
    public void SipDialogMatchesItsDialogAndFollowsANewTarget()
    {
        SipRequest invite = NewInvite();
        SipResponse ringing = invite.CreateResponse(StatusCode.Ringing);
        SipDialog plan = new SipDialog(invite, ringing);
        Assert.Equal(DialogState.Early, plan.DialogState());

        SipResponse ok = invite.CreateResponse(StatusCode.Ok);
        ok.Headers().Add(new Header[] { new ContactHeader(new SipUri("100", "127.0.0.1:5090")) });
        plan.ApplyResponse(ok);

        Assert.True(plan.IsMatch(ok));
        Assert.Equal(DialogState.Confirmed, plan.DialogState());
        Assert.Equal(new IPEndPoint(IPAddress.Loopback, 5090), EndPointResolver.GetEndPoint(plan.BuildRequest(Bye)));
        Assert.False(plan.IsMatch(new SipResponse(ok.ToString().Replace("call-1", "call-2"))));
        Assert.Throws<ArgumentException>(() => new SipDialog(invite, invite.CreateResponse(StatusCode.FromCode(486))));
    }

    [Fact]
    public void RequestWithoutRouteGoesToItsUriOnTheDefaultPort()
    {
        SipRequest request = new SipRequest(Bye, new SipUri("100", "127.0.0.1"));

        Assert.Equal(new IPEndPoint(IPAddress.Loopback, 5060), EndPointResolver.GetEndPoint(request));
    }

    [Fact]
    public void SessionDescriptionOfAnEndPointHasOneMediaSection()
    {
        IPEndPoint endPoint = new IPEndPoint(IPAddress.Loopback, 40000);

        MediaDescription[] sections = new SessionDescription(endPoint).SplitSections();

        Assert.Single(sections);
        Assert.Equal(endPoint.Address.ToString(), sections[0].GetAddress());
        Assert.Equal(endPoint.Port, sections[0].GetPort());
        Assert.Equal(MediaFormat.ToNumbers(new[] { MediaFormat.Pcmu, MediaFormat.Pcma, MediaFormat.TelephoneEvent }), sections[0].GetPayloadTypes());
    }

    [Fact]
    public void SessionDescriptionLinesReadBackAsTheSameEntries()
    {
        foreach (SdpField entry in new SessionDescription(new IPEndPoint(IPAddress.Loopback, 40000)).GetEntries())
        {
            SdpField read = SdpField.Create(entry.GetName(), entry.GetValue());

            Assert.Equal(entry.ToString(), read.ToString());
            if (entry is RtpMapAttribute || entry is MediaField || entry is ConnectionField)
                Assert.IsType(entry.GetType(), read);
        }
    }
}
