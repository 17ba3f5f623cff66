/// <summary>
/// Decides whether a text, or the method of a SipRequest, equals one of several keywords read from
/// StringTable, ignoring case and surrounding whitespace. Each string overload compares against one
/// table entry, and MatchesAnyKeyword(string) combines six of them. Each SipRequest overload passes
/// the request through ArgumentGuard, then compares request.Method() the same way. Every comparison
/// goes through the private Matches helper.
/// </summary>
public static class TextMatcher
{
    #region METHODS

    public static bool MatchesAnyKeyword(string value)
    {
        // Short-circuits, so it returns true at the first keyword that matches and skips the
        // remaining table lookups.
        return MatchesPrimaryKeyword(value) ||
            MatchesSecondaryKeyword(value) ||
            MatchesTertiaryKeyword(value) ||
            MatchesQuaternaryKeyword(value) ||
            MatchesQuinaryKeyword(value) ||
            MatchesSenaryKeyword(value);
    }

    public static bool MatchesPrimaryKeyword(string value)
    {
        return Matches(value, StringTable.GetString(995279964));
    }

    public static bool MatchesAnyKeyword(SipRequest request)
    {
        // The guard runs before request.Method() is read.
        ArgumentGuard.RequireNotNull(request, StringTable.GetString(995269359));

        return Matches(request.Method(), StringTable.GetString(995279964));
    }

    public static bool MatchesSecondaryKeyword(string value)
    {
        return Matches(value, StringTable.GetString(995279983));
    }

    public static bool MatchesPrimaryKeyword(SipRequest request)
    {
        ArgumentGuard.RequireNotNull(request, StringTable.GetString(995269359));

        return Matches(request.Method(), StringTable.GetString(995279983));
    }

    public static bool MatchesTertiaryKeyword(string value)
    {
        return Matches(value, StringTable.GetString(995279968));
    }

    public static bool MatchesSecondaryKeyword(SipRequest request)
    {
        ArgumentGuard.RequireNotNull(request, StringTable.GetString(995269359));

        return Matches(request.Method(), StringTable.GetString(995279968));
    }

    public static bool MatchesQuaternaryKeyword(string value)
    {
        return Matches(value, StringTable.GetString(995279990));
    }

    public static bool MatchesTertiaryKeyword(SipRequest request)
    {
        ArgumentGuard.RequireNotNull(request, StringTable.GetString(995269359));

        return Matches(request.Method(), StringTable.GetString(995279990));
    }

    public static bool MatchesQuinaryKeyword(string value)
    {
        return Matches(value, StringTable.GetString(995280779));
    }

    public static bool MatchesQuaternaryKeyword(SipRequest request)
    {
        ArgumentGuard.RequireNotNull(request, StringTable.GetString(995269359));

        return Matches(request.Method(), StringTable.GetString(995280779));
    }

    public static bool MatchesSenaryKeyword(string value)
    {
        return Matches(value, StringTable.GetString(995280769));
    }

    public static bool MatchesQuinaryKeyword(SipRequest request)
    {
        ArgumentGuard.RequireNotNull(request, StringTable.GetString(995269359));

        return Matches(request.Method(), StringTable.GetString(995280769));
    }

    private static bool Matches(string value, string keyword)
    {
        // The keyword is normalized the same way as the value, so case and outer whitespace never
        // decide the result.
        string normalizedKeyword = keyword.Trim().ToLower();

        // A null or empty value returns false here, before Trim would be called on it.
        if (string.IsNullOrEmpty(value))
            return false;
        string normalizedValue = value.Trim().ToLower();

        // A whitespace-only value is empty after Trim, so a blank value never matches, not even a
        // keyword that trims to empty.
        if (string.IsNullOrEmpty(normalizedValue))
            return false;

        // For example, "  Abc " and "abc" both normalize to "abc", so this returns true.
        return (normalizedValue == normalizedKeyword);
    }

    #endregion //METHODS

}
