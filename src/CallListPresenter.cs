using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using AutoDialerOperator.Data.Entities;
using Voice2Phone.Library.Helpers;

internal sealed class CallListPresenter : PresenterBase<EntryListView>
{
    #region Privates

    readonly CsvImportPresenter m_phoneList = new CsvImportPresenter();

    readonly CallPlanner m_callPlanner = new CallPlanner();

    readonly SettingsStore m_settings = new SettingsStore();

    readonly EnumConverter m_converter = new EnumConverter(typeof(ResultStatus));

    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="CallListPresenter"/> class.
    /// </summary>
    public CallListPresenter()
    {
    }

    #endregion

    #region Overrides

    public override Type ControllerType
    {
        get
        {
            return typeof(CallListPresenter);
        }
    }

    /// <summary>
    /// Called when [user controls loaded].
    /// </summary>
    /// <param name="added">if set to <c>true</c> [added].</param>
    public override void OnUserControlsLoaded(bool added)
    {
        // Rebinding only when the source differs avoids resetting the grid, and its selection,
        // when it is already bound to the current table.
        if (!object.ReferenceEquals(GetView().DataSource, ContactData.Default))
        {
            GetView().DataSource = ContactData.Default;
        }
        UpdateButtons();
    }

    /// <summary>
    /// Bind events to the view
    /// </summary>
    protected override void OnInitialize()
    {
        base.OnInitialize();

        // The view's RowsDeleting event is used to delete the selected rows; OnRowsDeleting always cancels the
        // event so the grid never removes rows itself.
        GetView().RowsDeleting += new EventHandler<CancelEventArgs>(OnRowsDeleting);

        ContactData.Default.ColumnChanged += new DataColumnChangeEventHandler(OnColumnChanged);

        ContactData.AddDefaultChanged(new EventHandler<EventArgs>(OnDefaultChanged));
    }

    #endregion

    #region View events handlers

    /// <summary>
    /// Removes the selected rows from the list.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
    private void OnRowsDeleting(object sender, CancelEventArgs e)
    {
        // Identify the selected rows to be deleted
        List<DataRow> rowsToDelete = new List<DataRow>();
        foreach (int rowIndex in GetView().SelectedRowIndices)
        {
            // Selected indices past the end of the table are skipped so a stale selection cannot
            // throw.
            if (ContactData.Default.Rows.Count > rowIndex)
            {
                rowsToDelete.Add(ContactData.Default.Rows[rowIndex]);
            }
        }

        // Remove from the View the binding source while the deletion occurs
        GetView().DataSource = null;

        // Delete the rows
        foreach (DataRow dataRow in rowsToDelete)
        {
            // Rows are collected first and removed afterwards, because removing by index while
            // iterating would shift the later indices.
            ContactData.Default.Rows.Remove(dataRow);
        }

        // Do final housekeeping and reset the binding source
        ContactData.Default.AcceptChanges();
        GetView().DataSource = ContactData.Default;

        // Cancel the Row delete event since we manually removed the selected Rows exlicitely
        e.Cancel = true;

        // Start stays enabled while a run is active so it can be used to stop it.
        GetView().StartEnabled = CallEngine.Instance.IsRunning || ContainsNumberInList();
    }

