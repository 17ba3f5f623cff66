using AutoDialerOperator.Data.Entities;

/// <summary>
/// The logging settings of a calling-list document.
/// </summary>
internal sealed class ContactDocumentSettings
{
    private readonly LoggingEntity logging;

    public ContactDocumentSettings(LoggingEntity logging)
    {
        this.logging = logging;
    }

    public bool GetLoggingEnabled()
    {
        return this.logging.AcceptChanges;
    }

    public string GetLogFilePath()
    {
        return this.logging.FileName;
    }
}
