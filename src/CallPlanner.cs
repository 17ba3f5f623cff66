using System;
using System.Collections.Generic;
using System.Data;
using AutoDialerOperator.Data;
using AutoDialerOperator.Data.Entities;
using Voice2Phone.Library.Helpers;

/// <summary>
/// Turns the calling list into the lines the dialer calls: every row with a number that the
/// do-not-call list, when enabled, does not hold.
/// </summary>
internal sealed class CallPlanner
{
    /// <summary>
    /// The task settings give the attempts per number (RepeatCount), the seconds between attempts
    /// (RetryCount) and the seconds a call may ring (Interval).
    /// </summary>
    public DialerLine[] CreateLines(EntryListView view)
    {
        Guard.ArgumentNotNull(view, "view");
        TaskData data = ContactData.Default;
        TaskEntity task = data.GetTaskEntity();
        DoNotCallEntity doNotCall = data.GetDoNotCallEntity();
        CommonEntity common = data.GetCommonEntity();
        string agentName = common.NameEnabled ? common.Name : string.Empty;
        List<DialerLine> lines = new List<DialerLine>();
        foreach (ContactRow row in data)
        {
            if (row.RowState == DataRowState.Deleted || Guard.IsNullOrWhiteString(row.HeaderPhoneNumber))
            {
                continue;
            }

            if (doNotCall.Enabled && doNotCall.Items != null && Array.IndexOf(doNotCall.Items, row.HeaderPhoneNumber) >= 0)
            {
                continue;
            }

            lines.Add(new DialerLine(row, row.HeaderPhoneNumber.Trim(), row.HeaderName, agentName, task.Interval * 1000, task.RepeatCount, task.RetryCount * 1000));
        }

        return lines.ToArray();
    }
}
