using System;
using System.Windows.Forms;

/// <summary>
/// Asks the user to confirm and saves the current document.
/// </summary>
internal sealed class InputPresenter
{
    public void ConfirmAndSave(IWin32Window owner)
    {
        throw new NotImplementedException("The other pages and dialogs: welcome, project, options, call settings, message dialog, settings and help");
    }
}
