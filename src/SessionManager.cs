using System;
using System.Runtime.Serialization;

/// <summary>
/// The calling session, the phone-number format and the reading of stored settings.
/// </summary>
internal static class SessionManager
{
    private static Session currentSession;

    public static Session GetCurrentSession()
    {
        return currentSession;
    }

    public static void SetCurrentSession(Session value)
    {
        currentSession = value;
    }

    public static string FormatPhoneNumber(string number)
    {
        throw new NotImplementedException("Calling list page: import a CSV list through the preview dialog, edit, delete, save, help");
    }

    public static T Get<T>(SerializationInfo info, string name, T defaultValue)
    {
        throw new NotImplementedException("Calling list page: import a CSV list through the preview dialog, edit, delete, save, help");
    }
}
