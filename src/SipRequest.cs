using System;

/// <summary>
/// A SIP request: built in code, or read from the text a connection received.
/// </summary>
public sealed class SipRequest : ISipMessage
{
    private readonly HeaderCollection headers = new HeaderCollection();
    private readonly string method;
    private readonly Sip.SipUri uri;
    private string body = string.Empty;
    private readonly string error;

    public SipRequest(string method, Sip.SipUri uri)
    {
        ArgumentGuard.RequireNotEmpty(method, "method");
        ArgumentGuard.RequireNotNull(uri, "uri");
        this.method = method;
        this.uri = uri;
    }

    /// <summary>
    /// Reads a request; text that is no request makes a message that Validate and IsValid refuse.
    /// </summary>
    public SipRequest(string text)
    {
        try
        {
            ArgumentGuard.RequireNotNull(text, "text");
            string line = HeaderCollection.ParseMessage(text, this.headers, out this.body);
            string[] parts = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length != 3)
                throw new FormatException(line);
            this.method = parts[0];
            this.uri = Sip.SipUri.Parse(parts[1]);
        }
        catch (Exception e) when (e is FormatException || e is ArgumentException || e is OverflowException)
        {
            this.error = e.Message;
        }
    }

    CSeqHeader ISipMessage.CSeq
    {
        get { return this.CSeq(); }
    }

    ViaValue ISipMessage.TopVia
    {
        get { return this.Via() == null ? null : this.Via().GetValue(); }
    }

    public string Method()
    {
        return this.method;
    }

    public Sip.SipUri Uri()
    {
        return this.uri;
    }

    public HeaderCollection Headers()
    {
        return this.headers;
    }

    public CSeqHeader CSeq()
    {
        return this.headers.First<CSeqHeader>(HeaderCollection.CSeqName());
    }

    public StringHeader CallId()
    {
        return this.headers.First<StringHeader>(HeaderCollection.CallIdName());
    }

    public FromToHeader From()
    {
        return this.headers.From();
    }

    /// <summary>
    /// The topmost Via header.
    /// </summary>
    public ViaHeader Via()
    {
        return this.headers.First<ViaHeader>(HeaderCollection.ViaName);
    }

    public string Body()
    {
        return this.body;
    }

    public void Body(string value)
    {
        this.body = value ?? string.Empty;
    }

    public bool IsValid()
    {
        string ignored = null;
        return this.Validate(ref ignored);
    }

    /// <summary>
    /// False, with the reason in error, when the text could not be read or a header every request
    /// carries (Via, From, To, Call-ID, CSeq) is missing.
    /// </summary>
    public bool Validate(ref string error)
    {
        string missing = this.headers.FindMissing();
        if (this.error != null || missing != null)
        {
            error = this.error ?? "Missing header " + missing;
            return false;
        }
        return true;
    }

    /// <summary>
    /// A response with this request's Via, From, To, Call-ID and CSeq headers.
    /// </summary>
    public SipResponse CreateResponse(StatusCode code)
    {
        ArgumentGuard.RequireNotNull(code, "code");
        SipResponse response = new SipResponse(code);
        foreach (Header header in this.headers.ToArray())
        {
            string name = header.GetName();
            if (HeaderCollection.NamesMatch(name, HeaderCollection.ViaName) ||
                HeaderCollection.NamesMatch(name, HeaderCollection.FromName()) ||
                HeaderCollection.NamesMatch(name, HeaderCollection.ToName()) ||
                HeaderCollection.NamesMatch(name, HeaderCollection.CallIdName()) ||
                HeaderCollection.NamesMatch(name, HeaderCollection.CSeqName()))
            {
                response.Headers().Parse(header.ToString());
            }
        }
        return response;
    }

    public object Clone()
    {
        return new SipRequest(this.ToString());
    }

    public override string ToString()
    {
        return HeaderCollection.WriteMessage(this.method + " " + this.uri + " " + HeaderCollection.SipVersion(), this.headers, this.body);
    }
}
