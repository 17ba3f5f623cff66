using System.Windows.Forms;

/// <summary>
/// Asks the user for the serial-number request: the message dialog shows the program's version,
/// and its send button records what the user confirms there.
/// </summary>
internal sealed class SerialNumberPresenter
{
    public void Show(IWin32Window owner)
    {
        MessagePresenter.ShowMessage(DialogKind.ProductSerialNumber, Program.GetVersionTitle(), owner);
    }
}
