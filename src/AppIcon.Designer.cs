using System;
using System.Windows.Forms;

sealed partial class AppIcon
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    System.ComponentModel.IContainer components = null;
    System.Windows.Forms.NotifyIcon notifyIcon1;
    System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    System.Windows.Forms.ToolStripMenuItem showToolStripMenuItem;
    System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;

    public AppIcon()
    {
        InitializeComponent();

        InitializeEvents();
    }

    public AppIcon(System.ComponentModel.IContainer container)
    {
        container.Add(this);

        InitializeComponent();

        InitializeEvents();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppIcon));
        this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
        this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.showToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.contextMenuStrip1.SuspendLayout();
        // 
        // notifyIcon1
        // 
        this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
        this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
        this.notifyIcon1.Text = "Operator Screen Power";
        this.notifyIcon1.Visible = true;
        this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
        // 
        // contextMenuStrip1
        // 
        this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.showToolStripMenuItem,
        this.exitToolStripMenuItem});
        this.contextMenuStrip1.Name = "contextMenuStrip1";
        this.contextMenuStrip1.Size = new System.Drawing.Size(235, 48);
        // 
        // showToolStripMenuItem
        // 
        this.showToolStripMenuItem.Name = "showToolStripMenuItem";
        this.showToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
        this.showToolStripMenuItem.Text = "Show";
        // 
        // exitToolStripMenuItem
        // 
        this.exitToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
        this.exitToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
        this.exitToolStripMenuItem.Text = "E&xit ";
        this.contextMenuStrip1.ResumeLayout(false);

    }

    void notifyIcon1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        if (e.Button == System.Windows.Forms.MouseButtons.Left)
            this.OnExitRequested(EventArgs.Empty);
    }

    void InitializeEvents()
    {
        this.notifyIcon1.Visible = true; //show app icon on tray bar

        //find dynamic items in the context menu: Exit, Show
        var tray_exit = this.exitToolStripMenuItem;
        var tray_show = this.showToolStripMenuItem;

        tray_exit.Click += (s, e) =>
            {
                this.OnExitRequested(e);
            };

        tray_show.Click += (s, e) =>
         {
             this.OnShowRequested(e);
         };
        
    }
}
