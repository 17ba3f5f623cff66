using System.Net;

/// <summary>
/// Checks host names.
/// </summary>
internal static class HostNameValidator
{
    /// <summary>
    /// A host name or IPv4 address (letters, digits, '-' and '.'), or an IPv6 reference in brackets.
    /// </summary>
    public static bool IsValid(string value)
    {
        if (string.IsNullOrEmpty(value))
            return false;

        IPAddress address;
        if (value[0] == '[')
            return value[value.Length - 1] == ']' && IPAddress.TryParse(value.Substring(1, value.Length - 2), out address);

        foreach (char c in value)
        {
            if (!char.IsLetterOrDigit(c) && c != '-' && c != '.')
                return false;
        }
        return true;
    }
}
