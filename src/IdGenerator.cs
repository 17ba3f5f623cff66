using System;

/// <summary>
/// Tags, branches and sequence numbers for SIP messages, and text checks.
/// </summary>
internal static class IdGenerator
{
    public static string GetRandomTag()
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }

    public static string NewBranch()
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }

    public static int NewSequenceNumber()
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }

    public static bool IsBlank(string value)
    {
        return value.Trim().Length == 0;
    }

    public static bool IsIgnorable(string text)
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }
}
