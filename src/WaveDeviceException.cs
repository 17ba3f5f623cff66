using System;

/// <summary>
/// A wave device could not be opened or used.
/// </summary>
public sealed class WaveDeviceException : Exception
{
    public WaveDeviceException(string message) : base(message)
    {
    }
}
