using System.Runtime.InteropServices;

/// <summary>
/// Capabilities of a wave device (WAVEOUTCAPSA; WAVEINCAPSA is its start).
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
internal struct WaveDeviceCaps
{
    public short wMid;
    public short wPid;
    public int vDriverVersion;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
    public string szPname;
    public int dwFormats;
    public short wChannels;
    public short wReserved1;
    public int dwSupport;
}
