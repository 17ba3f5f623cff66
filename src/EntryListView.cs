using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Voice2Phone.Library.Helpers;

/// <summary>
/// Operator screen for the calling list: a three-column grid bound through a BindingSource, the
/// import, save, help and start buttons, a busy image and a row-count label.
/// </summary>
internal sealed class EntryListView : DialerViewBase
{
    private EventHandler<CancelEventArgs> _RowsDeleting;
    private readonly RowPopupPositioner _Positioner;
    private CallListPresenter _Presenter;

    private IContainer components;
    private BindingSource _BindingSource;
    private ContactGrid _DataGridView;
    private Panel _LeftPanel;
    private Label _SaveHintLabel;
    private Button _ApplyButton;
    private Label _ImportHintLabel;
    private Label _TitleLabel;
    private Label _DescriptionLabel;
    private Panel _LeftBorderPanel;
    private Button _SaveButton;
    private PictureBox _HeaderImage;
    private Button _ImportButton;
    private PictureBox _BusyImage;
    private Label _CountLabel;
    private Panel _GridBorderPanel;
    private Button _HelpButton;
    private Label _HelpHintLabel;
    private DataGridViewTextBoxColumn _FirstColumn;
    private DataGridViewTextBoxColumn _SecondColumn;
    private DataGridViewTextBoxColumn _ThirdColumn;

    public EntryListView()
    {
        this.InitializeComponent();
        // The grid's cancel notification is passed on as this view's RowsDeleting event, so subscribers
        // of RowsDeleting can veto it through the CancelEventArgs.
        _DataGridView.AddRowDeleting(new EventHandler<CancelEventArgs>(DataGridView_RowDeleting));
        // Created after InitializeComponent because it needs the grid to already exist.
        _Positioner = new RowPopupPositioner(_DataGridView, Program.GetMainForm());
    }

    /// <summary>
    /// The base class must store the presenter first; the cast only works when the bound presenter
    /// is a CallListPresenter, otherwise it throws InvalidCastException.
    /// </summary>
    public override void BindPresenter<TView>(ViewPresenter<TView> presenter)
    {
        base.BindPresenter<TView>(presenter);

        _Presenter = (CallListPresenter)(object)this.GetPresenter();

        #region UIActions

        // Each button runs its presenter command through the presenter's click registration, so
        // the view itself holds no click logic.
        _Presenter.RegisterClickHandler(_SaveButton, new ViewCommand(_Presenter.SaveToFile));
        _Presenter.RegisterClickHandler(_ImportButton, new ViewCommand(_Presenter.ImportFromFile));
        _Presenter.RegisterClickHandler(_ApplyButton, new ViewCommand(_Presenter.StartCalls));
        _Presenter.RegisterClickHandler(_HelpButton, new ViewCommand(_Presenter.OpenHelpFile));

        #endregion
    }

    #region ViewBinding

    public object DataSource
    {
        get { return _BindingSource.DataSource; }
        set { _BindingSource.DataSource = value; }
    }

    public bool StartEnabled
    {
        get { return _ApplyButton.Enabled; }
        set { _ApplyButton.Enabled = value; }
    }

    public bool SaveEnabled
    {
        get { return _SaveButton.Enabled; }
        set { _SaveButton.Enabled = value; }
    }

    public bool ImportEnabled
    {
        get { return _ImportButton.Enabled; }
        set { _ImportButton.Enabled = value; }
    }

    public bool HelpEnabled
    {
        get { return _HelpButton.Enabled; }
        set { _HelpButton.Enabled = value; }
    }

    /// <summary>
    /// Turning read-only on also blocks row deletion, so the grid's own delete key cannot get round
    /// it.
    /// </summary>
    public bool ReadOnly
    {
        get { return _DataGridView.ReadOnly; }
        set
        {
            _DataGridView.AllowUserToDeleteRows = !value;
            _DataGridView.ReadOnly = value;

            // This column stays read-only whatever value is set; the lookup throws if no column
            // has that name, and it matches the third column's Name.
            _DataGridView.Columns[StringTable.Get(995274621)].ReadOnly = true;
        }
    }

    public string StartText
    {
        get { return _ApplyButton.Text; }
        set { _ApplyButton.Text = value; }
    }

    public bool BusyImageVisible
    {
        get { return _BusyImage.Visible; }
        set { _BusyImage.Visible = value; }
    }

    public string CountText
    {
        get { return _CountLabel.Text; }
        set { _CountLabel.Text = value; }
    }

    public bool CountVisible
    {
        get { return _CountLabel.Visible; }
        set { _CountLabel.Visible = value; }
    }

