/*
 * Holds one name=value pair of a proxy authentication header, which may be marked as the Digest
 * scheme, and defines constants for the usual field names. The pair is built from parts or parsed
 * from text, and ToString writes it back with the value quoted.
 */
using System;

namespace Sip.Messaging
{
	/// <summary>
	/// Summary description for ValueProxyAuthenticate.
	/// </summary>
	public class ValueProxyAuthenticate : HeaderValue
	{
		public const string AlgorithmTag = "algorithm";

		public const string NonceTag = "nonce";

		public const string RealmTag = "realm";

		public const string UserNameTag = "username";

		public const string UriTag = "uri";

		public const string ResponseTag = "response";

		public const string DigestTag = "Digest";

		public const string Md5Tag = "MD5";

		public const string OpaqueTag = "opaque";

		public const string Qop = "qop";

		public const string Cnonce = "cnonce";

		public const string Nc = "nc";

		/// <summary>
		/// Constructor
		/// </summary>
		public ValueProxyAuthenticate(string name, string data) : this(name, data, false)
		{
			// Blank
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public ValueProxyAuthenticate(string name, string data, bool digest)
		{
			ArgumentGuard.RequireNotEmpty(name, "name");
			ArgumentGuard.RequireNotEmpty(data, "data");
			
			SetName(name);
			SetData(data);
			SetIsDigest(digest);
		}

		/// <summary>
		/// Constructor with string first
		/// </summary>
		public ValueProxyAuthenticate(string data)
		{
			ArgumentGuard.RequireNotEmpty(data, "data");
			
			string value = data.Trim();
			ArgumentGuard.RequireNotEmpty(value, "data");
			
			// Splits at the first '=' only, so the value itself may contain '='.
			string[] parts = value.Split(new char[] {'='}, 2, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length != 2)
			{
				throw new ArgumentException("data");
			}

			SetData(parts[1]);
			// If the left side contains Digest in any letter case, its first word is dropped and
			// the rest becomes the name: "Digest nonce=abc" gives a digest entry named nonce with
			// data abc, while "Digest=x" throws.
			if (parts[0].ToLower().Contains(DigestTag.ToLower()))
			{
				SetIsDigest(true);
				
				parts = parts[0].Split(new char[] {' '}, 2, StringSplitOptions.RemoveEmptyEntries);
				if (parts.Length != 2)
				{
					throw new ArgumentException("data");
				}
				
				SetName(parts[1].Trim());
			}
			else
			{
				SetName(parts[0].Trim());
			}
		}
		
		public bool IsDigest
		{
			get
			{
				return isdigest;
			}
		}
		
		private void SetIsDigest(bool value)
		{
			isdigest = value;
		}
		
		public string Name
		{
			get
			{
				return name;
			}
		}
		
		private void SetName(string value)
		{
			name = value;
		}
		
		public string Data
		{
			get
			{
				return data;
			}
		}
		
		private void SetData(string value)
		{
			data = value;
		}
		
		public override string ToString()
		{
			// Restores the Digest prefix and quotes the data, so the example above renders as
			// Digest nonce="abc".
			string digest = IsDigest ? DigestTag + " " : string.Empty;
			return digest + string.Format("{0}=\"{1}\"", Name, Data);
		}

		private bool isdigest;

		private string name;
		
		private string data;
	}
}
