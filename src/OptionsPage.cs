using System;
using System.Windows.Forms;

/// <summary>
/// The options page. It has no view of its own: activating it opens the call-settings dialog over
/// the call settings of the current calling list.
/// </summary>
internal sealed class OptionsPage : IPagePresenter
{
    public Control GetControl()
    {
        return null;
    }

    public Control GetToolbar()
    {
        return null;
    }

    public bool IsModified()
    {
        return false;
    }

    public void Activate(bool added)
    {
        using (DialerForm form = new DialerForm())
        {
            new DialerPresenter(ContactData.Default).SetView(form);
            form.ShowDialog(Program.GetMainForm());
        }
    }

    /// <summary>
    /// The settings are stored when the dialog closes, so the page itself is never modified.
    /// </summary>
    public void AddModifiedChanged(EventHandler<EventArgs> handler)
    {
    }

    /// <summary>
    /// An error of the dialog reaches the command that opened it, so the page itself never fails.
    /// </summary>
    public void AddFailed(EventHandler<EventArgs> handler)
    {
    }
}
