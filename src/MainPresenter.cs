internal sealed class MainPresenter : ViewPresenter<MainForm> {
    
    private readonly System.Collections.Generic.List<IPagePresenter> pages = new System.Collections.Generic.List<IPagePresenter>();
    
    private readonly SerialNumberPresenter serialNumberPresenter = new SerialNumberPresenter();
    
    public MainPresenter() {
        foreach (IPagePresenter page in CreatePages()) {
            this.pages.Add(page);
            page.AddModifiedChanged(new System.EventHandler<System.EventArgs>(this.OnModifiedChanged));
            page.AddFailed(new System.EventHandler<System.EventArgs>(this.OnFailed));
        }
        ContactData.AddLoadedHandler(new System.EventHandler<System.EventArgs>(this.OnFileLoaded));
        ContactData.AddSavedHandler(new System.EventHandler<System.EventArgs>(this.OnFileSaved));
    }
    
    public void ActivatePage() {
        if ((null != this.GetCurrentPresenter().GetControl())) {
            this.GetCurrentPresenter().GetControl().TabStop = false;
            this.RefreshLicenseState(this.GetCurrentPresenter().GetControl());
        }
    }
    
    public void SyncPage() {
        DialerViewBase view = ((DialerViewBase)(this.GetView().GetContentPanel().Controls[0]));
        if ((null != view.GetPresenter().GetToolbar())) {
            this.RefreshLicenseState(view.GetPresenter().GetToolbar());
        }
    }
    
    public void ShowSettings() {
        CsvImportForm form = new CsvImportForm();
        try {
            form.ShowDialog(this.GetView());
        }
        finally {
            if ((null != form)) {
                form.Dispose();
            }
        }
    }
    
    public void OpenHelpUrl() {
        System.Diagnostics.Process.Start(StringTable.Get(995270923));
    }
    
    public void ShowHelp() {
        this.serialNumberPresenter.Show(this.GetView());
    }
    
    public void ShowOptions() {
        this.FindPage(typeof(OptionsPage)).Activate(false);
    }
    
    public void LoadPageData(string path, bool start) {
        this.ShowPage(typeof(CallListPresenter));
        CallListPresenter page = (this.GetCurrentPresenter() as CallListPresenter);
        if ((null != page)) {
            if (!string.IsNullOrEmpty(path)) {
                string[][] rows = Voice2Phone.Library.Helpers.CSVHelper.ReadData(path);
                page.LoadRows(rows);
            }
            Logger.SetLogFile((ContactData.GetCurrent().GetSettings().GetLoggingEnabled() ? ContactData.GetCurrent().GetSettings().GetLogFilePath() : string.Empty));
            if (start) {
                page.StartCalls();
            }
        }
    }
    
    protected override void OnInitialized() {
        base.OnInitialized();
        this.UpdateTitle();
        this.ShowPage(typeof(AudioFileBrowser));
        this.GetView().SetLicensed(LicenseValidator.IsLicensed());
        this.GetView().FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
        LicenseValidator.AddStatusChanged(new System.EventHandler<System.EventArgs>(this.OnLicenseStatusChanged));
        if ((LicenseValidator.IsLicensed() 
                    && (LicenseValidator.IsNetworkAllowed() == false))) {
            System.Windows.Forms.MessageBox.Show(ImageResources.GetLicenseWarning(), ImageResources.GetAppTitle(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            System.Diagnostics.Process process = System.Diagnostics.Process.GetCurrentProcess();
            if ((null != process)) {
                process.Kill();
            }
        }
    }
    
    private void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs args) {
        args.Cancel = CallEngine.GetInstance().IsBusy();
        if (args.Cancel) {
            System.Windows.Forms.MessageBox.Show(this.GetView(), ImageResources.GetCallsRunningMessage(), ImageResources.GetAppTitle(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
        }
    }
    
    private IPagePresenter GetCurrentPresenter() {
        return this.GetView().GetCurrentView().GetPresenter();
    }
    
    private void OnFailed(object sender, System.EventArgs args) {
        DialerViewBase view = ((DialerViewBase)(this.GetView().GetContentPanel().Controls[0]));
        this.GetView().SetTools(view.GetPresenter().GetToolbar());
    }
    
    private void OnModifiedChanged(object sender, System.EventArgs args) {
        DialerViewBase view = ((DialerViewBase)(this.GetView().GetContentPanel().Controls[0]));
        this.GetView().SetSaveEnabled(((null != view.GetPresenter().GetControl()) 
                        && view.GetPresenter().IsModified()));
    }
    
    private void ShowPage(System.Type pageType) {
        IPagePresenter page = this.FindPage(pageType);
        bool added = false;
        if ((false == this.GetView().GetContentPanel().Controls.Contains(page.GetControl()))) {
            page.GetControl().Dock = System.Windows.Forms.DockStyle.Fill;
            page.GetControl().TabStop = true;
            this.GetView().GetContentPanel().Controls.Add(page.GetControl());
            added = true;
        }
        this.GetView().SetPageVisible((null != page.GetControl()));
        this.GetView().SetSaveEnabled(((null != page.GetControl()) 
                        && page.IsModified()));
        this.GetView().SetToolsEnabled((null != page.GetToolbar()));
        page.GetControl().BringToFront();
        page.Activate(added);
    }
    
    private IPagePresenter FindPage(System.Type pageType) {
        foreach (IPagePresenter page in this.pages) {
            if (((null != page) 
                        && page.GetType().Equals(pageType))) {
                return page;
            }
        }
        return null;
    }
    
    private void OnFileLoaded(object sender, System.EventArgs args) {
        this.UpdateTitle();
        this.GetView().GetContentPanel().Controls.Clear();
        this.ShowPage(typeof(ProjectPage));
    }
    
    private void OnFileSaved(object sender, System.EventArgs args) {
        this.UpdateTitle();
    }
    
    private void UpdateTitle() {
        this.GetView().SetTitle((string.IsNullOrEmpty(ContactData.GetFilePath())) ? ImageResources.GetAppTitle() : (ImageResources.GetAppTitle() + (StringTable.Get(995270982) + System.IO.Path.GetFileName(ContactData.GetFilePath()))));
    }
    
    private void RefreshLicenseState(object state) {
        if (this.GetView().InvokeRequired) {
            this.GetView().Invoke(new System.Action<object>(this.RefreshLicenseState), state);
        }
        else {
            this.GetView().SetLicensed(LicenseValidator.IsLicensed());
        }
    }
    
    private static IPagePresenter[] CreatePages() {
        System.Collections.Generic.List<IPagePresenter> list = new System.Collections.Generic.List<IPagePresenter>();
        list.Add(new AudioFileBrowser());
        list.Add(new ProjectPage());
        list.Add(new OptionsPage());
        list.Add(new DialerSettingsPresenter());
        list.Add(new CallListPresenter());
        return list.ToArray();
    }
    
    private void OnLicenseStatusChanged(object sender, System.EventArgs args) {
        this.RefreshLicenseState(null);
    }
}
