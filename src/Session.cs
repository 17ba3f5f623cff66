/// <summary>
/// The calling session the licensing service has granted: the SIP account and its credentials.
/// </summary>
internal sealed class Session
{
}
