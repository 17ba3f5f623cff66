using System;

namespace Sip.Messaging
{
    /// <summary>
    /// A header value that holds a URI.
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

        public string Core
        {
            get { throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions"); }
            set { throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions"); }
        }

        protected void ParseUri(string text)
        {
            throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
        }
    }
}
