using System;
using System.Security.Cryptography;
using System.Text;

public static class DigestAuthenticator
{
	public static SipRequest AddAuthorization(SipRequest request, SipResponse response, SipCredential[] credentials) {
		// RFC2617 specifies the format for the required headers.
		ArgumentGuard.RequireValidRequest(request);
		ArgumentGuard.RequireValidResponse(response);

		SipRequest authenticated = (SipRequest)request.Clone();
		if (!TryAddAuthorization(ref authenticated, response, credentials)) {
			return null;
		}

		return authenticated;
	}

	public static bool TryAddAuthorization(ref SipRequest request, SipResponse response, SipCredential[] credentials) {

		ArgumentGuard.RequireValidRequest(request);
		ArgumentGuard.RequireValidResponse(response);

		if (credentials == null || credentials.Length == 0) {
			return false;
		}
		if (request.Headers().Authorization() != null || request.Headers().ProxyAuthorization() != null) {
			return false;
		}

		ProxyAuthenticateHeader preferredProofChallenge = response.Headers().ProxyAuthenticate();
		string httpHeader = StringTable.Get(995279050);
		if (preferredProofChallenge == null) {
			httpHeader = StringTable.Get(995279056);
			preferredProofChallenge = response.Headers().WwwAuthenticate();
			if (preferredProofChallenge == null) {
				return false;
			}
		} 

		string nonce = preferredProofChallenge.Nonce;
		string realm = preferredProofChallenge.Realm;
		if (string.IsNullOrEmpty( nonce ) ||
			string.IsNullOrEmpty( realm )) {
			return false;
		}

		nonce = nonce.Trim();
		realm = realm.Trim();
		if (string.IsNullOrEmpty( nonce ) ||
			string.IsNullOrEmpty( realm )) {
			return false;
		}

		string algorithm = preferredProofChallenge.Algorithm;
		if (!IdGenerator.IsBlank(algorithm) && !string.Equals(algorithm, StringTable.Get(995279100), StringComparison.InvariantCultureIgnoreCase)) {
			return false;
		}
		algorithm = StringTable.Get(995279100);

		SipCredential credential = FindCredential(credentials, realm);
		if (credential == null) {
			return false;
		}

		// cnonce comes from the client.
		Guid cnonceValue = Guid.NewGuid();
		string cnonce = cnonceValue.ToString().Replace(StringTable.Get(995270543), string.Empty).ToLower();

		string qop = preferredProofChallenge.Qop;

		string response2 = ComputeResponse(credential, nonce, request.Method(),
			request.Uri(), realm, qop, cnonce);
		if (string.IsNullOrEmpty( response2 ) ) {
			return false;
		}

		// Now we need to attach the header to the request.
		ProxyAuthenticateHeader hdr = new ProxyAuthenticateHeader( httpHeader );
		hdr.Values().Add(new Sip.Messaging.ValueProxyAuthenticate(StringTable.Get(995270519), string.Format(StringTable.Get(995279090), credential.UserName()), true));
		hdr.Values().Add(new Sip.Messaging.ValueProxyAuthenticate(StringTable.Get(995278854), realm));
		hdr.Values().Add(new Sip.Messaging.ValueProxyAuthenticate(StringTable.Get(995278874), nonce));
		hdr.Values().Add(new Sip.Messaging.ValueProxyAuthenticate(StringTable.Get(995269481), string.Format(StringTable.Get(995279090), request.Uri().ToString())));
		hdr.Values().Add(new Sip.Messaging.ValueProxyAuthenticate(StringTable.Get(995278894), string.Format(StringTable.Get(995279090), response2)));
		hdr.Values().Add(new Sip.Messaging.ValueProxyAuthenticate(StringTable.Get(995278881), algorithm));

		if (!IdGenerator.IsBlank(qop)) {
			hdr.Values().Add(new Sip.Messaging.ValueProxyAuthenticate(StringTable.Get(995278897), string.Format(StringTable.Get(995279090), cnonce)));
			hdr.Values().Add(new Sip.Messaging.ValueProxyAuthenticate(StringTable.Get(995278914), qop.Trim().Replace(StringTable.Get(995278936), string.Empty)));
			hdr.Values().Add(new Sip.Messaging.ValueProxyAuthenticate(StringTable.Get(995278928), StringTable.Get(995278953)));
		}

		request.Headers().Add(new Header[] { hdr });

		// Increment CSeq.
		CSeqHeader cseq = request.CSeq();
		cseq.Number = cseq.Number + 1;

		request.Via().Branch(IdGenerator.NewBranch());

		return true;
	}

