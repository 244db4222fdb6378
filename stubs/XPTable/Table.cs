// A small stand-in for the XPTable grid library, written for this project: the Table control.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using XPTable.Editors;
using XPTable.Events;
using XPTable.Renderers;
using XPTable.Sorting;

namespace XPTable.Models
{
	/// <summary>
	/// A grid drawn from its ColumnModel and TableModel: a header, rows scrolled a row at a time,
	/// row or cell selection by mouse and keys, sorting on a header click, editing with the
	/// column's editor, check boxes, tool tips, and column widths kept in FileNameSettings.
	/// </summary>
	public class Table : Control, ISupportInitialize
	{
		#region fields
		private readonly VScrollBar vScrollBar = new VScrollBar { Visible = false, TabStop = false };
		private readonly HScrollBar hScrollBar = new HScrollBar { Visible = false, TabStop = false };
		private readonly ToolTip toolTip = new ToolTip();
		private readonly IHeaderRenderer defaultHeaderRenderer = new GradientHeaderRenderer();
		private ColumnModel columnModel;
		private TableModel tableModel;
		private bool vScrollNeeded;
		private bool hScrollNeeded;
		private CellPos focusedCell = new CellPos(-1, -1);
		private int anchorRow = -1;
		private int sortingColumn = -1;
		private CellEditor editor;
		private CellPos editingCell;
		private int resizingColumn = -1;
		private int resizeStartX;
		private int resizeStartWidth;
		private int pressedHeader = -1;
		private CellPos pressedCell = new CellPos(-1, -1);
		private string shownToolTip;
		#endregion

		public Table()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
					| ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			BackColor = Color.White;
			vScrollBar.ValueChanged += (s, e) => Invalidate();
			hScrollBar.ValueChanged += (s, e) => Invalidate();
			Controls.Add(vScrollBar);
			Controls.Add(hScrollBar);
		}

		#region events
		public event CellEditEventHandler BeginEditing;
		public event CellEditEventHandler EditingStopped;
		public event ColumnEventHandler BeginSort;
		public event ColumnEventHandler EndSort;
		public event CellCheckBoxEventHandler CellCheckChanged;
		public event CellMouseEventHandler CellClick;
		public event CellMouseEventHandler CellDoubleClick;
		public event CellFocusEventHandler CellGotFocus;
		public event CellKeyEventHandler CellKeyUp;
		public event HeaderMouseEventHandler HeaderClick;
		public event TableModelEventHandler RowRemoved;
		public event SelectionEventHandler SelectionChanged;
		#endregion

		#region properties
		public ColumnModel ColumnModel
		{
			get { return columnModel; }
			set
			{
				CancelEditing();
				if (columnModel != null) columnModel.Table = null;
				columnModel = value;
				if (columnModel != null) columnModel.Table = this;
				sortingColumn = -1;
				ModelChanged();
			}
		}

		/// <summary>A new model starts with no focused cell; the scroll position is kept where it fits.</summary>
		public TableModel TableModel
		{
			get { return tableModel; }
			set
			{
				CancelEditing();
				if (tableModel != null) tableModel.Table = null;
				tableModel = value;
				if (tableModel != null) tableModel.Table = this;
				focusedCell = new CellPos(-1, -1);
				anchorRow = -1;
				ModelChanged();
			}
		}

		/// <summary>The file that keeps the column widths: written when the user has resized a column, read by ApplySettings.</summary>
		public string FileNameSettings { get; set; }

