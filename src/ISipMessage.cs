/// <summary>
/// A SIP request or response.
/// </summary>
public interface ISipMessage
{
    CSeqHeader CSeq { get; }

    ViaValue TopVia { get; }
}
