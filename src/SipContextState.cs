/// <summary>
/// The signalling state of a call.
/// </summary>
public enum SipContextState
{
    Idle,
    Calling,
    Proceeding,
    Ringing,
    Connected,
    OnHold,
    Disconnecting,
    Terminated
}
