/// <summary>
/// Messages of the SIP helpers.
/// </summary>
internal static class Resources2
{
    public static string StateErrorMessage()
    {
        return "StateErrorMessage {0}";
    }
}
