using System;
using System.Runtime.InteropServices;

/// <summary>
/// Sequential layout keeps fields in declared order for native code. Do not reorder them.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
struct WaveHeader
{
  public IntPtr Data;
  public int BufferLength;
  public int BytesRecorded;
  public IntPtr ReservedPointer1;
  public WaveHeaderFlags Flags;
  public int ReservedInt2;
  public IntPtr ReservedPointer2;
  public int ReservedInt3;
  /// <summary>
  /// Only the data pointer and buffer length are set. All other fields start at zero.
  /// </summary>
  public WaveHeader(IntPtr data, int bufferLength)
  {
    Data             = data;
    BufferLength     = bufferLength;
    BytesRecorded    = 0;
    ReservedPointer1 = IntPtr.Zero;
    Flags            = default(WaveHeaderFlags);
    ReservedInt2     = 0;
    ReservedPointer2 = IntPtr.Zero;
    ReservedInt3     = 0;
  }
}
