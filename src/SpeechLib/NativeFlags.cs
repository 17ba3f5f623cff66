using System;

namespace SpeechLib
{
    /// <summary>
    /// Flags of a wave header (WHDR_*).
    /// </summary>
    [Flags]
    public enum NativeFlags
    {
        Done = 0x00000001,
        InQueue = 0x00000010
    }
}
