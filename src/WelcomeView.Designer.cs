internal sealed class WelcomeView : DialerViewBase {


    private System.ComponentModel.IContainer components = null;

    public WelcomeView() {
        this.InitializeComponent();
    }

    public override void BindPresenter<TView>(ViewPresenter<TView> presenter) {
        base.BindPresenter<TView>(presenter);
        AudioFileBrowser browser = (AudioFileBrowser)this.GetPresenter();
        browser.RegisterClickHandler(this.btnStartAndStop, new ViewCommand(browser.BrowseAudioFile));
    }

	/// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
        if (disposing && (this.components != null)) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.pnlViewSettings = new System.Windows.Forms.Panel();
        this.pnlBorderRight3D = new System.Windows.Forms.Panel();
        this.btnStartAndStop = new System.Windows.Forms.Button();
        this.lblOperatorName = new System.Windows.Forms.Label();
        this.pctLogo = new System.Windows.Forms.PictureBox();
        this.lblInfo = new System.Windows.Forms.Label();
        this.lblView = new System.Windows.Forms.Label();
        this.lblViewType = new System.Windows.Forms.Label();
        this.lblDialerImplementation = new System.Windows.Forms.Label();
        this.lblDialerType = new System.Windows.Forms.Label();
        this.lblCallType = new System.Windows.Forms.Label();
        this.lblOperatorType = new System.Windows.Forms.Label();
        this.VoiceType = new System.Windows.Forms.Label();
        this.lblAudioType = new System.Windows.Forms.Label();
        this.lblVersion = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
        this.pnlViewSettings.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pctLogo)).BeginInit();
        this.SuspendLayout();
        // 
        // pnlViewSettings
        // 
        this.pnlViewSettings.BackColor = System.Drawing.Color.White;
        this.pnlViewSettings.Controls.Add(this.pnlBorderRight3D);
        this.pnlViewSettings.Controls.Add(this.btnStartAndStop);
        this.pnlViewSettings.Controls.Add(this.lblOperatorName);
        this.pnlViewSettings.Controls.Add(this.pctLogo);
        this.pnlViewSettings.Controls.Add(this.lblInfo);
        this.pnlViewSettings.Controls.Add(this.lblView);
        this.pnlViewSettings.Dock = System.Windows.Forms.DockStyle.Left;
        this.pnlViewSettings.Location = new System.Drawing.Point(0, 0);
        this.pnlViewSettings.Name = "pnlViewSettings";
        this.pnlViewSettings.Size = new System.Drawing.Size(240, 474);
        this.pnlViewSettings.TabIndex = 43;
        // 
        // pnlBorderRight3D
        // 
        this.pnlBorderRight3D.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(160)))), ((int)(((byte)(196)))));
        this.pnlBorderRight3D.Dock = System.Windows.Forms.DockStyle.Right;
        this.pnlBorderRight3D.Location = new System.Drawing.Point(239, 0);
        this.pnlBorderRight3D.Name = "pnlBorderRight3D";
        this.pnlBorderRight3D.Size = new System.Drawing.Size(1, 474);
        this.pnlBorderRight3D.TabIndex = 79;
        // 
        // btnStartAndStop
        // 
        this.btnStartAndStop.BackColor = System.Drawing.SystemColors.Control;
        this.btnStartAndStop.Location = new System.Drawing.Point(12, 213);
        this.btnStartAndStop.Name = "btnStartAndStop";
        this.btnStartAndStop.Size = new System.Drawing.Size(100, 23);
        this.btnStartAndStop.TabIndex = 42;
        this.btnStartAndStop.Text = "Start";
        this.btnStartAndStop.UseVisualStyleBackColor = false;
        // 
        // lblOperatorName
        // 
        this.lblOperatorName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblOperatorName.Location = new System.Drawing.Point(9, 174);
        this.lblOperatorName.Name = "lblOperatorName";
        this.lblOperatorName.Size = new System.Drawing.Size(221, 36);
        this.lblOperatorName.TabIndex = 3;
        this.lblOperatorName.Text = "The operator name associated with this operator application.";
        // 
        // pctLogo
        // 
        this.pctLogo.Image = ImageResources.GetHeader();
        this.pctLogo.Location = new System.Drawing.Point(10, 77);
        this.pctLogo.Name = "pctLogo";
        this.pctLogo.Size = new System.Drawing.Size(220, 15);
        this.pctLogo.TabIndex = 2;
        this.pctLogo.TabStop = false;
        // 
        // lblInfo
        // 
        this.lblInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblInfo.Location = new System.Drawing.Point(9, 32);
        this.lblInfo.Name = "lblInfo";
        this.lblInfo.Size = new System.Drawing.Size(221, 42);
        this.lblInfo.TabIndex = 1;
        this.lblInfo.Text = "The Auto Dialer operator application handles incomming calls and handles the part" +
            "icipation of operators in conference calls (outgoing calls).";
        // 
        // lblView
        // 
        this.lblView.AutoSize = true;
        this.lblView.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblView.Location = new System.Drawing.Point(9, 13);
        this.lblView.Name = "lblView";
        this.lblView.Size = new System.Drawing.Size(211, 14);
        this.lblView.TabIndex = 0;
        this.lblView.Text = "Auto Dialer Operator Application";
        // 
        // lblViewType
        // 
        this.lblViewType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
        this.lblViewType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblViewType.Location = new System.Drawing.Point(638, 438);
        this.lblViewType.Name = "lblViewType";
        this.lblViewType.Size = new System.Drawing.Size(125, 19);
        this.lblViewType.TabIndex = 3;
        this.lblViewType.Text = "Operator (1.1.0.1)";
        // 
        // lblDialerImplementation
        // 
        this.lblDialerImplementation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblDialerImplementation.Location = new System.Drawing.Point(318, 237);
        this.lblDialerImplementation.Name = "lblDialerImplementation";
        this.lblDialerImplementation.Size = new System.Drawing.Size(266, 36);
        this.lblDialerImplementation.TabIndex = 3;
        this.lblDialerImplementation.Text = "The Auto Dialer Server specifies the type of Auto Dialer implementation the Operat" +
            "or will be using to handle incomming calls and voice announcements of callers.";
        // 
        // lblDialerType
        // 
        this.lblDialerType.AutoSize = true;
        this.lblDialerType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.lblDialerType.Location = new System.Drawing.Point(318, 220);
        this.lblDialerType.Name = "lblDialerType";
        this.lblDialerType.Size = new System.Drawing.Size(81, 13);
        this.lblDialerType.TabIndex = 44;
        this.lblDialerType.Text = "Auto Dialer type";
        // 
        // lblCallType
        // 
        this.lblCallType.AutoSize = true;
        this.lblCallType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.lblCallType.Location = new System.Drawing.Point(318, 147);
        this.lblCallType.Name = "lblCallType";
        this.lblCallType.Size = new System.Drawing.Size(57, 13);
        this.lblCallType.TabIndex = 44;
        this.lblCallType.Text = "Call type";
        // 
        // lblOperatorType
        // 
        this.lblOperatorType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblOperatorType.Location = new System.Drawing.Point(318, 164);
        this.lblOperatorType.Name = "lblOperatorType";
        this.lblOperatorType.Size = new System.Drawing.Size(266, 36);
        this.lblOperatorType.TabIndex = 3;
        this.lblOperatorType.Text = "The call type specifies what type of incomming calls and conference calls this Op" +
            "erator can handle.";
        // 
        // VoiceType
        // 
        this.VoiceType.AutoSize = true;
        this.VoiceType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.VoiceType.Location = new System.Drawing.Point(318, 79);
        this.VoiceType.Name = "VoiceType";
        this.VoiceType.Size = new System.Drawing.Size(84, 13);
        this.VoiceType.TabIndex = 44;
        this.VoiceType.Text = "Dialer Operator";
        // 
        // lblAudioType
        // 
        this.lblAudioType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblAudioType.Location = new System.Drawing.Point(278, 32);
        this.lblAudioType.Name = "lblAudioType";
        this.lblAudioType.Size = new System.Drawing.Size(449, 31);
        this.lblAudioType.TabIndex = 3;
        this.lblAudioType.Text = "The Auto Dialer Operator type specifies if the Operator is an incomming call oper" +
            "ator or conference operator.";
        // 
        // lblVersion
        // 
        this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblVersion.Location = new System.Drawing.Point(318, 96);
        this.lblVersion.Name = "lblVersion";
        this.lblVersion.Size = new System.Drawing.Size(266, 36);
        this.lblVersion.TabIndex = 3;
        this.lblVersion.Text = "The Operator type specifies wheter the operator is a conference (outgoing) operat" +
            "or or incomming (normal) operator.";
        // 
        // WelcomeView
        // 
        this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(235)))), ((int)(((byte)(248)))));
        this.Controls.Add(this.VoiceType);
        this.Controls.Add(this.lblCallType);
        this.Controls.Add(this.lblDialerType);
        this.Controls.Add(this.lblAudioType);
        this.Controls.Add(this.lblOperatorType);
        this.Controls.Add(this.lblVersion);
        this.Controls.Add(this.lblDialerImplementation);
        this.Controls.Add(this.lblViewType);
        this.Controls.Add(this.pnlViewSettings);
        this.Name = "OperatorView";
        this.Size = new System.Drawing.Size(771, 474);
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
        this.pnlViewSettings.ResumeLayout(false);
        this.pnlViewSettings.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pctLogo)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
    
    private System.Windows.Forms.Panel pnlViewSettings;
    private System.Windows.Forms.Panel pnlBorderRight3D;
    private System.Windows.Forms.Button btnStartAndStop; 
    private System.Windows.Forms.Label lblOperatorName;
    private System.Windows.Forms.PictureBox pctLogo;
    private System.Windows.Forms.Label lblInfo;
    private System.Windows.Forms.Label lblView;
    private System.Windows.Forms.Label lblViewType;
    private System.Windows.Forms.Label lblDialerImplementation;
    private System.Windows.Forms.Label lblDialerType;
    private System.Windows.Forms.Label lblCallType;
    private System.Windows.Forms.Label lblOperatorType;
    private System.Windows.Forms.Label VoiceType;
    private System.Windows.Forms.Label lblAudioType;
    private System.Windows.Forms.Label lblVersion;
}
