using System;

namespace AutoDialerOperator.Data.Entities
{
    /// <summary>
    /// The do-not-call settings of a calling list.
    /// </summary>
    [Serializable]
    internal sealed class DoNotCallEntity
    {
        public bool Enabled { get; set; }

        public string[] Items { get; set; }

        public bool SelectionEnabled { get; set; }

        public bool OptionEnabled { get; set; }
    }
}
