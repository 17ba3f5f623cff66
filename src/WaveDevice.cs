using System;

/// <summary>
/// A wave input or output device with its native handle and buffers.
/// </summary>
public abstract class WaveDevice : NativeBufferHolder
{
    private readonly int deviceId;

    protected WaveDevice(int deviceId) : base(deviceId)
    {
        this.deviceId = deviceId;
    }

    protected IntPtr DeviceHandle
    {
        get { return this.handle; }
        set { this.handle = value; }
    }

    internal SafeStructHandle<WaveHeader>[] Headers
    {
        get { return this.buffers; }
    }

    protected int BufferLength { get; set; }

    protected object Channel { get; set; }

    public int GetDeviceId()
    {
        return this.deviceId;
    }

    public bool IsClosed()
    {
        throw new NotImplementedException("Media: the audio dispatch queue, RTP and G.711, audio sources, sound devices and their stand-in");
    }

    protected abstract void OnClose();

    protected override void CloseHandle()
    {
        this.OnClose();
    }
}
