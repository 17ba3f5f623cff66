using System;

/// <summary>
/// Checks host names.
/// </summary>
internal static class TokenValidator
{
    public static bool IsValid(string value)
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }
}
