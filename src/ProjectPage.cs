/// <summary>
/// The project page, shown when a file has been loaded: the page MainWindow presents.
/// </summary>
internal sealed class ProjectPage : MainWindow
{
}
