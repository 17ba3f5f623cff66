using AutoDialerOperator.Data;

/// <summary>
/// The document the current calling list belongs to.
/// </summary>
internal sealed class ContactDocument
{
    private readonly string filePath;
    private readonly TaskData data = new TaskData();

    public ContactDocument(string filePath)
    {
        this.filePath = filePath;
    }

    public string GetFilePath()
    {
        return this.filePath;
    }

    public TaskData GetData()
    {
        return this.data;
    }

    public ContactDocumentSettings GetSettings()
    {
        return new ContactDocumentSettings(this.data.GetLoggingEntity());
    }
}
