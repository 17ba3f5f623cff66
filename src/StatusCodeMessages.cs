/// <summary>
/// Messages of the SIP helpers.
/// </summary>
internal static class StatusCodeMessages
{
    public static string StateErrorMessage()
    {
        return "StateErrorMessage {0}";
    }
}
