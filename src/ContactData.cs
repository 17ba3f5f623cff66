using System;
using AutoDialerOperator.Data;
using System.IO;
using System.Text;
using Voice2Phone.Library.Helpers;

/// <summary>
/// The current calling list and the document it belongs to.
/// </summary>
internal static class ContactData
{
    private static ContactDocument current = new ContactDocument(null);
    private static EventHandler<EventArgs> defaultChanged;
    private static EventHandler<EventArgs> loaded;
    private static EventHandler<EventArgs> saved;

    public static TaskData Default
    {
        get { return current.GetData(); }
    }

    public static ContactDocument GetCurrent()
    {
        return current;
    }

    public static string GetFilePath()
    {
        return current.GetFilePath();
    }

    /// <summary>
    /// Starts a new document for the chosen sound file, with an empty list.
    /// </summary>
    public static void SetAudioFile(string path)
    {
        current = new ContactDocument(path);
        EventHelper.Fire(defaultChanged, null, EventArgs.Empty);
        EventHelper.Fire(loaded, null, EventArgs.Empty);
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

    /// <summary>
    /// Writes the list as comma-separated rows of phone number, name and result.
    /// </summary>
    public static void SaveCsv(string path)
    {
        using (StreamWriter writer = new StreamWriter(path, false, Encoding.UTF8))
        {
            foreach (ContactRow row in Default)
            {
                if (row.RowState != System.Data.DataRowState.Deleted)
                {
                    writer.WriteLine(Quote(row.HeaderPhoneNumber) + "," + Quote(row.HeaderName) + "," + Quote(row.HeaderDisposition));
                }
            }
        }
        EventHelper.Fire(saved, null, EventArgs.Empty);
    }

    public static void AddDefaultChanged(EventHandler<EventArgs> handler)
    {
        defaultChanged += handler;
    }

    public static void AddLoadedHandler(EventHandler<EventArgs> handler)
    {
        loaded += handler;
    }

    public static void AddSavedHandler(EventHandler<EventArgs> handler)
    {
        saved += handler;
    }

    private static string Quote(string field)
    {
        if (field == null)
        {
            return string.Empty;
        }
        return field.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0 ? field : "\"" + field.Replace("\"", "\"\"") + "\"";
    }
}
