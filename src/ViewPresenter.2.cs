using System;
using System.Windows.Forms;
using AutoDialerOperator.UI;

public abstract partial class ViewPresenter<T0> where T0 : Control, IView
{
    /// <summary>
    /// Shows an error that a command met to the user.
    /// </summary>
    protected virtual void HandleException(Exception ex)
    {
        MessageBox.Show(this.GetView(), ex.Message, ImageResources.GetCaptionText(), MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
}
