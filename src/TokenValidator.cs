/// <summary>
/// Checks host names.
/// </summary>
internal static class TokenValidator
{
    /// <summary>
    /// A host name, an IPv4 address or a bracketed IPv6 reference: letters, digits and "-._:[]".
    /// </summary>
    public static bool IsValid(string value)
    {
        if (string.IsNullOrEmpty(value))
            return false;

        foreach (char c in value)
        {
            if (!char.IsLetterOrDigit(c) && "-._:[]".IndexOf(c) < 0)
                return false;
        }
        return true;
    }
}
