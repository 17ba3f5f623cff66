using System;

namespace AutoDialerOperator.Data.Entities
{
    /// <summary>
    /// The common settings of a calling list.
    /// </summary>
    [Serializable]
    internal sealed class CommonEntity
    {
        public bool NumberEnabled { get; set; }

        public string Number { get; set; }

        public bool NameEnabled { get; set; }

        public string Name { get; set; }

        public bool PatternEnabled { get; set; }

        public string Pattern { get; set; }

        public int Duration { get; set; } = 10;
    }
}
