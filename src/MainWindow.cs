using System;

/// <summary>
/// The presenter of the project page's settings view.
/// </summary>
internal sealed class MainWindow : PresenterBase<DialerSettingsView>
{
    public void TryRestoreAssignedSettings()
    {
        throw new NotImplementedException("The other pages and dialogs: welcome, project, options, call settings, message dialog, settings and help");
    }
}
