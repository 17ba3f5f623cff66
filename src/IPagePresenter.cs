using System;
using System.Windows.Forms;

/// <summary>
/// A page of the main window as the main presenter drives it.
/// </summary>
internal interface IPagePresenter
{
    Control GetControl();

    Control GetToolbar();

    bool IsModified();

    void Activate(bool added);

    void AddModifiedChanged(EventHandler<EventArgs> handler);

    void AddFailed(EventHandler<EventArgs> handler);
}
