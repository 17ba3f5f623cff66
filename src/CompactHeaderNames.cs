/// <summary>
/// Maps between compact and full header names. Each pair appears in both methods; when adding a
/// pair, update both so the round trip stays consistent.
/// </summary>
public static class CompactHeaderNames
{
    /// <summary>
    /// Matching ignores case and surrounding whitespace on both sides; the compact name returned comes
    /// exactly as the table gives it. Returns null when nothing matches; an empty name is rejected
    /// by the guard.
    /// </summary>
    public static string ToCompactName(string name)
    {
        ArgumentGuard.RequireNotEmpty(name, StringTable.Get(995280277));

        string normalized = name.Trim().ToLower();

        // Checks run in order, so if two table entries normalize to the same text, the first match
        // wins.
        if (normalized == StringTable.Get(995279829).Trim().ToLower())
            return StringTable.Get(995280290);

        if (normalized == StringTable.Get(995279847).Trim().ToLower())
            return StringTable.Get(995286793);

        if (normalized == StringTable.Get(995280314).Trim().ToLower())
            return StringTable.Get(995280325);

        if (normalized == StringTable.Get(995279521).Trim().ToLower())
            return StringTable.Get(995280349);

        if (normalized == StringTable.Get(995279597).Trim().ToLower())
            return StringTable.Get(995287025);

        if (normalized == StringTable.Get(995279817).Trim().ToLower())
            return StringTable.Get(995280341);

        if (normalized == StringTable.Get(995280365).Trim().ToLower())
            return StringTable.Get(995278991);

        if (normalized == StringTable.Get(995280383).Trim().ToLower())
            return StringTable.Get(995280143);

        if (normalized == StringTable.Get(995279836).Trim().ToLower())
            return StringTable.Get(995286809);

        if (normalized == StringTable.Get(995279531).Trim().ToLower())
            return StringTable.Get(995279223);

        if (normalized == StringTable.Get(995280135).Trim().ToLower())
            return StringTable.Get(995280146);

        if (normalized == StringTable.Get(995280170).Trim().ToLower())
            return StringTable.Get(995280189);

        if (normalized == StringTable.Get(995280181).Trim().ToLower())
            return StringTable.Get(995280219);

        if (normalized == StringTable.Get(995280211).Trim().ToLower())
            return StringTable.Get(995280253);

        if (normalized == StringTable.Get(995280245).Trim().ToLower())
            return StringTable.Get(995286785);

        if (normalized == StringTable.Get(995280009).Trim().ToLower())
            return StringTable.Get(995280023);

        if (normalized == StringTable.Get(995280047).Trim().ToLower())
            return StringTable.Get(995286801);

        if (normalized == StringTable.Get(995280056).Trim().ToLower())
            return StringTable.Get(995280075);

        if (normalized == StringTable.Get(995280067).Trim().ToLower())
            return StringTable.Get(995280111);

        if (normalized == StringTable.Get(995280103).Trim().ToLower())
            return StringTable.Get(995280112);

        return null;
    }

    /// <summary>
    /// Unlike ToCompactName, this compares with exact case and without trimming, so "to " or a
    /// differently cased name returns null.
    /// </summary>
    public static string ToFullName(string name)
    {
        ArgumentGuard.RequireNotEmpty(name, StringTable.Get(995279753));

        if (name == StringTable.Get(995280290))
            return StringTable.Get(995279829);

        if (name == StringTable.Get(995286793))
            return StringTable.Get(995279847);

        if (name == StringTable.Get(995280325))
            return StringTable.Get(995280314);

        if (name == StringTable.Get(995280349))
            return StringTable.Get(995279521);

        if (name == StringTable.Get(995287025))
            return StringTable.Get(995279597);

        if (name == StringTable.Get(995280341))
            return StringTable.Get(995279817);

        if (name == StringTable.Get(995278991))
            return StringTable.Get(995280365);

        if (name == StringTable.Get(995280143))
            return StringTable.Get(995280383);

        if (name == StringTable.Get(995286809))
            return StringTable.Get(995279836);

        if (name == StringTable.Get(995279223))
            return StringTable.Get(995279531);

        if (name == StringTable.Get(995280146))
            return StringTable.Get(995280135);

        if (name == StringTable.Get(995280189))
            return StringTable.Get(995280170);

        if (name == StringTable.Get(995280219))
            return StringTable.Get(995280181);

        if (name == StringTable.Get(995280253))
            return StringTable.Get(995280211);

        if (name == StringTable.Get(995286785))
            return StringTable.Get(995280245);

        if (name == StringTable.Get(995280023))
            return StringTable.Get(995280009);

        if (name == StringTable.Get(995286801))
            return StringTable.Get(995280047);

        if (name == StringTable.Get(995280075))
            return StringTable.Get(995280056);

        if (name == StringTable.Get(995280111))
            return StringTable.Get(995280067);

        if (name == StringTable.Get(995280112))
            return StringTable.Get(995280103);

        return null;
    }
}
