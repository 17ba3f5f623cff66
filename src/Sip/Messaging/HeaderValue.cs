namespace Sip.Messaging
{
    /// <summary>
    /// One value of a header, with its parameters.
    /// </summary>
    public abstract class HeaderValue
    {
        protected string headerName;
        private ParameterList parameters = new ParameterList(null);

        protected HeaderValue()
        {
        }

        /// <summary>
        /// Keeps the text as it is; subclasses read it from headerName.
        /// </summary>
        protected HeaderValue(string data)
        {
            this.headerName = data;
        }

        public ParameterList GetParameters()
        {
            return this.parameters;
        }

        public void SetParameters(ParameterList value)
        {
            this.parameters = value;
        }

        public override string ToString()
        {
            return this.headerName;
        }
    }
}
