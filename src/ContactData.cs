using System;
using AutoDialerOperator.Data;

/// <summary>
/// The current calling list and the document it belongs to.
/// </summary>
internal static class ContactData
{
    public static TaskData Default
    {
        get { throw new NotImplementedException("Calling list page: import a CSV list through the preview dialog, edit, delete, save, help"); }
    }

    public static ContactDocument GetCurrent()
    {
        throw new NotImplementedException("Calling list page: import a CSV list through the preview dialog, edit, delete, save, help");
    }

    public static string GetFilePath()
    {
        throw new NotImplementedException("Calling list page: import a CSV list through the preview dialog, edit, delete, save, help");
    }

    public static void SetAudioFile(string path)
    {
        throw new NotImplementedException("Calling list page: import a CSV list through the preview dialog, edit, delete, save, help");
    }

    /// <summary>
    /// Asks the licensing service for the calling session that the server key grants. A refusal
    /// leaves no session and throws with the refusal's message, which the caller shows.
    /// </summary>
    public static void SetServerKey(string key)
    {
        CredentialInfo credential = RequestCredential(key);
        AutoDialerOperator.Licensing.CredentialStatus status = (credential == null) ? AutoDialerOperator.Licensing.CredentialStatus.UNEXPECTED_ERROR : credential.GetStatus();
        if (status != AutoDialerOperator.Licensing.CredentialStatus.OK)
        {
            throw new ApplicationException(LicenseService.DescribeCredentialStatus(status));
        }

        SessionManager.SetCurrentSession(new Session(LicenseService.CreateAccount(credential), LicenseService.BuildCredentials(credential)));
    }

    /// <summary>
    /// Waits for the licence request's answer, at most as long as the other licensing calls wait
    /// (null when none came).
    /// </summary>
    private static CredentialInfo RequestCredential(string key)
    {
        CredentialInfo answer = null;
        System.Threading.ManualResetEvent answered = new System.Threading.ManualResetEvent(false);
        LicenseService.RequestLicense(key, delegate(CredentialInfo info)
        {
            answer = info;
            answered.Set();
        });
        answered.WaitOne(30000);
        return answer;
    }

    public static void CreateFilesFromDataRows(string path)
    {
        throw new NotImplementedException("Calling list page: import a CSV list through the preview dialog, edit, delete, save, help");
    }

    public static void AddDefaultChanged(EventHandler<EventArgs> handler)
    {
        throw new NotImplementedException("Calling list page: import a CSV list through the preview dialog, edit, delete, save, help");
    }

    public static void AddLoadedHandler(EventHandler<EventArgs> handler)
    {
        throw new NotImplementedException("Calling list page: import a CSV list through the preview dialog, edit, delete, save, help");
    }

    public static void AddSavedHandler(EventHandler<EventArgs> handler)
    {
        throw new NotImplementedException("Calling list page: import a CSV list through the preview dialog, edit, delete, save, help");
    }
}
