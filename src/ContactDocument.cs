using System;

/// <summary>
/// The document the current calling list belongs to.
/// </summary>
internal sealed class ContactDocument
{
    public ContactDocumentSettings GetSettings()
    {
        throw new NotImplementedException("Calling list page: import a CSV list through the preview dialog, edit, delete, save, help");
    }
}