		public Color AlternatingRowColor { get; set; } = Color.Empty;
		public Color BorderColor { get; set; } = Color.Black;
		public Color UnfocusedBorderColor { get; set; } = Color.DarkGray;
		public Color GridColor { get; set; } = SystemColors.Control;
		public GridLines GridLines { get; set; } = GridLines.None;
		public GridLineStyle GridLineStyle { get; set; } = GridLineStyle.Solid;
		public bool GridLinesContrainedToData { get; set; } = true;
		public Color SelectionBackColor { get; set; } = SystemColors.Highlight;
		public Color SelectionForeColor { get; set; } = SystemColors.HighlightText;
		public Color UnfocusedSelectionBackColor { get; set; } = SystemColors.Control;
		public Color UnfocusedSelectionForeColor { get; set; } = SystemColors.ControlText;
		public Color SortedColumnBackColor { get; set; } = Color.Transparent;
		/// <summary>
		/// This stub stores SelectionStyle but never reads it, so selected cells are painted the
		/// same way whatever its value; in XPTable the property decides how selected cells are
		/// drawn.
		/// </summary>
		public SelectionStyle SelectionStyle { get; set; } = SelectionStyle.ListView;
		public bool FullRowSelect { get; set; }
		public bool MultiSelect { get; set; }
		public bool AllowRMBSelection { get; set; }
		public bool EnableToolTips { get; set; }
		/// <summary>
		/// This stub never reads EnableHeaderContextMenu and never shows a menu over the header,
		/// unlike XPTable, which offers a header context menu when the property is set.
		/// </summary>
		public bool EnableHeaderContextMenu { get; set; }
		public bool HeaderAlignWithColumn { get; set; }
		public bool IncludeHeaderInAutoWidth { get; set; }
		/// <summary>
		/// DataMember and DataSourceColumnBinder are only stored in this stub, which has no data
		/// binding and never builds rows from them, unlike XPTable, which can fill the table from a
		/// data source.
		/// </summary>
		public string DataMember { get; set; }
		public DataSourceColumnBinder DataSourceColumnBinder { get; set; }
		public IDragDropRenderer DragDropRenderer { get; set; }
		public IHeaderRenderer HeaderRenderer { get; set; }

		private Font headerFont;
		public Font HeaderFont
		{
			get { return headerFont ?? Font; }
			set { headerFont = value; Invalidate(); }
		}

		private ColumnHeaderStyle headerStyle = ColumnHeaderStyle.Clickable;
		public ColumnHeaderStyle HeaderStyle
		{
			get { return headerStyle; }
			set { headerStyle = value; ModelChanged(); }
		}

		private bool scrollable = true;
		public bool Scrollable
		{
			get { return scrollable; }
			set { scrollable = value; ModelChanged(); }
		}

		public int ToolTipAutomaticDelay
		{
			get { return toolTip.AutomaticDelay; }
			set { toolTip.AutomaticDelay = value; }
		}

		public int ToolTipAutoPopDelay
		{
			get { return toolTip.AutoPopDelay; }
			set { toolTip.AutoPopDelay = value; }
		}

		public int ToolTipInitialDelay
		{
			get { return toolTip.InitialDelay; }
			set { toolTip.InitialDelay = value; }
		}

		public int ColumnCount
		{
			get { return columnModel == null ? 0 : columnModel.Columns.Count; }
		}

		public int RowCount
		{
			get { return tableModel == null ? 0 : tableModel.Rows.Count; }
		}

		public int RowHeight
		{
			get { return tableModel == null ? TableModel.DefaultRowHeight : tableModel.RowHeight; }
		}

		/// <summary>The column last sorted, or -1.</summary>
		public int SortingColumn
		{
			get { return sortingColumn; }
		}

		public int[] SelectedIndicies
		{
			get { return tableModel == null ? new int[0] : tableModel.Selections.SelectedIndicies; }
		}

		public Row[] SelectedItems
		{
			get { return SelectedIndicies.Select(i => tableModel.Rows[i]).ToArray(); }
		}

		/// <summary>Moving the focus raises CellGotFocus for the cell there; the selection is not changed.</summary>
		public CellPos FocusedCell
		{
			get { return focusedCell; }
			set
			{
				if (value.Row == focusedCell.Row && value.Column == focusedCell.Column) return;
				focusedCell = value;
				var cell = CellOf(value);
				if (cell != null && CellGotFocus != null) CellGotFocus(this, new CellFocusEventArgs(cell, value.Column, value.Row));
				Invalidate();
			}
		}
		#endregion

		#region public methods
		/// <summary>Rows are counted whole.</summary>
		public int GetVisibleRowCount()
		{
			return Math.Max(0, RowsRect.Height / RowHeight);
		}

