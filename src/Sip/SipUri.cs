using System;

namespace Sip
{
    /// <summary>
    /// A SIP or SIPS URI: user, host, port, parameters and headers part.
    /// </summary>
    public sealed class SipUri
    {
        private bool secure;
        private string user;
        private string host;
        private int port;
        private ParameterList parameters = new ParameterList(null);
        private string headers = string.Empty;

        /// <summary>
        /// The host may carry a port ("host:port"); an empty user leaves the user part out.
        /// </summary>
        public SipUri(string user, string host)
        {
            ArgumentGuard.RequireNotEmpty(host, "host");
            this.user = user ?? string.Empty;
            this.SetHostPort(host);
        }

        private SipUri()
        {
        }

        public string User
        {
            get { return this.user; }
        }

        public string DestinationHost
        {
            get { return this.host; }
        }

        /// <summary>
        /// Zero when the URI names no port.
        /// </summary>
        public int Port
        {
            get { return this.port; }
        }

        public bool Secure
        {
            get { return this.secure; }
        }

        public ParameterList Parameters
        {
            get { return this.parameters; }
        }

        public string Headers
        {
            get { return this.headers; }
            set { this.headers = value ?? string.Empty; }
        }

        /// <summary>
        /// Reads "sip:user@host:port;parameters?headers" (or "sips:..."); throws ArgumentException
        /// when the text is no such URI.
        /// </summary>
        public static SipUri Parse(string text)
        {
            ArgumentGuard.RequireNotNull(text, "text");
            SipUri uri = new SipUri();
            string rest = text.Trim();
            int colon = rest.IndexOf(':');
            string scheme = colon < 0 ? string.Empty : rest.Substring(0, colon).ToLowerInvariant();
            if (scheme != "sip" && scheme != "sips")
                throw new ArgumentException(text);
            uri.secure = scheme == "sips";
            rest = rest.Substring(colon + 1);

            int question = rest.IndexOf('?');
            if (question >= 0)
            {
                uri.headers = rest.Substring(question + 1);
                rest = rest.Substring(0, question);
            }
            int semicolon = rest.IndexOf(';');
            if (semicolon >= 0)
            {
                uri.parameters = new ParameterList(rest.Substring(semicolon + 1));
                rest = rest.Substring(0, semicolon);
            }
            int at = rest.LastIndexOf('@');
            uri.user = at < 0 ? string.Empty : rest.Substring(0, at);
            uri.SetHostPort(rest.Substring(at + 1));
            if (!HostNameValidator.IsValid(uri.host))
                throw new ArgumentException(text);
            return uri;
        }

        public SipUri Clone()
        {
            SipUri copy = (SipUri)this.MemberwiseClone();
            copy.parameters = new ParameterList(this.parameters.ToString());
            return copy;
        }

        public override string ToString()
        {
            string text = (this.secure ? "sips:" : "sip:") + (this.user.Length > 0 ? this.user + "@" : string.Empty) + this.host;
            if (this.port > 0)
                text += ":" + this.port;
            string parameterText = this.parameters.ToString();
            if (parameterText.Length > 0)
                text += ";" + parameterText;
            if (this.headers.Length > 0)
                text += "?" + this.headers;
            return text;
        }

        private void SetHostPort(string text)
        {
            string hostPort = text.Trim();
            int colon = hostPort.LastIndexOf(':');
            int number;
            // A colon inside an IPv6 reference "[...]" is no port separator.
            if (colon > hostPort.LastIndexOf(']') && int.TryParse(hostPort.Substring(colon + 1), out number) && number > 0 && number <= ushort.MaxValue)
            {
                this.port = number;
                hostPort = hostPort.Substring(0, colon);
            }
            this.host = hostPort;
        }
    }
}
