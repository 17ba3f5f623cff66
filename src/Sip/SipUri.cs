using System;

namespace Sip
{
    /// <summary>
    /// A SIP or SIPS URI: user, host, port, parameters and headers part.
    /// </summary>
    public sealed class SipUri
    {
        public SipUri(string user, string host)
        {
            throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
        }

        public string User
        {
            get { throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions"); }
        }

        public string DestinationHost
        {
            get { throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions"); }
        }

        public int Port
        {
            get { throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions"); }
        }

        public bool Secure
        {
            get { throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions"); }
        }

        public ParameterList Parameters
        {
            get { throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions"); }
        }

        public string Headers
        {
            get { throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions"); }
            set { throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions"); }
        }

        public SipUri Clone()
        {
            throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
        }
    }
}
