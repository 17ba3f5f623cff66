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

    public static void SetServerKey(string key)
    {
        throw new NotImplementedException("Calling list page: import a CSV list through the preview dialog, edit, delete, save, help");
    }

    /// <summary>
    /// Writes the list as comma-separated rows of phone number, name and result.
    /// </summary>
    public static void CreateFilesFromDataRows(string path)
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
