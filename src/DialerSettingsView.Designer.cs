using System.Text;
using System.Windows.Forms;

sealed partial class DialerSettingsView
{
    System.ComponentModel.IContainer components;
    Panel panel5;
    PictureBox pictureBox1;
    Label lblSubtitle;
    Label lblOperatorName;
    Panel panel_separator;
    Label projectDatabaseLabel;
    CheckBox checkBoxIpOnly;
    Panel panel_Project;
    RadioButton radioButtonNewProject;
    RadioButton radioButtonSearchProject;
    RadioButton radioButtonFileExtractor;
    Panel panel7;
    Label lbl_AutoDialingSetting;
    ComboBox comboBoxProject;
    CheckBox rb_select_your_own_group;
    Panel panel_IpDatabase;
    ComboBox comboBoxIpDatabase;
    Label projectsIpLabel;
    Panel panel_PublicIpProject;
    Label lbl_public_ip_hint;
    Button btn_Add;
    TextBox textBox_OnlyPublicIpProject;
    Label lbl_project_id;
    CheckBox checkBoxDisplayPublicIP;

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
        this.panel5 = new System.Windows.Forms.Panel();
        this.panel_separator = new System.Windows.Forms.Panel();
        this.pictureBox1 = new System.Windows.Forms.PictureBox();
        this.lblSubtitle = new System.Windows.Forms.Label();
        this.lblOperatorName = new System.Windows.Forms.Label();
        this.projectDatabaseLabel = new System.Windows.Forms.Label();
        this.checkBoxIpOnly = new System.Windows.Forms.CheckBox();
        this.panel_Project = new System.Windows.Forms.Panel();
        this.comboBoxProject = new System.Windows.Forms.ComboBox();
        this.radioButtonNewProject = new System.Windows.Forms.RadioButton();
        this.radioButtonSearchProject = new System.Windows.Forms.RadioButton();
        this.radioButtonFileExtractor = new System.Windows.Forms.RadioButton();
        this.panel7 = new System.Windows.Forms.Panel();
        this.lbl_AutoDialingSetting = new System.Windows.Forms.Label();
        this.rb_select_your_own_group = new System.Windows.Forms.CheckBox();
        this.panel_IpDatabase = new System.Windows.Forms.Panel();
        this.comboBoxIpDatabase = new System.Windows.Forms.ComboBox();
        this.projectsIpLabel = new System.Windows.Forms.Label();
        this.panel_PublicIpProject = new System.Windows.Forms.Panel();
        this.lbl_public_ip_hint = new System.Windows.Forms.Label();
        this.btn_Add = new System.Windows.Forms.Button();
        this.textBox_OnlyPublicIpProject = new System.Windows.Forms.TextBox();
        this.lbl_project_id = new System.Windows.Forms.Label();
        this.checkBoxDisplayPublicIP = new System.Windows.Forms.CheckBox();
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
        this.panel5.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        this.panel_Project.SuspendLayout();
        this.panel_IpDatabase.SuspendLayout();
        this.panel_PublicIpProject.SuspendLayout();
        this.SuspendLayout();
        // 
        // panel5
        // 
        this.panel5.BackColor = System.Drawing.Color.White;
        this.panel5.Controls.Add(this.panel_separator);
        this.panel5.Controls.Add(this.pictureBox1);
        this.panel5.Controls.Add(this.lblSubtitle);
        this.panel5.Controls.Add(this.lblOperatorName);
        this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
        this.panel5.Location = new System.Drawing.Point(0, 0);
        this.panel5.Name = StringTable.GetString(995271585);
        this.panel5.Size = new System.Drawing.Size(240, 376);
        this.panel5.TabIndex = 75;
        // 
        // panel_separator
        // 
        this.panel_separator.BackColor = System.Drawing.Color.FromArgb(147, 160, 196);
        this.panel_separator.Dock = System.Windows.Forms.DockStyle.Right;
        this.panel_separator.Location = new System.Drawing.Point(239, 0);
        this.panel_separator.Name = StringTable.GetString(995265685);
        this.panel_separator.Size = new System.Drawing.Size(1, 376);
        this.panel_separator.TabIndex = 80;
        // 
        // pictureBox1
        // 
        this.pictureBox1.Image = ImageResources.GetBannerImage();
        this.pictureBox1.Location = new System.Drawing.Point(10, 80);
        this.pictureBox1.Name = StringTable.GetString(995271603);
        this.pictureBox1.Size = new System.Drawing.Size(220, 15);
        this.pictureBox1.TabIndex = 77;
        this.pictureBox1.TabStop = false;
        // 
        // lblSubtitle
        // 
        this.lblSubtitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblSubtitle.Location = new System.Drawing.Point(9, 32);
        this.lblSubtitle.Name = StringTable.GetString(995271646);
        this.lblSubtitle.Size = new System.Drawing.Size(221, 39);
        this.lblSubtitle.TabIndex = 1;
        this.lblSubtitle.Text = StringTable.GetString(995271633);
        // 
        // lblOperatorName
        // 
        this.lblOperatorName.AutoSize = true;
        this.lblOperatorName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblOperatorName.Location = new System.Drawing.Point(9, 13);
        this.lblOperatorName.Name = StringTable.GetString(995271456);
        this.lblOperatorName.Size = new System.Drawing.Size(167, 14);
        this.lblOperatorName.TabIndex = 0;
        this.lblOperatorName.Text = StringTable.GetString(995271475);
        // 
        // projectDatabaseLabel
        // 
        this.projectDatabaseLabel.AutoSize = true;
        this.projectDatabaseLabel.Location = new System.Drawing.Point(17, 7);
        this.projectDatabaseLabel.Name = StringTable.GetString(995271506);
        this.projectDatabaseLabel.Size = new System.Drawing.Size(44, 13);
        this.projectDatabaseLabel.TabIndex = 77;
        this.projectDatabaseLabel.Text = StringTable.GetString(995271524);
        // 
        // checkBoxIpOnly
        // 
        this.checkBoxIpOnly.AutoSize = true;
        this.checkBoxIpOnly.Location = new System.Drawing.Point(254, 7);
        this.checkBoxIpOnly.Name = StringTable.GetString(995271542);
        this.checkBoxIpOnly.Size = new System.Drawing.Size(69, 17);
        this.checkBoxIpOnly.TabIndex = 102;
        this.checkBoxIpOnly.Text = StringTable.GetString(995271320);
        this.checkBoxIpOnly.UseVisualStyleBackColor = true;
        // 
        // panel_Project
        // 
        this.panel_Project.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.panel_Project.Controls.Add(this.comboBoxProject);
        this.panel_Project.Controls.Add(this.projectDatabaseLabel);
        this.panel_Project.Location = new System.Drawing.Point(302, 122);
        this.panel_Project.Name = StringTable.GetString(995271338);
        this.panel_Project.Size = new System.Drawing.Size(294, 28);
        this.panel_Project.TabIndex = 104;
        // 
        // comboBoxProject
        // 
        this.comboBoxProject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBoxProject.FormattingEnabled = true;
        this.comboBoxProject.Location = new System.Drawing.Point(82, 3);
        this.comboBoxProject.Name = StringTable.GetString(995271347);
        this.comboBoxProject.Size = new System.Drawing.Size(139, 21);
        this.comboBoxProject.TabIndex = 78;
        // 
        // radioButtonNewProject
        // 
        this.radioButtonNewProject.AutoSize = true;
        this.radioButtonNewProject.Location = new System.Drawing.Point(302, 54);
        this.radioButtonNewProject.Name = StringTable.GetString(995271377);
        this.radioButtonNewProject.Size = new System.Drawing.Size(265, 17);
        this.radioButtonNewProject.TabIndex = 105;
        this.radioButtonNewProject.TabStop = true;
        this.radioButtonNewProject.Text = StringTable.GetString(995271418);
        this.radioButtonNewProject.UseVisualStyleBackColor = true;
        // 
        // radioButtonSearchProject
        // 
        this.radioButtonSearchProject.AutoSize = true;
        this.radioButtonSearchProject.Location = new System.Drawing.Point(302, 76);
        this.radioButtonSearchProject.Name = StringTable.GetString(995271203);
        this.radioButtonSearchProject.Size = new System.Drawing.Size(294, 17);
        this.radioButtonSearchProject.TabIndex = 105;
        this.radioButtonSearchProject.TabStop = true;
        this.radioButtonSearchProject.Text = StringTable.GetString(995271247);
        this.radioButtonSearchProject.UseVisualStyleBackColor = true;
        // 
        // radioButtonFileExtractor
        // 
        this.radioButtonFileExtractor.AutoSize = true;
        this.radioButtonFileExtractor.Location = new System.Drawing.Point(302, 98);
        this.radioButtonFileExtractor.Name = StringTable.GetString(995271280);
        this.radioButtonFileExtractor.Size = new System.Drawing.Size(321, 17);
        this.radioButtonFileExtractor.TabIndex = 105;
        this.radioButtonFileExtractor.TabStop = true;
        this.radioButtonFileExtractor.Text = StringTable.GetString(995272065);
        this.radioButtonFileExtractor.UseVisualStyleBackColor = true;
        // 
        // panel7
        // 
        this.panel7.AutoSize = true;
        this.panel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.panel7.Location = new System.Drawing.Point(337, 343);
        this.panel7.Name = StringTable.GetString(995265679);
        this.panel7.Size = new System.Drawing.Size(0, 0);
        this.panel7.TabIndex = 104;
        // 
        // lbl_AutoDialingSetting
        // 
        this.lbl_AutoDialingSetting.AutoSize = true;
        this.lbl_AutoDialingSetting.Location = new System.Drawing.Point(272, 32);
        this.lbl_AutoDialingSetting.Name = StringTable.GetString(995272154);
        this.lbl_AutoDialingSetting.Size = new System.Drawing.Size(278, 13);
        this.lbl_AutoDialingSetting.TabIndex = 111;
        this.lbl_AutoDialingSetting.Text = StringTable.GetString(995272172);
        // 
        // rb_select_your_own_group
        // 
        this.rb_select_your_own_group.AutoSize = true;
        this.rb_select_your_own_group.Location = new System.Drawing.Point(275, 276);
        this.rb_select_your_own_group.Name = StringTable.GetString(995271980);
        this.rb_select_your_own_group.Size = new System.Drawing.Size(363, 17);
        this.rb_select_your_own_group.TabIndex = 112;
        this.rb_select_your_own_group.Text = StringTable.GetString(995271988);
        this.rb_select_your_own_group.UseVisualStyleBackColor = true;
        // 
        // panel_IpDatabase
        // 
        this.panel_IpDatabase.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.panel_IpDatabase.Controls.Add(this.comboBoxIpDatabase);
        this.panel_IpDatabase.Controls.Add(this.projectsIpLabel);
        this.panel_IpDatabase.Controls.Add(this.checkBoxIpOnly);
        this.panel_IpDatabase.Location = new System.Drawing.Point(275, 300);
        this.panel_IpDatabase.Name = StringTable.GetString(995271814);
        this.panel_IpDatabase.Size = new System.Drawing.Size(431, 51);
        this.panel_IpDatabase.TabIndex = 104;
        // 
        // comboBoxIpDatabase
        // 
        this.comboBoxIpDatabase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBoxIpDatabase.FormattingEnabled = true;
        this.comboBoxIpDatabase.Location = new System.Drawing.Point(109, 5);
        this.comboBoxIpDatabase.Name = StringTable.GetString(995271854);
        this.comboBoxIpDatabase.Size = new System.Drawing.Size(139, 21);
        this.comboBoxIpDatabase.TabIndex = 78;
        // 
        // projectsIpLabel
        // 
        this.projectsIpLabel.AutoSize = true;
        this.projectsIpLabel.Location = new System.Drawing.Point(24, 8);
        this.projectsIpLabel.Name = StringTable.GetString(995271856);
        this.projectsIpLabel.Size = new System.Drawing.Size(44, 13);
        this.projectsIpLabel.TabIndex = 77;
        this.projectsIpLabel.Text = StringTable.GetString(995271524);
        // 
        // panel_PublicIpProject
        // 
        this.panel_PublicIpProject.Controls.Add(this.lbl_public_ip_hint);
        this.panel_PublicIpProject.Controls.Add(this.btn_Add);
        this.panel_PublicIpProject.Controls.Add(this.textBox_OnlyPublicIpProject);
        this.panel_PublicIpProject.Controls.Add(this.lbl_project_id);
        this.panel_PublicIpProject.Location = new System.Drawing.Point(275, 193);
        this.panel_PublicIpProject.Name = StringTable.GetString(995271874);
        this.panel_PublicIpProject.Size = new System.Drawing.Size(492, 62);
        this.panel_PublicIpProject.TabIndex = 114;
        // 
        // lbl_public_ip_hint
        // 
        this.lbl_public_ip_hint.Location = new System.Drawing.Point(106, 28);
        this.lbl_public_ip_hint.Name = StringTable.GetString(995271889);
        this.lbl_public_ip_hint.Size = new System.Drawing.Size(255, 30);
        this.lbl_public_ip_hint.TabIndex = 76;
        this.lbl_public_ip_hint.Text = StringTable.GetString(995271907);
        // 
        // btn_Add
        // 
        this.btn_Add.BackColor = System.Drawing.SystemColors.Control;
        this.btn_Add.Location = new System.Drawing.Point(414, 3);
        this.btn_Add.Name = StringTable.GetString(995271768);
        this.btn_Add.Size = new System.Drawing.Size(75, 23);
        this.btn_Add.TabIndex = 1;
        this.btn_Add.Text = StringTable.GetString(995276218);
        this.btn_Add.UseVisualStyleBackColor = false;
        // 
        // textBox_OnlyPublicIpProject
        // 
        this.textBox_OnlyPublicIpProject.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.textBox_OnlyPublicIpProject.Location = new System.Drawing.Point(109, 5);
        this.textBox_OnlyPublicIpProject.Name = StringTable.GetString(995271806);
        this.textBox_OnlyPublicIpProject.Size = new System.Drawing.Size(299, 20);
        this.textBox_OnlyPublicIpProject.TabIndex = 0;
        // 
        // lbl_project_id
        // 
        this.lbl_project_id.AutoSize = true;
        this.lbl_project_id.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.lbl_project_id.Location = new System.Drawing.Point(18, 8);
        this.lbl_project_id.Name = StringTable.GetString(995272581);
        this.lbl_project_id.Size = new System.Drawing.Size(77, 13);
        this.lbl_project_id.TabIndex = 61;
        this.lbl_project_id.Text = StringTable.GetString(995272592);
        // 
        // checkBoxDisplayPublicIP
        // 
        this.checkBoxDisplayPublicIP.AutoSize = true;
        this.checkBoxDisplayPublicIP.Location = new System.Drawing.Point(275, 169);
        this.checkBoxDisplayPublicIP.Name = StringTable.GetString(995272637);
        this.checkBoxDisplayPublicIP.Size = new System.Drawing.Size(205, 17);
        this.checkBoxDisplayPublicIP.TabIndex = 115;
        this.checkBoxDisplayPublicIP.Text = StringTable.GetString(995272648);
        this.checkBoxDisplayPublicIP.UseVisualStyleBackColor = true;
        // 
        // DialerSettingsView
        // 
        this.BackColor = System.Drawing.Color.FromArgb(228, 235, 248);
        this.Controls.Add(this.checkBoxDisplayPublicIP);
        this.Controls.Add(this.panel_PublicIpProject);
        this.Controls.Add(this.rb_select_your_own_group);
        this.Controls.Add(this.lbl_AutoDialingSetting);
        this.Controls.Add(this.radioButtonFileExtractor);
        this.Controls.Add(this.panel7);
        this.Controls.Add(this.panel_IpDatabase);
        this.Controls.Add(this.panel_Project);
        this.Controls.Add(this.radioButtonSearchProject);
        this.Controls.Add(this.radioButtonNewProject);
        this.Controls.Add(this.panel5);
        this.Name = StringTable.GetString(995272700);
        this.Size = new System.Drawing.Size(767, 376);
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
        this.panel5.ResumeLayout(false);
        this.panel5.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        this.panel_Project.ResumeLayout(false);
        this.panel_Project.PerformLayout();
        this.panel_IpDatabase.ResumeLayout(false);
        this.panel_IpDatabase.PerformLayout();
        this.panel_PublicIpProject.ResumeLayout(false);
        this.panel_PublicIpProject.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}
