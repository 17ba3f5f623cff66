/// <summary>
/// The project page, shown when a file has been loaded: the page DialerSettingsPresenter presents.
/// </summary>
internal sealed class ProjectPage : DialerSettingsPresenter
{
}
