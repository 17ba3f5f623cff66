namespace Sip.Messaging
{
    /// <summary>
    /// A header value that holds a URI and the parameters after it.
    /// </summary>
    public abstract class ValueUri : HeaderValue
    {
        protected ValueUri()
        {
        }

        protected ValueUri(SipUri uri)
        {
            this.Uri = uri;
        }

        public SipUri Uri { get; set; }

        /// <summary>
        /// The value without its display name: "&lt;uri&gt;;parameters".
        /// </summary>
        public string Core
        {
            get
            {
                string parameters = this.GetParameters().ToString();
                return "<" + this.Uri + ">" + (parameters.Length > 0 ? ";" + parameters : string.Empty);
            }
            set
            {
                this.ParseUri(value);
            }
        }

        /// <summary>
        /// Reads "uri>;parameters" or "&lt;uri&gt;;parameters" (what follows the '&lt;'), or a bare
        /// "uri;parameters" whose parameters belong to the header value.
        /// </summary>
        protected void ParseUri(string text)
        {
            ArgumentGuard.RequireNotNull(text, "text");
            int end = text.IndexOf('>');
            if (end < 0)
                end = text.IndexOf(';') < 0 ? text.Length : text.IndexOf(';');
            string rest = end < text.Length ? text.Substring(end + 1) : string.Empty;
            this.Uri = SipUri.Parse(text.Substring(0, end).Trim().TrimStart('<'));
            this.SetParameters(new ParameterList(rest));
        }

        public override string ToString()
        {
            return this.Core;
        }
    }
}
