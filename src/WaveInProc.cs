using System;

/// <summary>
/// The callback a wave input device calls with its messages (waveInProc).
/// </summary>
internal delegate void WaveInProc(IntPtr device, int message, IntPtr instance, IntPtr param1, IntPtr param2);
