using System;

/// <summary>
/// A buffer of audio of one period and the length of it in use.
/// </summary>
public sealed class AudioBuffer
{
    public byte[] GetData()
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public int GetLength()
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public void SetLength(int length)
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }
}
