using System;
using System.Runtime.InteropServices;
using SpeechLib;

/// <summary>
/// Sequential layout keeps fields in declared order for native code. Do not reorder them.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
struct WaveHeader
{
  public IntPtr Handle;
  public int Capacity;
  public int ReservedInt1;
  public IntPtr ReservedPointer1;
  public NativeFlags Flags;
  public int ReservedInt2;
  public IntPtr ReservedPointer2;
  public int ReservedInt3;
  /// <summary>
  /// Only the handle and capacity are set. All other fields start at zero.
  /// </summary>
  public WaveHeader(IntPtr instance, int exStyle)
  {
    Handle           = instance;
    Capacity         = exStyle;
    ReservedInt1     = 0;
    ReservedPointer1 = IntPtr.Zero;
    Flags            = default(NativeFlags);
    ReservedInt2     = 0;
    ReservedPointer2 = IntPtr.Zero;
    ReservedInt3     = 0;
  }
}
