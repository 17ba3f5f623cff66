using System;
using System.Drawing;
using System.Windows.Forms;
using AutoDialerOperator.UI;

/// <summary>
/// The main window: a content panel for the pages, the title, and the save, tools and licence state.
/// </summary>
internal sealed class MainForm : Form, IView
{
    private readonly FlowLayoutPanel commandPanel = new FlowLayoutPanel();
    private readonly Button listButton = new Button();
    private readonly Button optionsButton = new Button();
    private readonly Button settingsButton = new Button();
    private readonly Button helpButton = new Button();
    private readonly Button helpUrlButton = new Button();
    private readonly Panel toolsPanel = new Panel();
    private readonly Panel contentPanel = new Panel();
    private readonly StatusStrip statusStrip = new StatusStrip();
    private readonly ToolStripStatusLabel licenseLabel = new ToolStripStatusLabel();
    private readonly ToolStripStatusLabel modifiedLabel = new ToolStripStatusLabel();
    private MainPresenter presenter;

    public MainForm()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Binds the command buttons to the main presenter's commands.
    /// </summary>
    public void BindPresenter<TView>(ViewPresenter<TView> presenter) where TView : Control, IView
    {
        this.presenter = (MainPresenter)(object)presenter;
        this.presenter.RegisterClickHandler(this.listButton, new ViewCommand(this.ShowList));
        this.presenter.RegisterClickHandler(this.optionsButton, new ViewCommand(this.presenter.ShowOptions));
        this.presenter.RegisterClickHandler(this.settingsButton, new ViewCommand(this.presenter.ShowSettings));
        this.presenter.RegisterClickHandler(this.helpButton, new ViewCommand(this.presenter.ShowHelp));
        this.presenter.RegisterClickHandler(this.helpUrlButton, new ViewCommand(this.presenter.OpenHelpUrl));
    }

    public Control GetContentPanel()
    {
        return this.contentPanel;
    }

    /// <summary>
    /// The page in front: showing a page brings its view to the first place of the content panel.
    /// </summary>
    public DialerViewBase GetCurrentView()
    {
        return this.contentPanel.Controls.Count == 0 ? null : (DialerViewBase)this.contentPanel.Controls[0];
    }

    public void SetTitle(string title)
    {
        this.Text = title;
    }

    public void SetLicensed(bool value)
    {
        this.licenseLabel.Text = value ? "Licensed" : "Not licensed";
    }

    public void SetPageVisible(bool value)
    {
        this.contentPanel.Visible = value;
    }

    public void SetSaveEnabled(bool value)
    {
        this.modifiedLabel.Visible = value;
    }

    public void SetTools(Control toolbar)
    {
        this.toolsPanel.Controls.Clear();
        if (toolbar != null)
        {
            toolbar.Dock = DockStyle.Fill;
            this.toolsPanel.Controls.Add(toolbar);
        }
    }

    public void SetToolsEnabled(bool value)
    {
        this.toolsPanel.Enabled = value;
    }

    private void ShowList()
    {
        this.presenter.LoadPageData(string.Empty, false);
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.AddCommand(this.listButton, "Calling list");
        this.AddCommand(this.optionsButton, "Call settings");
        this.AddCommand(this.settingsButton, "Settings");
        this.AddCommand(this.helpButton, "Help");
        this.AddCommand(this.helpUrlButton, "Web help");
        this.commandPanel.Dock = DockStyle.Top;
        this.commandPanel.Height = 31;
        this.commandPanel.Controls.Add(this.toolsPanel);
        this.toolsPanel.Size = new Size(200, 23);
        this.contentPanel.Dock = DockStyle.Fill;
        this.modifiedLabel.Text = "Modified";
        this.modifiedLabel.Visible = false;
        this.statusStrip.Items.AddRange(new ToolStripItem[] { this.licenseLabel, this.modifiedLabel });
        this.Controls.Add(this.contentPanel);
        this.Controls.Add(this.commandPanel);
        this.Controls.Add(this.statusStrip);
        this.ClientSize = new Size(780, 540);
        this.MinimumSize = new Size(640, 480);
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Activated += new EventHandler(this.OnFormActivated);
        this.VisibleChanged += new EventHandler(this.OnFormVisibleChanged);
        this.ResumeLayout(false);
    }

    private void AddCommand(Button button, string text)
    {
        button.Text = text;
        button.AutoSize = true;
        this.commandPanel.Controls.Add(button);
    }

    private void OnFormActivated(object sender, EventArgs e)
    {
        if (this.presenter != null && this.GetCurrentView() != null)
        {
            this.presenter.ActivatePage();
        }
    }

    private void OnFormVisibleChanged(object sender, EventArgs e)
    {
        if (this.Visible && this.presenter != null && this.GetCurrentView() != null)
        {
            this.presenter.SyncPage();
        }
    }
}
