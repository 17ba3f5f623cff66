/*
 * From or To header address value whose Tag property reads and writes the inherited "tag"
 * parameter.
 */
namespace Sip.Messaging
{
	public class ValueFromTo : AddressValue
	{
		public ValueFromTo(string data) : base(data)
		{
			// Blank
		}
			
		public  ValueFromTo(SipUri uri, string displayName) : base(uri, displayName)
		{
			// Blank
		}

		public string Tag
		{
			get
			{
				return GetParameters().Get("tag");
			}
			set
			{
				GetParameters().Set("tag", value);
			}
		}
	}
}
