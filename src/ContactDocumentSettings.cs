using System;

/// <summary>
/// The logging settings of a calling-list document.
/// </summary>
internal sealed class ContactDocumentSettings
{
    public bool GetLoggingEnabled()
    {
        throw new NotImplementedException("Calling list page: import a CSV list through the preview dialog, edit, delete, save, help");
    }

    public string GetLogFilePath()
    {
        throw new NotImplementedException("Calling list page: import a CSV list through the preview dialog, edit, delete, save, help");
    }
}
