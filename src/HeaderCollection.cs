using System;
using System.Collections.Generic;
using System.Text;
using Sip.Messaging;

/// <summary>
/// The headers of a SIP message, in order. Names match ignoring case, and a name also matches its
/// partner in CompactHeaderNames.
/// </summary>
public sealed class HeaderCollection
{
    // Names that no existing line supplies are written as RFC 3261 defines them.
    internal const string ViaName = "Via";
    internal const string ProxyAuthenticateName = "Proxy-Authenticate";
    internal const string WwwAuthenticateName = "WWW-Authenticate";
    internal const string ContentLengthName = "Content-Length";

    private readonly List<Header> headers = new List<Header>();

    // Header names as SipDialog, CSeqHeader, ContactHeader and DigestAuthenticator write them.
    internal static string FromName() { return StringTable.Get(995279817); }
    internal static string ToName() { return StringTable.Get(995279836); }
    internal static string CallIdName() { return StringTable.Get(995279829); }
    internal static string CSeqName() { return StringTable.Get(995279508); }

    /// <summary>
    /// The protocol version: the prefix by which Connection tells a response from a request.
    /// </summary>
    internal static string SipVersion()
    {
        return StringTable.GetString(995279926).Trim();
    }

    public void Add(Header[] headers)
    {
        ArgumentGuard.RequireNotNull(headers, "headers");
        this.headers.AddRange(headers);
    }

    /// <summary>
    /// Every header of that name and type, in message order.
    /// </summary>
    public T[] Get<T>(string name)
    {
        List<T> found = new List<T>();
        foreach (Header header in this.headers)
        {
            if (header is T && NamesMatch(header.GetName(), name))
                found.Add((T)(object)header);
        }
        return found.ToArray();
    }

    public FromToHeader From()
    {
        return this.First<FromToHeader>(FromName());
    }

    public FromToHeader To()
    {
        return this.First<FromToHeader>(ToName());
    }

    public ProxyAuthenticateHeader Authorization()
    {
        return this.First<ProxyAuthenticateHeader>(StringTable.Get(995279056));
    }

    public ProxyAuthenticateHeader ProxyAuthorization()
    {
        return this.First<ProxyAuthenticateHeader>(StringTable.Get(995279050));
    }

    public ProxyAuthenticateHeader ProxyAuthenticate()
    {
        return this.First<ProxyAuthenticateHeader>(ProxyAuthenticateName);
    }

    public ProxyAuthenticateHeader WwwAuthenticate()
    {
        return this.First<ProxyAuthenticateHeader>(WwwAuthenticateName);
    }

    internal T First<T>(string name) where T : class
    {
        T[] found = this.Get<T>(name);
        return found.Length > 0 ? found[0] : null;
    }

    internal Header[] ToArray()
    {
        return this.headers.ToArray();
    }

    /// <summary>
    /// Adds the header of one "Name: value" line; Content-Length is left out, since a message
    /// writes its own.
    /// </summary>
    internal void Parse(string line)
    {
        int colon = line.IndexOf(':');
        if (colon <= 0)
            throw new FormatException(line);

        string name = line.Substring(0, colon).Trim();
        string value = line.Substring(colon + 1).Trim();
        if (NamesMatch(name, CSeqName()))
        {
            CSeqHeader cseq = new CSeqHeader(name);
            cseq.GetValues().Add(new ValueCSeq(value));
            this.headers.Add(cseq);
        }
        else if (NamesMatch(name, FromName()) || NamesMatch(name, ToName()))
        {
            FromToHeader address = new FromToHeader(name);
            address.GetValues().Add(new ValueFromTo(value));
            this.headers.Add(address);
        }
        else if (NamesMatch(name, StringTable.Get(995279847)))
        {
            ContactHeader contact = new ContactHeader(name);
            foreach (string item in SplitList(value))
                contact.GetValues().Add(new ValueContact(item));
            this.headers.Add(contact);
        }
        else if (NamesMatch(name, StringTable.Get(995279776)) || NamesMatch(name, StringTable.Get(995279772)))
        {
            RouteHeader route = new RouteHeader(name);
            foreach (string item in SplitList(value))
                route.GetValues().Add(new ValueContact(item));
            this.headers.Add(route);
        }
        else if (NamesMatch(name, ViaName))
        {
            ViaHeader via = new ViaHeader(name);
            foreach (string item in SplitList(value))
                via.GetValues().Add(new ViaValue(item));
            this.headers.Add(via);
        }
        else if (NamesMatch(name, ProxyAuthenticateName) || NamesMatch(name, WwwAuthenticateName) ||
            NamesMatch(name, StringTable.Get(995279056)) || NamesMatch(name, StringTable.Get(995279050)))
        {
            ProxyAuthenticateHeader challenge = new ProxyAuthenticateHeader(name);
            foreach (string item in SplitList(value))
                challenge.GetValues().Add(new ValueProxyAuthenticate(Unquote(item)));
            this.headers.Add(challenge);
        }
        else if (!NamesMatch(name, ContentLengthName))
        {
            this.headers.Add(new StringHeader(name, value));
        }
    }

