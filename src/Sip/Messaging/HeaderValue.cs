namespace Sip.Messaging
{
    /// <summary>
    /// One value of a header, with its parameters.
    /// </summary>
    public abstract class HeaderValue
    {
        protected string text;
        private ParameterList parameters = new ParameterList(null);

        protected HeaderValue()
        {
        }

        /// <summary>
        /// Keeps the text as it is; subclasses read it from the text field.
        /// </summary>
        protected HeaderValue(string data)
        {
            this.text = data;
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
            return this.text;
        }
    }
}
