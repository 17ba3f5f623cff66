using System.Windows.Forms;
using AutoDialerOperator.UI;

/// <summary>
///  The user interface for the splash screen.
/// </summary>
sealed partial class SplashView : Form, IView
{
    SplashPresenter presenter;
}