    /// <summary>
    /// The first header a message must carry that this collection lacks, or null.
    /// </summary>
    internal string FindMissing()
    {
        if (this.First<ViaHeader>(ViaName) == null)
            return ViaName;
        if (this.From() == null)
            return FromName();
        if (this.To() == null)
            return ToName();
        if (this.First<StringHeader>(CallIdName()) == null)
            return CallIdName();
        if (this.First<CSeqHeader>(CSeqName()) == null)
            return CSeqName();
        return null;
    }

    /// <summary>
    /// Reads the headers of a message into the collection and returns its first line; the body is
    /// what follows the empty line.
    /// </summary>
    internal static string ParseMessage(string text, HeaderCollection headers, out string body)
    {
        string message = text.TrimStart('\r', '\n');
        int end = message.IndexOf("\r\n\r\n", StringComparison.Ordinal);
        int skip = 4;
        if (end < 0)
        {
            end = message.IndexOf("\n\n", StringComparison.Ordinal);
            skip = 2;
        }
        body = end < 0 ? string.Empty : message.Substring(end + skip);

        List<string> lines = new List<string>();
        foreach (string raw in (end < 0 ? message : message.Substring(0, end)).Split('\n'))
        {
            string line = raw.TrimEnd('\r');
            // A line starting with white space continues the header before it.
            if (lines.Count > 0 && line.Length > 0 && char.IsWhiteSpace(line[0]))
                lines[lines.Count - 1] += " " + line.Trim();
            else if (line.Length > 0)
                lines.Add(line);
        }
        if (lines.Count == 0)
            throw new FormatException(text);

        for (int i = 1; i < lines.Count; i++)
            headers.Parse(lines[i]);
        return lines[0];
    }

    internal static string WriteMessage(string startLine, HeaderCollection headers, string body)
    {
        return startLine + "\r\n" + headers + ContentLengthName + ": " + Encoding.UTF8.GetByteCount(body) + "\r\n\r\n" + body;
    }

    public override string ToString()
    {
        StringBuilder text = new StringBuilder();
        foreach (Header header in this.headers)
            text.Append(header.ToString()).Append("\r\n");
        return text.ToString();
    }

    internal static bool NamesMatch(string name, string other)
    {
        return string.Equals(name.Trim(), other, StringComparison.OrdinalIgnoreCase) ||
            string.Equals(CompactHeaderNames.ToCompactName(name), other, StringComparison.OrdinalIgnoreCase) ||
            string.Equals(CompactHeaderNames.ToCompactName(other), name.Trim(), StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Splits at the commas that stand outside quotes and angle brackets.
    /// </summary>
    private static List<string> SplitList(string value)
    {
        List<string> items = new List<string>();
        bool quoted = false;
        int depth = 0;
        int start = 0;
        for (int i = 0; i <= value.Length; i++)
        {
            char c = i < value.Length ? value[i] : ',';
            if (c == '"')
                quoted = !quoted;
            else if (!quoted && c == '<')
                depth++;
            else if (!quoted && c == '>')
                depth--;
            else if (!quoted && depth == 0 && c == ',')
            {
                string item = value.Substring(start, i - start).Trim();
                if (item.Length > 0)
                    items.Add(item);
                start = i + 1;
            }
        }
        return items;
    }

    /// <summary>
    /// "name="value"" becomes "name=value": ValueProxyAuthenticate keeps the data bare and quotes
    /// it again when written.
    /// </summary>
    private static string Unquote(string item)
    {
        int equals = item.IndexOf('=');
        string data = equals < 0 ? string.Empty : item.Substring(equals + 1).Trim();
        if (data.Length >= 2 && data[0] == '"' && data[data.Length - 1] == '"')
            return item.Substring(0, equals + 1) + data.Substring(1, data.Length - 2);
        return item;
    }
}
