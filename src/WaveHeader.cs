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
  public IntPtr User;
  public WaveHeaderFlags Flags;
  public int Loops;
  public IntPtr Next;
  public int Reserved;
  /// <summary>
  /// Only the data pointer and buffer length are set. All other fields start at zero.
  /// </summary>
  public WaveHeader(IntPtr data, int bufferLength)
  {
    Data             = data;
    BufferLength     = bufferLength;
    BytesRecorded    = 0;
    User             = IntPtr.Zero;
    Flags            = default(WaveHeaderFlags);
    Loops            = 0;
    Next             = IntPtr.Zero;
    Reserved         = 0;
  }
}
