using System;
using System.Runtime.InteropServices;

/// <summary>
/// The winmm.dll wave functions.
/// </summary>
internal static class WaveInterop
{
    private const int CallbackFunction = 0x30000;

    public static int GetInDeviceCount()
    {
        return waveInGetNumDevs();
    }

    public static int GetOutDeviceCount()
    {
        return waveOutGetNumDevs();
    }

    public static WaveDeviceCaps GetInDeviceCaps(int deviceId)
    {
        WaveDeviceCaps caps = new WaveDeviceCaps();
        Check(waveInGetDevCaps(new UIntPtr(unchecked((uint)deviceId)), ref caps, Marshal.SizeOf(typeof(WaveDeviceCaps))));
        return caps;
    }

    public static WaveDeviceCaps GetOutDeviceCaps(int deviceId)
    {
        WaveDeviceCaps caps = new WaveDeviceCaps();
        Check(waveOutGetDevCaps(new UIntPtr(unchecked((uint)deviceId)), ref caps, Marshal.SizeOf(typeof(WaveDeviceCaps))));
        return caps;
    }

    public static IntPtr OpenWaveIn(int deviceId, WaveFormatEx format, WaveInProc callback)
    {
        IntPtr device;
        Check(waveInOpen(out device, deviceId, ref format, callback, IntPtr.Zero, CallbackFunction));
        return device;
    }

    public static IntPtr OpenWaveOut(int deviceId, WaveFormatEx format)
    {
        IntPtr device;
        Check(waveOutOpen(out device, deviceId, ref format, IntPtr.Zero, IntPtr.Zero, 0));
        return device;
    }

    public static void StartInput(IntPtr device)
    {
        Check(waveInStart(device));
    }

    public static void ResetInput(IntPtr device)
    {
        Check(waveInReset(device));
    }

    public static void ResetOutput(IntPtr device)
    {
        Check(waveOutReset(device));
    }

    public static void CloseInput(IntPtr device)
    {
        Check(waveInClose(device));
    }

    public static void CloseOutput(IntPtr device)
    {
        Check(waveOutClose(device));
    }

    public static void PrepareInHeader(IntPtr device, SafeStructHandle<WaveHeader> header)
    {
        Check(waveInPrepareHeader(device, header.DangerousGetHandle(), Marshal.SizeOf(typeof(WaveHeader))));
    }

    public static void UnprepareInHeader(IntPtr device, SafeStructHandle<WaveHeader> header)
    {
        Check(waveInUnprepareHeader(device, header.DangerousGetHandle(), Marshal.SizeOf(typeof(WaveHeader))));
    }

    public static void PrepareOutHeader(IntPtr device, SafeStructHandle<WaveHeader> header)
    {
        Check(waveOutPrepareHeader(device, header.DangerousGetHandle(), Marshal.SizeOf(typeof(WaveHeader))));
    }

    public static void UnprepareOutHeader(IntPtr device, SafeStructHandle<WaveHeader> header)
    {
        Check(waveOutUnprepareHeader(device, header.DangerousGetHandle(), Marshal.SizeOf(typeof(WaveHeader))));
    }

    public static void AddInBuffer(IntPtr device, SafeStructHandle<WaveHeader> header)
    {
        Check(waveInAddBuffer(device, header.DangerousGetHandle(), Marshal.SizeOf(typeof(WaveHeader))));
    }

    public static void WriteOutBuffer(IntPtr device, SafeStructHandle<WaveHeader> header)
    {
        Check(waveOutWrite(device, header.DangerousGetHandle(), Marshal.SizeOf(typeof(WaveHeader))));
    }

    private static void Check(int result)
    {
        if (result != 0)
        {
            throw new WaveDeviceException(result.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
    }

    [DllImport("winmm.dll")]
    private static extern int waveInGetNumDevs();

    [DllImport("winmm.dll")]
    private static extern int waveOutGetNumDevs();

    [DllImport("winmm.dll", EntryPoint = "waveInGetDevCapsA", CharSet = CharSet.Ansi)]
    private static extern int waveInGetDevCaps(UIntPtr deviceId, ref WaveDeviceCaps caps, int size);

    [DllImport("winmm.dll", EntryPoint = "waveOutGetDevCapsA", CharSet = CharSet.Ansi)]
    private static extern int waveOutGetDevCaps(UIntPtr deviceId, ref WaveDeviceCaps caps, int size);

    [DllImport("winmm.dll")]
    private static extern int waveInOpen(out IntPtr device, int deviceId, ref WaveFormatEx format, WaveInProc callback, IntPtr instance, int flags);

    [DllImport("winmm.dll")]
    private static extern int waveOutOpen(out IntPtr device, int deviceId, ref WaveFormatEx format, IntPtr callback, IntPtr instance, int flags);

    [DllImport("winmm.dll")]
    private static extern int waveInStart(IntPtr device);

    [DllImport("winmm.dll")]
    private static extern int waveInReset(IntPtr device);

    [DllImport("winmm.dll")]
    private static extern int waveOutReset(IntPtr device);

    [DllImport("winmm.dll")]
    private static extern int waveInClose(IntPtr device);

    [DllImport("winmm.dll")]
    private static extern int waveOutClose(IntPtr device);

    [DllImport("winmm.dll")]
    private static extern int waveInPrepareHeader(IntPtr device, IntPtr header, int size);

    [DllImport("winmm.dll")]
    private static extern int waveInUnprepareHeader(IntPtr device, IntPtr header, int size);

    [DllImport("winmm.dll")]
    private static extern int waveOutPrepareHeader(IntPtr device, IntPtr header, int size);

    [DllImport("winmm.dll")]
    private static extern int waveOutUnprepareHeader(IntPtr device, IntPtr header, int size);

    [DllImport("winmm.dll")]
    private static extern int waveInAddBuffer(IntPtr device, IntPtr header, int size);

    [DllImport("winmm.dll")]
    private static extern int waveOutWrite(IntPtr device, IntPtr header, int size);
}
