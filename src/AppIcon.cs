using System;
using System.ComponentModel;
using Voice2Phone.Library.Helpers;

/// <summary>
/// Tray icon of the application with its context menu.
/// </summary>
sealed partial class AppIcon : Component
{
    EventHandler<EventArgs> exit = null;
    EventHandler<EventArgs> windown_show = null;

    public void AddShowRequested(EventHandler<EventArgs> value)
    {
        this.windown_show += value;
    }

    public void RemoveShowRequested(EventHandler<EventArgs> value)
    {
        this.windown_show -= value;
    }

    public void AddExitRequested(EventHandler<EventArgs> value)
    {
        this.exit += value;
    }

    public void RemoveExitRequested(EventHandler<EventArgs> value)
    {
        this.exit -= value;
    }

    protected void OnShowRequested(EventArgs e)
    {
        EventHelper.Fire(this.windown_show, this, e);
    }

    protected void OnExitRequested(EventArgs e)
    {
        EventHelper.Fire(this.exit, this, e);
    }

    
} //class: AppIcon
