using System;

namespace AutoDialerOperator.Data.Entities
{
    /// <summary>
    /// The task settings of a calling list.
    /// </summary>
    [Serializable]
    internal sealed class TaskEntity
    {
        public int RepeatCount { get; set; } = 3;

        public int RetryCount { get; set; } = 3;

        public int Interval { get; set; } = 30;

        public int Rate { get; set; }
    }
}
