/*
 * Shows payment limits per CyberID in an editable XPTable grid and turns the edited grid back into
 * a DataTable for saving. UpdateTable loads a source DataTable and rewrites each limit cell from
 * it, with zero shown as empty. It enables a row's interval amount and count cells only when that
 * interval is set, hides rows that miss the search and sorts by CyberID. The editing handlers keep
 * cleared cells as DBNull, switch the interval cells on or off and copy a typed whole number to
 * the selected rows. GenerateTable reads all rows back, turns empty or non-positive values into 0
 * and keeps only rows with some positive limit. Grid column positions, ColumnType order and the
 * source DataRow column names must stay in step for all of this to work.
 */
using Elvilix.ToolsAndExtensions;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using XPTable.Editors;
using XPTable.Events;
using XPTable.Models;
using XPTable.Renderers;
using XPTable.Sorting;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
	/// <summary>
	/// A UserControl holding the grid and a save button. It raises OnSave on a click, and the host
	/// builds the data to save through GenerateTable.
	/// </summary>
	public class PaymentLimitsControl : UserControl
	{
		/// <summary>
		/// UpdateTable gives it a fresh PreviousValues dictionary and Changes list on each load.
		/// NewChanges reads its Changes list.
		/// </summary>
		private readonly ChangesProcessing changesProcessing;

		/// <summary>
		/// Last accepted search text, shared by FilterRows, UpdateTable and hide. It changes only
		/// while the Search feature is allowed. It starts empty, so nothing is hidden until a
		/// search is set.
		/// </summary>
		private string searchString = string.Empty;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private KryptonPanel bottomMostPanel;
		private XPTable.Models.ColumnModel columnModel;
		private XPTable.Models.NumberColumn maxPaymentAmountColumn;
		private XPTable.Models.NumberColumn dayAmountColumn;
		private XPTable.Models.NumberColumn paramsDayAmountColumn;
		private KryptonPanel paymentLimitsPanel;
		/// <summary>
		/// Grid bound to the source DataTable. Its ColumnModel is columnModel, whose column order
		/// gives the cell index used throughout this class.
		/// </summary>
		private XPDataTable.XPDataTable dataTable;
		private ComponentFactory.Krypton.Toolkit.KryptonButton saveButton;
		private XPTable.Models.NumberColumn cyberIdColumn;
		private XPTable.Models.NumberColumn paramsMonthAmountColumn;
		private XPTable.Models.NumberColumn paramsIntervalAmountColumn;
		private XPTable.Models.NumberColumn paramsIntervalColumn;
		private XPTable.Models.NumberColumn paramsIntervalCountColumn;
		private XPTable.Models.NumberColumn paramsIntervalAmountColumn2;
		private XPTable.Models.NumberColumn paramsIntervalColumn2;
		private XPTable.Models.NumberColumn paramsIntervalCountColumn2;
		private XPTable.Models.NumberColumn paramsDayCountColumn;
		private XPTable.Models.NumberColumn paramsMonthCountColumn;
		private XPTable.Models.NumberColumn dayTerminalAmountColumn;
		private TextColumn nameColumn;
		/// <summary>
		/// Listed in the grid's column order. Each member's value is the cell index in a row, and
		/// its name is the column read from the source DataRow and the entry in ColumnsNameMap. For
		/// example, ParamsInterval is 8, so row.Cells[8] holds the first interval.
		/// </summary>
		private enum ColumnType
		{
			CyberID,
			Name,
			MaxPaymentAmount,
			DayAmount,
			ParamsDayAmount,
			ParamsMonthAmount,
			ParamsDayCount,
			ParamsMonthCount,
			ParamsInterval,
			ParamsIntervalAmount,
			ParamsIntervalCount,
			ParamsInterval2,
			ParamsIntervalAmount2,
			ParamsIntervalCount2,
			DayTerminalAmount,
		}
		/// <summary>
		/// Returns changesProcessing.Changes itself, so callers get the same list object until the
		/// next UpdateTable replaces it.
		/// </summary>
		public List<Changes> NewChanges
		{
			get
			{
				return changesProcessing.Changes;
			}
		}
		/// <summary>
		/// Lets the host reach the button directly. Clicks still raise OnSave through
		/// saveButton_Click.
		/// </summary>
		public KryptonButton SaveButton
		{
			get
			{
				return saveButton;
			}
		}
		/// <summary>
		/// InitializeComponent must run first because it creates dataTable and the columns that the
		/// following steps configure.
		/// </summary>
		public PaymentLimitsControl()
		{
			InitializeComponent();

			RefreshColors();

			// Each column index is mapped to its ColumnType name, so the grid's columns must line
			// up with the ColumnType order.
			dataTable.ColumnsNameMap = new Dictionary<int, string>();
			// Enum.GetValues yields the members in value order, 0 to 14, so the map becomes {0:
			// "CyberID", 1: "Name", 2: "MaxPaymentAmount", ...}.
			foreach (int val in Enum.GetValues(typeof(ColumnType)))
			{
				dataTable.ColumnsNameMap.Add(val, ((ColumnType)val).ToString());
			}

			// Created after the grid setup. UpdateTable replaces its dictionary and list before
			// reading any rows.
			changesProcessing = new ChangesProcessing();

			// Only the comparer type is passed in, so the table creates it itself. DoubleComparer
			// must keep its (TableModel, int, SortOrder) constructor. CyberID is left on the
			// default comparer.
			maxPaymentAmountColumn.Comparer = typeof(DoubleComparer);
			dayAmountColumn.Comparer = typeof(DoubleComparer);
			paramsDayAmountColumn.Comparer = typeof(DoubleComparer);
			paramsMonthAmountColumn.Comparer = typeof(DoubleComparer);
			paramsDayCountColumn.Comparer = typeof(DoubleComparer);
			paramsMonthCountColumn.Comparer = typeof(DoubleComparer);
			paramsIntervalColumn.Comparer = typeof(DoubleComparer);
			paramsIntervalAmountColumn.Comparer = typeof(DoubleComparer);
			paramsIntervalCountColumn.Comparer = typeof(DoubleComparer);
			paramsIntervalColumn2.Comparer = typeof(DoubleComparer);
			paramsIntervalAmountColumn2.Comparer = typeof(DoubleComparer);
			paramsIntervalCountColumn2.Comparer = typeof(DoubleComparer);
			dayTerminalAmountColumn.Comparer = typeof(DoubleComparer);
		}


		/// <summary>
		/// Runs when a cell editor opens. CyberID and Name are the only non-editable columns, and
		/// every other column is a NumberColumn, so the cast below holds for any cell that reaches
		/// here.
		/// </summary>
		private void dataTable_BeginEditing(object sender, CellEditEventArgs e)
		{
			// The number editor gets the column Minimum in place of DBNull, so editing an empty
			// cell starts from a number.
			if (e.Cell.Data is DBNull)
			{
				e.Cell.Data = ((NumberColumn)this.dataTable.ColumnModel.Columns[e.Column]).Minimum; 
			}
		}

		/// <summary>
		/// Runs when an edit ends. It settles the edited cell's Data and Text, then updates the
		/// interval-dependent cells of the same row, and finally copies the value across the
		/// selection.
		/// </summary>
		private void dataTable_EditingStopped(object sender, CellEditEventArgs e)
		{
			// The raw editor text, not the cell Data, drives every step below, so it is read
			// first.
			var cellText = ((NumberCellEditor)e.Editor).TextBox.Text;
			// An empty editor text stores DBNull instead of a value and marks the edit as handled,
			// so a cleared cell reads as "no limit".
			if (string.IsNullOrEmpty(cellText) || (!string.IsNullOrEmpty(cellText) && Math.Abs(Tools.OtoF(cellText) - decimal.ToDouble(((NumberColumn)this.dataTable.ColumnModel.Columns[e.Column]).Minimum)) < 0))
			{
				e.Cell.Data = DBNull.Value;
				e.Handled = true;
			}
			// Text is set even when Data was just made DBNull, so the grid shows exactly what was
			// typed. DoubleComparer sorts by this Text.
			e.Cell.Text = cellText;

			// The cell indices below follow the ColumnType order, which also matches the column
			// order in columnModel. 9 and 10 are the first interval's amount and count, and 12 and
			// 13 are the second's. Reordering either list breaks these indices.
			switch ((ColumnType)e.Column)
			{
				case ColumnType.ParamsInterval:
					// A positive interval enables its amount and count cells in the same row. Zero
					// or empty disables them and stores DBNull in the interval cell. The text must
					// parse as an int here, or int.Parse throws.
					if (!string.IsNullOrEmpty(cellText) && int.Parse(cellText) > 0)
					{
						e.Table.TableModel.Rows[e.Row].Cells[9].Enabled = true;
						e.Table.TableModel.Rows[e.Row].Cells[10].Enabled = true;
					}
					else
					{
						e.Table.TableModel.Rows[e.Row].Cells[9].Enabled = false;
						e.Table.TableModel.Rows[e.Row].Cells[10].Enabled = false;
						e.Cell.Data = DBNull.Value;
					}
					break;
				case ColumnType.ParamsInterval2:
					if (!string.IsNullOrEmpty(cellText) && int.Parse(cellText) > 0)
					{
						e.Table.TableModel.Rows[e.Row].Cells[12].Enabled = true;
						e.Table.TableModel.Rows[e.Row].Cells[13].Enabled = true;
					}
					else
					{
						e.Table.TableModel.Rows[e.Row].Cells[12].Enabled = false;
						e.Table.TableModel.Rows[e.Row].Cells[13].Enabled = false;
						e.Cell.Data = DBNull.Value;

					}
					break;
				default:
					break;
			}
			
			// MultiSelect is on, so the typed value is copied into the same column of every
			// selected row. Text that is not an int, including empty text, makes int.Parse throw
			// for each row, and that row is left unchanged.
			if (e.Editor is NumberCellEditor)
			{
				var newValue = ((NumberCellEditor)e.Editor).TextBox.Text;

				// SelectedItems includes the edited row when that row is selected, so its Data is
				// overwritten with the parsed int as well. For example, typing 300 with three rows
				// selected sets that column to 300 in all three.
				foreach (Row row in e.Table.SelectedItems)
				{
					try
					{
						// Data becomes an int even in amount columns. GenerateTable reads it back
						// through ToString and OtoF, so an int works there too.
						row.Cells[e.Column].Data = int.Parse(newValue);
					}
					catch { }
				}
			}
		}

		/// <summary>
		/// Applies a new search to the loaded rows. It walks AllRows, so rows hidden by an earlier
		/// search are tested again, and passes the rows that fail the test to HideRows in one call.
		/// </summary>
		public void FilterRows(string searchStr)
		{
			// When the Search feature is not allowed, the search text is not even stored.
			if(!RemoteServiceProvider.FeatureIsAllowed(Features.Feature.Search))
			{
				return;
			}
			searchString = searchStr;

			// Before the first UpdateTable there is no TableModel to filter.
			if (dataTable.TableModel == null)
			{
				return;
			}
			var rowsToHide = new List<XPTable.Models.Row>();

			foreach (Row row in dataTable.TableModel.AllRows)
			{
				if (hide(row))
				{
					rowsToHide.Add(row);
				}
			}

			dataTable.TableModel.HideRows(rowsToHide);
		}

		/// <summary>
		/// Builds the table to save, one row per grid row with any positive limit, each row
		/// carrying paymentLimitId. It reads TableModel directly, so it needs a prior UpdateTable.
		/// Before that TableModel is null and the loop throws.
		/// </summary>
		public DataTable GenerateTable(int paymentLimitId)
		{
			var table = new DataTable();
			// These column names match the ColumnType names that UpdateTable reads, but their
			// order differs. The Rows.Add call below depends on this order.
			table.Columns.Add(new DataColumn("PaymentLimitID", typeof(int)));
			table.Columns.Add(new DataColumn("CyberID", typeof(int)));
			table.Columns.Add(new DataColumn("DayAmount", typeof(double)));
			table.Columns.Add(new DataColumn("ParamsDayAmount", typeof(double)));
			table.Columns.Add(new DataColumn("ParamsMonthAmount", typeof(double)));
			table.Columns.Add(new DataColumn("ParamsIntervalAmount", typeof(double)));
			table.Columns.Add(new DataColumn("ParamsInterval", typeof(int)));
			table.Columns.Add(new DataColumn("ParamsDayCount", typeof(int)));
			table.Columns.Add(new DataColumn("ParamsIntervalCount", typeof(int)));
			table.Columns.Add(new DataColumn("ParamsMonthCount", typeof(int)));
			table.Columns.Add(new DataColumn("DayTerminalAmount", typeof(double)));
			table.Columns.Add(new DataColumn("ParamsIntervalAmount2", typeof(double)));
			table.Columns.Add(new DataColumn("ParamsInterval2", typeof(int)));
			table.Columns.Add(new DataColumn("ParamsIntervalCount2", typeof(int)));
			table.Columns.Add(new DataColumn("MaxPaymentAmount", typeof(double)));

			// AllRows also covers rows hidden by the search, so filtering never drops limits from
			// the saved table.
			foreach (Row row in dataTable.TableModel.AllRows)
			{
				var dataRow = row.Tag as DataRow;
				// Cell positions follow ColumnType: MaxPaymentAmount is 2, DayAmount 3, and so on
				// up to DayTerminalAmount at 14.
				var dayAmount = row.Cells[3];
				var paramsDayAmount = row.Cells[4];
				var paramsMonthAmount = row.Cells[5];
				var paramsDayCount = row.Cells[6];
				var paramsMonthCount = row.Cells[7];
				var paramsInterval = row.Cells[8];
				var paramsIntervalAmount = row.Cells[9];
				var paramsIntervalCount = row.Cells[10];
				var paramsInterval2 = row.Cells[11];
				var paramsIntervalAmount2 = row.Cells[12];
				var paramsIntervalCount2 = row.Cells[13];
				var dayTerminalAmount = row.Cells[14];
				var maxPaymentAmount = row.Cells[2];
				// check for changed values

				double oldMaxPaymentAmount = 0;
				double oldDayAmount = 0;
				double oldParamsDayAmount = 0;
				double oldParamsMonthAmount = 0;
				int oldParamsDayCount = 0;
				int oldParamsMonthCount = 0;
				int oldParamsInterval = 0;
				double oldParamsIntervalAmount = 0;
				int oldParamsIntervalCount = 0;
				int oldParamsInterval2 = 0;
				double oldParamsIntervalAmount2 = 0;
				int oldParamsInterval2Count = 0;
				double oldDayTerminalAmount = 0;

				// DBNull, zero and negative values all become 0 below, which the save table treats
				// as "not set".
				if (!(maxPaymentAmount.Data is DBNull) && Tools.OtoF(maxPaymentAmount.Data.ToString()) > 0)
				{
					oldMaxPaymentAmount = Tools.OtoF(maxPaymentAmount.Data.ToString());
				}
				if (!(dayAmount.Data is DBNull) && Tools.OtoF(dayAmount.Data.ToString()) > 0)
				{
					oldDayAmount = Tools.OtoF(dayAmount.Data.ToString());
				}
				if (!(paramsDayAmount.Data is DBNull) && Tools.OtoF(paramsDayAmount.Data.ToString()) > 0)
				{
					oldParamsDayAmount = Tools.OtoF(paramsDayAmount.Data.ToString());
				}
				if (!(paramsMonthAmount.Data is DBNull) && Tools.OtoF(paramsMonthAmount.Data.ToString()) > 0)
				{
					oldParamsMonthAmount = Tools.OtoF(paramsMonthAmount.Data.ToString());
				}
				// Count cells are parsed with int.Parse, so their Data must print as a whole
				// number such as 5. Text such as 5.5 throws out of GenerateTable.
				if (!(paramsDayCount.Data is DBNull) && int.Parse(paramsDayCount.Data.ToString()) > 0)
				{
					oldParamsDayCount = int.Parse(paramsDayCount.Data.ToString());
				}
				if (!(paramsMonthCount.Data is DBNull) && int.Parse(paramsMonthCount.Data.ToString()) > 0)
				{
					oldParamsMonthCount = int.Parse(paramsMonthCount.Data.ToString());
				}
				if (!(paramsInterval.Data is DBNull) && int.Parse(paramsInterval.Data.ToString()) > 0)
				{
					oldParamsInterval = int.Parse(paramsInterval.Data.ToString());
				}
				if (!(paramsIntervalAmount.Data is DBNull) && Tools.OtoF(paramsIntervalAmount.Data.ToString()) > 0)
				{
					oldParamsIntervalAmount = Tools.OtoF(paramsIntervalAmount.Data.ToString());
				}
				if (!(paramsIntervalCount.Data is DBNull) && int.Parse(paramsIntervalCount.Data.ToString()) > 0)
				{
					oldParamsIntervalCount = int.Parse(paramsIntervalCount.Data.ToString());
				}
				if (!(paramsInterval2.Data is DBNull) && int.Parse(paramsInterval2.Data.ToString()) > 0)
				{
					oldParamsInterval2 = int.Parse(paramsInterval2.Data.ToString());
				}
				if (!(paramsIntervalAmount2.Data is DBNull) && Tools.OtoF(paramsIntervalAmount2.Data.ToString()) > 0)
				{
					oldParamsIntervalAmount2 = Tools.OtoF(paramsIntervalAmount2.Data.ToString());
				}
				if (!(paramsIntervalCount2.Data is DBNull) && int.Parse(paramsIntervalCount2.Data.ToString()) > 0)
				{
					oldParamsInterval2Count = int.Parse(paramsIntervalCount2.Data.ToString());
				}
				if (!(dayTerminalAmount.Data is DBNull) && Tools.OtoF(dayTerminalAmount.Data.ToString()) > 0)
				{
					oldDayTerminalAmount = Tools.OtoF(dayTerminalAmount.Data.ToString());
				}

				// A row is saved only if at least one limit is positive. Interval amounts and
				// counts count only when their interval is also positive. For example, a row whose
				// only value is an interval amount of 500 with interval 0 is left out.
				if (oldMaxPaymentAmount > 0 || oldDayAmount > 0 || oldParamsDayAmount > 0 ||
					oldParamsMonthAmount > 0 || oldParamsDayCount > 0 || oldParamsMonthCount > 0 ||
					oldParamsInterval > 0 && (oldParamsIntervalAmount > 0 || oldParamsIntervalCount > 0) ||
					oldParamsInterval2 > 0 && (oldParamsIntervalAmount2 > 0 || oldParamsInterval2Count > 0) ||
					oldDayTerminalAmount > 0)
				{
					// The argument order follows the Columns.Add order above, not the ColumnType
					// order. Keep both lists in step. The row Tag must be a DataRow with an int
					// "CyberID", or the cast throws.
					table.Rows.Add(paymentLimitId, (int)dataRow["CyberID"], oldDayAmount, oldParamsDayAmount, oldParamsMonthAmount,
						oldParamsIntervalAmount, oldParamsInterval, oldParamsDayCount, oldParamsIntervalCount,
						oldParamsMonthCount, oldDayTerminalAmount, oldParamsIntervalAmount2, oldParamsInterval2,
						oldParamsInterval2Count, oldMaxPaymentAmount);
				}
			}
			// With no qualifying rows the table is empty but still has all fifteen columns.
			return table;
		}

		/// <summary>
		/// Returns true when the row should be hidden under the current searchString. Both
		/// UpdateTable and FilterRows call it for each row they check.
		/// </summary>
		private bool hide(Row row)
		{
			// An empty search hides nothing.
			if(!RemoteServiceProvider.FeatureIsAllowed(Features.Feature.Search) || string.IsNullOrEmpty(searchString))
			{
				return false;
			}

			bool hide = false;
			try
			{
				// A row stays visible when either its CyberID or its Name text contains a search
				// part. Any exception keeps the row visible.
				if (!isCellContainsSearchString(row, ColumnType.CyberID) &&
					!isCellContainsSearchString(row, ColumnType.Name))
				{
					hide = true;
				}
			}
			catch{}
			return hide;
		}

		/// <summary>
		/// Reads the cell's displayed Text, not its Data, so CyberID matches on the number as shown
		/// in the grid.
		/// </summary>
		private bool isCellContainsSearchString(Row row, ColumnType columnType)
		{
			// The search text is split on ';' and empty parts are skipped. For example, "105;;abc"
			// matches a cell containing "105" or "abc", ignoring case. Text made only of
			// separators, such as ";", leaves no parts, so every row is hidden.
			var searchParts = searchString.Split(new[] { ';' });
			string rowName = row.Cells[(int)columnType].Text.ToLower();
			return searchParts.Where(sa => !string.IsNullOrEmpty(sa)).Any(sa => rowName.Contains(sa, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// Raised when the save button is clicked, with the button as sender. The control itself
		/// saves nothing.
		/// </summary>
		public event EventHandler OnSave;
		private void saveButton_Click(object sender, EventArgs e)
		{
			// The null-conditional call means a click with no subscribers does nothing.
			OnSave?.Invoke(sender, e);
		}
		/// <summary>
		/// Paints the grid with the shared interface settings. The constructor calls it once, and
		/// it is public so the host can call it again.
		/// </summary>
		public void RefreshColors()
		{
			InterfaceSettings.PaintXpTable(dataTable);
		}

		/// <summary>
		/// Loads a source table into the grid and reapplies the search. Each grid row's Tag must be
		/// its source DataRow, with columns named as in ColumnType. The limit cells are then
		/// rewritten from that DataRow, so zeros show as empty and the interval cells are enabled
		/// or disabled.
		/// </summary>
		public void UpdateTable(DataTable table, string searchStr)
		{
			// Change tracking starts over on every reload. NewChanges then returns the new list,
			// so callers must not keep the old one.
			changesProcessing.PreviousValues = new Dictionary<string, string>();
			changesProcessing.Changes = new List<Changes>();

            // After this assignment TableModel holds the rows that the loop below reads and that
            // GenerateTable later reads.
            dataTable.DataTable = table;
            // With the Search feature off, the previous search text is kept and no rows are
            // hidden.
            if (RemoteServiceProvider.FeatureIsAllowed(Features.Feature.Search))
			{
				searchString = searchStr;
			}
            var rowsToHide = new List<Row>();

			foreach (Row row in dataTable.TableModel.Rows)
			{
				// This is a direct cast, so a Tag that is not a DataRow throws here.
				var dataRow = (DataRow)row.Tag;
				var dayAmount = row.Cells[3];
				var paramsDayAmount = row.Cells[4];
				var paramsMonthAmount = row.Cells[5];
				var paramsDayCount = row.Cells[6];
				var paramsMonthCount = row.Cells[7];
				var paramsInterval = row.Cells[8];
				var paramsIntervalAmount = row.Cells[9];
				var paramsIntervalCount = row.Cells[10];
				var paramsInterval2 = row.Cells[11];
				var paramsIntervalAmount2 = row.Cells[12];
				var paramsIntervalCount2 = row.Cells[13];
				var dayTerminalAmount = row.Cells[14];
				var maxPaymentAmount = row.Cells[2];

				// Reading by ColumnType.ToString() requires the source table to have columns with
				// exactly those names. Amount columns must hold double and counts int, or the
				// unboxing casts throw. A stored zero is shown as an empty cell, while negative
				// amounts are kept.
				if (dataRow[ColumnType.MaxPaymentAmount.ToString()] is DBNull || Math.Abs(
						(double)dataRow[ColumnType.MaxPaymentAmount.ToString()]) <= 0)
				{
					maxPaymentAmount.Data = DBNull.Value;
				}
				else
				{
					maxPaymentAmount.Data = (double)dataRow[ColumnType.MaxPaymentAmount.ToString()];
				}
				if (dataRow[ColumnType.DayAmount.ToString()] is DBNull || Math.Abs((double)dataRow[ColumnType.DayAmount.ToString()]) <= 0)
				{
					dayAmount.Data = DBNull.Value;
				}
				else
				{
					dayAmount.Data = (double)dataRow[ColumnType.DayAmount.ToString()];
				}
				if (dataRow[ColumnType.ParamsDayAmount.ToString()] is DBNull || Math.Abs((double)dataRow[ColumnType.ParamsDayAmount.ToString()]) <= 0)
				{
					paramsDayAmount.Data = DBNull.Value;
				}
				else
				{
					paramsDayAmount.Data = (double)dataRow[ColumnType.ParamsDayAmount.ToString()];
				}
				if (dataRow[ColumnType.ParamsMonthAmount.ToString()] is DBNull || Math.Abs((double)dataRow[ColumnType.ParamsMonthAmount.ToString()]) <= 0)
				{
					paramsMonthAmount.Data = DBNull.Value;
				}
				else
				{
					paramsMonthAmount.Data = (double)dataRow[ColumnType.ParamsMonthAmount.ToString()];
				}
				// Counts are checked with == 0, so a negative count is shown as it is, just like a
				// negative amount.
				if (dataRow[ColumnType.ParamsDayCount.ToString()] is DBNull || (int)dataRow[ColumnType.ParamsDayCount.ToString()] == 0)
				{
					paramsDayCount.Data = DBNull.Value;
				}
				else
				{
					paramsDayCount.Data = (int)dataRow[ColumnType.ParamsDayCount.ToString()];
				}
				if (dataRow[ColumnType.ParamsMonthCount.ToString()] is DBNull || (int)dataRow[ColumnType.ParamsMonthCount.ToString()] == 0)
				{
					paramsMonthCount.Data = DBNull.Value;
				}
				else
				{
					paramsMonthCount.Data = (int)dataRow[ColumnType.ParamsMonthCount.ToString()];
				}
				if (dataRow[ColumnType.DayTerminalAmount.ToString()] is DBNull || Math.Abs((double)dataRow[ColumnType.DayTerminalAmount.ToString()]) <= 0)
				{
					dayTerminalAmount.Data = DBNull.Value;
				}
				else
				{
					dayTerminalAmount.Data = (double)dataRow[ColumnType.DayTerminalAmount.ToString()];
				}



				// With no interval, its amount and count cells are disabled and cleared whatever
				// the source row holds. This matches the rule in GenerateTable that ignores them
				// without an interval.
				if (dataRow[ColumnType.ParamsInterval.ToString()] is DBNull || (int)dataRow[ColumnType.ParamsInterval.ToString()] == 0)
				{
					paramsInterval.Data = DBNull.Value;
					paramsIntervalAmount.Enabled = false;
					paramsIntervalAmount.Data = DBNull.Value;
					paramsIntervalCount.Enabled = false;
					paramsIntervalCount.Data = DBNull.Value;
				}
				else
				{
					// Enabled is set in both branches, so each row's enabled state follows the
					// interval just loaded.
					paramsInterval.Data = (int)dataRow[ColumnType.ParamsInterval.ToString()];
					paramsIntervalAmount.Enabled = true;
					if (dataRow[ColumnType.ParamsIntervalAmount.ToString()] is DBNull || Math.Abs((double)dataRow[ColumnType.ParamsIntervalAmount.ToString()]) <= 0)
					{
						paramsIntervalAmount.Data = DBNull.Value;
					}
					else
					{
						paramsIntervalAmount.Data = (double)dataRow[ColumnType.ParamsIntervalAmount.ToString()];
					}
					paramsIntervalCount.Enabled = true;
					if (dataRow[ColumnType.ParamsIntervalCount.ToString()] is DBNull || (int)dataRow[ColumnType.ParamsIntervalCount.ToString()] == 0)
					{
						paramsIntervalCount.Data = DBNull.Value;
					}
					else
					{
						paramsIntervalCount.Data = (int)dataRow[ColumnType.ParamsIntervalCount.ToString()];
					}
				}

				if (dataRow[ColumnType.ParamsInterval2.ToString()] is DBNull || (int)dataRow[ColumnType.ParamsInterval2.ToString()] == 0)
				{
					paramsInterval2.Data = DBNull.Value;
					paramsIntervalAmount2.Enabled = false;
					paramsIntervalAmount2.Data = DBNull.Value;
					paramsIntervalCount2.Enabled = false;
					paramsIntervalCount2.Data = DBNull.Value;
				}
				else
				{
					paramsInterval2.Data = (int)dataRow[ColumnType.ParamsInterval2.ToString()];
					paramsIntervalAmount2.Enabled = true;
					if (dataRow[ColumnType.ParamsIntervalAmount2.ToString()] is DBNull || Math.Abs((double)dataRow[ColumnType.ParamsIntervalAmount2.ToString()]) <= 0)
					{
						paramsIntervalAmount2.Data = DBNull.Value;
					}
					else
					{
						paramsIntervalAmount2.Data = (double)dataRow[ColumnType.ParamsIntervalAmount2.ToString()];
					}
					paramsIntervalCount2.Enabled = true;
					if (dataRow[ColumnType.ParamsIntervalCount2.ToString()] is DBNull || (int)dataRow[ColumnType.ParamsIntervalCount2.ToString()] == 0)
					{
						paramsIntervalCount2.Data = DBNull.Value;
					}
					else
					{
						paramsIntervalCount2.Data = (int)dataRow[ColumnType.ParamsIntervalCount2.ToString()];
					}
				}

				// Rows are tested one by one during the load and then hidden together after the
				// loop.
				if (RemoteServiceProvider.FeatureIsAllowed(Features.Feature.Search) && !string.IsNullOrEmpty(searchString) && hide(row))
				{
					rowsToHide.Add(row);
				}
			}
			if (RemoteServiceProvider.FeatureIsAllowed(Features.Feature.Search) && !string.IsNullOrEmpty(searchString))
			{
				dataTable.TableModel.HideRows(rowsToHide);
			}

			// The rows are re-sorted by CyberID ascending after each reload.
			dataTable.Sort(0, SortOrder.Ascending);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer's components container is disposed only on an explicit dispose. The
			// base class disposes the child controls.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel8;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaymentLimitsControl));
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer1 = new XPTable.Renderers.DragDropRenderer();
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.paymentLimitsPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.dataTable = new XPDataTable.XPDataTable();
            this.columnModel = new XPTable.Models.ColumnModel();
            this.cyberIdColumn = new XPTable.Models.NumberColumn();
            this.nameColumn = new XPTable.Models.TextColumn();
            this.maxPaymentAmountColumn = new XPTable.Models.NumberColumn();
            this.dayAmountColumn = new XPTable.Models.NumberColumn();
            this.paramsDayAmountColumn = new XPTable.Models.NumberColumn();
            this.paramsMonthAmountColumn = new XPTable.Models.NumberColumn();
            this.paramsDayCountColumn = new XPTable.Models.NumberColumn();
            this.paramsMonthCountColumn = new XPTable.Models.NumberColumn();
            this.paramsIntervalColumn = new XPTable.Models.NumberColumn();
            this.paramsIntervalAmountColumn = new XPTable.Models.NumberColumn();
            this.paramsIntervalCountColumn = new XPTable.Models.NumberColumn();
            this.paramsIntervalColumn2 = new XPTable.Models.NumberColumn();
            this.paramsIntervalAmountColumn2 = new XPTable.Models.NumberColumn();
            this.paramsIntervalCountColumn2 = new XPTable.Models.NumberColumn();
            this.dayTerminalAmountColumn = new XPTable.Models.NumberColumn();
            this.saveButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            kryptonLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
            this.bottomMostPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paymentLimitsPanel)).BeginInit();
            this.paymentLimitsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonLabel8
            // 
            resources.ApplyResources(kryptonLabel8, "kryptonLabel8");
            kryptonLabel8.Name = "kryptonLabel8";
            kryptonLabel8.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            kryptonLabel8.TabStop = false;
            kryptonLabel8.Values.Text = resources.GetString("kryptonLabel8.Values.Text");
            // 
            // bottomMostPanel
            // 
            this.bottomMostPanel.Controls.Add(this.paymentLimitsPanel);
            resources.ApplyResources(this.bottomMostPanel, "bottomMostPanel");
            this.bottomMostPanel.Name = "bottomMostPanel";
            // 
            // paymentLimitsPanel
            // 
            this.paymentLimitsPanel.Controls.Add(this.dataTable);
            this.paymentLimitsPanel.Controls.Add(this.saveButton);
            this.paymentLimitsPanel.Controls.Add(kryptonLabel8);
            resources.ApplyResources(this.paymentLimitsPanel, "paymentLimitsPanel");
            this.paymentLimitsPanel.Name = "paymentLimitsPanel";
            this.paymentLimitsPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // 
            // dataTable
            // 
            resources.ApplyResources(this.dataTable, "dataTable");
            this.dataTable.BorderColor = System.Drawing.Color.Black;
            this.dataTable.ColumnModel = this.columnModel;
            this.dataTable.DataMember = null;
            this.dataTable.DataSourceColumnBinder = dataSourceColumnBinder1;
            dragDropRenderer1.ForeColor = System.Drawing.Color.Red;
            this.dataTable.DragDropRenderer = dragDropRenderer1;
            this.dataTable.EnableHeaderContextMenu = false;
            this.dataTable.EnableToolTips = true;
            this.dataTable.ExtraRowHeight = 4;
            this.dataTable.FullRowSelect = true;
            this.dataTable.GridLines = XPTable.Models.GridLines.Both;
            this.dataTable.GridLinesContrainedToData = false;
            this.dataTable.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.dataTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dataTable.MultiSelect = true;
            this.dataTable.Name = "dataTable";
            this.dataTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.dataTable.TableModel = null;
            this.dataTable.ToolTipAutomaticDelay = 100;
            this.dataTable.ToolTipAutoPopDelay = 100;
            this.dataTable.ToolTipInitialDelay = 100;
            this.dataTable.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.dataTable.BeginEditing += new XPTable.Events.CellEditEventHandler(this.dataTable_BeginEditing);
            this.dataTable.EditingStopped += new XPTable.Events.CellEditEventHandler(this.dataTable_EditingStopped);
            // 
            // columnModel
            // 
            this.columnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.cyberIdColumn,
            this.nameColumn,
            this.maxPaymentAmountColumn,
            this.dayAmountColumn,
            this.paramsDayAmountColumn,
            this.paramsMonthAmountColumn,
            this.paramsDayCountColumn,
            this.paramsMonthCountColumn,
            this.paramsIntervalColumn,
            this.paramsIntervalAmountColumn,
            this.paramsIntervalCountColumn,
            this.paramsIntervalColumn2,
            this.paramsIntervalAmountColumn2,
            this.paramsIntervalCountColumn2,
            this.dayTerminalAmountColumn});
            this.columnModel.HeaderHeight = 30;
            // 
            // cyberIdColumn
            // 
            this.cyberIdColumn.Editable = false;
            this.cyberIdColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.cyberIdColumn, "cyberIdColumn");
            // 
            // nameColumn
            // 
            this.nameColumn.Editable = false;
            this.nameColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.nameColumn, "nameColumn");
            // 
            // maxPaymentAmountColumn
            // 
            resources.ApplyResources(this.maxPaymentAmountColumn, "maxPaymentAmountColumn");
            this.maxPaymentAmountColumn.IsTextTrimmed = true;
            this.maxPaymentAmountColumn.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            // 
            // dayAmountColumn
            // 
            resources.ApplyResources(this.dayAmountColumn, "dayAmountColumn");
            this.dayAmountColumn.IsTextTrimmed = true;
            this.dayAmountColumn.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            // 
            // paramsDayAmountColumn
            // 
            resources.ApplyResources(this.paramsDayAmountColumn, "paramsDayAmountColumn");
            this.paramsDayAmountColumn.IsTextTrimmed = true;
            this.paramsDayAmountColumn.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            // 
            // paramsMonthAmountColumn
            // 
            resources.ApplyResources(this.paramsMonthAmountColumn, "paramsMonthAmountColumn");
            this.paramsMonthAmountColumn.IsTextTrimmed = true;
            this.paramsMonthAmountColumn.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            // 
            // paramsDayCountColumn
            // 
            this.paramsDayCountColumn.IsTextTrimmed = true;
            resources.ApplyResources(this.paramsDayCountColumn, "paramsDayCountColumn");
            this.paramsDayCountColumn.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            // 
            // paramsMonthCountColumn
            // 
            this.paramsMonthCountColumn.IsTextTrimmed = true;
            resources.ApplyResources(this.paramsMonthCountColumn, "paramsMonthCountColumn");
            this.paramsMonthCountColumn.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            // 
            // paramsIntervalColumn
            // 
            this.paramsIntervalColumn.IsTextTrimmed = true;
            this.paramsIntervalColumn.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.paramsIntervalColumn.ShowUpDownButtons = true;
            resources.ApplyResources(this.paramsIntervalColumn, "paramsIntervalColumn");
            // 
            // paramsIntervalAmountColumn
            // 
            resources.ApplyResources(this.paramsIntervalAmountColumn, "paramsIntervalAmountColumn");
            this.paramsIntervalAmountColumn.IsTextTrimmed = true;
            this.paramsIntervalAmountColumn.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            // 
            // paramsIntervalCountColumn
            // 
            this.paramsIntervalCountColumn.IsTextTrimmed = true;
            resources.ApplyResources(this.paramsIntervalCountColumn, "paramsIntervalCountColumn");
            this.paramsIntervalCountColumn.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            // 
            // paramsIntervalColumn2
            // 
            this.paramsIntervalColumn2.IsTextTrimmed = true;
            this.paramsIntervalColumn2.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.paramsIntervalColumn2.ShowUpDownButtons = true;
            resources.ApplyResources(this.paramsIntervalColumn2, "paramsIntervalColumn2");
            // 
            // paramsIntervalAmountColumn2
            // 
            resources.ApplyResources(this.paramsIntervalAmountColumn2, "paramsIntervalAmountColumn2");
            this.paramsIntervalAmountColumn2.IsTextTrimmed = true;
            this.paramsIntervalAmountColumn2.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            // 
            // paramsIntervalCountColumn2
            // 
            this.paramsIntervalCountColumn2.IsTextTrimmed = true;
            resources.ApplyResources(this.paramsIntervalCountColumn2, "paramsIntervalCountColumn2");
            this.paramsIntervalCountColumn2.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            // 
            // dayTerminalAmountColumn
            // 
            resources.ApplyResources(this.dayTerminalAmountColumn, "dayTerminalAmountColumn");
            this.dayTerminalAmountColumn.IsTextTrimmed = true;
            this.dayTerminalAmountColumn.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            // 
            // saveButton
            // 
            resources.ApplyResources(this.saveButton, "saveButton");
            this.saveButton.Name = "saveButton";
            this.saveButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.saveButton.Values.Text = resources.GetString("saveButton.Values.Text");
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "PaymentLimitsControl";
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
            this.bottomMostPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.paymentLimitsPanel)).EndInit();
            this.paymentLimitsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Sorts numeric cells by their text parsed with Tools.OtoF rather than by Data, so cells
		/// emptied to DBNull still take part.
		/// </summary>
		public class DoubleComparer : ComparerBase
		{
			public DoubleComparer(TableModel tableModel, int column, SortOrder sortOrder) : base(tableModel, column, sortOrder)
			{
			}

			/// <summary>
			/// Items arrive as objects. Anything that is not a Cell becomes null and is ordered by
			/// the null rules in CompareCells.
			/// </summary>
			public override int Compare(object a, object b)
			{
				return CompareCells(a as Cell, b as Cell);
			}

			/// <summary>
			/// Returns -1, 0 or 1 from the numbers parsed from the cells' Text. For example, "3"
			/// against "10" gives 3 &lt; 10 and so -1, while a plain text comparison would put "10"
			/// first.
			/// </summary>
			protected override int CompareCells(Cell cell1, Cell cell2)
			{
				if (cell1 == null && cell2 == null)
				{
					return 0;
				}
				// A null cell sorts before any non-null cell.
				if (cell1 == null)
				{
					return -1;
				}
				if (cell2 == null)
				{
					return 1;
				}
				try
				{
					double d1 = 0;
					double d2 = 0;
					// Empty text counts as Double.MinValue, so empty cells sort before every
					// number in ascending order. Text that fails to parse stays 0 and sorts among
					// the zeros.
					if (cell1.Text == "")
					{
						d1 = Double.MinValue;
					}
					else
					{
						try
						{
							d1 = Tools.OtoF(cell1.Text);
						}
						catch { }
					}
					if (cell2.Text == "")
					{
						d2 = Double.MinValue;
					}
					else
					{
						try
						{
							d2 = Tools.OtoF(cell2.Text);
						}
						catch { }
					}
					// This holds only for exact equality. Two empty cells compare equal because
					// MinValue - MinValue is 0.
					if (Math.Abs(d1 - d2) <= 0) return 0;
					else if (d1 < d2) return -1;
					// Reached when d1 is greater than d2.
					return 1;
				}
				catch
				{
					// Any other exception makes the two cells compare equal, so sorting keeps
					// going.
					return 0;
				}
			}
		}
	}
}
