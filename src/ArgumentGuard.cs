using System;

/// <summary>
/// Houses internal argument validation routines.
/// </summary>
internal static class ArgumentGuard
{
	public static void RequireNotNull(object value, string name) {
		if (null == value) {
			throw new ArgumentNullException(name);
		}
	}

	public static void RequireNotEmpty(string value, string name) {
		RequireNotNull( value, name );
		if (value.Length == 0) {
			throw new ArgumentException(string.Format(StringTable.Get(995286326), name));
		}
	}

	public static void RequireNonBlank(string value, string name) {
		RequireNotNull( value, name );
		RequireNotEmpty( value, name );
		if (IdGenerator.IsBlank(value)) {
			throw new ArgumentException(string.Format(StringTable.Get(995279865), name));
		}
	}

	public static void RequireValidStatusCode(StatusCode state)
	{
		if( !StatusCode.IsValid(state) ) {
			throw new ArgumentException(string.Format(StatusCodeMessages.StateErrorMessage(), state));
		}
	}

	public static void RequireValidMethod(string method)
	{
		if( !TextMatcher.MatchesAnyKeyword( method ) ) {
			throw new ArgumentException(StringTable.Get(995279796));
		}
	}

	public static void RequireEqual(string tag1, string tag2)
	{
		RequireValidMethod( tag1 );
		RequireValidMethod( tag2 );
		if( tag1.Trim().ToLower() != tag2.Trim().ToLower() ) {
			throw new ArgumentException(StringTable.Get(995279796));
		}
	}

	public static void RequireNotEqual(string tag1, string tag2)
	{
		RequireValidMethod( tag1 );
		RequireValidMethod( tag2 );
		if( tag1.Trim().ToLower() == tag2.Trim().ToLower() ) {
			throw new ArgumentException(StringTable.Get(995279796));
		}
	}

	public static void RequireValidHost(string value)
	{
		if( !HostNameValidator.IsValid( value ) ) {
			throw new ArgumentException(StringTable.Get(995279668));
		}
	}

	public static void RequireValidPort(int value) {
		if (value > UInt16.MaxValue ||
			value < 0) {
			throw new ArgumentException(StringTable.Get(995286909));
		}
	}

	public static void RequireValidRequest(SipRequest request) {
		RequireNotNull(request, StringTable.Get(995269359));
		string error = string.Empty;
		if (!request.Validate(ref error)) {
			throw string.IsNullOrEmpty(error) ? new ArgumentException() :
				new ArgumentException(error);
		}
	}

	public static void RequireValidResponse(SipResponse response) {
		RequireNotNull(response, StringTable.Get(995278894));
		string error = string.Empty;
		if (!response.Validate(ref error)) {
			throw string.IsNullOrEmpty(error) ? new ArgumentException() :
				new ArgumentException(error);
		}
	}

	public static void RequireValidMessage(ISipMessage sipMessage) {
		RequireNotNull(sipMessage, StringTable.Get(995279680));
		if (sipMessage is SipRequest) {
			RequireValidRequest( (SipRequest) sipMessage );
		}
		else {
			RequireValidResponse( (SipResponse) sipMessage );
		}
	}
}
