using System;

/// <summary>
/// Argument checks of the wave devices.
/// </summary>
internal static class WaveGuard
{
    public static void ArgumentNotNull(object value, string name)
    {
        if (value == null)
        {
            throw new ArgumentNullException(name);
        }
    }

    public static void ArgumentPositive(int value)
    {
        if (value <= 0)
        {
            throw new ArgumentOutOfRangeException(nameof(value));
        }
    }

    public static void ArgumentValidBits(int bits)
    {
        if (bits != 8 && bits != 16)
        {
            throw new ArgumentOutOfRangeException(nameof(bits));
        }
    }

    public static void ArgumentValidChannels(int channels)
    {
        if (channels != 1 && channels != 2)
        {
            throw new ArgumentOutOfRangeException(nameof(channels));
        }
    }
}