    /// <summary>
    /// Only rows with a non-negative index are returned; the order follows the grid's SelectedRows
    /// collection. With nothing selected the array is empty, never null.
    /// </summary>
    public int[] SelectedRowIndices
    {
        get
        {
            List<int> rows = new List<int>();

            foreach (DataGridViewRow row in _DataGridView.SelectedRows)
            {
                if (row.Index > -1)
                    rows.Add(row.Index);
            }

            return rows.ToArray();
        }
    }

    #endregion

    #region ViewEvents

    public event EventHandler<CancelEventArgs> RowsDeleting
    {
        add { _RowsDeleting += value; }
        remove { _RowsDeleting -= value; }
    }

    /// <summary>
    /// Forwards to the popup positioner that is attached to the grid and the main form.
    /// </summary>
    public bool PopupRequested
    {
        get { return _Positioner.IsRequested(); }
        set { _Positioner.SetRequested(value); }
    }

    #endregion

    #region Overrides

    /// <summary>
    /// Raised only from the grid's cancel notification; the caller reads e.Cancel after the
    /// handlers have run.
    /// </summary>
    protected void OnRowsDeleting(CancelEventArgs e)
    {
        EventHelper.Fire<CancelEventArgs>(_RowsDeleting, this, e);
    }

    protected override void Dispose(bool disposing)
    {
        if ((disposing) && (components != null))
            components.Dispose();

        base.Dispose(disposing);
    }
    #endregion

