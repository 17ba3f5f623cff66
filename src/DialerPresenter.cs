using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AutoDialerOperator.Data;
using AutoDialerOperator.Data.Entities;
using Voice2Phone.Library.Helpers;

/// <summary>
/// The presenter of the call-settings dialog: loads the call settings of a calling list into the
/// dialog, keeps its panels and errors in step with its check boxes, and stores the settings when
/// the dialog closes through its save button.
/// </summary>
internal sealed class DialerPresenter : ViewPresenter<DialerForm>
{
    private const string RequiredMessage = "A value is required here.";

    private readonly TaskData data;

    public DialerPresenter(TaskData data)
    {
        Guard.ArgumentNotNull(data, "data");
        this.data = data;
    }

    /// <summary>
    /// Enables each panel from its check box, shows an error for each checked box whose value is
    /// blank, and allows saving only without errors.
    /// </summary>
    public void UpdateState()
    {
        DialerForm view = this.GetView();
        view.SetNumberPanelEnabled(view.IsNumberChecked());
        view.SetFilePanelEnabled(view.IsActionsChecked());
        view.SetSecondFilePanelEnabled(view.IsActionChecked());
        view.SetPatternPanelEnabled(view.IsPatternChecked());
        view.SetListPanelEnabled(view.IsListEnabled());
        view.SetRatePanelEnabled(view.IsRateChecked());
        view.SetRetryEnabled(view.GetRepeatCount() > 1);
        view.SetFileError(Require(view.IsActionsChecked(), view.GetFilePath()));
        view.SetSecondFileError(Require(view.IsActionChecked(), view.GetSecondFilePath()));
        view.SetNumberError(Require(view.IsNumberChecked(), view.GetNumber()));
        view.SetOkEnabled(view.GetFileError().Length == 0 && view.GetSecondFileError().Length == 0 && view.GetNumberError().Length == 0);
    }

    /// <summary>
    /// Asks for the log file; it need not exist yet.
    /// </summary>
    public void ChangeFilePath()
    {
        using (SaveFileDialog dialog = new SaveFileDialog())
        {
            dialog.OverwritePrompt = false;
            dialog.FileName = this.GetView().GetFilePath();
            this.GetView().SetFilePath(this.AskForFile(dialog));
        }
    }

    /// <summary>
    /// Asks for the sound file played on the calls.
    /// </summary>
    public void ChangeSecondFilePath()
    {
        using (OpenFileDialog dialog = new OpenFileDialog())
        {
            dialog.Filter = ImageResources.GetAudioFileFilter();
            dialog.FileName = this.GetView().GetSecondFilePath();
            this.GetView().SetSecondFilePath(this.AskForFile(dialog));
        }
    }

    /// <summary>
    /// Adds the numbers in the first column of a CSV file that the list does not hold yet.
    /// </summary>
    public void AddItem()
    {
        using (OpenFileDialog dialog = new OpenFileDialog())
        {
            dialog.Filter = StringTable.CsvFileFilter;
            List<string> items = new List<string>(this.GetView().GetItems());
            foreach (string[] row in CSVHelper.ReadData(this.AskForFile(dialog)))
            {
                if (row.Length > 0 && !Guard.IsNullOrWhiteString(row[0]) && !items.Contains(row[0].Trim()))
                {
                    items.Add(row[0].Trim());
                }
            }
            this.GetView().SetItems(items.ToArray());
        }
    }

    public void ClearItems()
    {
        this.GetView().SetItems(new string[0]);
    }

    protected override void OnInitialized()
    {
        base.OnInitialized();
        DialerForm view = this.GetView();
        TaskEntity task = this.data.GetTaskEntity();
        LoggingEntity logging = this.data.GetLoggingEntity();
        CallMediaEntity media = this.data.GetCallMediaEntity();
        DoNotCallEntity doNotCall = this.data.GetDoNotCallEntity();
        CommonEntity common = this.data.GetCommonEntity();

        view.SetRepeatCount(task.RepeatCount);
        view.SetRetryCount(task.RetryCount);
        view.SetInterval(task.Interval);
        view.SetRate(task.Rate);
        view.SetActionsChecked(logging.AcceptChanges);
        view.SetFilePath(logging.FileName);
        view.SetKeepFileChecked(!logging.OverwriteFile);
        view.SetDialOnFileChecked(logging.DialOnFile);
        view.SetActionChecked(media.PlayFile);
        view.SetSecondFilePath(media.FileName);
        view.SetRateChecked(media.VolumeEnabled);
        view.SetVolume(media.Volume);
        view.SetListEnabled(doNotCall.Enabled);
        view.SetItems(doNotCall.Items);
        view.SetSelectionChecked(doNotCall.SelectionEnabled);
        view.SetListOptionChecked(doNotCall.OptionEnabled);
        view.SetNumberChecked(common.NumberEnabled);
        view.SetNumber(common.Number);
        view.SetNameChecked(common.NameEnabled);
        view.SetName(common.Name);
        view.SetPatternChecked(common.PatternEnabled);
        view.SetPattern(common.Pattern);
        view.SetDuration(common.Duration);

        this.UpdateState();
        view.Validating += new CancelEventHandler(this.OnViewValidating);
        view.FormClosing += new FormClosingEventHandler(this.OnViewClosing);
    }

    private void OnViewValidating(object sender, CancelEventArgs e)
    {
        this.UpdateState();
    }

    private void OnViewClosing(object sender, FormClosingEventArgs e)
    {
        if (this.GetView().DialogResult != DialogResult.OK)
        {
            return;
        }

        DialerForm view = this.GetView();
        TaskEntity task = this.data.GetTaskEntity();
        LoggingEntity logging = this.data.GetLoggingEntity();
        CallMediaEntity media = this.data.GetCallMediaEntity();
        DoNotCallEntity doNotCall = this.data.GetDoNotCallEntity();
        CommonEntity common = this.data.GetCommonEntity();

        task.RepeatCount = view.GetRepeatCount();
        task.RetryCount = view.GetRetryCount();
        task.Interval = view.GetInterval();
        task.Rate = view.GetRate();
        logging.AcceptChanges = view.IsActionsChecked();
        logging.FileName = view.GetFilePath();
        logging.OverwriteFile = !view.IsKeepFileChecked();
        logging.DialOnFile = view.IsDialOnFileChecked();
        media.PlayFile = view.IsActionChecked();
        media.FileName = view.GetSecondFilePath();
        media.VolumeEnabled = view.IsRateChecked();
        media.Volume = view.GetVolume();
        doNotCall.Enabled = view.IsListEnabled();
        doNotCall.Items = view.GetItems();
        doNotCall.SelectionEnabled = view.IsSelectionChecked();
        doNotCall.OptionEnabled = view.IsListOptionChecked();
        common.NumberEnabled = view.IsNumberChecked();
        common.Number = view.GetNumber();
        common.NameEnabled = view.IsNameChecked();
        common.Name = view.GetName();
        common.PatternEnabled = view.IsPatternChecked();
        common.Pattern = view.GetPattern();
        common.Duration = view.GetDuration();
    }

    private string AskForFile(FileDialog dialog)
    {
        if (DialogResult.OK != dialog.ShowDialog(this.GetView()))
        {
            throw new OperationCanceledException();
        }
        return dialog.FileName;
    }

    private static string Require(bool isChecked, string value)
    {
        return isChecked && Guard.IsNullOrWhiteString(value) ? RequiredMessage : string.Empty;
    }
}
