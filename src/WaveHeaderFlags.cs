using System;

/// <summary>
/// Flags of a wave header (WHDR_*) that the devices test.
/// </summary>
[Flags]
internal enum WaveHeaderFlags
{
    Done = 0x00000001,
    InQueue = 0x00000010
}
