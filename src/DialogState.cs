/// <summary>
/// State of a SipDialog.
/// </summary>
public enum DialogState
{
    Early = 0,
    Confirmed = 1
}
