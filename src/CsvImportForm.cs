using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AutoDialerOperator.UI;
using global::Voice2Phone.Library.Helpers;

/// <summary>
/// The CSV import settings form.
/// </summary>
public sealed partial class CsvImportForm : Form, IView {
  #region Constructors

  /// <summary>
  /// Initializes a new instance of the <see cref="CsvImportForm"/> class.
  /// </summary>
  public CsvImportForm() {
    InitializeComponent();
    // Derived from the grid's own font, so header and row-number highlighting keeps the grid's
    // face and size. It is disposed in Dispose(bool) together with disabledBrush.
    boldFont = new Font(orderNumbersDataGridView.Font, FontStyle.Bold);
    // Each input that affects highlighting is routed through OnValidating so the grid repaints at
    // once; CellPainting reads the live control values rather than cached copies.
    columnX10NumericUpDown.ValueChanged += ColumnX10NumericUpDownValueChanged;
    columnsNumericUpDown.ValueChanged += ColumnsNumericUpDownValueChanged;
    orderCodeRepeatNumericUpDown.ValueChanged += OrderCodeRepeatNumericUpDownValueChanged;
    verificationCodeCheckBox.CheckedChanged += VerificationCodeCheckBoxCheckedChanged;
    mandatoryOrderCodeCheckBox.CheckedChanged += MandatoryOrderCodeCheckBoxCheckedChanged;
    // The format numbers box has two handlers, and both call OnValidating, so one click
    // repaints the grid twice.
    mandatoryOrderCodeCheckBox.CheckedChanged += FormatNumbersChanged;
    // The grid runs in VirtualMode and stores no cell values; every value shown is supplied
    // through cellValueRequested subscribers.
    orderNumbersDataGridView.CellValueNeeded += OrderNumbersDataGridViewCellValueNeeded;
  }
  #endregion

  #region Public methods

  /// <summary>
  /// Assigns presenter to the view object.
  /// </summary>
  /// <param name="presenter">The presenter.</param>
  /// <exception cref="System.ArgumentException">presenter is not a CSV import presenter.</exception>
  public void BindPresenter<TView>(ViewPresenter<TView> presenter) where TView : Control, IView {
    // Only a CsvImportPresenter is accepted; any other presenter type, or null, leaves the field
    // null and throws ArgumentException.
    this.presenter = presenter as CsvImportPresenter;
    if (this.presenter == null) {
      throw new ArgumentException();
    }
  }

  /// <summary>
  /// Subscribes a handler to requests for values of the grid cells.
  /// </summary>
  /// <param name="handler">The handler.</param>
  public void AddCellValueRequestedHandler(EventHandler<DataGridViewCellValueEventArgs> handler) {
    cellValueRequested += handler;
  }

  /// <summary>
  /// Unsubscribes a handler from requests for values of the grid cells.
  /// </summary>
  /// <param name="handler">The handler.</param>
  public void RemoveCellValueRequestedHandler(EventHandler<DataGridViewCellValueEventArgs> handler) {
    cellValueRequested -= handler;
  }

  /// <summary>
  /// Returns value indicating whether duplicate numbers are skipped.
  /// </summary>
  /// <returns>
  /// True, if duplicate numbers are skipped; otherwise, false.
  /// </returns>
  public bool GetSkipDuplicates() {
    return columnsRangeCheckBox.Checked;
  }

  /// <summary>
  /// Returns value indicating whether phone numbers are formatted.
  /// </summary>
  /// <returns>
  /// True, if phone numbers are formatted; otherwise, false.
  /// </returns>
  public bool GetFormatNumbers() {
    return mandatoryOrderCodeCheckBox.Checked;
  }

  /// <summary>
  /// Returns value indicating whether names are imported.
  /// </summary>
  /// <returns>
  /// True, if names are imported; otherwise, false.
  /// </returns>
  public bool GetImportNames() {
    return verificationCodeCheckBox.Checked;
  }

  /// <summary>
  /// Sets the range for the start row.
  /// </summary>
  /// <param name="minValue">The minimum value.</param>
  /// <param name="maxValue">The maximum value.</param>
  /// <param name="increment">The increment.</param>
  public void SetStartRowRange(int minValue, int maxValue, int increment) {
    UIHelper.SetRange(orderCodeRepeatNumericUpDown, minValue, maxValue, increment);
  }

