using System;

/// <summary>
/// The presenter of the call-settings dialog.
/// </summary>
internal sealed class DialerPresenter : ViewPresenter<DialerForm>
{
    public void UpdateState()
    {
        throw new NotImplementedException("The other pages and dialogs: welcome, project, options, call settings, message dialog, settings and help");
    }

    public void ChangeFilePath()
    {
        throw new NotImplementedException("The other pages and dialogs: welcome, project, options, call settings, message dialog, settings and help");
    }

    public void ChangeSecondFilePath()
    {
        throw new NotImplementedException("The other pages and dialogs: welcome, project, options, call settings, message dialog, settings and help");
    }

    public void AddItem()
    {
        throw new NotImplementedException("The other pages and dialogs: welcome, project, options, call settings, message dialog, settings and help");
    }

    public void ClearItems()
    {
        throw new NotImplementedException("The other pages and dialogs: welcome, project, options, call settings, message dialog, settings and help");
    }
}
