/// <summary>
/// State of the dialog a route plan belongs to.
/// </summary>
public enum DialogState
{
    Early = 0,
    Confirmed = 1
}
