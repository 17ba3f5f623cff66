using System;
using System.Windows.Forms;
using AutoDialerOperator.UI;

sealed partial class SplashView
{
    const int CS_DROPSHADOW = 0x20000;

    System.ComponentModel.IContainer components = null;
    System.Windows.Forms.ProgressBar progressBar1;
    System.Windows.Forms.PictureBox pb_splash_image;
    TransparentLabel lb_label_message;

    /// <summary>
    /// Constructor
    /// </summary>
    public SplashView()
    {
        InitializeComponent();
    }

    public void BindPresenter<TView>(ViewPresenter<TView> presenter) where TView : Control, IView
    {
        this.presenter = presenter as SplashPresenter;
        if (this.presenter == null)
        {
            throw new ArgumentException();
        }
    }

    public string GetStatusText()
    {
        return this.lb_label_message.Text;
    }

    public void SetStatusText(string text)
    {
        string oldText = this.lb_label_message.Text;
        this.lb_label_message.Text = text;

        if (oldText != this.lb_label_message.Text)
            this.Refresh();
    }

    public int GetProgressValue()
    {
        return this.progressBar1.Value;
    }

    public void SetProgressValue(int value)
    {
        this.progressBar1.Value = value;
    }

    public void SetProgressRange(int min, int max)
    {
        if (min >= max)
        {
            throw new ArgumentException();
        }

        this.progressBar1.Minimum = min;
        this.progressBar1.Maximum = max;
    }

    /// <summary>
    /// The theory is that the "CreateParams" that is used to create the handle for the control can 
    /// be overridden to add the CS_DROPSHADOW bit to the control style (if not already specified).
    /// </summary>
    protected override System.Windows.Forms.CreateParams CreateParams
    {
        get
        {
            System.Windows.Forms.CreateParams createParams = base.CreateParams;
            createParams.ClassStyle |= CS_DROPSHADOW;

            return createParams;
        }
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
        this.progressBar1 = new System.Windows.Forms.ProgressBar();
        this.pb_splash_image = new System.Windows.Forms.PictureBox();
        this.lb_label_message = new TransparentLabel();

        ((System.ComponentModel.ISupportInitialize)(this.pb_splash_image)).BeginInit();
        this.SuspendLayout();
        // 
        // progressBar1
        // 
        this.progressBar1.BackColor = System.Drawing.SystemColors.Control;
        this.progressBar1.Location = new System.Drawing.Point(36, 99);
        this.progressBar1.Maximum = 1000;
        this.progressBar1.Name = "progressBar1";
        this.progressBar1.Size = new System.Drawing.Size(268, 11);
        this.progressBar1.TabIndex = 1;
        // 
        // pb_splash_image
        // 
        this.pb_splash_image.Image = ImageResources.GetSplashImage();
        this.pb_splash_image.Location = new System.Drawing.Point(0, 0);
        this.pb_splash_image.Name = "pb_splash_image";
        this.pb_splash_image.Size = new System.Drawing.Size(440, 192);
        this.pb_splash_image.TabIndex = 2;
        this.pb_splash_image.TabStop = false;
        // 
        // lb_label_message
        // 
        this.lb_label_message.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.lb_label_message.ForeColor = System.Drawing.Color.White;
        this.lb_label_message.Location = new System.Drawing.Point(34, 82);
        this.lb_label_message.Name = "lb_label_message";
        this.lb_label_message.SetBackgroundControl((System.Windows.Forms.Control)null);
        this.lb_label_message.Size = new System.Drawing.Size(270, 13);
        this.lb_label_message.TabIndex = 3;
        this.lb_label_message.Text = "Loading...";
        // 
        // SplashView
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.FromArgb(0x3f, 0x6f, 0xb1);
        this.ClientSize = new System.Drawing.Size(441, 192);
        this.Controls.Add(this.lb_label_message);
        this.Controls.Add(this.progressBar1);
        this.Controls.Add(this.pb_splash_image);
        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.MaximizeBox = false;
        this.Name = "SplashForm";
        this.ShowIcon = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Loading...";
        ((System.ComponentModel.ISupportInitialize)(this.pb_splash_image)).EndInit();
        this.ResumeLayout(false);

    }
}
