using System;

/// <summary>
/// G.711 mu-law and A-law conversion.
/// </summary>
internal static class AudioConverter
{
    public static int ConvertUlaw(byte[] input, byte[] output)
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public static byte[] ConvertUlaw(byte[] input)
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public static int ConvertAlaw(byte[] input, byte[] output)
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public static byte[] ConvertAlaw(byte[] input)
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }
}
