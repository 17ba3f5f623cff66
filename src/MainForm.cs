using System;
using System.Windows.Forms;
using AutoDialerOperator.UI;

/// <summary>
/// The main window: a content panel for the pages, the title, and the save, tools and licence state.
/// </summary>
internal sealed class MainForm : Form, IView
{
    public void BindPresenter<TView>(ViewPresenter<TView> presenter) where TView : Control, IView
    {
        throw new NotImplementedException("Build, start and CI: make the whole program compile, start it, and give it its README and .ci/run");
    }

    public Control GetContentPanel()
    {
        throw new NotImplementedException("Build, start and CI: make the whole program compile, start it, and give it its README and .ci/run");
    }

    public DialerViewBase GetCurrentView()
    {
        throw new NotImplementedException("Build, start and CI: make the whole program compile, start it, and give it its README and .ci/run");
    }

    public void SetTitle(string title)
    {
        throw new NotImplementedException("Build, start and CI: make the whole program compile, start it, and give it its README and .ci/run");
    }

    public void SetLicensed(bool value)
    {
        throw new NotImplementedException("Build, start and CI: make the whole program compile, start it, and give it its README and .ci/run");
    }

    public void SetPageVisible(bool value)
    {
        throw new NotImplementedException("Build, start and CI: make the whole program compile, start it, and give it its README and .ci/run");
    }

    public void SetSaveEnabled(bool value)
    {
        throw new NotImplementedException("Build, start and CI: make the whole program compile, start it, and give it its README and .ci/run");
    }

    public void SetTools(Control toolbar)
    {
        throw new NotImplementedException("Build, start and CI: make the whole program compile, start it, and give it its README and .ci/run");
    }

    public void SetToolsEnabled(bool value)
    {
        throw new NotImplementedException("Build, start and CI: make the whole program compile, start it, and give it its README and .ci/run");
    }
}