		/// <summary>Empties the grid: the rows and the columns.</summary>
		public void Clear()
		{
			CancelEditing();
			if (tableModel != null) tableModel.Rows.Clear();
			if (columnModel != null) columnModel.Columns.Clear();
			ModelChanged();
		}

		/// <summary>
		/// Sets the column's sort order, raises BeginSort, orders the rows then in the model by the
		/// column's comparer (only for a sortable column with an order) and raises EndSort.
		/// </summary>
		public void Sort(int column, SortOrder sortOrder)
		{
			if (column < 0 || column >= ColumnCount) return;
			StopEditing();
			var sorted = columnModel.Columns[column];
			foreach (Column c in columnModel.Columns)
				c.SortOrder = SortOrder.None;
			sorted.SortOrder = sortOrder;
			sortingColumn = column;

			var e = new ColumnEventArgs(sorted, ColumnEventType.Sorting, null);
			OnBeginSort(e);
			if (tableModel != null && sorted.Sortable && sortOrder != SortOrder.None)
			{
				var comparer = sorted.Comparer != null
					? (ComparerBase)Activator.CreateInstance(sorted.Comparer, tableModel, column, sortOrder)
					: sorted is NumberColumn ? (ComparerBase)new NumberComparer(tableModel, column, sortOrder) : new TextComparer(tableModel, column, sortOrder);
				var sign = sortOrder == SortOrder.Descending ? -1 : 1;
				var rows = tableModel.Rows.Cast<Row>().OrderBy(r => r.Cells[column],
					System.Collections.Generic.Comparer<Cell>.Create((a, b) => sign * comparer.Compare(a, b))).ToList();
				tableModel.Rows.Reorder(rows);
			}
			OnEndSort(e);
			Invalidate();
		}

		/// <summary>Sets the column widths kept in FileNameSettings, when that file exists.</summary>
		public virtual void ApplySettings()
		{
			if (columnModel == null || string.IsNullOrEmpty(FileNameSettings) || !File.Exists(FileNameSettings)) return;
			var document = new XmlDocument();
			document.Load(FileNameSettings);
			foreach (XmlElement element in document.DocumentElement.SelectNodes("Column"))
			{
				var column = columnModel.Columns[int.Parse(element.GetAttribute("Index"), CultureInfo.InvariantCulture)];
				if (column != null) column.Width = int.Parse(element.GetAttribute("Width"), CultureInfo.InvariantCulture);
			}
		}

		public void BeginInit() {}

		public void EndInit()
		{
			ModelChanged();
		}
		#endregion

		#region overridable steps
		protected virtual void OnBeginSort(ColumnEventArgs e)
		{
			if (BeginSort != null) BeginSort(this, e);
		}

		protected virtual void OnEndSort(ColumnEventArgs e)
		{
			if (EndSort != null) EndSort(this, e);
		}

		protected virtual void OnColumnPropertyChanged(ColumnEventArgs e)
		{
			ModelChanged();
		}
		#endregion

		#region raised by the models
		internal void ModelChanged()
		{
			UpdateScrollBars();
			Invalidate();
		}

		internal void RaiseColumnPropertyChanged(ColumnEventArgs e)
		{
			OnColumnPropertyChanged(e);
		}

		internal void RaiseSelectionChanged(SelectionEventArgs e)
		{
			Invalidate();
			if (SelectionChanged != null) SelectionChanged(this, e);
		}

		internal void RaiseRowRemoved(TableModelEventArgs e)
		{
			if (RowRemoved != null) RowRemoved(this, e);
		}

		internal void RaiseCellCheckChanged(Cell cell)
		{
			if (CellCheckChanged != null) CellCheckChanged(this, new CellCheckBoxEventArgs(cell, cell.Index, cell.Row.Index));
		}
		#endregion

		#region layout
		private int HeaderHeight
		{
			get { return columnModel == null || headerStyle == ColumnHeaderStyle.None ? 0 : columnModel.HeaderHeight; }
		}

		private Rectangle InnerRect
		{
			get { return Rectangle.Inflate(ClientRectangle, -1, -1); }
		}

