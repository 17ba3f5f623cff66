using System;
using System.Drawing;
using System.Windows.Forms;
using AutoDialerOperator.UI;

/// <summary>
/// The message dialog: title, header image, icon, message and a check box.
/// </summary>
internal sealed class DialogView : Form, IView
{
    public void BindPresenter<TView>(ViewPresenter<TView> presenter) where TView : Control, IView
    {
        throw new NotImplementedException("The other pages and dialogs: welcome, project, options, call settings, message dialog, settings and help");
    }

    public void SetTitle(string title)
    {
        throw new NotImplementedException("The other pages and dialogs: welcome, project, options, call settings, message dialog, settings and help");
    }

    public void SetHeaderImage(Image image)
    {
        throw new NotImplementedException("The other pages and dialogs: welcome, project, options, call settings, message dialog, settings and help");
    }

    public void SetIcon(Image icon)
    {
        throw new NotImplementedException("The other pages and dialogs: welcome, project, options, call settings, message dialog, settings and help");
    }

    public string GetMessage()
    {
        throw new NotImplementedException("The other pages and dialogs: welcome, project, options, call settings, message dialog, settings and help");
    }

    public void SetMessage(string text)
    {
        throw new NotImplementedException("The other pages and dialogs: welcome, project, options, call settings, message dialog, settings and help");
    }

    public bool IsChecked()
    {
        throw new NotImplementedException("The other pages and dialogs: welcome, project, options, call settings, message dialog, settings and help");
    }

    public void SetChecked(bool value)
    {
        throw new NotImplementedException("The other pages and dialogs: welcome, project, options, call settings, message dialog, settings and help");
    }
}
