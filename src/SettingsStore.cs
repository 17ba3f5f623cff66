using System;
using System.IO;

/// <summary>
/// The stored settings of the calling list: help file, record state and dispositions.
/// </summary>
internal sealed class SettingsStore
{
    /// <summary>
    /// The help file shipped next to the program.
    /// </summary>
    public string GetHelpFilePath()
    {
        return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help.txt");
    }

    /// <summary>
    /// Clears the result of every row of the list before a new run.
    /// </summary>
    public void ResetRecordState()
    {
        foreach (ContactRow row in ContactData.Default)
        {
            row.HeaderDisposition = null;
        }
    }

    /// <summary>
    /// Stores the result against every row of the list that holds the phone number.
    /// </summary>
    public void UpdatePhoneDisposition(ProgressItem item, string phoneNumber, ResultStatus disposition, string name, DateTime timestamp)
    {
        foreach (ContactRow row in ContactData.Default)
        {
            if (row.HeaderPhoneNumber == phoneNumber)
            {
                row.HeaderDisposition = disposition.ToString();
            }
        }
    }
}
