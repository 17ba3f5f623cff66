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

    public static void SetServerKey(string key)
    {
        throw new NotImplementedException("Calling list page: import a CSV list through the preview dialog, edit, delete, save, help");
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
