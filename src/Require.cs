using System;

/// <summary>
/// Argument checks that ArgumentGuard has no counterpart for.
/// </summary>
internal static class Require
{
    public static void NotNegative(int value, string name)
    {
        if (value < 0)
            throw new ArgumentOutOfRangeException(name);
    }
}
