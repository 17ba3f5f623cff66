using System.Drawing;
using System.Windows.Forms;
using AutoDialerOperator.UI;

/// <summary>
/// The message dialog: title, header image, icon, message and a check box, with the buttons whose
/// commands MessagePresenter serves.
/// </summary>
internal sealed class DialogView : Form, IView
{
    private readonly PictureBox headerBox = new PictureBox();
    private readonly PictureBox iconBox = new PictureBox();
    private readonly TextBox messageBox = new TextBox();
    private readonly CheckBox checkBox = new CheckBox();
    private readonly FlowLayoutPanel buttonPanel = new FlowLayoutPanel();
    private readonly Button sendButton = new Button();
    private readonly Button websiteButton = new Button();
    private readonly Button supportButton = new Button();
    private readonly Button purchaseButton = new Button();
    private readonly Button contactButton = new Button();
    private readonly Button closeButton = new Button();

    public DialogView()
    {
        this.InitializeComponent();
    }

    public void BindPresenter<TView>(ViewPresenter<TView> presenter) where TView : Control, IView
    {
        MessagePresenter messages = (MessagePresenter)(object)presenter;
        messages.RegisterClickHandler(this.sendButton, new ViewCommand(messages.LogProductRecord));
        messages.RegisterClickHandler(this.websiteButton, new ViewCommand(messages.OpenWebsite));
        messages.RegisterClickHandler(this.supportButton, new ViewCommand(messages.OpenSupportPage));
        messages.RegisterClickHandler(this.purchaseButton, new ViewCommand(messages.OpenPurchasePage));
        messages.RegisterClickHandler(this.contactButton, new ViewCommand(messages.OpenContactPage));
        messages.RegisterClickHandler(this.checkBox, new ViewCommand(messages.ToggleCheckedState));
    }

    public void SetTitle(string title)
    {
        this.Text = title;
    }

    public void SetHeaderImage(Image image)
    {
        this.headerBox.Image = image;
    }

    public void SetIcon(Image icon)
    {
        this.iconBox.Image = icon;
    }

    public string GetMessage()
    {
        return this.messageBox.Text;
    }

    public void SetMessage(string text)
    {
        this.messageBox.Text = text;
    }

    public bool IsChecked()
    {
        return this.checkBox.Checked;
    }

    public void SetChecked(bool value)
    {
        this.checkBox.Checked = value;
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.headerBox.Location = new Point(12, 12);
        this.headerBox.Size = new Size(220, 15);
        this.iconBox.Location = new Point(12, 39);
        this.iconBox.Size = new Size(32, 32);
        this.iconBox.SizeMode = PictureBoxSizeMode.CenterImage;
        this.messageBox.Location = new Point(56, 39);
        this.messageBox.Size = new Size(456, 150);
        this.messageBox.Multiline = true;
        this.messageBox.ScrollBars = ScrollBars.Both;
        this.checkBox.AutoCheck = false;
        this.checkBox.AutoSize = true;
        this.checkBox.Location = new Point(56, 197);
        this.buttonPanel.Location = new Point(12, 225);
        this.buttonPanel.Size = new Size(500, 31);
        this.AddButton(this.sendButton, "Send");
        this.AddButton(this.websiteButton, "Website");
        this.AddButton(this.supportButton, "Support");
        this.AddButton(this.purchaseButton, "Purchase");
        this.AddButton(this.contactButton, "Contact");
        this.AddButton(this.closeButton, "Close");
        this.closeButton.DialogResult = DialogResult.Cancel;
        this.CancelButton = this.closeButton;
        this.Controls.AddRange(new Control[] { this.headerBox, this.iconBox, this.messageBox, this.checkBox, this.buttonPanel });
        this.ClientSize = new Size(524, 266);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.ResumeLayout(false);
    }

    private void AddButton(Button button, string text)
    {
        button.Text = text;
        button.AutoSize = true;
        this.buttonPanel.Controls.Add(button);
    }
}
