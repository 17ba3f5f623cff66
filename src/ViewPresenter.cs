/*
 * Generic base for presenters that own one view control and route its clicks to commands. SetView
 * stores the view, lets it bind back to the presenter and then runs the OnInitialized hook, so a
 * view must be set before GetView returns anything useful. RegisterClickHandler maps each control
 * to one command and attaches a shared Click handler, which finds the command by sender and runs
 * it. Exceptions from a command are sorted by type: cancellations go to OnOperationCanceled,
 * NotImplementedException to ShowErrorMessage, and anything else to HandleException.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Voice2Phone.Library.Helpers;
using AutoDialerOperator.UI;

#region ViewPresenter
public abstract partial class ViewPresenter<TView> where TView : Control, IView
{
    #region Fields
    private TView view;
    /// <summary>
    /// Keyed by control so HandleClick can find the command from the event sender.
    /// </summary>
    private Dictionary<Control, ViewCommand> clickHandlers =
        new Dictionary<Control, ViewCommand>();
    #endregion

    #region Constructors
    protected ViewPresenter()
    {
    }
    #endregion

    #region Public methods
    public TView GetView()
    {
        return view;
    }

    public void SetView(TView view)
    {
        this.view = view;
        this.view.BindPresenter(this);
        this.OnInitialized();
    }

    public void RegisterClickHandler(Control c, ViewCommand e)
    {
        Guard.ArgumentNotNull(c, "c");
        Guard.ArgumentNotNull(e, "e");

        // Rejecting duplicates also keeps Click from being subscribed twice, which would run the
        // command twice per click.
        if (clickHandlers.ContainsKey(c))
        {
            throw new ArgumentException(
                "Control has already been bound to an event handler");
        }

        clickHandlers.Add(c, e);
        c.Click += new EventHandler(
            this.HandleClick);
    }
    #endregion

    #region Protected methods
    protected virtual void OnInitialized()
    {
    }

    protected virtual void OnOperationCanceled(
        Exception ex)
    {
    }

    /// <summary>
    /// Shows fixed not-implemented text rather than the exception's own message.
    /// </summary>
    protected virtual void ShowErrorMessage(
        Exception ex)
    {
        Guard.ArgumentNotNull(ex, "ex");
        MessageBox.Show(
            GetView(),
            ImageResources.GetNotImplementedText(),
            ImageResources.GetCaptionText(),
            MessageBoxButtons.OK,
            MessageBoxIcon.Warning);
    }

    /// <summary>
    /// Shows the error a command met to the user.
    /// </summary>
    protected virtual void HandleException(
        Exception ex)
    {
        MessageBox.Show(
            GetView(),
            ex.Message,
            ImageResources.GetCaptionText(),
            MessageBoxButtons.OK,
            MessageBoxIcon.Error);
    }
    #endregion

    private void HandleClick(object sender, EventArgs e)
    {
        Control c = (Control)sender;

        try
        {
            clickHandlers[c].Invoke();
        }
        catch (OperationCanceledException ex)
        {
            // Cancellation stays silent unless a subclass overrides this hook, since the base
            // version does nothing.
            this.OnOperationCanceled(ex);
        }
        catch (NotImplementedException ex)
        {
            this.ShowErrorMessage(ex);
        }
        catch (Exception ex)
        {
            this.HandleException(ex);
        }
    }
}
#endregion
