/*
 * Holds a CSeq header value, a sequence number and a method name, built directly or parsed from
 * text such as "101 INVITE;x=y", and renders it back in that form.
 */
using System;

namespace Sip.Messaging
{
	/// <summary>
	/// Represents the cseq header
	/// </summary>
	public class ValueCSeq : HeaderValue
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public ValueCSeq(int number, string method)
		{
			TextMatcher.MatchesAnyKeyword(method);

			Number = number;
			Method = method;
		}

		/// <summary>
		/// Contructor
		/// </summary>
		public ValueCSeq(string data)
		{
			ArgumentGuard.RequireNotEmpty(data, "data");
			
			// Splits at the first ';' only, so everything after it becomes the parameter list.
			string[] parts = data.Split(new char[] {';'}, 2, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length == 0 || parts.Length > 2)
			{
				throw new ArgumentException("data");
			}
			if (parts.Length == 2)
			{
				SetParameters(new ParameterList(parts[1]));
			}

			// Now split number and method
			parts = parts[0].Split(new char[] {' '}, 2, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length != 2)
			{
				throw new ArgumentException("data");
			}
			
			Number = int.Parse(parts[0]);
			Method = parts[1];
		}
		
		/// <summary>
		/// The method
		/// </summary>
		public string Method
		{
			get
			{
				return method;
			}
			set
			{
				method = value;
			}
		}

		/// <summary>
		/// The number
		/// </summary>
		public int Number
		{
			get
			{
				return number;
			}
			set
			{
				number = value;
			}
		}

		/// <summary>
		/// The string representation
		/// </summary>
		public override string ToString()
		{
			// An empty method or a Number of -1 renders as an empty string; parameters are added
			// after ';' only when they render as non-empty text.
			if (string.IsNullOrEmpty(Method) || Number == -1)
			{
				return string.Empty;
			}

			string output = Number + " " + Method;
			string parameters = GetParameters() != null ? GetParameters().ToString() : string.Empty;
			if (!String.IsNullOrEmpty(parameters))
			{
				output += ";" + parameters;
			}
			
			return output;
		}
		
		private string method;
		private int number;
	}
}
