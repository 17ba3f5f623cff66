using System;

/// <summary>
/// A SIP response: made by SipRequest.CreateResponse, or read from the text a connection received.
/// </summary>
public sealed class SipResponse : ISipMessage
{
    private readonly HeaderCollection headers = new HeaderCollection();
    private readonly StatusCode status;
    private string body = string.Empty;
    private readonly string error;

    internal SipResponse(StatusCode status)
    {
        this.status = status;
    }

    /// <summary>
    /// Reads a response; text that is no response makes a message that Validate and IsValid refuse.
    /// </summary>
    public SipResponse(string text)
    {
        try
        {
            ArgumentGuard.RequireNotNull(text, "text");
            string line = HeaderCollection.ParseMessage(text, this.headers, out this.body);
            string[] parts = line.Split(new char[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length < 2)
                throw new FormatException(line);
            this.status = new StatusCode(int.Parse(parts[1]), parts.Length == 3 ? parts[2].Trim() : string.Empty);
        }
        catch (Exception e) when (e is FormatException || e is ArgumentException || e is OverflowException)
        {
            this.error = e.Message;
        }
    }

    public CSeqHeader CSeq
    {
        get { return this.headers.First<CSeqHeader>(HeaderCollection.CSeqName()); }
    }

    /// <summary>
    /// The first value of the topmost Via header.
    /// </summary>
    public ViaValue TopVia
    {
        get
        {
            ViaHeader via = this.headers.First<ViaHeader>(HeaderCollection.ViaName);
            return via == null ? null : via.GetValue();
        }
    }

    public StatusCode Status()
    {
        return this.status;
    }

    public HeaderCollection Headers()
    {
        return this.headers;
    }

    public StringHeader CallId()
    {
        return this.headers.First<StringHeader>(HeaderCollection.CallIdName());
    }

    public FromToHeader From()
    {
        return this.headers.From();
    }

    public FromToHeader To()
    {
        return this.headers.To();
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
    /// False, with the reason in error, when the text could not be read, the code lies outside
    /// 100-699 or a header every response carries (Via, From, To, Call-ID, CSeq) is missing.
    /// </summary>
    public bool Validate(ref string error)
    {
        string missing = this.headers.FindMissing();
        if (this.error != null)
            error = this.error;
        else if (!StatusCode.IsValid(this.status))
            error = "Invalid status " + this.status;
        else if (missing != null)
            error = "Missing header " + missing;
        else
            return true;
        return false;
    }

    public override string ToString()
    {
        return HeaderCollection.WriteMessage(HeaderCollection.SipVersion() + " " + this.status, this.headers, this.body);
    }
}
