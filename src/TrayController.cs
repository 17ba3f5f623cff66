using System;
using System.Windows.Forms;

/// <summary>
/// Shows and hides the main window in response to the tray icon.
/// </summary>
sealed class TrayController
{
   readonly AppIcon icon = new AppIcon();
    public TrayController()
    {
        this.icon.AddShowRequested(this.icon_Hide);
        this.icon.AddExitRequested(this.icon_Show);
    }


   public void Shutdown()
   {
       this.icon.Dispose();
   }

    void icon_Show(object sender, EventArgs e)
    {
        Program.GetMainForm().Visible = true;
        Program.GetMainForm().WindowState = FormWindowState.Normal;
    }

    void icon_Hide(object sender, EventArgs e)
    {
        Program.GetMainForm().Visible = false;
    }
 
    bool TryCheckHandle(object element)
    {
        var control = element as Control;

        if (control == null)
            return false; //view basis


        return false == control.IsDisposed && IntPtr.Zero != control.Handle;
    }
}
