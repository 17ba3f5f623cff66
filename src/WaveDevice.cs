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
        return this.IsInvalid();
    }

    protected abstract void OnClose();

    /// <summary>
    /// Stops the queue's callbacks before the device and its buffers go.
    /// </summary>
    protected override void CloseHandle()
    {
        IDisposable channel = this.Channel as IDisposable;
        if (channel != null)
        {
            channel.Dispose();
        }

        this.OnClose();
    }
}