	private static SipCredential FindCredential(SipCredential[] credentials, string realm) {
		if (credentials == null ||
			credentials.Length == 0 ||
			string.IsNullOrEmpty( realm )) {
			return null;
		}

		string realmValue = realm.Trim().Replace(StringTable.Get(995278936), string.Empty);
		if (string.IsNullOrEmpty(realmValue)) {
			return null;
		}

		SipCredential realmMatch = null;
		foreach (SipCredential credential in credentials) {
			if (credential != null) {
				if (credential.Realm() == StringTable.Get(995266786)) {
					return credential;
				}
				if (realmMatch == null && credential.Realm() == realmValue) {
					realmMatch = credential;
				}
			}
		}

		return realmMatch;
	}

	// The formula for this is defined in RFC2617.
	private static string ComputeResponse(SipCredential credential,
		string nonce, string method, Sip.SipUri uri, string realm,
		string qop, string cnonce) {
		if (credential == null || nonce == null || method == null || uri == null || realm == null)
			return string.Empty;

		// The string to hash for the first part.
		string credential_user = credential.UserName();
		string credential_pass = credential.Password();
		if (credential_user == null || credential_pass == null) {
			return string.Empty;
		}
		string nonce2 = nonce.Trim().Replace(StringTable.Get(995278936), string.Empty);
		string method2 = method.Trim().Replace(StringTable.Get(995278936), string.Empty);
		string realm2 = realm.Trim().Replace(StringTable.Get(995278936), string.Empty);
		string uriString = uri.ToString();

		MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();

		string toHash = credential.UserName() + StringTable.Get(995286885) +
			realm2 + StringTable.Get(995286885) + credential.Password();
		byte[] credentialHash = md5.ComputeHash(Encoding.UTF8.GetBytes(toHash));
		string credentialHashHex = BitConverter.ToString(credentialHash).ToLower().Replace(StringTable.Get(995270543), string.Empty);

		string requestString = method2 + StringTable.Get(995286885) + uriString;
		byte[] requestHash = md5.ComputeHash(Encoding.UTF8.GetBytes(requestString));
		string requestHashHex = BitConverter.ToString(requestHash).ToLower().Replace(StringTable.Get(995270543), string.Empty);

		byte[] resultHash = null;
		if (IdGenerator.IsBlank(qop) || IdGenerator.IsBlank(cnonce)) {
			resultHash = md5.ComputeHash(Encoding.UTF8.GetBytes(credentialHashHex + StringTable.Get(995286885) + nonce2 + StringTable.Get(995286885) + requestHashHex));
		}
		else {
			string qop2 = qop.Trim().Replace(StringTable.Get(995278936), string.Empty);
			resultHash = md5.ComputeHash(Encoding.UTF8.GetBytes(credentialHashHex + StringTable.Get(995286885) + nonce2 + StringTable.Get(995278968) + cnonce + StringTable.Get(995286885) + qop2 + StringTable.Get(995286885) + requestHashHex));
		}

		if (resultHash != null && resultHash.Length > 0) {
			return BitConverter.ToString(resultHash).ToLower().Replace(StringTable.Get(995270543), string.Empty);
		}

		return string.Empty;
	}
}
