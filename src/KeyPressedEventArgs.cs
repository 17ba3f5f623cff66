using System;

/// <summary>
/// A key the far end of a call has pressed.
/// </summary>
public sealed class KeyPressedEventArgs : EventArgs
{
    private readonly char digit;

    public KeyPressedEventArgs(char digit)
    {
        this.digit = digit;
    }

    public char GetDigit()
    {
        return this.digit;
    }
}
