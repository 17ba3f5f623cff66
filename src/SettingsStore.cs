using System;

/// <summary>
/// The stored settings of the calling list: help file, record state and dispositions.
/// </summary>
internal sealed class SettingsStore
{
    public string GetHelpFilePath()
    {
        throw new NotImplementedException("Calling list page: import a CSV list through the preview dialog, edit, delete, save, help");
    }

    public void ResetRecordState()
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }

    public void UpdatePhoneDisposition(ProgressItem item, string phoneNumber, ResultStatus disposition, string name, DateTime timestamp)
    {
        throw new NotImplementedException("The dialer: start and stop a calling run over the list, with progress, dispositions, log, and the operator popup");
    }
}
