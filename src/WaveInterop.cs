using System;

/// <summary>
/// The winmm.dll wave functions.
/// </summary>
internal static class WaveInterop
{
    public static int GetInDeviceCount()
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public static int GetOutDeviceCount()
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public static WaveDeviceCaps GetInDeviceCaps(int deviceId)
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public static WaveDeviceCaps GetOutDeviceCaps(int deviceId)
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public static IntPtr OpenWaveIn(int deviceId, WaveCallback format, WaveFormat callback)
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public static IntPtr OpenWaveOut(int deviceId, WaveCallback format)
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public static void StartInput(IntPtr device)
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public static void ResetInput(IntPtr device)
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public static void ResetOutput(IntPtr device)
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public static void CloseInput(IntPtr device)
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public static void CloseOutput(IntPtr device)
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public static void PrepareInHeader(IntPtr device, SafeStructHandle<WaveHeader> header)
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public static void UnprepareInHeader(IntPtr device, SafeStructHandle<WaveHeader> header)
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public static void PrepareOutHeader(IntPtr device, SafeStructHandle<WaveHeader> header)
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public static void UnprepareOutHeader(IntPtr device, SafeStructHandle<WaveHeader> header)
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public static void AddInBuffer(IntPtr device, SafeStructHandle<WaveHeader> header)
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    public static void WriteOutBuffer(IntPtr device, SafeStructHandle<WaveHeader> header)
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }
}
