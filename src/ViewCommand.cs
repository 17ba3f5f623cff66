/// <summary>
/// A command a view hands to its presenter.
/// </summary>
public delegate void ViewCommand();