    /// <summary>
    /// Backgrounds the thread operation complete.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void OnBackgroundThreadOperationComplete(object sender, EventArgs e)
    {
        if (Program.IsExitAfterRun())
        {
            Process process = Process.GetCurrentProcess();
            if (process != null)
            {
                DateTime start = DateTime.Now;
                // When the program is to exit after the run, events keep being pumped for about
                // one second in 15 ms steps so the window stays responsive before the current
                // process is killed; nothing after the kill runs in that case.
                while ((DateTime.Now - start) < TimeSpan.FromMilliseconds(1000d))
                {
                    Thread.Sleep(15);
                    Application.DoEvents();
                }
                process.Kill();
            }
        }

        // Removal works with new delegate instances because delegates compare by target and
        // method, so these match the ones added in StartCalls.
        CallEngine.Instance.RemoveStatusChanged(new EventHandler<ProgressEventArgs>(OnStatusChange));
        CallEngine.Instance.RemoveCompleted(new EventHandler<EventArgs>(OnBackgroundThreadOperationComplete));

        // Make the voice processing server screen reflect its having been stopped
        GetView().PopupRequested = false;

        // Update the buttons
        UpdateButtons();

        GetView().Update();

        // Close out the log file
        CallLog.CloseLogFile();

        // Do any application-level notification
        MessageBox.Show(GetView(), ImageResources.ServerStoppedToast, ImageResources.DialerToastCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        GetView().HelpEnabled = true;
    }

    /// <summary>
    /// Server status change callback
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnStatusChange(object sender, ProgressEventArgs e)
    {
        ContactRow statusRow = e.Item.Row as ContactRow;
        if (statusRow == null)
            return;

        // Percent done is truncated toward zero, so 2 of 3 calls gives 66, not 67. With TotalCalls
        // at zero the float division gives NaN or infinity, and the int cast of that is undefined.
        GetView().CountText = string.Format(ImageResources.SynthesisStatusChanged, (int)(((float)e.CompletedCalls / (float)e.TotalCalls) * 100.0f));
        // CompletedUnProcessed only moves the progress text; the row, the stored disposition and
        // the log are written only for other outcomes.
        if (e.Disposition != ResultStatus.CompletedUnProcessed)
        {
            statusRow.HeaderDisposition = m_converter.ConvertToString(e.Disposition);
            m_settings.UpdatePhoneDisposition(e.Item, statusRow.HeaderPhoneNumber, e.Disposition, statusRow.HeaderName, e.Timestamp);
            CallLog.CreateLogEntry(e.Item, statusRow, e.Disposition, e.Timestamp);
        }
    }

    /// <summary>
    /// Starts the calls, or stops them when they are already running.
    /// </summary>
    public void StartCalls()
    {
        if (CallEngine.Instance.IsRunning)
        {
            // While running, the same button sends a stop request instead of starting a second
            // run.
            CallEngine.Instance.SendStopRequest(CallEngine.Instance.IsRunning && LicenseValidator.IsLicensed());

            return;
        }

        // The confirmation is asked for only when licensed; declining it leaves everything
        // untouched.
        if (LicenseValidator.IsLicensed() && MessageBox.Show(GetView(), ImageResources.StartConfirmation, ImageResources.DialerToastCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK)
        {
            return;
        }

        // Reset all the records now
        m_settings.ResetRecordState();

        // Record state has already been reset by this point, even if the session check throws.
        Session session = SessionManager.GetCurrentSession();
        if (session == null)
        {
            throw new InvalidOperationException(StringTable.SessionUnavailableMsg);
        }

        // get the logging entity
        LoggingEntity logging = ContactData.Default.GetLoggingEntity();
        if (logging == null)
        {
            throw new InvalidOperationException(StringTable.SerializationExceptionMsg);
        }

        // A log file is opened only when logging is enabled and has a non-blank name; otherwise
        // any previously open log is closed.
        if ((logging.AcceptChanges) && !Guard.IsNullOrWhiteString(logging.FileName))
        {
            CallLog.OpenLogFile(logging.FileName, logging.OverwriteFile ? FileMode.Create : FileMode.Append, logging.FileShare);
        }
        else
        {
            CallLog.CloseLogFile();
        }

        // Move the rows onto the Q for processing for the worker thread
        DialerLine[] requests = m_callPlanner.CreateLines(GetView());
        // Handlers are attached only when there is work; with no requests the log file is closed
        // again and the view is not marked active.
        bool hasRequests = requests != null && requests.Length > 0;
        if (hasRequests)
        {
            // Set a handler for new status events.
            CallEngine.Instance.AddStatusChanged(new EventHandler<ProgressEventArgs>(OnStatusChange));
            CallEngine.Instance.AddCompleted(new EventHandler<EventArgs>(OnBackgroundThreadOperationComplete));

            // Spin a worker thread to process the messages
            CallEngine.Instance.StartRun(requests, session);
        }
        else
        {
            CallLog.CloseLogFile();
        }

        // The asynchronous is running now
        GetView().PopupRequested = hasRequests;

        UpdateButtons();
    }

    /// <summary>
    /// Capture Data Changes so we Can disable/Enable the start button
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.Data.DataColumnChangeEventArgs"/> instance containing the event data.</param>
    private void OnColumnChanged(object sender, DataColumnChangeEventArgs e)
    {
        // Only edits to the phone number column outside a run affect the Start button.
        if ((e == null) || !(e.Row is ContactRow) || !(object.ReferenceEquals(e.Column, ContactData.Default.UriColumn())) || CallEngine.Instance.IsRunning)
        {
            return;
        }
        // ProposedValue is checked because the new value is not in the row yet when ColumnChanged
        // is raised.
        GetView().StartEnabled = (CallEngine.Instance.IsRunning || !Guard.IsNullOrWhiteString(e.ProposedValue as string) || ContainsNumberInList());
    }

    /// <summary>
    /// Subscribes to column changes of the current contact table.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void OnDefaultChanged(object sender, EventArgs e)
    {
        // The current table can be replaced, so the handler is attached to each new Default table.
        ContactData.Default.ColumnChanged += new DataColumnChangeEventHandler(OnColumnChanged);
    }

    /// <summary>
    /// Saves the list to a file chosen by the user.
    /// </summary>
    public void SaveToFile()
    {
        SaveFileDialog dialog = new SaveFileDialog();
        try
        {
            dialog.Filter = ImageResources.OutputFileFilter;

            if (System.Windows.Forms.DialogResult.OK != dialog.ShowDialog(GetView()))
            {
                // Cancelling the dialog leaves through the exception, so the caller sees the
                // cancellation and no file is written.
                throw new OperationCanceledException();
            }

            ContactData.SaveCsv(dialog.FileName);
        }
        finally
        {
            dialog.Dispose();
        }
    }

    /// <summary>
    /// Bind a two-D string array of number/name pairs to the grid;
    /// </summary>
    /// <param name="values"></param>
    public void LoadRows(string[][] values)
    {
        Guard.ArgumentNotNull(values, "values");

        // suspend binding temporarily 
        GetView().DataSource = null;
        // Loading replaces the whole list instead of appending to it.
        ContactData.Default.Rows.Clear();

        foreach (string[] value in values)
        {
            if (null != value)
            {
                // A short row gives an empty number or name, so ["555"] yields number "555" and
                // name "".
                string number = value.Length > 0 ? value[0] : string.Empty;
                string name = value.Length > 1 ? value[1] : string.Empty;

                ContactRow dataRow = ContactData.Default.NewRow() as ContactRow;
                dataRow.HeaderPhoneNumber = number;
                dataRow.HeaderName = name;
                ContactData.Default.Rows.Add(dataRow);
            }
        }
        // Accepting changes marks the loaded rows Unchanged so they count as the saved baseline.
        ContactData.Default.AcceptChanges();

        // reset binding
        GetView().DataSource = ContactData.Default;
    }

    /// <summary>
    /// Loads the file.
    /// </summary>
    public void ImportFromFile()
    {
        OpenFileDialog dialog = new OpenFileDialog();
        try
        {
            dialog.Filter = StringTable.CsvFileFilter;

            if (System.Windows.Forms.DialogResult.OK != dialog.ShowDialog())
            {
                throw new OperationCanceledException();
            }

            // read in the file
            string[][] values = m_phoneList.LoadCsvRows(dialog.FileName, GetView());

            // Nothing was read; abort here
            if (values == null)
            {
                return;
            }

            // suspend binding temporarily 
            GetView().DataSource = null;

            foreach (string[] value in values)
            {
                if (null != value)
                {
                    string number = value.Length > 0 ? value[0] : string.Empty;
                    string name = value.Length > 1 ? value[1] : string.Empty;

                    // Dont permit Duplicates
                    if (!m_phoneList.SkipsDuplicates() || !ContactData.Default.ContainsUri(number))
                    {
                        ContactRow dataRow = ContactData.Default.NewRow() as ContactRow;
                        dataRow.HeaderPhoneNumber = number;
                        dataRow.HeaderName = name;
                        ContactData.Default.Rows.Add(dataRow);
                    }
                }
            }
        }
        finally
        {
            dialog.Dispose();
        }

        // This runs only after a successful read. A cancel or exception skips it, and a null read
        // returns early with the grid still unbound.
        ContactData.Default.AcceptChanges();

        // update toolbar
        GetView().StartEnabled = (CallEngine.Instance.IsRunning || ContainsNumberInList());

        // reset binding
        GetView().DataSource = ContactData.Default;
    }

    /// <summary>
    /// Opens the help file.
    /// </summary>
    public void OpenHelpFile()
    {
        string path = m_settings.GetHelpFilePath();
        Process.Start(path);
    }
    #endregion


    #region Helpers
    /// <summary>
    /// Updates the buttons state
    /// </summary>
    private void UpdateButtons()
    {
        GetView().StartText = CallEngine.Instance.IsRunning ? ImageResources.SaveBtnToolTip : ImageResources.DialerBtnToolTip;

        // While running, the grid is read-only and the progress count and busy image are shown.
        GetView().ReadOnly = GetView().CountVisible = GetView().BusyImageVisible = CallEngine.Instance.IsRunning;

        // The edit controls are enabled exactly when no run is active.
        IsEditable = GetView().HelpEnabled = GetView().ImportEnabled = GetView().SaveEnabled = !CallEngine.Instance.IsRunning;

        GetView().StartEnabled = CallEngine.Instance.IsRunning || ContainsNumberInList();
    }

    /// <summary>
    /// Determines whether the list contains a phone number.
    /// <para><c>true</c> if the data grid view in the framework has any number entries [otherwise, <c>false</c>.</para>
    /// </summary>
    /// <returns></returns>
    private bool ContainsNumberInList()
    {
        // The table is enumerated as ContactRow, so every row in it must be of that type or the
        // cast throws.
        foreach (ContactRow row in ContactData.Default)
        {
            // No error reporting, no Errors collection, no deleted Rows
            if (!row.HasErrors && row.RowState != DataRowState.Deleted && !Guard.IsNullOrWhiteString(row.HeaderPhoneNumber))
            {
                // The first usable number is enough; rows with errors, deleted rows and blank
                // numbers do not count.
                return true;
            }
        }
        return false;
    }
    #endregion
}
