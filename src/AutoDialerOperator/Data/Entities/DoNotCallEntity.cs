using System;

namespace AutoDialerOperator.Data.Entities
{
    /// <summary>
    /// The do-not-call settings of a calling list.
    /// </summary>
    [Serializable]
    internal sealed class DoNotCallEntity
    {
    }
}