		private Rectangle ViewRect
		{
			get
			{
				var rect = InnerRect;
				if (vScrollNeeded) rect.Width -= vScrollBar.Width;
				if (hScrollNeeded) rect.Height -= hScrollBar.Height;
				return rect;
			}
		}

		private Rectangle HeaderRect
		{
			get
			{
				var rect = ViewRect;
				return new Rectangle(rect.X, rect.Y, rect.Width, Math.Min(rect.Height, HeaderHeight));
			}
		}

		private Rectangle RowsRect
		{
			get
			{
				var rect = ViewRect;
				return Rectangle.FromLTRB(rect.Left, Math.Min(rect.Bottom, rect.Top + HeaderHeight), rect.Right, rect.Bottom);
			}
		}

		private int TopRow
		{
			get { return vScrollNeeded ? vScrollBar.Value : 0; }
		}

		private int ColumnsWidth
		{
			get { return columnModel == null ? 0 : columnModel.Columns.Cast<Column>().Where(c => c.Visible).Sum(c => c.Width); }
		}

		/// <summary>The left edge of a column in the rows area.</summary>
		private int ColumnLeft(int column)
		{
			var x = ViewRect.Left - (hScrollNeeded ? hScrollBar.Value : 0);
			for (var i = 0; i < column; i++)
				if (columnModel.Columns[i].Visible) x += columnModel.Columns[i].Width;
			return x;
		}

		private int ColumnAt(int x)
		{
			for (var i = 0; i < ColumnCount; i++)
			{
				var column = columnModel.Columns[i];
				var left = ColumnLeft(i);
				if (column.Visible && x >= left && x < left + column.Width) return i;
			}
			return -1;
		}

		/// <summary>The resizable column whose right edge is under x, or -1.</summary>
		private int ColumnEdgeAt(int x)
		{
			for (var i = 0; i < ColumnCount; i++)
			{
				var column = columnModel.Columns[i];
				if (column.Visible && column.Resizable && Math.Abs(ColumnLeft(i) + column.Width - x) <= 3) return i;
			}
			return -1;
		}

		private CellPos CellAt(Point p)
		{
			var rows = RowsRect;
			if (!rows.Contains(p) || tableModel == null) return new CellPos(-1, -1);
			var row = TopRow + (p.Y - rows.Top) / RowHeight;
			var column = ColumnAt(p.X);
			return row < RowCount && column >= 0 ? new CellPos(row, column) : new CellPos(-1, -1);
		}

		private Rectangle CellRect(CellPos pos)
		{
			var column = columnModel.Columns[pos.Column];
			return new Rectangle(ColumnLeft(pos.Column), RowsRect.Top + (pos.Row - TopRow) * RowHeight, column == null ? 0 : column.Width, RowHeight);
		}

		private Cell CellOf(CellPos pos)
		{
			var row = tableModel == null ? null : tableModel.Rows[pos.Row];
			return row == null || pos.Column < 0 ? null : row.Cells[pos.Column];
		}

		private void UpdateScrollBars()
		{
			var inner = InnerRect;
			var rowsHeight = inner.Height - HeaderHeight;
			var width = ColumnsWidth;
			hScrollNeeded = scrollable && width > inner.Width;
			vScrollNeeded = scrollable && RowCount * RowHeight > rowsHeight - (hScrollNeeded ? hScrollBar.Height : 0);
			hScrollNeeded = scrollable && width > inner.Width - (vScrollNeeded ? vScrollBar.Width : 0);

			vScrollBar.Bounds = new Rectangle(inner.Right - vScrollBar.Width, inner.Top, vScrollBar.Width, inner.Height - (hScrollNeeded ? hScrollBar.Height : 0));
			hScrollBar.Bounds = new Rectangle(inner.Left, inner.Bottom - hScrollBar.Height, inner.Width - (vScrollNeeded ? vScrollBar.Width : 0), hScrollBar.Height);

			var visibleRows = Math.Max(1, (rowsHeight - (hScrollNeeded ? hScrollBar.Height : 0)) / RowHeight);
			vScrollBar.Maximum = Math.Max(0, RowCount - 1);
			vScrollBar.LargeChange = visibleRows;
			vScrollBar.Value = vScrollNeeded ? Math.Min(vScrollBar.Value, Math.Max(0, RowCount - visibleRows)) : 0;
			vScrollBar.Visible = vScrollNeeded;

			var viewWidth = Math.Max(1, ViewRect.Width);
			hScrollBar.Maximum = Math.Max(0, width - 1);
			hScrollBar.LargeChange = viewWidth;
			hScrollBar.SmallChange = 10;
			hScrollBar.Value = hScrollNeeded ? Math.Min(hScrollBar.Value, Math.Max(0, width - viewWidth)) : 0;
			hScrollBar.Visible = hScrollNeeded;
		}

