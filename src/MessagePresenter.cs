/*
 * Shows a message in one shared dialog view, either in serial-number mode or in training mode.
 * ShowMessage sets the view's title, header image, icon, check state and taskbar visibility for
 * the mode, records the mode in displayMode, then shows the dialog modally. While the dialog is
 * open, the instance methods start processes from looked-up strings, flip the check state, or send
 * the message text to a products log and close the dialog. LogProductRecord reads displayMode, so
 * it relies on ShowMessage having run first.
 */
using AutoDialerOperator.LogService;
using AutoDialerOperator.UI;
using System.Drawing;
using System.Windows.Forms;

#region MessagePresenter
internal sealed class MessagePresenter : ViewPresenter<DialogView>
{
    /// <summary>
    /// Set by ShowMessage and read by LogProductRecord to choose which log key goes with the
    /// record.
    /// </summary>
    private DialogKind displayMode = DialogKind.ProductSerialNumber;

    #region Constructors
    /// <summary>
    /// Private, so the static displayer below is the only instance; SetView binds the new
    /// DialogView back to this presenter.
    /// </summary>
    private MessagePresenter() : base()
    {
        SetView(new DialogView());
    }
    #endregion

    #region Private static fields
    /// <summary>
    /// One view is reused across calls, so ShowMessage has to reset each mode-dependent setting on
    /// every call.
    /// </summary>
    private static MessagePresenter displayer = new MessagePresenter();
    #endregion

    #region Public static methods
    public static void ShowMessage(
        DialogKind mode, string message, IWin32Window owner)
    {
        // Any mode other than ProductSerialNumber takes the training branch.
        if (mode == DialogKind.ProductSerialNumber)
        {
            displayer.GetView().SetTitle(
                ImageResources.GetAboutSnProductTitle());
            displayer.GetView().SetHeaderImage(
                ImageResources.GetAboutSnImage());
            displayer.GetView().SetIcon(
                SystemIcons.Error.ToBitmap());
            displayer.GetView().SetChecked(false);
            displayer.GetView().ShowInTaskbar = true;
        }
        else
        {
            displayer.GetView().SetTitle(
                ImageResources.GetAboutAddTrainingTitle());
            displayer.GetView().SetHeaderImage(
                ImageResources.GetAboutAddTrainingImage());
            displayer.GetView().SetIcon(
                SystemIcons.Information.ToBitmap());
            displayer.GetView().SetChecked(true);
            displayer.GetView().ShowInTaskbar = false;
        }

        displayer.displayMode = mode;
        displayer.GetView().SetMessage(message);
        // Blocks until the dialog closes, with owner as the parent window.
        displayer.GetView().ShowDialog(owner);
    }

    public static MessagePresenter GetInstance()
    {
        return displayer;
    }
    #endregion

    #region Public methods
    public void OpenWebsite()
    {
        System.Diagnostics.Process.Start(
            StringTable.Get(995266448));
    }

    public void OpenSupportPage()
    {
        System.Diagnostics.Process.Start(
            StringTable.Get(995266510));
    }

    public void OpenPurchasePage()
    {
        System.Diagnostics.Process.Start(
            StringTable.Get(995266543));
    }

    public void OpenContactPage()
    {
        System.Diagnostics.Process.Start(
            StringTable.Get(995266510));
    }

    public void ToggleCheckedState()
    {
        GetView().SetChecked(!GetView().IsChecked());
    }

    public void LogProductRecord()
    {
        // The current cursor is saved so the finally block can restore it even if the log call
        // throws.
        Cursor cursor = Program.GetMainForm().Cursor;
        Program.GetMainForm().Cursor = Cursors.WaitCursor;
        // Repaints the main form so the wait cursor appears before the log call blocks.
        Program.GetMainForm().Update();

        try
        {
            using (ProductsLog log = new ProductsLog())
            {
                log.Url = StringTable.Get(995266329);
                log.AddRecord(
                    StringTable.Get(995266374),
                    displayMode == DialogKind.ProductSerialNumber
                        ? ImageResources.GetLogSnKey()
                        : ImageResources.GetLogTrainingKey(),
                    GetView().GetMessage());
            }
        }
        finally
        {
            Program.GetMainForm().Cursor = cursor;
            // The dialog closes even when AddRecord throws, and the exception still passes on to
            // the caller.
            GetView().Close();
        }
    }
    #endregion
}
#endregion
