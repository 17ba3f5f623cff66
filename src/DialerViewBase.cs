using System.Windows.Forms;
using AutoDialerOperator.UI;

/// <summary>
/// Base view for the dialer screens, holding an error provider and the bound presenter.
/// </summary>
class DialerViewBase : UserControl, IView
{
    System.ComponentModel.IContainer components;
    protected ErrorProvider errorProvider;
    IPagePresenter presenter;

    /// <summary>
    /// Constructor
    /// </summary>
    public DialerViewBase()
    {
        InitializeComponent();
    }

    public virtual void BindPresenter<TView>(ViewPresenter<TView> presenter) where TView : Control, IView
    {
        this.SetPresenter((IPagePresenter)(object)presenter);
    }

    public IPagePresenter GetPresenter()
    {
        return this.presenter;
    }

    void SetPresenter(IPagePresenter value)
    {
        this.presenter = value;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
        this.SuspendLayout();
        // 
        // errorProvider
        // 
        this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
        this.errorProvider.ContainerControl = this;
        this.errorProvider.RightToLeft = true;
        // 
        // DialerViewBase
        // 
        this.Name = "View";
        this.Size = new System.Drawing.Size(580, 333);
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();

        this.ResumeLayout(false);
    }

    #endregion
}
