using System;
using System.ComponentModel;
using System.Windows.Forms;
using Voice2Phone.Library.Helpers;

/// <summary>
/// The presenter of the project page's settings view: keeps its panels and error in step with its
/// choices and lets the user pick the file its text box names.
/// </summary>
internal class DialerSettingsPresenter : PresenterBase<DialerSettingsView>
{
    private const string RequiredMessage = "A value is required here.";

    public void BrowseForFile()
    {
        using (OpenFileDialog dialog = new OpenFileDialog())
        {
            dialog.FileName = this.GetView().GetInputText();
            if (DialogResult.OK != dialog.ShowDialog(this.GetView()))
            {
                throw new OperationCanceledException();
            }
            this.GetView().SetInputText(dialog.FileName);
        }
    }

    protected override void OnInitialize()
    {
        base.OnInitialize();
        this.UpdateState();
        this.GetView().Validating += new CancelEventHandler(this.OnViewValidating);
    }

    private void OnViewValidating(object sender, CancelEventArgs e)
    {
        this.UpdateState();
        this.SetModified(true);
    }

    private void UpdateState()
    {
        DialerSettingsView view = this.GetView();
        view.SetChoiceEnabled(view.GetOptionTwo());
        view.SetDetailsEnabled(view.GetEnableDetails());
        view.SetInputEnabled(view.GetConfirmChecked());
        view.SetInputError(view.GetConfirmChecked() && Guard.IsNullOrWhiteString(view.GetInputText()) ? RequiredMessage : string.Empty);
    }
}
