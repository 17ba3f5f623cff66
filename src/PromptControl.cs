using System;
using System.Drawing;
using System.Windows.Forms;
using AutoDialerOperator.UI;
using global::Voice2Phone.Library.Helpers;

/// <summary>
/// Represents a small popup panel shaped by its background image.
/// </summary>
public sealed partial class PromptControl : UserControl, IView {
  #region Constructors

  /// <summary>
  /// Initializes a new instance of the <see cref="PromptControl"/> class.
  /// </summary>
  public PromptControl() {
    InitializeComponent();
    // The control starts hidden; it becomes visible only when something sets Visible.
    Visible = false;
    // The control always takes the size of the background image, which replaces the size set in
    // InitializeComponent; the bitmap's outline defines the panel.
    Size = ImageResources.img_full.Size;
    // Pixels of opaque black are left out of the Region, so those parts of the image are clipped
    // and the panel takes the image's shape.
    Region = UIHelper.RegionFromBitmap(ImageResources.img_full, Color.FromArgb(255, 0, 0, 0));
  }
  #endregion

  #region Public methods

  /// <summary>
  /// Returns the status text.
  /// </summary>
  /// <returns>The status text.</returns>
  public string GetDetailText() {
    return statusLabel.Text;
  }

  /// <summary>
  /// Sets the status text.
  /// </summary>
  /// <param name="value">The status text.</param>
  public void DetailText(string value) {
    statusLabel.Text = value;
  }

  /// <summary>
  /// Returns the info text.
  /// </summary>
  /// <returns>The info text.</returns>
  public string GetFirstLineText() {
    return infoLabel.Text;
  }

  /// <summary>
  /// Sets the info text.
  /// </summary>
  /// <param name="value">The info text.</param>
  public void FirstLineText(string value) {
    infoLabel.Text = value;
  }

  /// <summary>
  /// Returns the order text.
  /// </summary>
  /// <returns>The order text.</returns>
  public string GetTitleText() {
    return orderLabel.Text;
  }

  /// <summary>
  /// Sets the order text.
  /// </summary>
  /// <param name="value">The order text.</param>
  public void TitleText(string value) {
    orderLabel.Text = value;
  }

  /// <summary>
  /// Returns value indicating whether the close button is enabled.
  /// </summary>
  /// <returns>
  /// True, if close button enabled; otherwise, false.
  /// </returns>
  public bool GetCloseButtonEnabled() {
    return closeButton.Enabled;
  }

  /// <summary>
  /// Enables or disables the close button.
  /// </summary>
  /// <param name="enable">If set to <c>true</c>, close button enabled, otherwise disabled.</param>
  public void CloseEnabled(bool enable) {
    closeButton.Enabled = enable;
  }

  #region IView Members

  /// <summary>
  /// Assigns presenter to the view object.
  /// </summary>
  /// <param name="presenter">The presenter.</param>
  /// <exception cref="System.ArgumentNullException">presenter is null.</exception>
  public void BindPresenter<TView>(ViewPresenter<TView> presenter) where TView : Control, IView {
    // A presenter of any other type becomes null here, and Guard then rejects it as a null
    // argument.
    this.presenter = presenter as RowPopupPositioner;
    Guard.ArgumentNotNull(this.presenter, "presenter");
    // cancelButton, labelled Kitas, calls MoveToNextLine; closeButton calls AcceptCall. Calling
    // BindPresenter again registers the handlers again.
    this.presenter.RegisterClickHandler(cancelButton, this.presenter.MoveToNextLine);
    this.presenter.RegisterClickHandler(closeButton, this.presenter.AcceptCall);
  }

  #endregion
  #endregion
}