		private void EnsureVisible(int row)
		{
			if (!vScrollNeeded) return;
			var visible = Math.Max(1, GetVisibleRowCount());
			if (row < vScrollBar.Value) vScrollBar.Value = row;
			else if (row >= vScrollBar.Value + visible) vScrollBar.Value = Math.Min(vScrollBar.Maximum, row - visible + 1);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			ModelChanged();
		}
		#endregion

		#region painting
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			var g = e.Graphics;
			g.Clear(BackColor);
			if (columnModel != null)
			{
				g.SetClip(RowsRect);
				PaintRows(g);
				PaintGridLines(g);
				g.ResetClip();
				if (HeaderHeight > 0) PaintHeader(g);
			}
			if (vScrollNeeded && hScrollNeeded)
				g.FillRectangle(SystemBrushes.Control, vScrollBar.Left, hScrollBar.Top, vScrollBar.Width, hScrollBar.Height);
			using (var pen = new Pen(Focused ? BorderColor : UnfocusedBorderColor))
				g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
		}

		private void PaintRows(Graphics g)
		{
			if (tableModel == null) return;
			var last = Math.Min(RowCount, TopRow + GetVisibleRowCount() + 1);
			for (var r = TopRow; r < last; r++)
			{
				var row = tableModel.Rows[r];
				var rowSelected = tableModel.Selections.IsRowSelected(row);
				for (var c = 0; c < ColumnCount; c++)
				{
					var column = columnModel.Columns[c];
					if (!column.Visible) continue;
					var pos = new CellPos(r, c);
					var rect = CellRect(pos);
					var cell = row.Cells[c];
					var selected = FullRowSelect ? rowSelected : rowSelected && tableModel.Selections.IsCellSelected(r, c);
					var back = selected ? (Focused ? SelectionBackColor : UnfocusedSelectionBackColor)
						: cell != null && !cell.BackColor.IsEmpty ? cell.BackColor
						: !row.BackColor.IsEmpty ? row.BackColor
						: !AlternatingRowColor.IsEmpty && r % 2 == 1 ? AlternatingRowColor
						: column.SortOrder != SortOrder.None && SortedColumnBackColor.A != 0 ? SortedColumnBackColor : BackColor;
					if (back != BackColor)
						using (var brush = new SolidBrush(back))
							g.FillRectangle(brush, rect);
					if (cell == null) continue;
					var fore = selected ? (Focused ? SelectionForeColor : UnfocusedSelectionForeColor) : ForeColor;
					var focused = Focused && focusedCell.Row == r && focusedCell.Column == c;
					column.Renderer.OnPaintCell(new PaintCellEventArgs(g, rect, cell, this, r, c, selected, focused, cell.Enabled, fore));
				}
			}
		}

		private void PaintGridLines(Graphics g)
		{
			if (GridLines == GridLines.None) return;
			var rows = RowsRect;
			var dataBottom = rows.Top + (RowCount - TopRow) * RowHeight;
			var bottom = GridLinesContrainedToData ? Math.Min(rows.Bottom, dataBottom) : rows.Bottom;
			var right = Math.Min(rows.Right, ColumnLeft(ColumnCount));
			using (var pen = new Pen(GridColor))
			{
				switch (GridLineStyle)
				{
					case GridLineStyle.Dash: pen.DashStyle = DashStyle.Dash; break;
					case GridLineStyle.Dot: pen.DashStyle = DashStyle.Dot; break;
					case GridLineStyle.Dotted: pen.DashPattern = new[] { 1f, 2f }; break;
					case GridLineStyle.DotMatrix: pen.DashPattern = new[] { 1f, 4f }; break;
				}
				if (GridLines == GridLines.Rows || GridLines == GridLines.Both)
					for (var y = rows.Top + RowHeight - 1; y < bottom; y += RowHeight)
						g.DrawLine(pen, rows.Left, y, right - 1, y);
				if (GridLines == GridLines.Columns || GridLines == GridLines.Both)
					for (var c = 0; c < ColumnCount; c++)
						if (columnModel.Columns[c].Visible)
						{
							var x = ColumnLeft(c) + columnModel.Columns[c].Width - 1;
							g.DrawLine(pen, x, rows.Top, x, bottom - 1);
						}
			}
		}

		private void PaintHeader(Graphics g)
		{
			var header = HeaderRect;
			g.SetClip(header);
			g.FillRectangle(SystemBrushes.Control, header);
			var renderer = HeaderRenderer ?? defaultHeaderRenderer;
			for (var c = 0; c < ColumnCount; c++)
			{
				var column = columnModel.Columns[c];
				if (column.Visible)
					renderer.PaintHeader(g, new Rectangle(ColumnLeft(c), header.Top, column.Width, header.Height), column, HeaderFont, c == pressedHeader);
			}
			g.ResetClip();
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			Invalidate();
		}
		#endregion

		#region mouse
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			StopEditing();
			if (HeaderRect.Contains(e.Location))
			{
				if (e.Button != MouseButtons.Left) return;
				resizingColumn = ColumnEdgeAt(e.X);
				if (resizingColumn >= 0)
				{
					resizeStartX = e.X;
					resizeStartWidth = columnModel.Columns[resizingColumn].Width;
					return;
				}
				pressedHeader = headerStyle == ColumnHeaderStyle.Clickable ? ColumnAt(e.X) : -1;
				Invalidate();
				return;
			}
			pressedCell = CellAt(e.Location);
			if (pressedCell.Row < 0 || (e.Button == MouseButtons.Right && !AllowRMBSelection)) return;
			if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
				SelectCell(pressedCell, ModifierKeys, false);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (resizingColumn >= 0)
			{
				columnModel.Columns[resizingColumn].Width = resizeStartWidth + e.X - resizeStartX;
				return;
			}
			Cursor = HeaderRect.Contains(e.Location) && ColumnEdgeAt(e.X) >= 0 ? Cursors.VSplit : Cursors.Default;
			if (EnableToolTips) ShowToolTip(e.Location);
		}

		/// <summary>
		/// Ends a column resize (saving the widths), a header click (HeaderClick, then the sort that
		/// toggles the column's order) or a cell click (check box toggle, CellClick).
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (resizingColumn >= 0)
			{
				resizingColumn = -1;
				SaveSettings();
				return;
			}
			if (pressedHeader >= 0)
			{
				var index = pressedHeader;
				pressedHeader = -1;
				Invalidate();
				if (!HeaderRect.Contains(e.Location) || ColumnAt(e.X) != index) return;
				var column = columnModel.Columns[index];
				if (HeaderClick != null) HeaderClick(this, new HeaderMouseEventArgs(column, this, e));
				if (column.Sortable)
					Sort(index, column.SortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending);
				return;
			}
			var pos = CellAt(e.Location);
			var cell = CellOf(pos);
			if (e.Button != MouseButtons.Left || cell == null || pos.Row != pressedCell.Row || pos.Column != pressedCell.Column) return;
			var clicked = columnModel.Columns[pos.Column];
			if (clicked is CheckBoxColumn) ToggleCheck(cell, clicked);
			var args = new CellMouseEventArgs(cell, this, pos, CellRect(pos), e);
			clicked.Renderer.OnClick(args);
			if (CellClick != null) CellClick(this, args);
		}

		/// <summary>Raises CellDoubleClick, then opens the column's editor.</summary>
		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			var pos = CellAt(e.Location);
			var cell = CellOf(pos);
			if (e.Button != MouseButtons.Left || cell == null) return;
			var args = new CellMouseEventArgs(cell, this, pos, CellRect(pos), e);
			columnModel.Columns[pos.Column].Renderer.OnDoubleClick(args);
			if (CellDoubleClick != null) CellDoubleClick(this, args);
			EditCell(pos);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if (!vScrollNeeded) return;
			var value = vScrollBar.Value - e.Delta / SystemInformation.MouseWheelScrollDelta * 3;
			vScrollBar.Value = Math.Max(0, Math.Min(value, RowCount - GetVisibleRowCount()));
		}

		private void ShowToolTip(Point p)
		{
			string text = null;
			if (HeaderRect.Contains(p))
			{
				var column = columnModel == null ? null : columnModel.Columns[ColumnAt(p.X)];
				if (column != null) text = column.ToolTipText;
			}
			else
			{
				var cell = CellOf(CellAt(p));
				if (cell != null) text = cell.ToolTipText;
			}
			if (text == shownToolTip) return;
			shownToolTip = text;
			toolTip.SetToolTip(this, text);
		}
		#endregion

		#region keys and selection
		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.Left:
				case Keys.Right:
				case Keys.PageUp:
				case Keys.PageDown:
				case Keys.Home:
				case Keys.End:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (RowCount == 0 || ColumnCount == 0) return;
			var row = focusedCell.Row;
			var column = Math.Max(0, focusedCell.Column);
			switch (e.KeyCode)
			{
				case Keys.Up: row--; break;
				case Keys.Down: row++; break;
				case Keys.PageUp: row -= Math.Max(1, GetVisibleRowCount()); break;
				case Keys.PageDown: row += Math.Max(1, GetVisibleRowCount()); break;
				case Keys.Home: row = 0; break;
				case Keys.End: row = RowCount - 1; break;
				case Keys.Left: column = NextVisibleColumn(column, -1); break;
				case Keys.Right: column = NextVisibleColumn(column, 1); break;
				case Keys.F2: EditCell(focusedCell); return;
				default: return;
			}
			e.Handled = true;
			SelectCell(new CellPos(Math.Max(0, Math.Min(RowCount - 1, row)), column), e.Modifiers, true);
		}

		/// <summary>Space turns the focused check box after the KeyPress handlers have run.</summary>
		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp(e);
			var cell = CellOf(focusedCell);
			if (cell == null || columnModel == null) return;
			var column = columnModel.Columns[focusedCell.Column];
			if (e.KeyCode == Keys.Space && column is CheckBoxColumn) ToggleCheck(cell, column);
			if (CellKeyUp != null) CellKeyUp(this, new CellKeyEventArgs(cell, focusedCell, CellRect(focusedCell), e));
		}

		private int NextVisibleColumn(int column, int step)
		{
			for (var c = column + step; c >= 0 && c < ColumnCount; c += step)
				if (columnModel.Columns[c].Visible) return c;
			return column;
		}

		/// <summary>
		/// Moves the focus to the cell, then selects: Shift extends from the last anchor row, Ctrl
		/// adds or removes a row by mouse (or only moves the focus by keys), else the one row or cell.
		/// </summary>
		private void SelectCell(CellPos pos, Keys modifiers, bool byKey)
		{
			var shift = MultiSelect && (modifiers & Keys.Shift) != 0 && anchorRow >= 0;
			var control = MultiSelect && (modifiers & Keys.Control) != 0;
			FocusedCell = pos;
			if (byKey) EnsureVisible(pos.Row);
			if (control && byKey) return;
			if (!FullRowSelect && !columnModel.Columns[pos.Column].Selectable) return;
			if (!shift) anchorRow = pos.Row;
			if (FullRowSelect)
				tableModel.Selections.SelectRows(shift ? anchorRow : pos.Row, pos.Row, control, control);
			else if (shift)
				tableModel.Selections.SelectCells(anchorRow, pos.Column, pos.Row, pos.Column);
			else if (control)
				tableModel.Selections.AddCell(pos.Row, pos.Column);
			else
				tableModel.Selections.SelectCell(pos.Row, pos.Column);
		}

		private static void ToggleCheck(Cell cell, Column column)
		{
			if (!column.Editable || !cell.Editable || !cell.Enabled) return;
			cell.CheckState = cell.CheckState == CheckState.Unchecked ? CheckState.Checked
				: cell.ThreeState && cell.CheckState == CheckState.Checked ? CheckState.Indeterminate : CheckState.Unchecked;
		}
		#endregion

		#region editing
		/// <summary>
		/// Raises BeginEditing and, unless cancelled, loads the cell into the column's editor and
		/// shows it over the cell.
		/// </summary>
		private void EditCell(CellPos pos)
		{
			var cell = CellOf(pos);
			if (cell == null) return;
			var column = columnModel.Columns[pos.Column];
			var cellEditor = column.Editor;
			if (cellEditor == null || !column.Editable || !cell.Editable || !cell.Enabled) return;
			EnsureVisible(pos.Row);
			var e = new CellEditEventArgs(cell, cellEditor, this, pos.Row, pos.Column, CellRect(pos));
			if (BeginEditing != null) BeginEditing(this, e);
			if (e.Cancel) return;

			cellEditor.Load(cell, column);
			var control = cellEditor.Control;
			if (control.Parent != this)
			{
				control.KeyDown += EditorKeyDown;
				control.Leave += (s, a) => StopEditing();
				var combo = control as ComboBox;
				if (combo != null) combo.SelectionChangeCommitted += (s, a) => StopEditing();
				Controls.Add(control);
			}
			var rect = CellRect(pos);
			control.Font = Font;
			control.Bounds = control is TextBox ? Rectangle.Inflate(rect, -2, -(rect.Height - control.Height) / 2) : rect;
			editor = cellEditor;
			editingCell = pos;
			control.Visible = true;
			control.BringToFront();
			control.Focus();
			if (control is ComboBox && control.IsHandleCreated && control.Visible) ((ComboBox)control).DroppedDown = true;
		}

		private void EditorKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter) StopEditing();
			else if (e.KeyCode == Keys.Escape) CancelEditing();
			else return;
			e.Handled = true;
		}

		/// <summary>Raises EditingStopped and, unless it was handled or cancelled, saves the editor's value into the cell.</summary>
		private void StopEditing()
		{
			if (editor == null) return;
			var cellEditor = editor;
			editor = null;
			var cell = CellOf(editingCell);
			if (cell != null)
			{
				var column = columnModel.Columns[editingCell.Column];
				var e = new CellEditEventArgs(cell, cellEditor, this, editingCell.Row, editingCell.Column, CellRect(editingCell));
				if (EditingStopped != null) EditingStopped(this, e);
				if (!e.Handled && !e.Cancel) cellEditor.Save(cell, column);
			}
			HideEditor(cellEditor);
		}

		private void CancelEditing()
		{
			if (editor == null) return;
			var cellEditor = editor;
			editor = null;
			HideEditor(cellEditor);
		}

		private void HideEditor(CellEditor cellEditor)
		{
			var hadFocus = cellEditor.Control.ContainsFocus;
			cellEditor.Control.Visible = false;
			if (hadFocus) Focus();
			Invalidate();
		}
		#endregion

		#region settings
		private void SaveSettings()
		{
			if (columnModel == null || string.IsNullOrEmpty(FileNameSettings)) return;
			var document = new XmlDocument();
			var root = document.AppendChild(document.CreateElement("TableSettings"));
			for (var i = 0; i < ColumnCount; i++)
			{
				var element = document.CreateElement("Column");
				element.SetAttribute("Index", i.ToString(CultureInfo.InvariantCulture));
				element.SetAttribute("Width", columnModel.Columns[i].Width.ToString(CultureInfo.InvariantCulture));
				root.AppendChild(element);
			}
			document.Save(FileNameSettings);
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing) toolTip.Dispose();
			base.Dispose(disposing);
		}
	}
}