    private void InitializeComponent()
    {
        this.components = new Container();
        DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle rowHeadersStyle = new DataGridViewCellStyle();
        this._BindingSource = new BindingSource(this.components);
        this._DataGridView = new ContactGrid();
        this._FirstColumn = new DataGridViewTextBoxColumn();
        this._SecondColumn = new DataGridViewTextBoxColumn();
        this._ThirdColumn = new DataGridViewTextBoxColumn();
        this._LeftPanel = new Panel();
        this._HelpHintLabel = new Label();
        this._HelpButton = new Button();
        this._HeaderImage = new PictureBox();
        this._ImportButton = new Button();
        this._SaveButton = new Button();
        this._LeftBorderPanel = new Panel();
        this._DescriptionLabel = new Label();
        this._TitleLabel = new Label();
        this._ImportHintLabel = new Label();
        this._SaveHintLabel = new Label();
        this._ApplyButton = new Button();
        this._BusyImage = new PictureBox();
        this._CountLabel = new Label();
        this._GridBorderPanel = new Panel();
        ((ISupportInitialize)this.errorProvider).BeginInit();
        ((ISupportInitialize)this._BindingSource).BeginInit();
        ((ISupportInitialize)this._DataGridView).BeginInit();
        this._LeftPanel.SuspendLayout();
        ((ISupportInitialize)this._HeaderImage).BeginInit();
        ((ISupportInitialize)this._BusyImage).BeginInit();
        this.SuspendLayout();
        // 
        // _DataGridView
        // 
        // Rows come from import and load only; under Mono a new-row line also breaks rebinding.
        this._DataGridView.AllowUserToAddRows = false;
        this._DataGridView.AutoGenerateColumns = false;
        this._DataGridView.BackgroundColor = Color.FromArgb(228, 235, 248);
        this._DataGridView.BorderStyle = BorderStyle.None;
        columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        columnHeadersStyle.BackColor = SystemColors.Control;
        columnHeadersStyle.Font = new Font(StringTable.Get(995265151), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
        columnHeadersStyle.ForeColor = SystemColors.WindowText;
        columnHeadersStyle.SelectionBackColor = SystemColors.Highlight;
        columnHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
        columnHeadersStyle.WrapMode = DataGridViewTriState.True;
        this._DataGridView.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
        this._DataGridView.ColumnHeadersHeight = 20;
        this._DataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        this._DataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this._FirstColumn,
            this._SecondColumn,
            this._ThirdColumn});
        this._DataGridView.DataSource = this._BindingSource;
        this._DataGridView.Dock = DockStyle.Top;
        this._DataGridView.Location = new Point(240, 0);
        this._DataGridView.Name = StringTable.Get(995274371);
        rowHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        rowHeadersStyle.BackColor = SystemColors.Control;
        rowHeadersStyle.Font = new Font(StringTable.Get(995265151), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
        rowHeadersStyle.ForeColor = SystemColors.WindowText;
        rowHeadersStyle.SelectionBackColor = SystemColors.Highlight;
        rowHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
        rowHeadersStyle.WrapMode = DataGridViewTriState.True;
        this._DataGridView.RowHeadersDefaultCellStyle = rowHeadersStyle;
        this._DataGridView.RowHeadersWidth = 25;
        this._DataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        this._DataGridView.RowTemplate.Height = 20;
        this._DataGridView.Size = new Size(601, 333);
        this._DataGridView.TabIndex = 0;
        // 
        // _FirstColumn
        // 
        this._FirstColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        this._FirstColumn.DataPropertyName = StringTable.Get(995268092);
        this._FirstColumn.FillWeight = 115F;
        this._FirstColumn.HeaderText = StringTable.Get(995274391);
        this._FirstColumn.Name = StringTable.Get(995268092);
        // 
        // _SecondColumn
        // 
        this._SecondColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        this._SecondColumn.DataPropertyName = StringTable.Get(995268078);
        this._SecondColumn.FillWeight = 115F;
        this._SecondColumn.HeaderText = StringTable.Get(995274402);
        this._SecondColumn.Name = StringTable.Get(995274425);
        // 
        // _ThirdColumn
        // 
        this._ThirdColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        this._ThirdColumn.DataPropertyName = StringTable.Get(995267853);
        this._ThirdColumn.FillWeight = 115F;
        this._ThirdColumn.HeaderText = StringTable.Get(995267853);
        this._ThirdColumn.Name = StringTable.Get(995274621);
        this._ThirdColumn.ReadOnly = true;
        this._ThirdColumn.Resizable = DataGridViewTriState.True;
        // 
        // _LeftPanel
        // 
        this._LeftPanel.BackColor = Color.White;
        this._LeftPanel.Controls.Add(this._HelpHintLabel);
        this._LeftPanel.Controls.Add(this._HelpButton);
        this._LeftPanel.Controls.Add(this._HeaderImage);
        this._LeftPanel.Controls.Add(this._ImportButton);
        this._LeftPanel.Controls.Add(this._SaveButton);
        this._LeftPanel.Controls.Add(this._LeftBorderPanel);
        this._LeftPanel.Controls.Add(this._DescriptionLabel);
        this._LeftPanel.Controls.Add(this._TitleLabel);
        this._LeftPanel.Controls.Add(this._ImportHintLabel);
        this._LeftPanel.Controls.Add(this._SaveHintLabel);
        this._LeftPanel.Dock = DockStyle.Left;
        this._LeftPanel.Location = new Point(0, 0);
        this._LeftPanel.Name = StringTable.Get(995271585);
        this._LeftPanel.Size = new Size(240, 512);
        this._LeftPanel.TabIndex = 73;
        // 
        // _HelpHintLabel
        // 
        this._HelpHintLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this._HelpHintLabel.Location = new Point(11, 434);
        this._HelpHintLabel.Name = StringTable.Get(995274439);
        this._HelpHintLabel.Size = new Size(221, 29);
        this._HelpHintLabel.TabIndex = 84;
        this._HelpHintLabel.Text = StringTable.Get(995274457);
        // 
        // _HelpButton
        // 
        this._HelpButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this._HelpButton.BackColor = SystemColors.Control;
        this._HelpButton.Enabled = false;
        this._HelpButton.Location = new Point(12, 468);
        this._HelpButton.Name = StringTable.Get(995274258);
        this._HelpButton.Size = new Size(103, 23);
        this._HelpButton.TabIndex = 3;
        this._HelpButton.Text = StringTable.Get(995274302);
        this._HelpButton.UseVisualStyleBackColor = false;
        // 
        // _HeaderImage
        // 
        this._HeaderImage.Image = ImageResources.GetHeaderImage();
        this._HeaderImage.Location = new Point(12, 80);
        this._HeaderImage.Name = StringTable.Get(995271603);
        this._HeaderImage.Size = new Size(220, 15);
        this._HeaderImage.TabIndex = 77;
        this._HeaderImage.TabStop = false;
        // 
        // _ImportButton
        // 
        this._ImportButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this._ImportButton.BackColor = SystemColors.Control;
        this._ImportButton.Location = new Point(12, 320);
        this._ImportButton.Name = StringTable.Get(995274316);
        this._ImportButton.Size = new Size(103, 23);
        this._ImportButton.TabIndex = 1;
        this._ImportButton.Text = StringTable.Get(995274328);
        this._ImportButton.UseVisualStyleBackColor = false;
        // 
        // _SaveButton
        // 
        this._SaveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this._SaveButton.BackColor = SystemColors.Control;
        this._SaveButton.Location = new Point(12, 395);
        this._SaveButton.Name = StringTable.Get(995274338);
        this._SaveButton.Size = new Size(103, 23);
        this._SaveButton.TabIndex = 2;
        this._SaveButton.Text = StringTable.Get(995274352);
        this._SaveButton.UseVisualStyleBackColor = false;
        // 
        // _LeftBorderPanel
        // 
        this._LeftBorderPanel.BackColor = Color.FromArgb(147, 160, 196);
        this._LeftBorderPanel.Dock = DockStyle.Right;
        this._LeftBorderPanel.Location = new Point(239, 0);
        this._LeftBorderPanel.Name = StringTable.Get(995283356);
        this._LeftBorderPanel.Size = new Size(1, 512);
        this._LeftBorderPanel.TabIndex = 78;
        // 
        // _DescriptionLabel
        // 
        this._DescriptionLabel.Font = new Font(StringTable.Get(995265151), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this._DescriptionLabel.Location = new Point(9, 32);
        this._DescriptionLabel.Name = StringTable.Get(995283374);
        this._DescriptionLabel.Size = new Size(209, 37);
        this._DescriptionLabel.TabIndex = 1;
        this._DescriptionLabel.Text = StringTable.Get(995283360);
        // 
        // _TitleLabel
        // 
        this._TitleLabel.AutoSize = true;
        this._TitleLabel.Font = new Font(StringTable.Get(995266428), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this._TitleLabel.Location = new Point(9, 13);
        this._TitleLabel.Name = StringTable.Get(995271889);
        this._TitleLabel.Size = new Size(87, 14);
        this._TitleLabel.TabIndex = 0;
        this._TitleLabel.Text = StringTable.Get(995283455);
        // 
        // _ImportHintLabel
        // 
        this._ImportHintLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this._ImportHintLabel.Font = new Font(StringTable.Get(995265151), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
        this._ImportHintLabel.Location = new Point(9, 299);
        this._ImportHintLabel.Name = StringTable.Get(995283210);
        this._ImportHintLabel.Size = new Size(222, 16);
        this._ImportHintLabel.TabIndex = 1;
        this._ImportHintLabel.Text = StringTable.Get(995283228);
        // 
        // _SaveHintLabel
        // 
        this._SaveHintLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this._SaveHintLabel.Location = new Point(9, 361);
        this._SaveHintLabel.Name = StringTable.Get(995271506);
        this._SaveHintLabel.Size = new Size(221, 29);
        this._SaveHintLabel.TabIndex = 75;
        this._SaveHintLabel.Text = StringTable.Get(995283274);
        // 
        // _ApplyButton
        // 
        this._ApplyButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this._ApplyButton.BackColor = SystemColors.Control;
        this._ApplyButton.Location = new Point(259, 477);
        this._ApplyButton.Name = StringTable.Get(995283119);
        this._ApplyButton.Size = new Size(75, 23);
        this._ApplyButton.TabIndex = 4;
        this._ApplyButton.Text = StringTable.Get(995283128);
        this._ApplyButton.UseVisualStyleBackColor = false;
        // 
        // _BusyImage
        // 
        this._BusyImage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this._BusyImage.Image = ImageResources.GetBusyImage();
        this._BusyImage.Location = new Point(344, 482);
        this._BusyImage.Name = StringTable.Get(995283151);
        this._BusyImage.Size = new Size(115, 12);
        this._BusyImage.SizeMode = PictureBoxSizeMode.StretchImage;
        this._BusyImage.TabIndex = 80;
        this._BusyImage.TabStop = false;
        this._BusyImage.Visible = false;
        // 
        // _CountLabel
        // 
        this._CountLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this._CountLabel.Location = new Point(672, 483);
        this._CountLabel.Name = StringTable.Get(995283157);
        this._CountLabel.Size = new Size(152, 13);
        this._CountLabel.TabIndex = 81;
        this._CountLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // _GridBorderPanel
        // 
        this._GridBorderPanel.BackColor = Color.FromArgb(147, 160, 196);
        this._GridBorderPanel.Dock = DockStyle.Top;
        this._GridBorderPanel.Location = new Point(240, 333);
        this._GridBorderPanel.Name = StringTable.Get(995283168);
        this._GridBorderPanel.Padding = new Padding(1);
        this._GridBorderPanel.Size = new Size(601, 1);
        this._GridBorderPanel.TabIndex = 82;
        // 
        // EntryListView
        // 
        this.BackColor = Color.FromArgb(228, 235, 248);
        this.Controls.Add(this._GridBorderPanel);
        this.Controls.Add(this._DataGridView);
        this.Controls.Add(this._CountLabel);
        this.Controls.Add(this._BusyImage);
        this.Controls.Add(this._LeftPanel);
        this.Controls.Add(this._ApplyButton);
        this.Name = StringTable.Get(995283186);
        this.Size = new Size(841, 512);
        ((ISupportInitialize)this.errorProvider).EndInit();
        ((ISupportInitialize)this._BindingSource).EndInit();
        ((ISupportInitialize)this._DataGridView).EndInit();
        this._LeftPanel.ResumeLayout(false);
        this._LeftPanel.PerformLayout();
        ((ISupportInitialize)this._HeaderImage).EndInit();
        ((ISupportInitialize)this._BusyImage).EndInit();
        this.ResumeLayout(false);
    }

    /// <summary>
    /// The same CancelEventArgs instance is passed through, so a Cancel set by a RowsDeleting handler
    /// reaches the grid.
    /// </summary>
    private void DataGridView_RowDeleting(object sender, CancelEventArgs e)
    {
        OnRowsDeleting(e);
    }
}