  /// <summary>
  /// Sets the range for the phone column and the name column.
  /// </summary>
  /// <param name="minValue">The minimum value.</param>
  /// <param name="maxValue">The maximum value.</param>
  /// <param name="increment">The increment.</param>
  public void SetColumnRanges(int minValue, int maxValue, int increment) {
    // The phone column and the name column always share one range, so a value valid for one is
    // in range for the other.
    UIHelper.SetRange(columnX10NumericUpDown, minValue, maxValue, increment);
    UIHelper.SetRange(columnsNumericUpDown, minValue, maxValue, increment);
  }

  /// <summary>
  /// Returns current phone column.
  /// </summary>
  /// <returns>
  /// Current phone column.
  /// </returns>
  public decimal GetPhoneColumn() {
    return columnX10NumericUpDown.Value;
  }

  /// <summary>
  /// Sets the phone column.
  /// </summary>
  /// <param name="value">New phone column value.</param>
  public void SetPhoneColumn(decimal value) {
    // NumericUpDown throws ArgumentOutOfRangeException when the value is outside the range set by
    // SetColumnRanges, so set the range first. A successful change raises ValueChanged and
    // repaints the grid.
    columnX10NumericUpDown.Value = value;
  }

  /// <summary>
  /// Returns current name column.
  /// </summary>
  /// <returns>
  /// Current name column.
  /// </returns>
  public decimal GetNameColumn() {
    return columnsNumericUpDown.Value;
  }

  /// <summary>
  /// Sets the current name column.
  /// </summary>
  /// <param name="value">New name column value.</param>
  public void SetNameColumn(decimal value) {
    // Same range rule as SetPhoneColumn: the value must lie within the range set by
    // SetColumnRanges.
    columnsNumericUpDown.Value = value;
  }

  /// <summary>
  /// Returns current start row.
  /// </summary>
  /// <returns>
  /// Current start row.
  /// </returns>
  public decimal GetStartRow() {
    return orderCodeRepeatNumericUpDown.Value;
  }

  /// <summary>
  /// Sets the start row.
  /// </summary>
  /// <param name="value">The value.</param>
  public void SetStartRow(decimal value) {
    // The value must lie within the range set by SetStartRowRange; it also sets which row header is
    // highlighted.
    orderCodeRepeatNumericUpDown.Value = value;
  }

  /// <summary>
  /// Returns the file name.
  /// </summary>
  /// <returns>
  /// Current file name.
  /// </returns>
  public string GetFileName() {
    return soundDirectoryTextBox.Text;
  }

  /// <summary>
  /// Sets the file name.
  /// </summary>
  /// <param name="value">The file name.</param>
  public void SetFileName(string value) {
    soundDirectoryTextBox.Text = value;
  }

  /// <summary>
  /// Returns value indicating whether the phone column can be changed.
  /// </summary>
  /// <returns>
  /// True, if phone column can be changed; otherwise, false.
  /// </returns>
  public bool GetPhoneColumnEnabled() {
    return columnX10NumericUpDown.Enabled;
  }

  /// <summary>
  /// Allows change of the phone column.
  /// </summary>
  /// <param name="enable">If set to <c>true</c>, phone column can be changed.</param>
  public void PhoneColumnEnabled(bool enable) {
    columnX10NumericUpDown.Enabled = enable;
  }

  /// <summary>
  /// Returns value indicating whether the name column can be changed.
  /// </summary>
  /// <returns>
  /// True, if name column can be changed; otherwise, false.
  /// </returns>
  public bool GetNameColumnEnabled() {
    return columnsNumericUpDown.Enabled;
  }

  /// <summary>
  /// Allows change of the name column.
  /// </summary>
  /// <param name="enable">If set to <c>true</c>, name column can be changed.</param>
  public void NameColumnEnabled(bool enable) {
    columnsNumericUpDown.Enabled = enable;
  }

  /// <summary>
  /// Returns value indicating whether the start row can be changed.
  /// </summary>
  /// <returns>
  /// True, if start row can be changed; otherwise, false.
  /// </returns>
  public bool GetStartRowEnabled() {
    return orderCodeRepeatNumericUpDown.Enabled;
  }

  /// <summary>
  /// Allows change of the start row.
  /// </summary>
  /// <param name="enable">If set to <c>true</c>, start row can be changed.</param>
  public void StartRowEnabled(bool enable) {
    orderCodeRepeatNumericUpDown.Enabled = enable;
  }

  /// <summary>
  /// Returns value indicating whether the OK button is enabled.
  /// </summary>
  /// <returns>
  /// True, if OK button enabled; otherwise, false.
  /// </returns>
  public bool GetOkEnabled() {
    return okButton.Enabled;
  }

  /// <summary>
  /// Enables the OK button.
  /// </summary>
  /// <param name="enable">If set to <c>true</c>, OK button enabled, otherwise disabled.</param>
  public void OkEnabled(bool enable) {
    okButton.Enabled = enable;
  }

