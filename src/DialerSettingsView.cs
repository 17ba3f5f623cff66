using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AutoDialerOperator.UI;

sealed partial class DialerSettingsView : DialerViewBase
{
    public DialerSettingsView()
    {
        InitializeComponent();

        InitializeEvents();
    }

    void InitializeEvents()
    {
        rb_select_your_own_group.CheckedChanged += (s, e) => this.OnValidating(new System.ComponentModel.CancelEventArgs());
        radioButtonNewProject.CheckedChanged += (s, e) => this.OnValidating(new System.ComponentModel.CancelEventArgs());
        radioButtonFileExtractor.CheckedChanged += (s, e) => this.OnValidating(new System.ComponentModel.CancelEventArgs());
        radioButtonSearchProject.CheckedChanged += (s, e) => this.OnValidating(new System.ComponentModel.CancelEventArgs());
        comboBoxIpDatabase.SelectedValueChanged += (s, e) => this.OnValidating(new System.ComponentModel.CancelEventArgs());
        comboBoxProject.SelectedValueChanged += (s, e) => this.OnValidating(new System.ComponentModel.CancelEventArgs());
        textBox_OnlyPublicIpProject.TextChanged += (s, e) => this.OnValidating(new System.ComponentModel.CancelEventArgs());
        checkBoxDisplayPublicIP.CheckedChanged += (s, e) => this.OnValidating(new System.ComponentModel.CancelEventArgs());
    }

    #region view members

    public bool GetDetailsEnabled()
    {
        return this.panel_IpDatabase.Enabled;
    }

    public void SetDetailsEnabled(bool value)
    {
        this.panel_IpDatabase.Enabled = value;
    }

    public bool GetChoiceEnabled()
    {
        return this.panel_Project.Enabled;
    }

    public void SetChoiceEnabled(bool value)
    {
        this.panel_Project.Enabled = value;
    }

    public bool GetEnableDetails()
    {
        return this.rb_select_your_own_group.Checked;
    }

    public void SetEnableDetails(bool value)
    {
        this.rb_select_your_own_group.Checked = value;
    }

    public bool GetExtraChecked()
    {
        return this.checkBoxIpOnly.Checked;
    }

    public void SetExtraChecked(bool value)
    {
        this.checkBoxIpOnly.Checked = value;
    }

    public string GetDetailsText()
    {
        return this.comboBoxIpDatabase.Text;
    }

    public void SetDetailsText(string value)
    {
        this.comboBoxIpDatabase.Text = value;
    }

    public string GetChoiceText()
    {
        return this.comboBoxProject.Text;
    }

    public void SetChoiceText(string value)
    {
        this.comboBoxProject.Text = value;
    }

    public string GetDetailsError()
    {
        return this.errorProvider.GetError(this.comboBoxIpDatabase);
    }

    public void SetDetailsError(string value)
    {
        this.errorProvider.SetError(this.comboBoxIpDatabase, value);
        this.errorProvider.SetError(this.comboBoxProject, value);
    }

    public void SetChoices(string[] values)
    {
        string[] choices = values ?? new string[0];
        this.comboBoxProject.Items.AddRange(choices);
        this.comboBoxIpDatabase.Items.AddRange(choices);
    }

    public bool GetOptionOne()
    {
        return this.radioButtonNewProject.Checked;
    }

    public void SetOptionOne(bool value)
    {
        this.radioButtonNewProject.Checked = value;
    }

    public bool GetOptionTwo()
    {
        return this.radioButtonSearchProject.Checked;
    }

    public void SetOptionTwo(bool value)
    {
        this.radioButtonSearchProject.Checked = value;
    }

    public bool GetOptionThree()
    {
        return this.radioButtonFileExtractor.Checked;
    }

    public void SetOptionThree(bool value)
    {
        this.radioButtonFileExtractor.Checked = value;
    }

    public string GetInputText()
    {
        return this.textBox_OnlyPublicIpProject.Text;
    }

    public void SetInputText(string value)
    {
        this.textBox_OnlyPublicIpProject.Text = value;
    }

    public bool GetInputEnabled()
    {
        return this.panel_PublicIpProject.Enabled;
    }

    public void SetInputEnabled(bool value)
    {
        this.panel_PublicIpProject.Enabled = value;
    }

    public bool GetConfirmChecked()
    {
        return this.checkBoxDisplayPublicIP.Checked;
    }

    public void SetConfirmChecked(bool value)
    {
        this.checkBoxDisplayPublicIP.Checked = value;
    }

    public string GetInputError()
    {
        return this.errorProvider.GetError(this.textBox_OnlyPublicIpProject);
    }

    public void SetInputError(string value)
    {
        this.errorProvider.SetError(this.textBox_OnlyPublicIpProject, value);
    }

    public override void BindPresenter<TView>(ViewPresenter<TView> presenter)
    {
        base.BindPresenter<TView>(presenter);

        var ui = (DialerSettingsPresenter)this.GetPresenter();
        ui.RegisterClickHandler(this.btn_Add, new ViewCommand(ui.BrowseForFile));
    }

    #endregion
}
