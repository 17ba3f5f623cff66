/*
 * Reads a CSV file into a jagged string array, previews it in a virtual-mode grid inside a modal
 * dialog, and returns the chosen rows as phone/name pairs. LoadCsvRows drives everything: it fills
 * the shared data field, sizes the grid and the start-row and column selectors, then runs the
 * validation check once before showing the dialog. The grid pulls each cell through
 * GridViewCellValueNeeded. The Validating handler enables OK only when some row would yield a
 * phone number. The loading flag keeps that check quiet while the selectors are being reset.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Voice2Phone.Library.Helpers;
using Voice2Phone.Library;
using System.ComponentModel;

sealed class CsvImportPresenter : ViewPresenter<CsvImportForm>
{
	/// <summary>
	/// Rows as read from the file; any row may be null and rows may differ in length, so every
	/// reader checks both.
	/// </summary>
	private string[][] data;
	private bool loading;

	public CsvImportPresenter()
	{
		SetView(new CsvImportForm());
		GetView().AddCellValueRequestedHandler(GridViewCellValueNeeded);
		GetView().Validating += PreviewGrid_Validating;
	}

	public string[][] LoadCsvRows(string file, IWin32Window owner)
	{
		Guard.ArgumentNotNullOrEmptyString(file, "file");

		data = CSVHelper.ReadData(file);

		LoadPreview();
		LoadPreviewCount();

		GetView().SetFileName(file);

		// Run once by hand so the OK button matches the freshly loaded data before the user
		// touches any selector.
		PreviewGrid_Validating(this, new CancelEventArgs());

		if (GetView().ShowDialog(owner) != DialogResult.OK)
		{
			// Cancel or close becomes an exception, so callers only ever receive data after OK.
			throw new OperationCanceledException();
		}

		return GetData();
	}

	public bool SkipsDuplicates()
	{
		return GetView().GetSkipDuplicates();
	}

	private int GetPhoneColumnIndex()
	{
		// Selectors are 1-based; this turns them into a 0-based index clamped at 0, e.g. column 3
		// gives index 2 and 0 gives 0.
		return Math.Max(0, (int)GetView().GetPhoneColumn() - 1);
	}

	private int GetNameColumnIndex()
	{
		return Math.Max(0, (int)GetView().GetNameColumn() - 1);
	}

	private int GetDataStartRow()
	{
		return Math.Max(0, (int)GetView().GetStartRow() - 1);
	}

	private string GetColumnText(int column)
	{
		return string.Format(ImageResources.ColumnHeaderFormat(), column + 1);
	}

	private void GridViewCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
	{
		e.Value = string.Empty;

		if (data == null)
			return;

		// Rows past the end of the data are shown as empty cells.
		if (data.Length - 1 < e.RowIndex) // ROW
			return;

		string[] rowdata = data[e.RowIndex];
		if (rowdata == null)
			return;

		if (rowdata.Length - 1 >= e.ColumnIndex) // CELL
		{
			string displayText = rowdata[e.ColumnIndex] == null ? string.Empty : rowdata[e.ColumnIndex].Trim();
			e.Value = GetView().GetFormatNumbers() && !string.IsNullOrEmpty(displayText) ? SessionManager.FormatPhoneNumber(displayText) : displayText;
		}
	}

	private void LoadPreview()
	{
		if (data == null)
		{
			GetView().ResetGrid(0, new string[0]);
			return;
		}

		int columnCount = GetMaxColumnCount();
		List<string> display = new List<string>();

		// One header per column of the widest row, so shorter rows show empty trailing cells.
		for (int h = 0; h < columnCount; h++)
		{
			display.Add(GetColumnText(h));
		}

		GetView().ResetGrid(data.Length, display.ToArray());
	}

	private void LoadPreviewCount()
	{
		loading = true;

		// Ranges keep a minimum of 1 even for empty data; the start-row selector is disabled when
		// only one row exists.
		int dataRows = data == null ? 1 : Math.Max(1, data.Length);

		GetView().SetStartRowRange(1, dataRows, 1);
		GetView().SetStartRow(1);
		GetView().StartRowEnabled(dataRows > 1);

		int columns = Math.Max(1, GetMaxColumnCount());

		GetView().SetColumnRanges(1, columns, 1);
		GetView().SetPhoneColumn(1);
		GetView().SetNameColumn(1);
		GetView().PhoneColumnEnabled(columns > 1);
		GetView().NameColumnEnabled(columns > 1 && GetView().GetImportNames());

		loading = false;
	}

	private int GetMaxColumnCount()
	{
		int maxcolumns = 0;

		if (data == null)
			return maxcolumns;

		foreach (string[] s in data)
		{
			if (s == null)
				continue;

			if (s.Length > maxcolumns)
			{
				maxcolumns = s.Length;
			}
		}

		return maxcolumns;
	}

	private string[][] GetData()
	{
		List<string[]> rdata = new List<string[]>();

		if (data == null)
			return rdata.ToArray(); // EMPTY

		// Skips rows before the start row, null rows, rows too short to hold the phone column, and
		// blank phone values. Duplicates are checked after trimming, lowercasing and optional
		// formatting, by a linear search of the collected results.
		for (int read = GetDataStartRow(); read < data.Length; read++)
		{
			string phonenumber = string.Empty;

			string[] s = data[read];

			if (s == null)
				continue;

			if (s.Length <= GetPhoneColumnIndex())
				continue;

			phonenumber = s[GetPhoneColumnIndex()];

			if (string.IsNullOrEmpty(phonenumber)) // Skip empty phone numbers
				continue;
			phonenumber = phonenumber.Trim().ToLower();
			if (string.IsNullOrEmpty(phonenumber))
				continue;

			if (GetView().GetFormatNumbers())
				phonenumber = SessionManager.FormatPhoneNumber(phonenumber);

			if (GetView().GetSkipDuplicates() && rdata.Find(e => e[0] == phonenumber) != null)
				continue; // Phone number already exists and duplicates should be skipped.

			// Each result is [phone, name]; the name stays empty when names are not imported or
			// the row is too short.
			string[] dr = new string[]
			{
				phonenumber,
				string.Empty
			};

			if (GetView().GetImportNames() && s.Length > GetNameColumnIndex())
			{
				dr[1] = s[GetNameColumnIndex()] ?? string.Empty;
			}

			rdata.Add(dr);
		}

		return rdata.ToArray();
	}

	private void PreviewGrid_Validating(object sender, CancelEventArgs e)
	{
		// OK starts disabled and stays so while loading or with no data; it is enabled only once a
		// usable phone cell is found.
		GetView().OkEnabled(false);
		if (loading)
			return;

		// Column management
		int columnMax = Math.Max(1, GetMaxColumnCount());
		GetView().NameColumnEnabled(columnMax > 1 && GetView().GetImportNames());

		if (data == null)
			return;

		for (int read = GetDataStartRow(); read < data.Length; read++)
		{
			string[] s = data[read];

			if (s == null)
				continue;

			if (s.Length <= GetPhoneColumnIndex())
				continue;

			string phonenumber = s[GetPhoneColumnIndex()];
			if (string.IsNullOrEmpty(phonenumber))
				continue;

			// Unlike GetData, no lowercasing or formatting is done here, since only presence
			// matters.
			phonenumber = phonenumber.Trim();
			if (string.IsNullOrEmpty(phonenumber))
				continue;

			GetView().OkEnabled(true);
			break;
		}
	}
}
