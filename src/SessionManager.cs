using System;
using System.Runtime.Serialization;
using System.Text;

/// <summary>
/// The calling session, the phone-number format and the reading of stored settings.
/// </summary>
internal static class SessionManager
{
    private static Session currentSession;

    public static Session GetCurrentSession()
    {
        return currentSession;
    }

    public static void SetCurrentSession(Session value)
    {
        currentSession = value;
    }

    /// <summary>
    /// Drops the spaces, dashes, dots, slashes and brackets of a dialable number ("+1 (555) 010-99"
    /// gives "+155501099"); any other text, such as a SIP address, and a text of separators alone
    /// are returned as they are.
    /// </summary>
    public static string FormatPhoneNumber(string number)
    {
        StringBuilder digits = new StringBuilder();
        foreach (char c in number)
        {
            if (char.IsDigit(c) || c == '+' || c == '*' || c == '#')
            {
                digits.Append(c);
            }
            else if (" -./()".IndexOf(c) < 0)
            {
                return number;
            }
        }
        return digits.Length > 0 ? digits.ToString() : number;
    }

    /// <summary>
    /// Reads a stored value, or gives the default when the value is missing or of another type.
    /// </summary>
    public static T Get<T>(SerializationInfo info, string name, T defaultValue)
    {
        foreach (SerializationEntry entry in info)
        {
            if (entry.Name == name && entry.Value is T)
            {
                return (T)entry.Value;
            }
        }
        return defaultValue;
    }
}