  /// <summary>
  /// Recreates the grid rows and columns.
  /// </summary>
  /// <param name="rowCount">The rows count.</param>
  /// <param name="columnHeaders">The column headers.</param>
  public void ResetGrid(int rowCount, string[] columnHeaders) {
    // Adding and deleting rows are allowed only while the grid is rebuilt and are switched off
    // again at the end, so the read-only preview never shows a new-row line.
    orderNumbersDataGridView.AllowUserToAddRows = true;
    orderNumbersDataGridView.AllowUserToDeleteRows = true;
    orderNumbersDataGridView.Rows.Clear();
    orderNumbersDataGridView.Columns.Clear();
    this.columnHeaders = columnHeaders;
    // A null header array gives a grid with no columns; GetColumnText then falls back to the
    // column index.
    if (columnHeaders != null) {
      foreach (var text in columnHeaders) {
        orderNumbersDataGridView.Columns.Add(text, text);
      }
    }
    // AddCopies copies row 0 rowCount times; with zero or a negative count, or with no columns to
    // hold them, no rows are added and the grid stays empty.
    if (rowCount > 0 && orderNumbersDataGridView.Columns.Count > 0) {
      orderNumbersDataGridView.Rows.AddCopies(0, rowCount);
    }
    orderNumbersDataGridView.AllowUserToAddRows = false;
    orderNumbersDataGridView.AllowUserToDeleteRows = false;
  }
  #endregion

  #region Private methods

  /// <summary>
  /// Notifies observers that a grid cell value is requested.
  /// </summary>
  /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellValueEventArgs"/> instance containing the event data.</param>
  protected void OnCellValueRequested(DataGridViewCellValueEventArgs e) {
    // EventHelper.Fire passes this form as sender; handlers set e.Value to fill the virtual cell.
    EventHelper.Fire(cellValueRequested, this, e);
  }

  /// <summary>
  /// Raises the Validating event and repaints the grid.
  /// </summary>
  /// <param name="e">Event arguments.</param>
  protected override void OnValidating(CancelEventArgs e) {
    base.OnValidating(e);
    // Validating is raised here only to force a full repaint; the CancelEventArgs result is
    // ignored.
    this.orderNumbersDataGridView.Invalidate();
  }

