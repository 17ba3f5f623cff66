/*
 * Holds a native handle and five wave header buffers, and frees both in ReleaseResources.
 * CloseHandle, supplied by subclasses, closes the handle; a zero handle marks the holder as
 * invalid.
 */
using System;
using System.Runtime.InteropServices;
public abstract class NativeBufferHolder : DisposableBase
{
	protected int Status;
	private readonly int deviceId;
	protected nint handle = IntPtr.Zero;
	internal readonly SafeStructHandle<WaveHeader>[] buffers = new SafeStructHandle<WaveHeader>[5];

	protected NativeBufferHolder(int deviceId)
	{
		this.deviceId = deviceId;
	}

	public bool IsInvalid()
	{
		if (handle == IntPtr.Zero)
			return true;
		return false;
	}

	protected int GetSize()
	{
		return deviceId;
	}

	protected override void ReleaseResources()
	{
		if (handle != IntPtr.Zero)
		{
			CloseHandle();
			// Resetting the handle to zero keeps a second release from closing it again.
			handle = IntPtr.Zero;
		}

		// Each open slot frees its header's Data memory before the slot itself is disposed.
		for (int i = 0, loopTo = 4; i <= loopTo; i++)
		{
			if (!buffers[i].IsClosed)
			{
				if (buffers[i].ReadValue().Data != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(buffers[i].ReadValue().Data);
				}

				buffers[i].Dispose();
			}
		}
	}

	protected abstract void CloseHandle();
}
