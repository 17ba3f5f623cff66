/// <summary>
/// The state and result of a dialer line: ready (0..3), executing, suspended (512..514), completed.
/// </summary>
internal enum ResultStatus
{
    Ready = 0,
    ReadyUnDelivered = 1,
    ReadyUnAnswered = 2,
    ReadyRejected = 3,
    ExecutingProceeding = 256,
    ExecutingRingback = 257,
    ExecutingConnect = 258,
    SuspendedUnDelivered = 512,
    SuspendedUnAnswered = 513,
    SuspendedRejected = 514,
    CompletedUnDelivered = 768,
    CompletedUnAnswered = 769,
    CompletedRejected = 770,
    CompletedUnProcessed = 771
}
