using System.ComponentModel;
using System.Windows.Forms;
using global::Voice2Phone.Library.Helpers;

/// <summary>
/// Represents a small popup panel shaped by its background image.
/// </summary>
partial class PromptControl {
  #region Private methods

  /// <summary>
  /// Clean up any resources being used.
  /// </summary>
  /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
  protected override void Dispose(bool disposing) {
    if (disposing && (this.components != null)) {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  #region Windows Form Designer generated code

  /// <summary>
  /// Required method for Designer support - do not modify
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent() {
    statusLabel = new Label();
    infoLabel = new Label();
    orderLabel = new Label();
    cancelButton = new Button();
    closeButton = new Button();
    SuspendLayout();
    // 
    // statusLabel
    // 
    statusLabel.AutoEllipsis = true;
    statusLabel.Location = new System.Drawing.Point(15, 55);
    statusLabel.Name = "statusLabel";
    statusLabel.Size = new System.Drawing.Size(215, 17);
    statusLabel.TabIndex = 7;
    statusLabel.Text = "status";
    // 
    // infoLabel
    // 
    infoLabel.AutoEllipsis = true;
    infoLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
    infoLabel.Location = new System.Drawing.Point(15, 30);
    infoLabel.Name = "infoLabel";
    infoLabel.Size = new System.Drawing.Size(218, 14);
    infoLabel.TabIndex = 6;
    infoLabel.Text = "info";
    // 
    // orderLabel
    // 
    orderLabel.AutoEllipsis = true;
    orderLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
    orderLabel.Location = new System.Drawing.Point(15, 13);
    orderLabel.Name = "orderLabel";
    orderLabel.Size = new System.Drawing.Size(218, 14);
    orderLabel.TabIndex = 5;
    orderLabel.Text = "order";
    // 
    // cancelButton
    // 
    cancelButton.BackColor = System.Drawing.SystemColors.Control;
    cancelButton.Image = ImageResources.img_cancel32x32;
    cancelButton.Location = new System.Drawing.Point(125, 82);
    cancelButton.Name = "cancelButton";
    cancelButton.Size = new System.Drawing.Size(102, 25);
    cancelButton.TabIndex = 3;
    cancelButton.Text = "&Kitas";
    cancelButton.TextImageRelation = TextImageRelation.ImageBeforeText;
    cancelButton.UseVisualStyleBackColor = false;
    // 
    // closeButton
    // 
    closeButton.BackColor = System.Drawing.SystemColors.Control;
    closeButton.Image = ImageResources.img_close32x32;
    closeButton.Location = new System.Drawing.Point(15, 82);
    closeButton.Name = "closeButton";
    closeButton.Size = new System.Drawing.Size(102, 25);
    closeButton.TabIndex = 4;
    closeButton.Text = "&Close";
    closeButton.TextImageRelation = TextImageRelation.ImageBeforeText;
    closeButton.UseVisualStyleBackColor = false;
    // 
    // PromptControl
    // 
    AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    AutoScaleMode = AutoScaleMode.Font;
    BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(235)))), ((int)(((byte)(248)))));
    BackgroundImage = ImageResources.img_full;
    BackgroundImageLayout = ImageLayout.None;
    Controls.Add(statusLabel);
    Controls.Add(infoLabel);
    Controls.Add(orderLabel);
    Controls.Add(cancelButton);
    Controls.Add(closeButton);
    Name = "StatusView";
    Size = new System.Drawing.Size(265, 127);
    ResumeLayout(false);
  }
  #endregion
  #endregion
  #region Private variables

  /// <summary>
  /// Required designer variable.
  /// </summary>
  private IContainer components = null;
  private Label statusLabel;
  private Label infoLabel;
  private Label orderLabel;
  private Button cancelButton;
  private Button closeButton;
  private RowPopupPositioner presenter;
  #endregion
}
