using System;

namespace AutoDialerOperator.Data.Entities
{
    /// <summary>
    /// The common settings of a calling list.
    /// </summary>
    [Serializable]
    internal sealed class CommonEntity
    {
    }
}
