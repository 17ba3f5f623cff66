using System;
using System.Windows.Forms;
using AutoDialerOperator.UI;

/// <summary>
/// The presenter of a page of the main window: it creates its view on first use and reports
/// whether the page is modified or has failed.
/// </summary>
internal abstract class PresenterBase<T> : ViewPresenter<T>, ICallEvents where T : Control, IView
{
    public virtual Type ViewType
    {
        get { throw new NotImplementedException("Build, start and CI: make the whole program compile, start it, and give it its README and .ci/run"); }
    }

    public virtual Type ControllerType
    {
        get { throw new NotImplementedException("Build, start and CI: make the whole program compile, start it, and give it its README and .ci/run"); }
    }

    public bool IsEditable { get; set; }

    public Control GetControl()
    {
        throw new NotImplementedException("Build, start and CI: make the whole program compile, start it, and give it its README and .ci/run");
    }

    public Control GetToolbar()
    {
        throw new NotImplementedException("Build, start and CI: make the whole program compile, start it, and give it its README and .ci/run");
    }

    public bool IsModified()
    {
        throw new NotImplementedException("Build, start and CI: make the whole program compile, start it, and give it its README and .ci/run");
    }

    public void Activate(bool added)
    {
        throw new NotImplementedException("Build, start and CI: make the whole program compile, start it, and give it its README and .ci/run");
    }

    public void AddModifiedChanged(EventHandler<EventArgs> handler)
    {
        throw new NotImplementedException("Build, start and CI: make the whole program compile, start it, and give it its README and .ci/run");
    }

    public void AddFailed(EventHandler<EventArgs> handler)
    {
        throw new NotImplementedException("Build, start and CI: make the whole program compile, start it, and give it its README and .ci/run");
    }

    public virtual void OnUserControlsLoaded(bool state)
    {
        throw new NotImplementedException("Build, start and CI: make the whole program compile, start it, and give it its README and .ci/run");
    }

    protected virtual void OnInitialize()
    {
        throw new NotImplementedException("Build, start and CI: make the whole program compile, start it, and give it its README and .ci/run");
    }

    protected virtual void OnLoad()
    {
        throw new NotImplementedException("Build, start and CI: make the whole program compile, start it, and give it its README and .ci/run");
    }

    protected void SetInitialized(bool value)
    {
        throw new NotImplementedException("Build, start and CI: make the whole program compile, start it, and give it its README and .ci/run");
    }
}
