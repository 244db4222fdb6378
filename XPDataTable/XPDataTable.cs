/*
 * A Table control that shows a System.Data.DataTable. Setting DataTable or ColumnsNameMap rebuilds
 * the XPTableModel from scratch through UpdateItems: one Row per DataRow, with the DataRow kept in
 * Row.Tag and cells filled only for mapped column indexes. Sorting happens here. OnBeginSort moves
 * the rows out into sortList and builds a comparer, and OnEndSort sorts them and puts them back.
 * FitColumns scales resizable columns to fill the client width on resize and rebuild, using
 * initialColumnWidths as proportions. OnColumnPropertyChanged passes a user's drag on one column
 * on to the resizable columns after it, gated by lockColumnWidthChangedHandler while the code sets
 * widths itself.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Elvilix.ToolsAndExtensions;
using XPTable.Events;
using XPTable.Models;
using XPTable.Sorting;
using SortOrder= System.Windows.Forms.SortOrder;
using XPTable.Renderers;

namespace XPDataTable
{
	public class XPDataTable : Table
	{
    	#region fields
		/// <summary>
		/// Maps a control column index to a DataTable column name. Indexes missing from the map
		/// show empty cells.
		/// </summary>
		private Dictionary<int, string> columnsNameMap;
		private ComparerBase comparer;
		private DataTable dataTable;

		/// <summary>
		/// Column widths by index, captured just before ColumnsNameMap is replaced. NeedFitColumns
		/// sums them to decide whether fitting is possible.
		/// </summary>
		private Dictionary<int, int> defaultColumnSizeMap;

		private int extraRowHeight;
		/// <summary>
		/// Widths keyed by Column object that FitColumns uses as proportions. They are refreshed
		/// after a user drag and after ApplySettings.
		/// </summary>
		private Dictionary<Column, int> initialColumnWidths;
		private double lastVScrollPosition = 0;
		/// <summary>
		/// Starts locked, so width changes before the first completed FitColumns are not passed on
		/// to neighbouring columns.
		/// </summary>
		private bool lockColumnWidthChangedHandler = true;
		private readonly bool saveVScrollPosition = false;
		private int sortColumn=0;
		/// <summary>
		/// Holds the rows between OnBeginSort and OnEndSort while the model's Rows is empty.
		/// </summary>
		private readonly List<Row> sortList = new List<Row>();
		private SortOrder sortOrder = SortOrder.None;
		private IContainer components = null;
    	#endregion

		#region constructing
		public XPDataTable()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
						
			EnableHeaderContextMenu = false;
		}
		#endregion

		#region view properties

		[Category("Layout")]
		[Description("Additional vertical space that will be inserted in each row")]
		[DefaultValue(0)]
		public int ExtraRowHeight
		{
			get { return extraRowHeight; }
			set
			{
				// Only the difference is applied, so the model height stays base plus extra. For
				// example, going from 2 to 5 adds 3 to RowHeight.
				var deltha = value - extraRowHeight;
				extraRowHeight = value;
				if (TableModel!=null)
				{
					TableModel.RowHeight += deltha;
				}
			}
		}

		[Category("Items")]
		[Description("DataTable to view")]
		[DefaultValue(null)]
		public DataTable DataTable
		{
			get { return dataTable; }
			set
			{
				if (saveVScrollPosition) lastVScrollPosition = VScrollBar.Maximum <= 0 ? 0 : ((double)VScrollBar.Value / (double)VScrollBar.Maximum);
				
				dataTable = value;
				// Any assignment rebuilds every row. Assigning null leaves the table with no
				// model.
				UpdateItems();
				
				if (saveVScrollPosition) VScrollBar.Value = (int)(VScrollBar.Maximum * lastVScrollPosition + 0.5);
			}
		}

		private void updateDefaultColumnSize()
		{
			if (ColumnModel == null) return;

			// Keyed by column index, so the stored widths refer to positions rather than to Column
			// objects.
			defaultColumnSizeMap = new Dictionary<int, int>();
			for (int columnInd = 0; columnInd < ColumnModel.Columns.Count; columnInd++)
				defaultColumnSizeMap[columnInd] = ColumnModel.Columns[columnInd].Width;
		}

		[Category("Items")]
		[Description("Dictionary that maps DataTable's columns to control's columns.")]
		[DefaultValue(null)]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Content)]
		public Dictionary<int, string> ColumnsNameMap
		{
			get { return columnsNameMap; }
			set
			{
				// Widths are captured before the map is replaced and the rows are rebuilt.
				updateDefaultColumnSize();

				columnsNameMap = value;
				UpdateItems();
			}

		}

		public new XPTableModel TableModel
		{
			// Returns null when the base model is not an XPTableModel.
			get { return base.TableModel as XPTableModel; }
			set { base.TableModel = value; }
		}

		public VScrollBar VScrollBar
		{
			get
			{
				VScrollBar vscrolBar = null;
				// Returns the first VScrollBar among the child controls, or null when there is
				// none.
				foreach (Control c in Controls)
				{
					vscrolBar = c as VScrollBar;
					if (vscrolBar != null)
					{
						break;
					}
				}
				return vscrolBar;
			}
		}

		public HScrollBar HScrollBar
		{
			get
			{
				HScrollBar hscrolBar = null;
				foreach (Control c in Controls)
				{
					hscrolBar = c as HScrollBar;
					if (hscrolBar != null)
					{
						break;
					}
				}
				return hscrolBar;
			}
		}
		#endregion

		#region Handling of XPTable bugs
		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Exceptions from the base mouse-down handling are swallowed, so a click never throws
			// out of the control.
			try{base.OnMouseDown(e);}catch{}
		}
		#endregion

		#region filling
		public void UpdateItems()
		{
			// The model is dropped first, so a missing DataTable or ColumnModel leaves an empty
			// table.
			TableModel = null;
			if (dataTable == null || ColumnModel == null) return;
						

			var rows = new Row[dataTable.Rows.Count];
			for (var i = 0; i < rows.Length; i++)
			{
				// The Tag links each row back to its DataRow for code that reads the selection.
				rows[i] = new Row {Tag = dataTable.Rows[i]};
				for (var j = 0; j < ColumnModel.Columns.Count; j++)
				{
					var cell= new Cell("");
					
					// A DBNull value gives empty Text but keeps DBNull in Data, which DateComparer
					// sorts first.
					if (ColumnsNameMap != null  && ColumnsNameMap.ContainsKey(j) && dataTable.Columns.Contains(ColumnsNameMap[j]))
					{
						cell.Text=dataTable.Rows[i][ColumnsNameMap[j]].ToString();
						cell.Data= dataTable.Rows[i][ColumnsNameMap[j]];
					}
					rows[i].Cells.Add(cell);
				}
			}
			TableModel = new XPTableModel(rows);
			// A fresh model starts at its own default row height, so the full ExtraRowHeight is
			// added here.
			TableModel.RowHeight += ExtraRowHeight;

			FitColumns();
		}
		#endregion

		#region resorting
		public void Resort(int column, SortOrder order)
		{
			if (saveVScrollPosition) lastVScrollPosition = VScrollBar.Maximum <= 0 ? 0 : ((double)VScrollBar.Value / (double)VScrollBar.Maximum);
			
			// The argument is used only when no column is currently sorted. Otherwise the current
			// sorting column is re-sorted in the given order.
			var column2 = (SortingColumn == -1) ? column : SortingColumn;
			Sort(column2, order);
			
			if (saveVScrollPosition) VScrollBar.Value = (int)(VScrollBar.Maximum * lastVScrollPosition + 0.5);
		}
		protected override void OnBeginSort(ColumnEventArgs e)
		{
			if (e.Column.Sortable)
			{
				sortList.Clear();
				foreach (Row row in TableModel.Rows)
					sortList.Add(row);

				// The model is left empty until OnEndSort adds the sorted rows back from sortList.
				TableModel.Rows.Clear();
				
				sortColumn = ColumnModel.Columns.IndexOf(e.Column);
				sortOrder = e.Column.SortOrder;

				// Without a comparer type, NumberColumn sorts with NumberComparer and every other
				// column with TextComparer.
				if (e.Column.Comparer == null)
				{
					if (e.Column is NumberColumn)
						comparer = new NumberComparer(TableModel, sortColumn, sortOrder);
					else
						comparer = new TextComparer(TableModel, sortColumn, sortOrder);
				}
				else
				{
					// A comparer type needs a public (TableModel, int, SortOrder) constructor.
					// Without one GetConstructor returns null and the Invoke call throws.
					var ci = e.Column.Comparer.GetConstructor(new[] {
																		typeof(TableModel), typeof(int), typeof(SortOrder)});
					comparer = (ComparerBase)ci.Invoke(new object[] {
																		TableModel, sortColumn, sortOrder});
				}
			}
			base.OnBeginSort(e);
		}

		public int Compare(Row a, Row b)
		{
			try
			{
				// Ascending keeps the comparer's result and Descending negates it. None, or any
				// exception such as a missing cell, gives 0.
				if (sortOrder == SortOrder.Ascending)
				{
					return comparer.Compare(a.Cells[sortColumn], b.Cells[sortColumn]);
				}
				if (sortOrder == SortOrder.Descending)
				{
					return -comparer.Compare(a.Cells[sortColumn], b.Cells[sortColumn]);
				}
				return 0;
			}
			catch {
				return 0;
			}
		}

		protected override void OnEndSort(ColumnEventArgs e)
		{
			if (e.Column.Sortable)
			{
				// List.Sort is not stable, so rows that compare equal may change their relative
				// order.
				sortList.Sort(Compare);
				// The sort state is cleared, so Compare returns 0 until the next OnBeginSort.
				sortColumn = 0;
				sortOrder = SortOrder.None;
				comparer = null;

				TableModel.Rows.AddRange(sortList.ToArray());
				sortList.Clear();
			}
			base.OnEndSort(e);
		}


		public void Resort(int column)
		{
			Resort(column, SortOrder.Ascending);
		}

		#endregion

		#region initialColumnWidths manipulation

		private void updateInitialColumnWidths()
		{
			// Rebuilt from the current widths of every column, including hidden ones.
			initialColumnWidths = new Dictionary<Column, int>();
			foreach (XPTable.Models.Column column in ColumnModel.Columns)
				initialColumnWidths[column] = (column).Width;
		}

		#endregion

		#region changing columns' widths

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
		}

		/* if we haven't enough place for our columns, then quitting  */
		public bool NeedFitColumns()
		{
			// Returns false without a ColumnModel, or when the captured widths of visible columns
			// exceed the client width. For example, 200 plus 300 pixels in a 450-pixel control
			// returns false and the columns keep their widths. It returns true when no widths have
			// been captured yet.
			if (ColumnModel != null)
				if (defaultColumnSizeMap != null)
				{
					var totalDefaultColumnWidth = 0;
					// Keys are column indexes captured before the column map last changed; a key
					// past the current column count is skipped here.
					foreach (var i in defaultColumnSizeMap.Keys)
						if (i < ColumnModel.Columns.Count && ColumnModel.Columns[i].Visible)
							totalDefaultColumnWidth += defaultColumnSizeMap[i];

					if (totalDefaultColumnWidth > ClientSize.Width)
						return false;
					return true;
				}
				else
					return true;
			return false;
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// Every resize refits the columns, subject to NeedFitColumns.
			FitColumns();
		}

		public void FitColumns()
		{
			if (!NeedFitColumns()) return;
			if ((ColumnModel == null) || (ColumnCount == 0) || DesignMode) return;

			var fixedWidth = 0;
			var resizableWidths = 0;

			foreach (Column column in ColumnModel.Columns)
			{
				if (!column.Visible) continue;

				// A column not yet in the map triggers a rebuild of the whole map from current
				// widths.
				if (initialColumnWidths == null || !initialColumnWidths.ContainsKey(column))
					updateInitialColumnWidths();

				// Fixed columns take their current width. Resizable columns are weighted by their
				// recorded width.
				if (column.Resizable)
					resizableWidths += initialColumnWidths[column];
				else
					fixedWidth += column.Width;
			}

			var totalResizableWidth = ClientSize.Width - fixedWidth;

			// Estimates whether rows overflow the client height (rows times height, plus header,
			// plus 4). If so, the vertical scrollbar width is reserved.
			var needScrollBar = (RowCount*RowHeight + ColumnModel.HeaderHeight + 4 > ClientSize.Height);
			if (needScrollBar) totalResizableWidth -= SystemInformation.VerticalScrollBarWidth; // ugly magic correction

			SuspendLayout();

			lockColumnWidthChangedHandler = true;

			Column lastResizableColumn = null;
			var lastScalableColumnInd = 0;

			foreach (Column column in ColumnModel.Columns)
			{
				if (!column.Visible) continue;

				if (column.Resizable)
				{
					// Each resizable column gets its share of the free width. Recorded widths 100
					// and 300 with 600 pixels free give 150 and 450.
					var columnFactor = ( (double)initialColumnWidths[column]/resizableWidths );
					column.Width = (int)Math.Round(columnFactor*totalResizableWidth, 0);
					
					lastResizableColumn = column;
					// The sum of assigned widths lets the last resizable column absorb rounding,
					// less 4 pixels. Three equal columns in 100 pixels get 33 each, the sum is 99,
					// and the last becomes 33 + 1 − 4 = 30.
					lastScalableColumnInd += column.Width;
				}
			}

			// correcting width of last column
			if (lastResizableColumn != null)
				lastResizableColumn.Width += totalResizableWidth - lastScalableColumnInd - 4;
			
			// The handler is unlocked only after a completed fit, which is what first enables drag
			// redistribution.
			lockColumnWidthChangedHandler = false;

			ResumeLayout();
		}
		#endregion

		#region processing of column width changed events
		protected override void OnColumnPropertyChanged(ColumnEventArgs e)
		{
			base.OnColumnPropertyChanged(e);

			// Reacts only to width changes the code did not make itself, and never in the
			// designer.
			if (!(e.EventType == ColumnEventType.WidthChanged && (!lockColumnWidthChangedHandler)) || DesignMode) return;

			var column = ColumnModel.Columns.IndexOf(e.Column);

			// find next user resizable column
			var scalableColumn = column + 1;
			// Finds the first resizable column to the right of the dragged one.
			for (; scalableColumn < ColumnCount; scalableColumn++)
				if (ColumnModel.Columns[scalableColumn].Resizable)
					break;

			// check if this last resizable column
			if (scalableColumn >= ColumnCount)
			{
				// With no resizable column to the right, the drag is undone by restoring the old
				// width under the lock.
				lockColumnWidthChangedHandler = true;
				e.Column.Width = (int)e.OldValue; 
				lockColumnWidthChangedHandler = false;
				return;
			}

			// now we must rescale all columns, and we have another min column width due to area that we dragged 
			var deltha = e.Column.Width - (int)e.OldValue;
			// The change is taken from the next resizable column. If the setter keeps a width
			// other than the one asked for, the remainder moves on. For example, widening by 30
			// asks a 100-pixel neighbour for 70. If it ends at 70 the remainder is 0; if it ends
			// at 80, 10 moves on to the next resizable column.
			while (deltha != 0)
			{
				// needless sizes
				var odlwidth = ColumnModel.Columns[scalableColumn].Width - deltha;

				// rescaling next column
				lockColumnWidthChangedHandler = true;
				ColumnModel.Columns[scalableColumn].Width -= deltha;
				lockColumnWidthChangedHandler = false;

				// how many we descalated
				deltha = ColumnModel.Columns[scalableColumn].Width - odlwidth;

				scalableColumn++;
				for (; scalableColumn < ColumnCount; scalableColumn++)
					if (ColumnModel.Columns[scalableColumn].Resizable)
						break;

				// check if this the last resizable column
				if (scalableColumn >= ColumnCount)
				{
					lockColumnWidthChangedHandler = true;
					// Whatever no column could absorb is taken back from the dragged column.
					e.Column.Width -= deltha;
					lockColumnWidthChangedHandler = false;
					deltha = 0;
				}
			}
			
			// The resulting widths become the new proportions, so the next FitColumns keeps the
			// user's layout.
			updateInitialColumnWidths();
		}

		/// <summary>
		/// Saved widths are set with the handler locked, so they are not passed on to neighbouring
		/// columns, and become the proportions used by later FitColumns calls.
		/// </summary>
		public override void ApplySettings()
		{
			if (ColumnModel == null) return;
			// The earlier lock state is restored rather than forced to false, so a control that
			// has not fitted yet stays locked.
			var locked = lockColumnWidthChangedHandler;
			lockColumnWidthChangedHandler = true;
			base.ApplySettings();
			lockColumnWidthChangedHandler = locked;
			updateInitialColumnWidths();
		}
		#endregion

		#region component
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
		}
		#endregion
	}
}
