using System;
using System.Data;
using AutoDialerOperator.Data;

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
        get { return this.GetUri(); }
        set { this.SetUri(value); }
    }

    public string HeaderName
    {
        get { return this.GetContactName(); }
        set { this.SetContactName(value); }
    }

    public string HeaderDisposition
    {
        get { return this[this.GetTable().DispositionColumn()] as string; }
        set { this[this.GetTable().DispositionColumn()] = value; }
    }

    public string GetUri()
    {
        return this[this.GetTable().UriColumn()] as string;
    }

    public void SetUri(string value)
    {
        this[this.GetTable().UriColumn()] = value;
    }

    public string GetContactName()
    {
        return this[this.GetTable().ContactNameColumn()] as string;
    }

    public void SetContactName(string value)
    {
        this[this.GetTable().ContactNameColumn()] = value;
    }

    private TaskData GetTable()
    {
        return (TaskData)this.Table;
    }
}
