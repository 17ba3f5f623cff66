using System;

namespace Sip
{
    /// <summary>
    /// The ";name=value" parameters of a URI or a header value.
    /// </summary>
    public sealed class ParameterList
    {
        public ParameterList(string text)
        {
            throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
        }

        public bool Contains(string name)
        {
            throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
        }

        public string Get(string name)
        {
            throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
        }

        public void Set(string name, string value)
        {
            throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
        }

        public void Remove(string name)
        {
            throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
        }
    }
}
