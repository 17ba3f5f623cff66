/*
 * Contact header address value whose Expires and Q properties read and write the "expires" and "q"
 * entries of the inherited parameter list.
 */
namespace Sip.Messaging
{
	/// <summary>
	/// Summary description for ValueContact.
	/// </summary>
	public class ValueContact : AddressValue
	{
		public ValueContact(string data) : base(data)
		{
			// Blank
		}
			
		public  ValueContact(SipUri uri, string displayName) : base(uri, displayName)
		{
			// Blank
		}

		public string Expires
		{
			get
			{
				return GetParameters().Get("expires");
			}
			set
			{
				GetParameters().Set("expires", value);
			}
		}
		
		public string Q
		{
			get
			{
				return GetParameters().Get("q");
			}
			set
			{
				GetParameters().Set("q", value);
			}
		}
	}
}
