/// <summary>
/// The state of a call as the dialer sees it.
/// </summary>
public enum CallState
{
    Idle,
    Ringing,
    Connected,
    Disconnected
}
