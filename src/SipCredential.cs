/// <summary>
/// Represents a single set of SIP credentials for authentication in a
/// security realm.
/// </summary>
public sealed class SipCredential
{
	private string username;
	private string password;
	private string realm;

	/// <summary>
	/// Initializes a new instance of the SipCredential class given the
	/// authorized username and password for the security realm (this will also
	/// be the default security realm).
	/// </summary>
	/// <param name="username">The user's name.</param>
	/// <param name="password">The user's password.</param>
	public SipCredential(string username, string password) :
		this( username, password, StringTable.Get(995266786) ) {
	}


	/// <summary>
	/// Initializes a new instance of the SipCredential class given the
	/// authorized username and password for the specified security realm.
	/// </summary>
	/// <param name="username">The user's name.</param>
	/// <param name="password">The user's password.</param>
	/// <param name="realm">The security realm for which the supplied
	/// credential is authorized.</param>
	public SipCredential(string username, string password, string realm) {
		// RFC2617 specifies nothing regarding the use of empty passwords. The
		// assumption here is that passwords must be set either to a string with
		// a minimum length of 1 or to null.
		ArgumentGuard.RequireNotEmpty(username, StringTable.Get(995279753));
		ArgumentGuard.RequireNotEmpty(realm, StringTable.Get(995278854));

		UserName(username);
		Password(password ?? string.Empty);
		Realm(realm);
	}

	public string UserName() {
		return username;
	}

	private void UserName(string value) {
		username = value;
	}

	public string Password() {
		return password;
	}

	private void Password(string value) {
		password = value;
	}

	public string Realm() {
		return realm;
	}

	private void Realm(string value) {
		realm = value;
	}
}
