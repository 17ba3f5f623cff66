namespace Sip.Messaging
{
	/// <summary>
	/// Summary description for ValueText.
	/// </summary>
	public class ValueText : HeaderValue
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public ValueText(string data) : base(data)
		{
			// Blank
		}

		/// <summary>
		/// The text inside the header
		/// </summary>
		public string Value
		{
			get
			{
				// The text is kept in the field that HeaderValue provides.
				return text;
			}
			set
			{
				text = value;
			}
		}
	}
}