  /// <summary>
  /// Handles the CellPainting event of the orderNumbersDataGridView control.
  /// </summary>
  /// <param name="sender">The source of the event.</param>
  /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellPaintingEventArgs"/> instance containing the event data.</param>
  private void OrderNumbersDataGridViewCellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
    // Negative indexes mark the header areas: row -1 is the column header row and column -1 is the
    // row header column.
    if (e.RowIndex == -1 && e.ColumnIndex == -1) {
      return; // Top-left corner
    }
    if (e.RowIndex == -1 && e.ColumnIndex != -1) {
      e.PaintBackground(e.ClipBounds, false);
      var text = GetColumnText(e.ColumnIndex);
      // Padding is one third of the font height; with a 13 px font that is 4 px (integer
      // division).
      var padding = orderNumbersDataGridView.Font.Height / 3;
      var font = IsBoldColumn(e.ColumnIndex) ? boldFont : orderNumbersDataGridView.Font;
      var brush = IsBoldColumn(e.ColumnIndex) ? blueBrush : blackBrush;
      // Header text is centred vertically within the cell height, measured from the top of the
      // header cell, plus 1 px.
      e.Graphics.DrawString(text, font, brush, e.CellBounds.X + padding, (e.CellBounds.Height - orderNumbersDataGridView.Font.Height) / 2 + 1);
      e.Handled = true;
      return; // Headers
    }
    if (e.ColumnIndex == -1 && e.RowIndex != -1) {
      e.PaintBackground(e.ClipBounds, false);
      var text = (e.RowIndex + 1).ToString();
      var paddingX = orderNumbersDataGridView.Font.Height / 3;
      var paddingY = paddingX;
      // Row numbers start at 1, so the row whose number equals the start row is shown in bold
      // blue; a start row of 3 highlights row header "3" (index 2).
      var font = e.RowIndex + 1 == GetStartRow() ? boldFont : orderNumbersDataGridView.Font;
      var brush = e.RowIndex + 1 == GetStartRow() ? blueBrush : blackBrush;
      e.Graphics.DrawString(text, font, brush, new Point(paddingX, e.CellBounds.Location.Y + paddingY));
      e.Handled = true;
      return; // Row headers
    }
    // Data cells are greyed when they lie above the start row, are blank or whitespace, or are
    // outside the highlighted columns. Other cells fall through to default painting because
    // Handled stays false.
    if (e.RowIndex + 1 < GetStartRow() || IsEmpty(e.Value) || !IsBoldColumn(e.ColumnIndex)) {
      e.Graphics.FillRectangle(disabledBrush, e.CellBounds);
      // The grey fill replaces only the background; content and borders are still drawn by the
      // grid.
      e.Paint(e.CellBounds, e.PaintParts & ~DataGridViewPaintParts.Background);
      e.Handled = true;
    }
  }

  /// <summary>
  /// Determine whether the specified column index is active.
  /// </summary>
  /// <param name="columnIndex">Index of the column.</param>
  /// <returns>
  ///   <c>true</c> if the specified column index is active; otherwise, <c>false</c>.
  /// </returns>
  private bool IsBoldColumn(int columnIndex) {
    // The phone and name columns are 1-based, so a phone column of 2 highlights column index 1. The
    // name column is highlighted only while import names is checked, and && binds tighter than ||.
    return columnIndex + 1 == GetPhoneColumn() || GetImportNames() && columnIndex + 1 == GetNameColumn();
  }

  /// <summary>
  /// Determines whether the specified value is empty or null.
  /// </summary>
  /// <param name="value">The value.</param>
  /// <returns>
  ///   <c>true</c> if the specified value is empty; otherwise, <c>false</c>.
  /// </returns>
  private bool IsEmpty(object value) {
    // Null, empty and whitespace-only values count as empty, so a cell holding only spaces is
    // greyed like a blank one.
    if (value == null) {
      return true;
    }
    var s = value.ToString();
    if (String.IsNullOrEmpty(s)) {
      return true;
    }
    s = s.Trim();
    if (String.IsNullOrEmpty(s)) {
      return true;
    }
    return false;
  }

  /// <summary>
  /// Returns text of the column.
  /// </summary>
  /// <param name="columnIndex">Index of the column.</param>
  /// <returns>Column text.</returns>
  private string GetColumnText(int columnIndex) {
    // Indexes past the header array fall back to the zero-based index as text, for example "5".
    if (columnHeaders == null || columnHeaders.Length <= columnIndex) {
      return columnIndex.ToString();
    } else {
      return columnHeaders[columnIndex];
    }
  }

  /// <summary>
  /// Handles the ValueChanged event of the columnX10NumericUpDown control.
  /// </summary>
  /// <param name="sender">The source of the event.</param>
  /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
  private void ColumnX10NumericUpDownValueChanged(object sender, EventArgs e) {
    OnValidating(new CancelEventArgs());
  }

  /// <summary>
  /// Handles the ValueChanged event of the columnsNumericUpDown control.
  /// </summary>
  /// <param name="sender">The source of the event.</param>
  /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
  private void ColumnsNumericUpDownValueChanged(object sender, EventArgs e) {
    OnValidating(new CancelEventArgs());
  }

  /// <summary>
  /// Handles the ValueChanged event of the orderCodeRepeatNumericUpDown control.
  /// </summary>
  /// <param name="sender">The source of the event.</param>
  /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
  private void OrderCodeRepeatNumericUpDownValueChanged(object sender, EventArgs e) {
    OnValidating(new CancelEventArgs());
  }

  /// <summary>
  /// Handles the CheckedChanged event of the verificationCodeCheckBox control.
  /// </summary>
  /// <param name="sender">The source of the event.</param>
  /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
  private void VerificationCodeCheckBoxCheckedChanged(object sender, EventArgs e) {
    OnValidating(new CancelEventArgs());
  }

  /// <summary>
  /// Handles the CheckedChanged event of the mandatoryOrderCodeCheckBox control.
  /// </summary>
  /// <param name="sender">The source of the event.</param>
  /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
  private void MandatoryOrderCodeCheckBoxCheckedChanged(object sender, EventArgs e) {
    OnValidating(new CancelEventArgs());
  }

  /// <summary>
  /// Handles the CheckedChanged event of the mandatoryOrderCodeCheckBox control.
  /// </summary>
  /// <param name="sender">The source of the event.</param>
  /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
  private void FormatNumbersChanged(object sender, EventArgs e) {
    OnValidating(new CancelEventArgs());
  }

  /// <summary>
  /// Handles the CellValueNeeded event of the orderNumbersDataGridView control.
  /// </summary>
  /// <param name="sender">The source of the event.</param>
  /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellValueEventArgs"/> instance containing the event data.</param>
  private void OrderNumbersDataGridViewCellValueNeeded(object sender, DataGridViewCellValueEventArgs e) {
    OnCellValueRequested(e);
  }
  #endregion
}
