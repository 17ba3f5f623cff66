using System;
using System.Data;

/// <summary>
/// A row of the calling list: phone number, contact name and result.
/// </summary>
internal sealed class ContactRow : DataRow
{
    internal ContactRow(DataRowBuilder builder) : base(builder)
    {
    }

    public string HeaderPhoneNumber
    {
        get { throw new NotImplementedException("Calling list page: import a CSV list through the preview dialog, edit, delete, save, help"); }
        set { throw new NotImplementedException("Calling list page: import a CSV list through the preview dialog, edit, delete, save, help"); }
    }

    public string HeaderName
    {
        get { throw new NotImplementedException("Calling list page: import a CSV list through the preview dialog, edit, delete, save, help"); }
        set { throw new NotImplementedException("Calling list page: import a CSV list through the preview dialog, edit, delete, save, help"); }
    }

    public string HeaderDisposition
    {
        get { throw new NotImplementedException("Calling list page: import a CSV list through the preview dialog, edit, delete, save, help"); }
        set { throw new NotImplementedException("Calling list page: import a CSV list through the preview dialog, edit, delete, save, help"); }
    }

    public string GetUri()
    {
        throw new NotImplementedException("Calling list page: import a CSV list through the preview dialog, edit, delete, save, help");
    }

    public void SetUri(string value)
    {
        throw new NotImplementedException("Calling list page: import a CSV list through the preview dialog, edit, delete, save, help");
    }

    public string GetContactName()
    {
        throw new NotImplementedException("Calling list page: import a CSV list through the preview dialog, edit, delete, save, help");
    }

    public void SetContactName(string value)
    {
        throw new NotImplementedException("Calling list page: import a CSV list through the preview dialog, edit, delete, save, help");
    }
}
