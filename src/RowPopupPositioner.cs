/*
 * Positions a prompt control beside the grid row of the line the call engine is connecting,
 * highlights that row, and shows the time elapsed since the call was accepted. Call engine events
 * update lineConnected, connectingLine and connect, and each then calls RefreshPopup. The popup is
 * visible only when a line is connected, the popup is requested and the target row can be located.
 * Scrolling, header clicks and a one-second timer clear positioned, and the next Application.Idle
 * refreshes once. Relocate slides the control one pixel per axis per step, pumping messages
 * between steps.
 */
using System;
using System.Windows.Forms;
using Voice2Phone.Library.Helpers;
using System.Data;
using System.Drawing;

sealed class RowPopupPositioner : ViewPresenter<PromptControl>
{
	private bool popupRequested;
	private bool lineConnected;
	private bool positioned;
	/// <summary>
	/// Line from the last Connecting event, compared by reference with later event lines and with
	/// grid row data.
	/// </summary>
	private DialerLine connectingLine;

	private readonly DataGridView dg;
	private readonly Control parent;
	private readonly Timer timer;

	/// <summary>
	/// MinValue means the call is not accepted yet; RefreshPopup then shows the idle text.
	/// </summary>
	private DateTime connect = DateTime.MinValue;

	public RowPopupPositioner(DataGridView dg, Control parent)
	{
		Guard.ArgumentNotNull(dg, "dg");
		Guard.ArgumentNotNull(parent, "form");

		this.dg = dg;
		this.parent = parent;

		SetView(new PromptControl());
		GetView().Parent = parent;
		GetView().BringToFront();

		dg.Scroll += (s, e) => { positioned = false; };
		dg.ColumnHeaderMouseClick += (s, e) => { positioned = false; };

		timer = new System.Windows.Forms.Timer();
		timer.Interval = 1000;
		timer.Tick += (s, e) => { positioned = false; };
		timer.Start();

		// Hook Orchestration
		Application.Idle += Application_Idle;
		CallEngine.GetInstance().AddConnectingHandler(new EventHandler<ProgressEventArgs>(CallEngine_Connecting));
		CallEngine.GetInstance().AddStatusHandler(new EventHandler<EventArgs>(CallEngine_Stopped));
		CallEngine.GetInstance().AddStatusHandler(new EventHandler<ProgressEventArgs>(CallEngine_StatusChanged));
	}

	public bool IsRequested()
	{
		return popupRequested;
	}

	public void SetRequested(bool value)
	{
		popupRequested = value;
		RefreshPopup(); // refresh
	}

	public void MoveToNextLine()
	{
		CallEngine.GetInstance().MoveToNextLine();
	}

	public void AcceptCall()
	{
		CallEngine.GetInstance().Accept();
		GetView().CloseEnabled(false);
		// Accepting the call starts the elapsed clock; before this, RefreshPopup shows the idle
		// text.
		connect = DateTime.Now;
		RefreshPopup();
	}

	private void CallEngine_StatusChanged(object sender, ProgressEventArgs e)
	{
		// This status is ignored entirely, leaving the current state unchanged.
		if (e != null && e.Status() == ResultStatus.CompletedUnProcessed)
			return;

		// The line stays connected only if the event refers to the same line object and reports
		// ExecutingConnect; any other status clears the line and the clock.
		lineConnected = e != null && connectingLine != null && ReferenceEquals(e.Line(), connectingLine) && e.Status() == ResultStatus.ExecutingConnect;
		if (!lineConnected)
		{
			connectingLine = null;
			connect = DateTime.MinValue;
		}

		RefreshPopup();
	}

	private void CallEngine_Stopped(object sender, EventArgs e)
	{
		popupRequested = false;
		lineConnected = false;
		connectingLine = null;
		RefreshPopup();
	}

	private void CallEngine_Connecting(object sender, ProgressEventArgs e)
	{
		DialerLine call = e == null ? null : e.Line();
		lineConnected = call != null;
		connectingLine = call;
		connect = DateTime.MinValue;
		RefreshPopup();

		GetView().CloseEnabled(lineConnected);
		GetView().TitleText(lineConnected ? call.DisplayName() : string.Empty);
		GetView().FirstLineText(call == null || Guard.IsNullOrWhiteString(call.AgentName()) ? ImageResources.DefaultAgentName() : call.AgentName());

		Program.GetMainForm().Visible = true;
		Program.GetMainForm().Activate();
		Program.GetMainForm().WindowState = FormWindowState.Normal;
	}

