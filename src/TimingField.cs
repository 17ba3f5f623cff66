using System;

/// <summary>
/// The timing line of a session description.
/// </summary>
public sealed class TimingField : Attribute
{
    public TimingField() : base(null, null)
    {
        throw new NotImplementedException("SIP messages, headers and the SIP helpers: parse, build, authorise, route, describe sessions");
    }
}
