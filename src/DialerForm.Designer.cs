internal sealed class DialerForm : System.Windows.Forms.Form, AutoDialerOperator.UI.IView {
    private System.ComponentModel.IContainer components = null;

    public DialerForm() {
        InitializeComponent();

        txtNumber.TextChanged += OnNumberTextChanged;
        chkNumber.CheckedChanged += OnNumberCheckedChanged;
        nudRepeatCount.ValueChanged += OnRepeatCountChanged;
        chkActions.CheckedChanged += OnActionsCheckedChanged;
        txtFilePath.TextChanged += OnFilePathChanged;
        chkAction.CheckedChanged += OnActionCheckedChanged;
        txtSecondFilePath.TextChanged += OnSecondFilePathChanged;
        chkPattern.CheckedChanged += OnPatternCheckedChanged;
        txtPattern.KeyPress += OnPatternKeyPress;
        chkList.CheckedChanged += OnListCheckedChanged;
        chkRate.CheckedChanged += OnRateCheckedChanged;
        trkVolume.ValueChanged += OnVolumeChanged;
    }

    public void BindPresenter<TView>(ViewPresenter<TView> viewPresenter) where TView : System.Windows.Forms.Control, AutoDialerOperator.UI.IView {
        presenter = viewPresenter as DialerPresenter;
        presenter.RegisterClickHandler(chkNumber, new ViewCommand(presenter.UpdateState));
        presenter.RegisterClickHandler(chkActions, new ViewCommand(presenter.UpdateState));
        presenter.RegisterClickHandler(btnChangeFile, new ViewCommand(presenter.ChangeFilePath));
        presenter.RegisterClickHandler(chkAction, new ViewCommand(presenter.UpdateState));
        presenter.RegisterClickHandler(btnChangeSecondFile, new ViewCommand(presenter.ChangeSecondFilePath));
        presenter.RegisterClickHandler(chkPattern, new ViewCommand(presenter.UpdateState));
        presenter.RegisterClickHandler(btnAdd, new ViewCommand(presenter.AddItem));
        presenter.RegisterClickHandler(btnClear, new ViewCommand(presenter.ClearItems));
    }

    private DialerPresenter presenter = null;

    public string GetLine() {
        return cbxLines.Text;
    }

    public void SetLine(string v) {
        cbxLines.Text = v;
    }

    public string GetName() {
        return txtName.Text;
    }

    public void SetName(string v) {
        txtName.Text = v;
    }

    public void SetLineItems(string[] v) {
        cbxLines.Items.Clear();
        if (v != null)
            cbxLines.Items.AddRange(v);
    }

    public string GetNumberError() {
        return erpErrors.GetError(txtNumber);
    }

    public void SetNumberError(string v) {
        erpErrors.SetError(txtNumber, v);
    }

    public bool IsOkEnabled() {
        return btnSave.Enabled;
    }

    public void SetOkEnabled(bool v) {
        btnSave.Enabled = v;
    }

    public string GetNumber() {
        return txtNumber.Text;
    }

    public void SetNumber(string v) {
        txtNumber.Text = v;
    }

    public bool IsNumberPanelEnabled() {
        return pnlNumber.Enabled;
    }

    public void SetNumberPanelEnabled(bool v) {
        pnlNumber.Enabled = v;
    }

    public void SetRepeatRange(int a, int b, int c) {
        Voice2Phone.Library.Helpers.UIHelper.SetRange(nudRepeatCount, a, b, c);
    }

    public void SetRetryRange(int a, int b, int c) {
        Voice2Phone.Library.Helpers.UIHelper.SetRange(nudRetryCount, a, b, c);
    }

    public void SetIntervalRange(int a, int b, int c) {
        Voice2Phone.Library.Helpers.UIHelper.SetRange(nudInterval, a, b, c);
    }

    public void SetDurationRange(int a, int b, int c) {
        Voice2Phone.Library.Helpers.UIHelper.SetRange(nudDuration, a, b, c);
    }

    public bool IsRetryEnabled() {
        return nudRetryCount.Enabled;
    }

    public void SetRetryEnabled(bool v) {
        nudRetryCount.Enabled = v;
    }

    public int GetRepeatCount() {
        return (int) (nudRepeatCount.Value);
    }

    public void SetRepeatCount(int v) {
        nudRepeatCount.Value = v;
    }

    public int GetDuration() {
        return (int) (nudDuration.Value);
    }

    public void SetDuration(int v) {
        nudDuration.Value = v;
    }

    public int GetRetryCount() {
        return (int) (nudRetryCount.Value);
    }

    public void SetRetryCount(int v) {
        nudRetryCount.Value = v;
    }

    public int GetInterval() {
        return (int) (nudInterval.Value);
    }

    public void SetInterval(int v) {
        nudInterval.Value = v;
    }

    public bool IsNumberChecked() {
        return chkNumber.Checked;
    }

    public void SetNumberChecked(bool v) {
        chkNumber.Checked = v;
    }

    public bool IsNameChecked() {
        return chkName.Checked;
    }

    public void SetNameChecked(bool v) {
        chkName.Checked = v;
    }

    public bool IsNameEnabled() {
        return chkName.Enabled;
    }

    public void SetNameEnabled(bool v) {
        chkName.Enabled = v;
    }

    public bool IsFilePanelEnabled() {
        return pnlFile.Enabled;
    }

    public void SetFilePanelEnabled(bool v) {
        pnlFile.Enabled = v;
    }

    public bool IsActionsChecked() {
        return chkActions.Checked;
    }

    public void SetActionsChecked(bool v) {
        chkActions.Checked = v;
    }

    public string GetFilePath() {
        return txtFilePath.Text;
    }

    public void SetFilePath(string v) {
        txtFilePath.Text = v;
    }

    public string GetFileError() {
        return erpErrors.GetError(txtFilePath);
    }

    public void SetFileError(string v) {
        erpErrors.SetError(txtFilePath, v);
    }

    public bool IsKeepFileChecked() {
        return chkKeepFile.Checked;
    }

    public void SetKeepFileChecked(bool v) {
        chkKeepFile.Checked = v;
    }

    public bool IsDialOnFileChecked() {
        return chkDialOnFile.Checked;
    }

    public void SetDialOnFileChecked(bool v) {
        chkDialOnFile.Checked = v;
    }

    public bool IsSecondFilePanelEnabled() {
        return pnlSecondFile.Enabled;
    }

    public void SetSecondFilePanelEnabled(bool v) {
        pnlSecondFile.Enabled = v;
    }

    public bool IsActionChecked() {
        return chkAction.Checked;
    }

    public void SetActionChecked(bool v) {
        chkAction.Checked = v;
    }

    public string GetSecondFilePath() {
        return txtSecondFilePath.Text;
    }

    public void SetSecondFilePath(string v) {
        txtSecondFilePath.Text = v;
    }

    public string GetSecondFileError() {
        return erpErrors.GetError(txtSecondFilePath);
    }

    public void SetSecondFileError(string v) {
        erpErrors.SetError(txtSecondFilePath, v);
    }

    public bool IsPatternChecked() {
        return chkPattern.Checked;
    }

    public void SetPatternChecked(bool v) {
        chkPattern.Checked = v;
    }

    public bool IsPatternPanelEnabled() {
        return pnlPattern.Enabled;
    }

    public void SetPatternPanelEnabled(bool v) {
        pnlPattern.Enabled = v;
    }

    public string GetPattern() {
        return txtPattern.Text;
    }

    public void SetPattern(string v) {
        txtPattern.Text = v;
    }

    public void AddKeyPressHandler(System.EventHandler<System.Windows.Forms.KeyPressEventArgs> e) {
        patternKeyPress += e;
    }

    public void RemoveKeyPressHandler(System.EventHandler<System.Windows.Forms.KeyPressEventArgs> e) {
        patternKeyPress -= e;
    }

    private System.EventHandler<System.Windows.Forms.KeyPressEventArgs> patternKeyPress = null;

    public bool IsListEnabled() {
        return chkList.Checked;
    }

    public void SetListEnabled(bool v) {
        chkList.Checked = v;
    }

    public bool IsListPanelEnabled() {
        return pnlList.Enabled;
    }

    public void SetListPanelEnabled(bool v) {
        pnlList.Enabled = v;
    }

    public string[] GetItems() {
        System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
        foreach (var item in lstItems.Items) {
            list.Add(item.ToString());
        }
        return list.ToArray();
    }

    public void SetItems(string[] v) {
        lstItems.Items.Clear();
        string[] items = v ?? new string[0];
        foreach (var item in items) {
            lstItems.Items.Add(item);
        }
    }

    public string[] GetSelectedItems() {
        System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
        foreach (var item in lstItems.SelectedItems) {
            list.Add(item.ToString());
        }
        return list.ToArray();
    }

    public bool IsSelectionChecked() {
        return chkSelection.Checked;
    }

    public void SetSelectionChecked(bool v) {
        chkSelection.Checked = v;
    }

    public bool IsListOptionChecked() {
        return chkListOption.Checked;
    }

    public void SetListOptionChecked(bool v) {
        chkListOption.Checked = v;
    }

    public bool IsRateChecked() {
        return chkRate.Checked;
    }

    public void SetRateChecked(bool v) {
        chkRate.Checked = v;
    }

    public int GetVolumeMaximum() {
        return trkVolume.Maximum;
    }

    public void SetVolumeMaximum(int v) {
        trkVolume.Maximum = v;
    }

    public int GetVolume() {
        return trkVolume.Value;
    }

    public void SetVolume(int v) {
        trkVolume.Value = v;
    }

    public bool IsRatePanelEnabled() {
        return pnlRate.Enabled;
    }

    public void SetRatePanelEnabled(bool v) {
        pnlRate.Enabled = v;
    }

    public string GetTrackHint() {
        return lblTrackHint.Text;
    }

    public void SetTrackHint(string v) {
        lblTrackHint.Text = v;
    }

    public string GetTrackLabel() {
        return lblTrackLabel.Text;
    }

    public void SetTrackLabel(string v) {
        lblTrackLabel.Text = v;
    }

    public int GetRate() {
        return (int) (nudRate.Value);
    }

    public void SetRate(int v) {
        nudRate.Value = v;
    }

    public void SetRateRange(int a, int b, int c) {
        Voice2Phone.Library.Helpers.UIHelper.SetRange(nudRate, a, b, c);
    }

    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnSave;
    private System.Windows.Forms.ErrorProvider erpErrors;
    private System.Windows.Forms.TabControl tbcTabs;
    private System.Windows.Forms.TabPage tpgScript;
    private System.Windows.Forms.Label lblConversionResult;
    private System.Windows.Forms.Label lblNumber;
    private System.Windows.Forms.ComboBox cbxLines;
    private System.Windows.Forms.Label lblLine;
    private System.Windows.Forms.Label lblLineHint;
    private System.Windows.Forms.TabPage tpgUtterance;
    private System.Windows.Forms.TextBox txtName;
    private System.Windows.Forms.Label lblName;
    private System.Windows.Forms.Label lblNameHint;
    private System.Windows.Forms.TabPage tpgMain;
    private System.Windows.Forms.Label lblIntervalHeader;
    private System.Windows.Forms.Label lblCallsHeader;
    private System.Windows.Forms.Label lblInterval;
    private System.Windows.Forms.Label lblIntervalUnit;
    private System.Windows.Forms.Label lblRetryUnit;
    private System.Windows.Forms.Label lblRetryCount;
    private System.Windows.Forms.Label lblRepeatCount;
    private System.Windows.Forms.NumericUpDown nudRetryCount;
    private System.Windows.Forms.NumericUpDown nudRepeatCount;
    private System.Windows.Forms.NumericUpDown nudInterval;
    private System.Windows.Forms.CheckBox chkNumber;
    private System.Windows.Forms.TextBox txtNumber;
    private System.Windows.Forms.Panel pnlNumber;
    private System.Windows.Forms.CheckBox chkName;
    private System.Windows.Forms.TabPage tpgFiles;
    private System.Windows.Forms.Button btnChangeFile;
    private System.Windows.Forms.TextBox txtFilePath;
    private System.Windows.Forms.Label lblFilePath;
    private System.Windows.Forms.CheckBox chkActions;
    private System.Windows.Forms.Panel pnlFile;
    private System.Windows.Forms.CheckBox chkKeepFile;
    private System.Windows.Forms.CheckBox chkDialOnFile;
    private System.Windows.Forms.CheckBox chkAction;
    private System.Windows.Forms.Panel pnlSecondFile;
    private System.Windows.Forms.TextBox txtSecondFilePath;
    private System.Windows.Forms.Button btnChangeSecondFile;
    private System.Windows.Forms.Label lblSecondFilePath;
    private System.Windows.Forms.Panel pnlPattern;
    private PatternTextBox txtPattern;
    private System.Windows.Forms.Label lblPattern;
    private System.Windows.Forms.CheckBox chkPattern;
    private System.Windows.Forms.TabPage tpgList;
    private System.Windows.Forms.Panel pnlList;
    private System.Windows.Forms.Button btnClear;
    private System.Windows.Forms.Button btnAdd;
    private System.Windows.Forms.CheckBox chkList;
    private System.Windows.Forms.CheckBox chkListOption;
    private System.Windows.Forms.CheckBox chkSelection;
    private System.Windows.Forms.ListBox lstItems;
    private System.Windows.Forms.TabPage tpgRate;
    private System.Windows.Forms.CheckBox chkRate;
    private System.Windows.Forms.Panel pnlRate;
    private System.Windows.Forms.Label lblRateHint;
    private System.Windows.Forms.Label lblRateUnit;
    private System.Windows.Forms.NumericUpDown nudRate;
    private System.Windows.Forms.Label lblRate;
    private System.Windows.Forms.Label lblRateHeader;
    private System.Windows.Forms.Label lblTrackHint;
    private System.Windows.Forms.Label lblTrackLabel;
    private System.Windows.Forms.TrackBar trkVolume;
    private System.Windows.Forms.Label lblDurationUnit;
    private System.Windows.Forms.NumericUpDown nudDuration;
    private System.Windows.Forms.Label lblDurationHeader;
    private System.Windows.Forms.Label lblDuration;

    protected void RaiseKeyPress(System.Windows.Forms.KeyPressEventArgs e) {
        Voice2Phone.Library.Helpers.EventHelper.Fire(patternKeyPress, this, e);
    }

    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        components = new System.ComponentModel.Container();
        btnCancel = new System.Windows.Forms.Button();
        btnSave = new System.Windows.Forms.Button();
        erpErrors = new System.Windows.Forms.ErrorProvider(components);
        tbcTabs = new System.Windows.Forms.TabControl();
        tpgMain = new System.Windows.Forms.TabPage();
        lblRateUnit = new System.Windows.Forms.Label();
        nudRate = new System.Windows.Forms.NumericUpDown();
        lblRate = new System.Windows.Forms.Label();
        lblRateHeader = new System.Windows.Forms.Label();
        lblIntervalHeader = new System.Windows.Forms.Label();
        lblCallsHeader = new System.Windows.Forms.Label();
        lblInterval = new System.Windows.Forms.Label();
        lblIntervalUnit = new System.Windows.Forms.Label();
        lblRetryUnit = new System.Windows.Forms.Label();
        lblRetryCount = new System.Windows.Forms.Label();
        lblRepeatCount = new System.Windows.Forms.Label();
        nudRetryCount = new System.Windows.Forms.NumericUpDown();
        nudRepeatCount = new System.Windows.Forms.NumericUpDown();
        nudInterval = new System.Windows.Forms.NumericUpDown();
        tpgFiles = new System.Windows.Forms.TabPage();
        pnlSecondFile = new System.Windows.Forms.Panel();
        txtSecondFilePath = new System.Windows.Forms.TextBox();
        btnChangeSecondFile = new System.Windows.Forms.Button();
        lblSecondFilePath = new System.Windows.Forms.Label();
        pnlFile = new System.Windows.Forms.Panel();
        chkDialOnFile = new System.Windows.Forms.CheckBox();
        chkKeepFile = new System.Windows.Forms.CheckBox();
        txtFilePath = new System.Windows.Forms.TextBox();
        btnChangeFile = new System.Windows.Forms.Button();
        lblFilePath = new System.Windows.Forms.Label();
        chkAction = new System.Windows.Forms.CheckBox();
        chkActions = new System.Windows.Forms.CheckBox();
        tpgList = new System.Windows.Forms.TabPage();
        pnlList = new System.Windows.Forms.Panel();
        lstItems = new System.Windows.Forms.ListBox();
        chkListOption = new System.Windows.Forms.CheckBox();
        btnClear = new System.Windows.Forms.Button();
        chkSelection = new System.Windows.Forms.CheckBox();
        btnAdd = new System.Windows.Forms.Button();
        chkList = new System.Windows.Forms.CheckBox();
        tpgRate = new System.Windows.Forms.TabPage();
        pnlRate = new System.Windows.Forms.Panel();
        lblTrackHint = new System.Windows.Forms.Label();
        lblTrackLabel = new System.Windows.Forms.Label();
        trkVolume = new System.Windows.Forms.TrackBar();
        lblRateHint = new System.Windows.Forms.Label();
        chkRate = new System.Windows.Forms.CheckBox();
        tpgScript = new System.Windows.Forms.TabPage();
        pnlNumber = new System.Windows.Forms.Panel();
        txtNumber = new System.Windows.Forms.TextBox();
        lblNumber = new System.Windows.Forms.Label();
        lblConversionResult = new System.Windows.Forms.Label();
        chkNumber = new System.Windows.Forms.CheckBox();
        cbxLines = new System.Windows.Forms.ComboBox();
        lblLine = new System.Windows.Forms.Label();
        lblLineHint = new System.Windows.Forms.Label();
        tpgUtterance = new System.Windows.Forms.TabPage();
        pnlPattern = new System.Windows.Forms.Panel();
        txtPattern = new PatternTextBox();
        lblPattern = new System.Windows.Forms.Label();
        chkPattern = new System.Windows.Forms.CheckBox();
        chkName = new System.Windows.Forms.CheckBox();
        txtName = new System.Windows.Forms.TextBox();
        lblName = new System.Windows.Forms.Label();
        lblNameHint = new System.Windows.Forms.Label();
        lblDurationHeader = new System.Windows.Forms.Label();
        lblDuration = new System.Windows.Forms.Label();
        nudDuration = new System.Windows.Forms.NumericUpDown();
        lblDurationUnit = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize) (erpErrors)).BeginInit();
        tbcTabs.SuspendLayout();
        tpgMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize) (nudRate)).BeginInit();
        ((System.ComponentModel.ISupportInitialize) (nudRetryCount)).BeginInit();
        ((System.ComponentModel.ISupportInitialize) (nudRepeatCount)).BeginInit();
        ((System.ComponentModel.ISupportInitialize) (nudInterval)).BeginInit();
        tpgFiles.SuspendLayout();
        pnlSecondFile.SuspendLayout();
        pnlFile.SuspendLayout();
        tpgList.SuspendLayout();
        pnlList.SuspendLayout();
        tpgRate.SuspendLayout();
        pnlRate.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize) (trkVolume)).BeginInit();
        tpgScript.SuspendLayout();
        pnlNumber.SuspendLayout();
        tpgUtterance.SuspendLayout();
        pnlPattern.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize) (nudDuration)).BeginInit();
        SuspendLayout();
        btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        btnCancel.Font = new System.Drawing.Font(StringTable.Get(995265151), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
        btnCancel.Location = new System.Drawing.Point(393, 269);
        btnCancel.Name = StringTable.Get(995265974);
        btnCancel.Size = new System.Drawing.Size(75, 23);
        btnCancel.TabIndex = 5;
        btnCancel.Text = StringTable.Get(995265989);
        btnCancel.UseVisualStyleBackColor = true;
        btnSave.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        btnSave.BackColor = System.Drawing.SystemColors.Control;
        btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
        btnSave.Font = new System.Drawing.Font(StringTable.Get(995265151), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
        btnSave.Location = new System.Drawing.Point(312, 269);
        btnSave.Name = StringTable.Get(995266388);
        btnSave.Size = new System.Drawing.Size(75, 23);
        btnSave.TabIndex = 4;
        btnSave.Text = StringTable.Get(995266407);
        btnSave.UseVisualStyleBackColor = false;
        erpErrors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
        erpErrors.ContainerControl = this;
        erpErrors.RightToLeft = true;
        tbcTabs.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        tbcTabs.Controls.Add(tpgMain);
        tbcTabs.Controls.Add(tpgFiles);
        tbcTabs.Controls.Add(tpgList);
        tbcTabs.Controls.Add(tpgRate);
        tbcTabs.Controls.Add(tpgScript);
        tbcTabs.Controls.Add(tpgUtterance);
        tbcTabs.Location = new System.Drawing.Point(6, 6);
        tbcTabs.Name = StringTable.Get(995274806);
        tbcTabs.SelectedIndex = 0;
        tbcTabs.Size = new System.Drawing.Size(462, 254);
        tbcTabs.TabIndex = 0;
        tpgMain.Controls.Add(lblRateUnit);
        tpgMain.Controls.Add(nudRate);
        tpgMain.Controls.Add(lblRate);
        tpgMain.Controls.Add(lblRateHeader);
        tpgMain.Controls.Add(lblIntervalHeader);
        tpgMain.Controls.Add(lblCallsHeader);
        tpgMain.Controls.Add(lblInterval);
        tpgMain.Controls.Add(lblIntervalUnit);
        tpgMain.Controls.Add(lblRetryUnit);
        tpgMain.Controls.Add(lblRetryCount);
        tpgMain.Controls.Add(lblRepeatCount);
        tpgMain.Controls.Add(nudRetryCount);
        tpgMain.Controls.Add(nudRepeatCount);
        tpgMain.Controls.Add(nudInterval);
        tpgMain.Location = new System.Drawing.Point(4, 22);
        tpgMain.Name = StringTable.Get(995274820);
        tpgMain.Size = new System.Drawing.Size(454, 228);
        tpgMain.TabIndex = 2;
        tpgMain.Text = StringTable.Get(995274839);
        tpgMain.UseVisualStyleBackColor = true;
        lblRateUnit.AutoSize = true;
        lblRateUnit.Location = new System.Drawing.Point(281, 188);
        lblRateUnit.Name = StringTable.Get(995274855);
        lblRateUnit.Size = new System.Drawing.Size(47, 13);
        lblRateUnit.TabIndex = 100;
        lblRateUnit.Text = StringTable.Get(995274873);
        nudRate.Location = new System.Drawing.Point(172, 186);
        nudRate.Name = StringTable.Get(995275659);
        nudRate.Size = new System.Drawing.Size(105, 20);
        nudRate.TabIndex = 99;
        lblRate.AutoSize = true;
        lblRate.Location = new System.Drawing.Point(38, 188);
        lblRate.Name = StringTable.Get(995275665);
        lblRate.Size = new System.Drawing.Size(110, 13);
        lblRate.TabIndex = 98;
        lblRate.Text = StringTable.Get(995275683);
        lblRateHeader.AutoSize = true;
        lblRateHeader.Font = new System.Drawing.Font(StringTable.Get(995265151), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
        lblRateHeader.Location = new System.Drawing.Point(10, 163);
        lblRateHeader.Name = StringTable.Get(995275718);
        lblRateHeader.Size = new System.Drawing.Size(197, 13);
        lblRateHeader.TabIndex = 96;
        lblRateHeader.Text = StringTable.Get(995275736);
        lblIntervalHeader.AutoSize = true;
        lblIntervalHeader.Font = new System.Drawing.Font(StringTable.Get(995265151), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
        lblIntervalHeader.Location = new System.Drawing.Point(10, 15);
        lblIntervalHeader.Name = StringTable.Get(995265723);
        lblIntervalHeader.Size = new System.Drawing.Size(257, 13);
        lblIntervalHeader.TabIndex = 96;
        lblIntervalHeader.Text = StringTable.Get(995275528);
        lblCallsHeader.AutoSize = true;
        lblCallsHeader.Font = new System.Drawing.Font(StringTable.Get(995265151), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
        lblCallsHeader.Location = new System.Drawing.Point(10, 73);
        lblCallsHeader.Name = StringTable.Get(995265664);
        lblCallsHeader.Size = new System.Drawing.Size(227, 13);
        lblCallsHeader.TabIndex = 97;
        lblCallsHeader.Text = StringTable.Get(995275599);
        lblInterval.AutoSize = true;
        lblInterval.Location = new System.Drawing.Point(38, 39);
        lblInterval.Name = StringTable.Get(995265583);
        lblInterval.Size = new System.Drawing.Size(88, 13);
        lblInterval.TabIndex = 93;
        lblInterval.Text = StringTable.Get(995275638);
        lblIntervalUnit.AutoSize = true;
        lblIntervalUnit.Location = new System.Drawing.Point(281, 39);
        lblIntervalUnit.Name = StringTable.Get(995266106);
        lblIntervalUnit.Size = new System.Drawing.Size(47, 13);
        lblIntervalUnit.TabIndex = 94;
        lblIntervalUnit.Text = StringTable.Get(995274873);
        lblRetryUnit.AutoSize = true;
        lblRetryUnit.Location = new System.Drawing.Point(281, 123);
        lblRetryUnit.Name = StringTable.Get(995275393);
        lblRetryUnit.Size = new System.Drawing.Size(43, 13);
        lblRetryUnit.TabIndex = 95;
        lblRetryUnit.Text = StringTable.Get(995275410);
        lblRetryCount.AutoSize = true;
        lblRetryCount.Location = new System.Drawing.Point(38, 123);
        lblRetryCount.Name = StringTable.Get(995275428);
        lblRetryCount.Size = new System.Drawing.Size(122, 13);
        lblRetryCount.TabIndex = 91;
        lblRetryCount.Text = StringTable.Get(995275446);
        lblRepeatCount.AutoSize = true;
        lblRepeatCount.Location = new System.Drawing.Point(38, 97);
        lblRepeatCount.Name = StringTable.Get(995275483);
        lblRepeatCount.Size = new System.Drawing.Size(98, 13);
        lblRepeatCount.TabIndex = 92;
        lblRepeatCount.Text = StringTable.Get(995275501);
        nudRetryCount.Location = new System.Drawing.Point(172, 121);
        nudRetryCount.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
        nudRetryCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
        nudRetryCount.Name = StringTable.Get(995275509);
        nudRetryCount.Size = new System.Drawing.Size(105, 20);
        nudRetryCount.TabIndex = 2;
        nudRetryCount.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
        nudRepeatCount.Location = new System.Drawing.Point(172, 95);
        nudRepeatCount.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
        nudRepeatCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
        nudRepeatCount.Name = StringTable.Get(995275292);
        nudRepeatCount.Size = new System.Drawing.Size(105, 20);
        nudRepeatCount.TabIndex = 1;
        nudRepeatCount.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
        nudInterval.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
        nudInterval.Location = new System.Drawing.Point(172, 37);
        nudInterval.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
        nudInterval.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
        nudInterval.Name = StringTable.Get(995275301);
        nudInterval.Size = new System.Drawing.Size(105, 20);
        nudInterval.TabIndex = 0;
        nudInterval.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
        tpgFiles.Controls.Add(pnlSecondFile);
        tpgFiles.Controls.Add(pnlFile);
        tpgFiles.Controls.Add(chkAction);
        tpgFiles.Controls.Add(chkActions);
        tpgFiles.Location = new System.Drawing.Point(4, 22);
        tpgFiles.Name = StringTable.Get(995275341);
        tpgFiles.Size = new System.Drawing.Size(454, 228);
        tpgFiles.TabIndex = 0;
        tpgFiles.Text = StringTable.Get(995275356);
        tpgFiles.UseVisualStyleBackColor = true;
        pnlSecondFile.Controls.Add(txtSecondFilePath);
        pnlSecondFile.Controls.Add(btnChangeSecondFile);
        pnlSecondFile.Controls.Add(lblSecondFilePath);
        pnlSecondFile.Location = new System.Drawing.Point(23, 155);
        pnlSecondFile.Name = StringTable.Get(995275371);
        pnlSecondFile.Size = new System.Drawing.Size(427, 61);
        pnlSecondFile.TabIndex = 3;
        txtSecondFilePath.Location = new System.Drawing.Point(106, 3);
        txtSecondFilePath.Name = StringTable.Get(995275381);
        txtSecondFilePath.Size = new System.Drawing.Size(233, 20);
        txtSecondFilePath.TabIndex = 0;
        btnChangeSecondFile.Location = new System.Drawing.Point(344, 2);
        btnChangeSecondFile.Name = StringTable.Get(995276185);
        btnChangeSecondFile.Size = new System.Drawing.Size(75, 23);
        btnChangeSecondFile.TabIndex = 1;
        btnChangeSecondFile.Text = StringTable.Get(995276218);
        btnChangeSecondFile.UseVisualStyleBackColor = true;
        lblSecondFilePath.AutoSize = true;
        lblSecondFilePath.Font = new System.Drawing.Font(StringTable.Get(995265151), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
        lblSecondFilePath.Location = new System.Drawing.Point(8, 6);
        lblSecondFilePath.Name = StringTable.Get(995276234);
        lblSecondFilePath.Size = new System.Drawing.Size(79, 13);
        lblSecondFilePath.TabIndex = 15;
        lblSecondFilePath.Text = StringTable.Get(995276252);
        pnlFile.Controls.Add(chkDialOnFile);
        pnlFile.Controls.Add(chkKeepFile);
        pnlFile.Controls.Add(txtFilePath);
        pnlFile.Controls.Add(btnChangeFile);
        pnlFile.Controls.Add(lblFilePath);
        pnlFile.Location = new System.Drawing.Point(23, 36);
        pnlFile.Name = StringTable.Get(995276263);
        pnlFile.Size = new System.Drawing.Size(427, 88);
        pnlFile.TabIndex = 1;
        chkDialOnFile.AutoSize = true;
        chkDialOnFile.Location = new System.Drawing.Point(106, 32);
        chkDialOnFile.Name = StringTable.Get(995276274);
        chkDialOnFile.Size = new System.Drawing.Size(244, 17);
        chkDialOnFile.TabIndex = 17;
        chkDialOnFile.Text = StringTable.Get(995276060);
        chkDialOnFile.UseVisualStyleBackColor = true;
        chkKeepFile.Location = new System.Drawing.Point(106, 43);
        chkKeepFile.Name = StringTable.Get(995276103);
        chkKeepFile.Size = new System.Drawing.Size(283, 39);
        chkKeepFile.TabIndex = 16;
        chkKeepFile.Text = StringTable.Get(995276139);
        chkKeepFile.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        chkKeepFile.UseVisualStyleBackColor = true;
        txtFilePath.Location = new System.Drawing.Point(106, 3);
        txtFilePath.Name = StringTable.Get(995275965);
        txtFilePath.Size = new System.Drawing.Size(233, 20);
        txtFilePath.TabIndex = 2;
        btnChangeFile.Location = new System.Drawing.Point(344, 2);
        btnChangeFile.Name = StringTable.Get(995275970);
        btnChangeFile.Size = new System.Drawing.Size(75, 23);
        btnChangeFile.TabIndex = 3;
        btnChangeFile.Text = StringTable.Get(995276218);
        btnChangeFile.UseVisualStyleBackColor = true;
        lblFilePath.AutoSize = true;
        lblFilePath.Font = new System.Drawing.Font(StringTable.Get(995265151), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
        lblFilePath.Location = new System.Drawing.Point(8, 6);
        lblFilePath.Name = StringTable.Get(995276008);
        lblFilePath.Size = new System.Drawing.Size(81, 13);
        lblFilePath.TabIndex = 15;
        lblFilePath.Text = StringTable.Get(995276026);
        chkAction.AutoSize = true;
        chkAction.Location = new System.Drawing.Point(13, 134);
        chkAction.Name = StringTable.Get(995275779);
        chkAction.Size = new System.Drawing.Size(150, 17);
        chkAction.TabIndex = 2;
        chkAction.Text = StringTable.Get(995275815);
        chkAction.UseVisualStyleBackColor = true;
        chkActions.AutoSize = true;
        chkActions.Location = new System.Drawing.Point(13, 16);
        chkActions.Name = StringTable.Get(995275844);
        chkActions.Size = new System.Drawing.Size(143, 17);
        chkActions.TabIndex = 0;
        chkActions.Text = StringTable.Get(995275885);
        chkActions.UseVisualStyleBackColor = true;
        tpgList.Controls.Add(pnlList);
        tpgList.Controls.Add(chkList);
        tpgList.Location = new System.Drawing.Point(4, 22);
        tpgList.Name = StringTable.Get(995276680);
        tpgList.Size = new System.Drawing.Size(454, 228);
        tpgList.TabIndex = 3;
        tpgList.Text = StringTable.Get(995276699);
        tpgList.UseVisualStyleBackColor = true;
        pnlList.Controls.Add(lstItems);
        pnlList.Controls.Add(chkListOption);
        pnlList.Controls.Add(btnClear);
        pnlList.Controls.Add(chkSelection);
        pnlList.Controls.Add(btnAdd);
        pnlList.Location = new System.Drawing.Point(3, 37);
        pnlList.Name = StringTable.Get(995276707);
        pnlList.Size = new System.Drawing.Size(447, 189);
        pnlList.TabIndex = 1;
        lstItems.FormattingEnabled = true;
        lstItems.HorizontalScrollbar = true;
        lstItems.Location = new System.Drawing.Point(10, 4);
        lstItems.Name = StringTable.Get(995276747);
        lstItems.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
        lstItems.Size = new System.Drawing.Size(345, 134);
        lstItems.TabIndex = 0;
        chkListOption.AutoSize = true;
        chkListOption.Location = new System.Drawing.Point(10, 164);
        chkListOption.Name = StringTable.Get(995276753);
        chkListOption.Size = new System.Drawing.Size(247, 17);
        chkListOption.TabIndex = 4;
        chkListOption.Text = StringTable.Get(995276789);
        chkListOption.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        chkListOption.UseVisualStyleBackColor = true;
        btnClear.Location = new System.Drawing.Point(363, 33);
        btnClear.Name = StringTable.Get(995276607);
        btnClear.Size = new System.Drawing.Size(75, 23);
        btnClear.TabIndex = 2;
        btnClear.Text = StringTable.Get(995276609);
        btnClear.UseVisualStyleBackColor = true;
        chkSelection.AutoSize = true;
        chkSelection.Location = new System.Drawing.Point(10, 145);
        chkSelection.Name = StringTable.Get(995276626);
        chkSelection.Size = new System.Drawing.Size(294, 17);
        chkSelection.TabIndex = 3;
        chkSelection.Text = StringTable.Get(995276657);
        chkSelection.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        chkSelection.UseVisualStyleBackColor = true;
        btnAdd.Location = new System.Drawing.Point(363, 4);
        btnAdd.Name = StringTable.Get(995276467);
        btnAdd.Size = new System.Drawing.Size(75, 23);
        btnAdd.TabIndex = 1;
        btnAdd.Text = StringTable.Get(995276502);
        btnAdd.UseVisualStyleBackColor = true;
        chkList.AutoSize = true;
        chkList.Location = new System.Drawing.Point(13, 16);
        chkList.Name = StringTable.Get(995276524);
        chkList.Size = new System.Drawing.Size(376, 17);
        chkList.TabIndex = 0;
        chkList.Text = StringTable.Get(995276531);
        chkList.UseVisualStyleBackColor = true;
        tpgRate.Controls.Add(pnlRate);
        tpgRate.Controls.Add(chkRate);
        tpgRate.Location = new System.Drawing.Point(4, 22);
        tpgRate.Name = StringTable.Get(995276355);
        tpgRate.Size = new System.Drawing.Size(454, 228);
        tpgRate.TabIndex = 4;
        tpgRate.Text = StringTable.Get(995276370);
        tpgRate.UseVisualStyleBackColor = true;
        pnlRate.Controls.Add(lblTrackHint);
        pnlRate.Controls.Add(lblTrackLabel);
        pnlRate.Controls.Add(trkVolume);
        pnlRate.Controls.Add(lblRateHint);
        pnlRate.Location = new System.Drawing.Point(13, 36);
        pnlRate.Name = StringTable.Get(995276410);
        pnlRate.Size = new System.Drawing.Size(424, 184);
        pnlRate.TabIndex = 2;
        lblTrackHint.Location = new System.Drawing.Point(85, 83);
        lblTrackHint.Name = StringTable.Get(995277185);
        lblTrackHint.Size = new System.Drawing.Size(307, 57);
        lblTrackHint.TabIndex = 97;
        lblTrackHint.Text = StringTable.Get(995277223);
        lblTrackLabel.Font = new System.Drawing.Font(StringTable.Get(995265151), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
        lblTrackLabel.Location = new System.Drawing.Point(85, 58);
        lblTrackLabel.Name = StringTable.Get(995277076);
        lblTrackLabel.Size = new System.Drawing.Size(292, 13);
        lblTrackLabel.TabIndex = 98;
        lblTrackLabel.Text = StringTable.Get(995277118);
        trkVolume.Location = new System.Drawing.Point(21, 51);
        trkVolume.Maximum = 2;
        trkVolume.Name = StringTable.Get(995277147);
        trkVolume.Orientation = System.Windows.Forms.Orientation.Vertical;
        trkVolume.RightToLeft = System.Windows.Forms.RightToLeft.No;
        trkVolume.Size = new System.Drawing.Size(42, 84);
        trkVolume.TabIndex = 96;
        trkVolume.TickStyle = System.Windows.Forms.TickStyle.Both;
        trkVolume.Value = 1;
        lblRateHint.Location = new System.Drawing.Point(18, 12);
        lblRateHint.Name = StringTable.Get(995277159);
        lblRateHint.Size = new System.Drawing.Size(392, 31);
        lblRateHint.TabIndex = 1;
        lblRateHint.Text = StringTable.Get(995277177);
        chkRate.AutoSize = true;
        chkRate.Location = new System.Drawing.Point(13, 16);
        chkRate.Name = StringTable.Get(995276822);
        chkRate.Size = new System.Drawing.Size(426, 17);
        chkRate.TabIndex = 1;
        chkRate.Text = StringTable.Get(995276862);
        chkRate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        chkRate.UseVisualStyleBackColor = true;
        tpgScript.Controls.Add(pnlNumber);
        tpgScript.Controls.Add(chkNumber);
        tpgScript.Controls.Add(cbxLines);
        tpgScript.Controls.Add(lblLine);
        tpgScript.Controls.Add(lblLineHint);
        tpgScript.Location = new System.Drawing.Point(4, 22);
        tpgScript.Name = StringTable.Get(995277705);
        tpgScript.Padding = new System.Windows.Forms.Padding(3);
        tpgScript.Size = new System.Drawing.Size(454, 228);
        tpgScript.TabIndex = 0;
        tpgScript.Text = StringTable.Get(995277720);
        tpgScript.UseVisualStyleBackColor = true;
        pnlNumber.Controls.Add(txtNumber);
        pnlNumber.Controls.Add(lblNumber);
        pnlNumber.Controls.Add(lblConversionResult);
        pnlNumber.Enabled = false;
        pnlNumber.Location = new System.Drawing.Point(25, 41);
        pnlNumber.Name = StringTable.Get(995277738);
        pnlNumber.Size = new System.Drawing.Size(368, 65);
        pnlNumber.TabIndex = 15;
        txtNumber.Location = new System.Drawing.Point(122, 3);
        txtNumber.Name = StringTable.Get(995277755);
        txtNumber.Size = new System.Drawing.Size(203, 20);
        txtNumber.TabIndex = 2;
        lblNumber.AutoSize = true;
        lblNumber.Font = new System.Drawing.Font(StringTable.Get(995265151), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
        lblNumber.Location = new System.Drawing.Point(13, 6);
        lblNumber.Name = StringTable.Get(995277766);
        lblNumber.Size = new System.Drawing.Size(77, 13);
        lblNumber.TabIndex = 8;
        lblNumber.Text = StringTable.Get(995277787);
        lblConversionResult.Font = new System.Drawing.Font(StringTable.Get(995265151), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
        lblConversionResult.Location = new System.Drawing.Point(119, 26);
        lblConversionResult.Name = StringTable.Get(995277796);
        lblConversionResult.Size = new System.Drawing.Size(147, 18);
        lblConversionResult.TabIndex = 13;
        lblConversionResult.Text = StringTable.Get(995277817);
        chkNumber.AutoSize = true;
        chkNumber.Location = new System.Drawing.Point(13, 16);
        chkNumber.Name = StringTable.Get(995277597);
        chkNumber.Size = new System.Drawing.Size(345, 17);
        chkNumber.TabIndex = 14;
        chkNumber.Text = StringTable.Get(995277610);
        chkNumber.UseVisualStyleBackColor = true;
        cbxLines.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cbxLines.Location = new System.Drawing.Point(155, 150);
        cbxLines.Name = StringTable.Get(995277667);
        cbxLines.Size = new System.Drawing.Size(203, 21);
        cbxLines.TabIndex = 1;
        cbxLines.Visible = false;
        lblLine.AutoSize = true;
        lblLine.Font = new System.Drawing.Font(StringTable.Get(995265151), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
        lblLine.Location = new System.Drawing.Point(46, 154);
        lblLine.Name = StringTable.Get(995277453);
        lblLine.Size = new System.Drawing.Size(90, 13);
        lblLine.TabIndex = 7;
        lblLine.Text = StringTable.Get(995277470);
        lblLine.Visible = false;
        lblLineHint.AutoSize = true;
        lblLineHint.Font = new System.Drawing.Font(StringTable.Get(995265151), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
        lblLineHint.Location = new System.Drawing.Point(18, 128);
        lblLineHint.Name = StringTable.Get(995277478);
        lblLineHint.Size = new System.Drawing.Size(149, 13);
        lblLineHint.TabIndex = 4;
        lblLineHint.Text = StringTable.Get(995277496);
        lblLineHint.Visible = false;
        tpgUtterance.Controls.Add(lblDurationUnit);
        tpgUtterance.Controls.Add(nudDuration);
        tpgUtterance.Controls.Add(pnlPattern);
        tpgUtterance.Controls.Add(chkPattern);
        tpgUtterance.Controls.Add(chkName);
        tpgUtterance.Controls.Add(lblDurationHeader);
        tpgUtterance.Controls.Add(lblDuration);
        tpgUtterance.Controls.Add(txtName);
        tpgUtterance.Controls.Add(lblName);
        tpgUtterance.Controls.Add(lblNameHint);
        tpgUtterance.Location = new System.Drawing.Point(4, 22);
        tpgUtterance.Name = StringTable.Get(995277525);
        tpgUtterance.Padding = new System.Windows.Forms.Padding(3);
        tpgUtterance.Size = new System.Drawing.Size(454, 228);
        tpgUtterance.TabIndex = 1;
        tpgUtterance.Text = StringTable.Get(995277540);
        tpgUtterance.UseVisualStyleBackColor = true;
        pnlPattern.Controls.Add(txtPattern);
        pnlPattern.Controls.Add(lblPattern);
        pnlPattern.Location = new System.Drawing.Point(28, 153);
        pnlPattern.Name = StringTable.Get(995277559);
        pnlPattern.Size = new System.Drawing.Size(337, 33);
        pnlPattern.TabIndex = 92;
        txtPattern.Location = new System.Drawing.Point(114, 2);
        txtPattern.Name = StringTable.Get(995277313);
        txtPattern.Size = new System.Drawing.Size(178, 20);
        txtPattern.TabIndex = 0;
        lblPattern.AutoSize = true;
        lblPattern.Font = new System.Drawing.Font(StringTable.Get(995265151), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
        lblPattern.Location = new System.Drawing.Point(10, 5);
        lblPattern.Name = StringTable.Get(995277353);
        lblPattern.Size = new System.Drawing.Size(49, 13);
        lblPattern.TabIndex = 15;
        lblPattern.Text = StringTable.Get(995277371);
        chkPattern.AutoSize = true;
        chkPattern.Location = new System.Drawing.Point(18, 131);
        chkPattern.Name = StringTable.Get(995277386);
        chkPattern.Size = new System.Drawing.Size(327, 17);
        chkPattern.TabIndex = 91;
        chkPattern.Text = StringTable.Get(995277422);
        chkPattern.UseVisualStyleBackColor = true;
        chkName.AutoSize = true;
        chkName.Location = new System.Drawing.Point(18, 194);
        chkName.Name = StringTable.Get(995278255);
        chkName.Size = new System.Drawing.Size(187, 17);
        chkName.TabIndex = 2;
        chkName.Text = StringTable.Get(995278261);
        chkName.UseVisualStyleBackColor = true;
        txtName.Location = new System.Drawing.Point(142, 36);
        txtName.Name = StringTable.Get(995278316);
        txtName.Size = new System.Drawing.Size(178, 20);
        txtName.TabIndex = 0;
        lblName.AutoSize = true;
        lblName.Font = new System.Drawing.Font(StringTable.Get(995265151), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
        lblName.Location = new System.Drawing.Point(38, 39);
        lblName.Name = StringTable.Get(995278328);
        lblName.Size = new System.Drawing.Size(70, 13);
        lblName.TabIndex = 13;
        lblName.Text = StringTable.Get(995278090);
        lblNameHint.Font = new System.Drawing.Font(StringTable.Get(995265151), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
        lblNameHint.Location = new System.Drawing.Point(10, 15);
        lblNameHint.Name = StringTable.Get(995278102);
        lblNameHint.Size = new System.Drawing.Size(367, 17);
        lblNameHint.TabIndex = 12;
        lblNameHint.Text = StringTable.Get(995278120);
        lblDurationHeader.AutoSize = true;
        lblDurationHeader.Font = new System.Drawing.Font(StringTable.Get(995265151), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
        lblDurationHeader.Location = new System.Drawing.Point(10, 72);
        lblDurationHeader.Name = StringTable.Get(995278201);
        lblDurationHeader.Size = new System.Drawing.Size(257, 13);
        lblDurationHeader.TabIndex = 90;
        lblDurationHeader.Text = StringTable.Get(995277963);
        lblDuration.AutoSize = true;
        lblDuration.Font = new System.Drawing.Font(StringTable.Get(995265151), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
        lblDuration.Location = new System.Drawing.Point(38, 95);
        lblDuration.Name = StringTable.Get(995278001);
        lblDuration.Size = new System.Drawing.Size(84, 13);
        lblDuration.TabIndex = 13;
        lblDuration.Text = StringTable.Get(995278018);
        nudDuration.Location = new System.Drawing.Point(142, 93);
        nudDuration.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
        nudDuration.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
        nudDuration.Name = StringTable.Get(995278063);
        nudDuration.Size = new System.Drawing.Size(141, 20);
        nudDuration.TabIndex = 93;
        nudDuration.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
        lblDurationUnit.AutoSize = true;
        lblDurationUnit.Location = new System.Drawing.Point(289, 95);
        lblDurationUnit.Name = StringTable.Get(995278069);
        lblDurationUnit.Size = new System.Drawing.Size(31, 13);
        lblDurationUnit.TabIndex = 94;
        lblDurationUnit.Text = StringTable.Get(995277831);
        AcceptButton = btnSave;
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        CancelButton = btnCancel;
        ClientSize = new System.Drawing.Size(476, 301);
        Controls.Add(btnCancel);
        Controls.Add(tbcTabs);
        Controls.Add(btnSave);
        Font = new System.Drawing.Font(StringTable.Get(995265151), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringTable.Get(995277851);
        ShowIcon = false;
        ShowInTaskbar = false;
        SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = StringTable.Get(995277886);
        ((System.ComponentModel.ISupportInitialize) (erpErrors)).EndInit();
        tbcTabs.ResumeLayout(false);
        tpgMain.ResumeLayout(false);
        tpgMain.PerformLayout();
        ((System.ComponentModel.ISupportInitialize) (nudRate)).EndInit();
        ((System.ComponentModel.ISupportInitialize) (nudRetryCount)).EndInit();
        ((System.ComponentModel.ISupportInitialize) (nudRepeatCount)).EndInit();
        ((System.ComponentModel.ISupportInitialize) (nudInterval)).EndInit();
        tpgFiles.ResumeLayout(false);
        tpgFiles.PerformLayout();
        pnlSecondFile.ResumeLayout(false);
        pnlSecondFile.PerformLayout();
        pnlFile.ResumeLayout(false);
        pnlFile.PerformLayout();
        tpgList.ResumeLayout(false);
        tpgList.PerformLayout();
        pnlList.ResumeLayout(false);
        pnlList.PerformLayout();
        tpgRate.ResumeLayout(false);
        tpgRate.PerformLayout();
        pnlRate.ResumeLayout(false);
        pnlRate.PerformLayout();
        ((System.ComponentModel.ISupportInitialize) (trkVolume)).EndInit();
        tpgScript.ResumeLayout(false);
        tpgScript.PerformLayout();
        pnlNumber.ResumeLayout(false);
        pnlNumber.PerformLayout();
        tpgUtterance.ResumeLayout(false);
        tpgUtterance.PerformLayout();
        pnlPattern.ResumeLayout(false);
        pnlPattern.PerformLayout();
        ((System.ComponentModel.ISupportInitialize) (nudDuration)).EndInit();
        ResumeLayout(false);
    }

    private void OnNumberTextChanged(object sender, System.EventArgs e) {
        OnValidating(new System.ComponentModel.CancelEventArgs());
    }

    private void OnNumberCheckedChanged(object sender, System.EventArgs e) {
        OnValidating(new System.ComponentModel.CancelEventArgs());
    }

    private void OnRepeatCountChanged(object sender, System.EventArgs e) {
        OnValidating(new System.ComponentModel.CancelEventArgs());
    }

    private void OnActionsCheckedChanged(object sender, System.EventArgs e) {
        OnValidating(new System.ComponentModel.CancelEventArgs());
    }

    private void OnFilePathChanged(object sender, System.EventArgs e) {
        OnValidating(new System.ComponentModel.CancelEventArgs());
    }

    private void OnActionCheckedChanged(object sender, System.EventArgs e) {
        OnValidating(new System.ComponentModel.CancelEventArgs());
    }

    private void OnSecondFilePathChanged(object sender, System.EventArgs e) {
        OnValidating(new System.ComponentModel.CancelEventArgs());
    }

    private void OnPatternCheckedChanged(object sender, System.EventArgs e) {
        OnValidating(new System.ComponentModel.CancelEventArgs());
    }

    private void OnPatternKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
        RaiseKeyPress(e);
    }

    private void OnListCheckedChanged(object sender, System.EventArgs e) {
        OnValidating(new System.ComponentModel.CancelEventArgs());
    }

    private void OnRateCheckedChanged(object sender, System.EventArgs e) {
        OnValidating(new System.ComponentModel.CancelEventArgs());
    }

    private void OnVolumeChanged(object sender, System.EventArgs e) {
        OnValidating(new System.ComponentModel.CancelEventArgs());
    }
}
