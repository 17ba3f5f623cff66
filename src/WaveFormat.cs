using System;

/// <summary>
/// The callback a wave input device calls with its messages.
/// </summary>
internal delegate void WaveFormat(IntPtr device, int message, int instance, int param1, int param2);
