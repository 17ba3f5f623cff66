using System;
using System.Windows.Forms;
using AutoDialerOperator.UI;

/// <summary>
/// The presenter of a page of the main window: it creates its view on first use and reports
/// whether the page is modified or has failed.
/// </summary>
internal abstract class PresenterBase<T> : ViewPresenter<T>, IPagePresenter where T : Control, IView
{
    private bool initialized;
    private bool modified;
    private EventHandler<EventArgs> modifiedChanged;
    private EventHandler<EventArgs> failed;

    public virtual Type ViewType
    {
        get { return typeof(T); }
    }

    public virtual Type ControllerType
    {
        get { return this.GetType(); }
    }

    public bool IsEditable { get; set; }

    /// <summary>
    /// The page's view, created from ViewType and bound to this presenter on the first call.
    /// </summary>
    public Control GetControl()
    {
        if (this.GetView() == null)
        {
            this.SetView((T)Activator.CreateInstance(this.ViewType));
        }
        return this.GetView();
    }

    /// <summary>
    /// No page of the program carries a toolbar of its own.
    /// </summary>
    public Control GetToolbar()
    {
        return null;
    }

    public bool IsModified()
    {
        return this.modified;
    }

    /// <summary>
    /// Runs OnLoad until the page marks itself initialized, then tells the page its controls are
    /// shown; added is true when the view has just been put on the main window.
    /// </summary>
    public void Activate(bool added)
    {
        if (!this.initialized)
        {
            this.OnLoad();
        }
        this.OnUserControlsLoaded(added);
    }

    public void AddModifiedChanged(EventHandler<EventArgs> handler)
    {
        this.modifiedChanged += handler;
    }

    public void AddFailed(EventHandler<EventArgs> handler)
    {
        this.failed += handler;
    }

    public virtual void OnUserControlsLoaded(bool added)
    {
    }

    protected override void OnInitialized()
    {
        base.OnInitialized();
        this.OnInitialize();
    }

    protected virtual void OnInitialize()
    {
    }

    protected virtual void OnLoad()
    {
    }

    protected void SetInitialized(bool value)
    {
        this.initialized = value;
    }

    protected void SetModified(bool value)
    {
        if (this.modified != value)
        {
            this.modified = value;
            EventRaiser.RaiseEvent(this.modifiedChanged, this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// A failed command is reported to the main window before the error is shown.
    /// </summary>
    protected override void HandleException(Exception ex)
    {
        EventRaiser.RaiseEvent(this.failed, this, EventArgs.Empty);
        base.HandleException(ex);
    }
}
