/// <summary>
/// The project page, shown when a file has been loaded.
/// </summary>
internal sealed class ProjectPage : PresenterBase<DialerSettingsView>
{
}
