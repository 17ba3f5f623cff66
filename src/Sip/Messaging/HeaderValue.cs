using System;

namespace Sip.Messaging
{
    /// <summary>
    /// One value of a header, with its parameters.
    /// </summary>
    public abstract class HeaderValue
    {
        protected string headerName;
        private ParameterList parameters;

        protected HeaderValue()
        {
        }

        protected HeaderValue(string data)
        {
            throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
        }

        public ParameterList GetParameters()
        {
            return this.parameters;
        }

        public void SetParameters(ParameterList value)
        {
            this.parameters = value;
        }
    }
}
