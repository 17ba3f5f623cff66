/// <summary>
/// Capabilities of a wave device (WAVEINCAPS / WAVEOUTCAPS).
/// </summary>
internal struct WaveDeviceCaps
{
    public string szPname;
}
