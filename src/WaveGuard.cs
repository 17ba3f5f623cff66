using System;

/// <summary>
/// Argument checks of the wave devices.
/// </summary>
internal static class WaveGuard
{
    public static void ArgumentNotNull(object value, string name)
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public static void ArgumentPositive(int value)
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public static void ArgumentValidBits(int bits)
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public static void ArgumentValidChannels(int channels)
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }
}
