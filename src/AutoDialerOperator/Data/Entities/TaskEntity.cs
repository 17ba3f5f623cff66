using System;

namespace AutoDialerOperator.Data.Entities
{
    /// <summary>
    /// The task settings of a calling list.
    /// </summary>
    [Serializable]
    internal sealed class TaskEntity
    {
    }
}
