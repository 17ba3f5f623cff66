using SpeechLib;

/// <summary>
/// The wave header flags the devices test.
/// </summary>
internal static class WaveHeaderFlags
{
    public const NativeFlags Done = NativeFlags.Done;
    public const NativeFlags InQueue = NativeFlags.InQueue;
}
