using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The CSV import settings form.
/// </summary>
partial class CsvImportForm {
  #region Private methods

  /// <summary>
  /// Disposes the specified object.
  /// </summary>
  /// <param name="o">The object.</param>
  private void Dispose(IDisposable o) {
    if (o != null) {
      o.Dispose();
    }
  }

  /// <summary>
  /// Clean up any resources being used.
  /// </summary>
  /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
  protected override void Dispose(bool disposing) {
    if (disposing && (this.components != null)) {
      components.Dispose();
    }
    if (disposing) {
      Dispose(boldFont);
      Dispose(disabledBrush);
    }
    base.Dispose(disposing);
  }
  #endregion

  #region Windows Form Designer generated code

  /// <summary>
  /// Required method for Designer support - do not modify
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent() {
    DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
    columnsRangeCheckBox = new CheckBox();
    mandatoryOrderCodeCheckBox = new CheckBox();
    orderCodeRepeatNumericUpDown = new NumericUpDown();
    cancelButton = new Button();
    label1 = new Label();
    okButton = new Button();
    label3 = new Label();
    orderNumbersDataGridView = new DataGridView();
    label5 = new Label();
    label4 = new Label();
    columnX10NumericUpDown = new NumericUpDown();
    verificationCodeCheckBox = new CheckBox();
    columnsNumericUpDown = new NumericUpDown();
    label6 = new Label();
    soundDirectoryTextBox = new Label();
    ((ISupportInitialize)(orderCodeRepeatNumericUpDown)).BeginInit();
    ((ISupportInitialize)(orderNumbersDataGridView)).BeginInit();
    ((ISupportInitialize)(columnX10NumericUpDown)).BeginInit();
    ((ISupportInitialize)(columnsNumericUpDown)).BeginInit();
    SuspendLayout();
    // 
    // columnsRangeCheckBox
    // 
    columnsRangeCheckBox.AutoSize = true;
    columnsRangeCheckBox.Checked = true;
    columnsRangeCheckBox.CheckState = CheckState.Checked;
    columnsRangeCheckBox.Location = new System.Drawing.Point(12, 391);
    columnsRangeCheckBox.Name = "columnsRangeCheckBox";
    columnsRangeCheckBox.Size = new System.Drawing.Size(234, 17);
    columnsRangeCheckBox.TabIndex = 6;
    columnsRangeCheckBox.Text = "Diapazoniniu isdestuciu spausdinimo numeriu";
    columnsRangeCheckBox.UseVisualStyleBackColor = true;
    // 
    // mandatoryOrderCodeCheckBox
    // 
    mandatoryOrderCodeCheckBox.AutoSize = true;
    mandatoryOrderCodeCheckBox.Checked = true;
    mandatoryOrderCodeCheckBox.CheckState = CheckState.Checked;
    mandatoryOrderCodeCheckBox.Location = new System.Drawing.Point(271, 58);
    mandatoryOrderCodeCheckBox.Name = "mandatoryOrderCodeCheckBox";
    mandatoryOrderCodeCheckBox.Size = new System.Drawing.Size(300, 17);
    mandatoryOrderCodeCheckBox.TabIndex = 2;
    mandatoryOrderCodeCheckBox.Text = "Pasirinkti isdestyti privaloma uzsakymo numeri";
    mandatoryOrderCodeCheckBox.UseVisualStyleBackColor = true;
    // 
    // orderCodeRepeatNumericUpDown
    // 
    orderCodeRepeatNumericUpDown.Location = new System.Drawing.Point(174, 30);
    orderCodeRepeatNumericUpDown.Name = "orderCodeRepeatNumericUpDown";
    orderCodeRepeatNumericUpDown.Size = new System.Drawing.Size(88, 20);
    orderCodeRepeatNumericUpDown.TabIndex = 0;
    // 
    // cancelButton
    // 
    cancelButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
    cancelButton.DialogResult = DialogResult.Cancel;
    cancelButton.Location = new System.Drawing.Point(523, 387);
    cancelButton.Name = "cancelButton";
    cancelButton.Size = new System.Drawing.Size(75, 23);
    cancelButton.TabIndex = 8;
    cancelButton.Text = "Cancel";
    cancelButton.UseVisualStyleBackColor = true;
    // 
    // label1
    // 
    label1.AutoSize = true;
    label1.Location = new System.Drawing.Point(46, 35);
    label1.Name = "label1";
    label1.Size = new System.Drawing.Size(54, 13);
    label1.TabIndex = 21;
    label1.Text = "Kartojimu skaicius";
    // 
    // okButton
    // 
    okButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
    okButton.DialogResult = DialogResult.OK;
    okButton.Location = new System.Drawing.Point(442, 387);
    okButton.Name = "okButton";
    okButton.Size = new System.Drawing.Size(75, 23);
    okButton.TabIndex = 7;
    okButton.Text = "OK";
    okButton.UseVisualStyleBackColor = true;
    // 
    // label3
    // 
    label3.AutoSize = true;
    label3.Location = new System.Drawing.Point(46, 134);
    label3.Name = "label3";
    label3.Size = new System.Drawing.Size(113, 13);
    label3.TabIndex = 19;
    label3.Text = "Skambucio katalogas:";
    // 
    // orderNumbersDataGridView
    // 
    orderNumbersDataGridView.AllowUserToResizeRows = false;
    orderNumbersDataGridView.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) 
            | AnchorStyles.Right)));
    orderNumbersDataGridView.BorderStyle = BorderStyle.Fixed3D;
    orderNumbersDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
    dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
    dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
    dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
    dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
    dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Window;
    dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
    dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
    orderNumbersDataGridView.DefaultCellStyle = dataGridViewCellStyle1;
    orderNumbersDataGridView.Location = new System.Drawing.Point(8, 185);
    orderNumbersDataGridView.Name = "orderNumbersDataGridView";
    orderNumbersDataGridView.ReadOnly = true;
    orderNumbersDataGridView.RowHeadersWidth = 35;
    orderNumbersDataGridView.RowTemplate.Height = 20;
    orderNumbersDataGridView.RowTemplate.Resizable = DataGridViewTriState.False;
    orderNumbersDataGridView.Size = new System.Drawing.Size(590, 193);
    orderNumbersDataGridView.TabIndex = 5;
    orderNumbersDataGridView.VirtualMode = true;
    orderNumbersDataGridView.CellPainting += new DataGridViewCellPaintingEventHandler(OrderNumbersDataGridViewCellPainting);
    // 
    // label5
    // 
    label5.AutoSize = true;
    label5.Location = new System.Drawing.Point(10, 10);
    label5.Name = "label5";
    label5.Size = new System.Drawing.Size(365, 13);
    label5.TabIndex = 26;
    label5.Text = "Kartojimo pradzioje iskart nuo pirmo (Esant vadovaujantis registracijos numeriu):";
    // 
    // label4
    // 
    label4.AutoSize = true;
    label4.Location = new System.Drawing.Point(46, 58);
    label4.Name = "label4";
    label4.Size = new System.Drawing.Size(119, 13);
    label4.TabIndex = 21;
    label4.Text = "Skambintu numeriu skc:";
    // 
    // columnX10NumericUpDown
    // 
    columnX10NumericUpDown.Location = new System.Drawing.Point(174, 56);
    columnX10NumericUpDown.Name = "columnX10NumericUpDown";
    columnX10NumericUpDown.Size = new System.Drawing.Size(88, 20);
    columnX10NumericUpDown.TabIndex = 1;
    // 
    // verificationCodeCheckBox
    // 
    verificationCodeCheckBox.AutoSize = true;
    verificationCodeCheckBox.Location = new System.Drawing.Point(174, 109);
    verificationCodeCheckBox.Name = "verificationCodeCheckBox";
    verificationCodeCheckBox.Size = new System.Drawing.Size(124, 17);
    verificationCodeCheckBox.TabIndex = 3;
    verificationCodeCheckBox.Text = "Isdestyti patvirtinima";
    verificationCodeCheckBox.UseVisualStyleBackColor = true;
    // 
    // columnsNumericUpDown
    // 
    columnsNumericUpDown.Location = new System.Drawing.Point(174, 132);
    columnsNumericUpDown.Name = "columnsNumericUpDown";
    columnsNumericUpDown.Size = new System.Drawing.Size(88, 20);
    columnsNumericUpDown.TabIndex = 4;
    // 
    // label6
    // 
    label6.AutoSize = true;
    label6.Location = new System.Drawing.Point(10, 89);
    label6.Name = "label6";
    label6.Size = new System.Drawing.Size(399, 13);
    label6.TabIndex = 26;
    label6.Text = "Skambintu prisegtukai skaiciuojami is tos paciu kartu skambinimo vertes ir kaitaliojami su zemiau ivestalangeliu:";
    // 
    // soundDirectoryTextBox
    // 
    soundDirectoryTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
    soundDirectoryTextBox.AutoEllipsis = true;
    soundDirectoryTextBox.Location = new System.Drawing.Point(10, 168);
    soundDirectoryTextBox.Name = "soundDirectoryTextBox";
    soundDirectoryTextBox.Size = new System.Drawing.Size(583, 14);
    soundDirectoryTextBox.TabIndex = 27;
    soundDirectoryTextBox.Text = "Skambutis:";
    // 
    // CsvImportForm
    // 
    AcceptButton = okButton;
    AutoScaleMode = AutoScaleMode.None;
    CancelButton = cancelButton;
    ClientSize = new System.Drawing.Size(605, 418);
    Controls.Add(soundDirectoryTextBox);
    Controls.Add(label6);
    Controls.Add(label5);
    Controls.Add(verificationCodeCheckBox);
    Controls.Add(columnsRangeCheckBox);
    Controls.Add(mandatoryOrderCodeCheckBox);
    Controls.Add(columnsNumericUpDown);
    Controls.Add(columnX10NumericUpDown);
    Controls.Add(orderCodeRepeatNumericUpDown);
    Controls.Add(label4);
    Controls.Add(cancelButton);
    Controls.Add(label1);
    Controls.Add(okButton);
    Controls.Add(label3);
    Controls.Add(orderNumbersDataGridView);
    Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
    FormBorderStyle = FormBorderStyle.FixedDialog;
    MaximizeBox = false;
    MinimizeBox = false;
    Name = "SettingsView";
    ShowIcon = false;
    ShowInTaskbar = false;
    SizeGripStyle = SizeGripStyle.Hide;
    StartPosition = FormStartPosition.CenterParent;
    Text = "SettingsView";
    ((ISupportInitialize)(orderCodeRepeatNumericUpDown)).EndInit();
    ((ISupportInitialize)(orderNumbersDataGridView)).EndInit();
    ((ISupportInitialize)(columnX10NumericUpDown)).EndInit();
    ((ISupportInitialize)(columnsNumericUpDown)).EndInit();
    ResumeLayout(false);
    PerformLayout();

  }
  #endregion

  #region Private variables

  /// <summary>
  /// Required designer variable.
  /// </summary>
  private IContainer components = null;
  private EventHandler<DataGridViewCellValueEventArgs> cellValueRequested;
  private Font boldFont;
  private Brush blackBrush = Brushes.Black;
  private Brush blueBrush = Brushes.Blue;
  private Brush disabledBrush = new SolidBrush(SystemColors.ControlLight);
  private string[] columnHeaders;
  private CheckBox columnsRangeCheckBox;
  private CheckBox mandatoryOrderCodeCheckBox;
  private NumericUpDown orderCodeRepeatNumericUpDown;
  private Button cancelButton;
  private Label label1;
  private Button okButton;
  private Label label3;
  private DataGridView orderNumbersDataGridView;
  private Label label5;
  private Label label4;
  private NumericUpDown columnX10NumericUpDown;
  private CheckBox verificationCodeCheckBox;
  private NumericUpDown columnsNumericUpDown;
  private Label label6;
  private Label soundDirectoryTextBox;
  private CsvImportPresenter presenter = null;
  #endregion
}
