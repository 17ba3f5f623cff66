using System;

namespace AutoDialerOperator.Data.Entities
{
    /// <summary>
    /// The media settings of a calling list's calls.
    /// </summary>
    [Serializable]
    internal sealed class CallMediaEntity
    {
    }
}
