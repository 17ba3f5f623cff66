using System;

namespace AutoDialerOperator.Data.Entities
{
    /// <summary>
    /// The media settings of a calling list's calls.
    /// </summary>
    [Serializable]
    internal sealed class CallMediaEntity
    {
        public bool PlayFile { get; set; }

        public string FileName { get; set; }

        public bool VolumeEnabled { get; set; }

        public int Volume { get; set; } = 1;
    }
}
