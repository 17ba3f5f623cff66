using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A label that takes the background of another control, or lets its parent show through.
/// </summary>
internal sealed class TransparentLabel : Label
{
    public void SetBackgroundControl(Control control)
    {
        this.BackColor = control == null ? Color.Transparent : control.BackColor;
    }
}
