using System;

/// <summary>
/// Tags, branches and sequence numbers for SIP messages, and text checks.
/// </summary>
internal static class IdGenerator
{
    private static readonly Random random = new Random();

    public static string GetRandomTag()
    {
        return Guid.NewGuid().ToString("N").Substring(0, 16);
    }

    /// <summary>
    /// A branch with the RFC 3261 magic cookie, unique per transaction.
    /// </summary>
    public static string NewBranch()
    {
        return "z9hG4bK" + Guid.NewGuid().ToString("N");
    }

    /// <summary>
    /// A first CSeq number, well below 2^31 so that later requests can raise it.
    /// </summary>
    public static int NewSequenceNumber()
    {
        lock (random)
        {
            return random.Next(1, 1 << 20);
        }
    }

    public static bool IsBlank(string value)
    {
        return value == null || value.Trim().Length == 0;
    }

    /// <summary>
    /// Text that carries no message, such as the blank lines peers send to keep a binding alive.
    /// </summary>
    public static bool IsIgnorable(string text)
    {
        return IsBlank(text);
    }
}