	private void RefreshPopup()
	{
		MarkRows();

		bool visible = lineConnected && popupRequested;
		// The &= does not short-circuit, so RelocateCenter runs and may move the control even when
		// it is about to be hidden.
		visible &= RelocateCenter();

		GetView().Visible = visible;

		string message = string.Empty;
		if (connect != DateTime.MinValue)
		{
			DateTime now = DateTime.Now;
			// Only the Minutes and Seconds parts are shown, so 65 minutes displays as 5 minutes.
			TimeSpan since = TimeSpan.FromTicks(now.Ticks - connect.Ticks);

			message = string.Format("dataServiceDummy:{0}dataServiceDummy:{1}",
				since.Minutes,
				since.Seconds);
		}
		GetView().DetailText(string.IsNullOrEmpty(message)
			? ImageResources.IdleText()
			: string.Format(ImageResources.ElapsedFormat(), message));
	}

	private void MarkRows()
	{
		// Covers every displayed row including partial ones; the index checks guard against an
		// empty grid or a stale count.
		for (int rowIndex = dg.FirstDisplayedScrollingRowIndex; rowIndex < dg.FirstDisplayedScrollingRowIndex + dg.DisplayedRowCount(true); rowIndex++)
		{
			if (rowIndex < 0)
				continue;
			if (rowIndex >= dg.Rows.Count)
				continue;

			DataGridViewRow row = dg.Rows[rowIndex];
			if (row == null)
				continue;

			ContactRow data = GetData(row);

			// The row holding the connecting line's current record gets the popup's back color;
			// every other visible row is reset to the grid default.
			row.DefaultCellStyle.BackColor = connectingLine != null && data != null && ReferenceEquals(data, connectingLine.CurrentRow())
				? GetView().BackColor
				: row.DefaultCellStyle.BackColor = dg.DefaultCellStyle.BackColor;
		}
	}

	private bool RelocateCenter()
	{
		if (connectingLine == null)
			return false;

		DataRow dataRow = connectingLine.CurrentRow() as DataRow;
		if (dataRow == null)
			return false;

		DataGridViewRow row = GetRow(dataRow);
		if (row == null || row.Index < 0 || dg.Rows.Count <= row.Index || row.Cells.Count <= 0)
			return false;

		Point center = Point.Empty;

		// Past the last fully shown row, the popup goes to the grid's bottom edge. On that partial
		// row it aligns with the row's rectangle, or half a row above the bottom. Otherwise it is
		// centered vertically on the row.
		int last = (dg.FirstDisplayedScrollingRowIndex + dg.DisplayedRowCount(false));
		if (last < row.Index)
		{
			center = dg.Location;
			center = new Point(center.X, dg.Location.Y + dg.Height);
		}
		else if (last == row.Index)
		{
			Rectangle rowArea = dg.GetRowDisplayRectangle(row.Index, false);
			if (rowArea != Rectangle.Empty)
			{
				Point point = dg.PointToScreen(rowArea.Location);
				center = parent.PointToClient(point);
				center.Y = center.Y - GetView().Height / 2 + dg.RowTemplate.Height / 2;
			}
			else
			{
				center = dg.Location;
				center = new Point(center.X, dg.Location.Y + dg.Height - dg.RowTemplate.Height / 2);
			}
		}
		else
		{
			Rectangle rowstart = dg.GetRowDisplayRectangle(row.Index, false);
			Point point = dg.PointToScreen(rowstart.Location);
			center = parent.PointToClient(point);
			center.Y = center.Y - GetView().Height / 2 + dg.RowTemplate.Height / 2;
		}
		// The popup's right edge lands RowHeadersWidth to the right of X, e.g. X 10, width 200 and
		// headers 40 give X -150.
		center.X = center.X - GetView().Width + dg.RowHeadersWidth;

		Relocate(center);

		return true;
	}

	private ContactRow GetData(DataGridViewRow row)
	{
		if (row == null)
			return null;

		DataRowView view = row.DataBoundItem as DataRowView;
		return view == null
			? null
			: view.Row as ContactRow;
	}

	private DataGridViewRow GetRow(DataRow row)
	{
		if (row == null)
			return null;

		// Linear scan matching bound rows by reference.
		foreach (DataGridViewRow dgrow in dg.Rows)
		{
			DataRow dgdatarow = GetData(dgrow);
			if (ReferenceEquals(dgdatarow, row))
				return dgrow;
		}

		return null;
	}

	private void Application_Idle(object sender, EventArgs e)
	{
		if (!positioned)
		{
			RefreshPopup();
			positioned = true;
		}
	}

	private void Relocate(Point point)
	{
		// Moves one pixel per axis each step, so (0,0) to (3,1) passes (1,1), (2,1), (3,1).
		while (!point.Equals(GetView().Location))
		{
			int x = 0;
			if (point.X - GetView().Location.X > 0)
			{
				x = 1;
			}
			else if (point.X - GetView().Location.X < 0)
			{
				x = -1;
			}

			int y = 0;
			if (point.Y - GetView().Location.Y > 0)
			{
				y = 1;
			}
			else if (point.Y - GetView().Location.Y < 0)
			{
				y = -1;
			}

			GetView().Location = new Point(GetView().Location.X + x, GetView().Location.Y + y);
			Application.DoEvents();
		}
	}
}
