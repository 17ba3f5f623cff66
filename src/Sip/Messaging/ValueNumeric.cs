namespace Sip.Messaging
{
	public class ValueNumeric : HeaderValue
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public ValueNumeric(string data) : base(data)
		{
			// Blank
		}
		
		/// <summary>
		/// Constructor
		/// </summary>
		public ValueNumeric(int data)
		{
			Value = data;
		}

		/// <summary>
		/// The numeric value
		/// </summary>
		public int Value
		{
			get
			{
				// The number is kept as text, so reading throws when that text is
				// not an integer.
				return int.Parse(text);
			}
			set
			{
				text = value.ToString();
			}
		}
	}
}
