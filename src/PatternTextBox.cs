using System.Windows.Forms;

/// <summary>
/// The text box of the call settings' number pattern.
/// </summary>
internal sealed class PatternTextBox : TextBox
{
}
