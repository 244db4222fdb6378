// A small stand-in for the XPTable grid library, written for this project: the models (rows, cells, columns, selection).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using XPTable.Editors;
using XPTable.Events;
using XPTable.Renderers;

namespace XPTable.Models
{
	public enum GridLines { None, Columns, Rows, Both }

	/// <summary>Dotted and DotMatrix draw sparser dots than Dot.</summary>
	public enum GridLineStyle { Solid, Dash, Dot, Dotted, DotMatrix }

	public enum SelectionStyle { ListView, Grid }

	public struct CellPos
	{
		public CellPos(int row, int column) : this()
		{
			Row = row;
			Column = column;
		}

		public int Row { get; set; }
		public int Column { get; set; }
	}

	/// <summary>Kept for the designers that set it; rows are filled by the caller.</summary>
	public class DataSourceColumnBinder
	{
	}

	#region cells and rows
	public class Cell
	{
		private string text = "";
		private object data;
		private CheckState checkState;
		private bool enabled = true;
		private Image image;
		private Color backColor = Color.Empty;

		public Cell() {}

		public Cell(string text)
		{
			this.text = text ?? "";
		}

		public Cell(object value)
		{
			data = value;
			text = value == null ? "" : value.ToString();
		}

		public Row Row { get; internal set; }

		public int Index
		{
			get { return Row == null ? -1 : Row.Cells.IndexOf(this); }
		}

		public string Text
		{
			get { return text; }
			set { text = value ?? ""; Changed(); }
		}

		public object Data
		{
			get { return data; }
			set { data = value; Changed(); }
		}

		public object Tag { get; set; }

		public string ToolTipText { get; set; }

		public bool Editable { get; set; } = true;

		public bool WordWrap { get; set; }

		public bool ThreeState { get; set; }

		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; Changed(); }
		}

		public Image Image
		{
			get { return image; }
			set { image = value; Changed(); }
		}

		public Color BackColor
		{
			get { return backColor; }
			set { backColor = value; Changed(); }
		}

		public bool Checked
		{
			get { return checkState != CheckState.Unchecked; }
			set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
		}

		/// <summary>A change is reported to the table, which raises CellCheckChanged.</summary>
		public CheckState CheckState
		{
			get { return checkState; }
			set
			{
				if (checkState == value) return;
				checkState = value;
				Changed();
				var table = Table;
				if (table != null) table.RaiseCellCheckChanged(this);
			}
		}

		internal Table Table
		{
			get { return Row == null || Row.TableModel == null ? null : Row.TableModel.Table; }
		}

		private void Changed()
		{
			var table = Table;
			if (table != null) table.Invalidate();
		}
	}

	public class CellCollection : CollectionBase
	{
		private readonly Row owner;

		internal CellCollection(Row owner)
		{
			this.owner = owner;
		}

		/// <summary>An index past the end gives null.</summary>
		public Cell this[int index]
		{
			get { return index >= 0 && index < Count ? (Cell)List[index] : null; }
		}

		public int Add(Cell cell)
		{
			cell.Row = owner;
			return List.Add(cell);
		}

		public int IndexOf(Cell cell)
		{
			return List.IndexOf(cell);
		}
	}

	public class Row
	{
		private Color backColor = Color.Empty;

		public Row()
		{
			Cells = new CellCollection(this);
		}

		public Row(string[] items) : this()
		{
			foreach (var item in items)
				Cells.Add(new Cell(item));
		}

		public CellCollection Cells { get; private set; }

		public object Tag { get; set; }

		public TableModel TableModel { get; internal set; }

		public int Index { get; internal set; } = -1;

		public Color BackColor
		{
			get { return backColor; }
			set
			{
				backColor = value;
				if (TableModel != null && TableModel.Table != null) TableModel.Table.Invalidate();
			}
		}
	}

	/// <summary>
	/// Rows of a model. Remove and RemoveAt report each row through RowRemoved; Clear reports once
	/// with a null row. Removed rows leave the selection without a SelectionChanged.
	/// </summary>
	public class RowCollection : CollectionBase
	{
		private readonly TableModel owner;

		internal RowCollection(TableModel owner)
		{
			this.owner = owner;
		}

		/// <summary>An index out of range gives null.</summary>
		public Row this[int index]
		{
			get { return index >= 0 && index < Count ? (Row)InnerList[index] : null; }
		}

		public int Add(Row row)
		{
			var index = Insert(row);
			owner.Changed();
			return index;
		}

		public void AddRange(Row[] rows)
		{
			foreach (var row in rows)
				Insert(row);
			owner.Changed();
		}

		private int Insert(Row row)
		{
			var index = InnerList.Add(row);
			Attach(row, index);
			owner.RaiseRowAdded(row);
			return index;
		}

		public void Remove(Row row)
		{
			var index = InnerList.IndexOf(row);
			if (index >= 0) RemoveAt(index);
		}

		public new void RemoveAt(int index)
		{
			var row = this[index];
			if (row == null) return;
			InnerList.RemoveAt(index);
			Detach(row);
			Renumber(index);
			owner.RaiseRowRemoved(row);
			owner.Changed();
		}

		public void RemoveRange(Row[] rows)
		{
			var removed = new HashSet<Row>(rows.Where(r => r.TableModel == owner));
			var kept = InnerList.Cast<Row>().Where(r => !removed.Contains(r)).ToArray();
			InnerList.Clear();
			InnerList.AddRange(kept);
			Renumber(0);
			foreach (var row in removed)
			{
				Detach(row);
				owner.RaiseRowRemoved(row);
			}
			owner.Changed();
		}

		public new void Clear()
		{
			foreach (Row row in InnerList)
				Detach(row);
			InnerList.Clear();
			owner.RaiseRowRemoved(null);
			owner.Changed();
		}

		/// <summary>Puts the rows in the given order without reporting them as removed or added.</summary>
		internal void Reorder(IList<Row> rows)
		{
			InnerList.Clear();
			InnerList.AddRange(rows.ToArray());
			Renumber(0);
		}

		private void Attach(Row row, int index)
		{
			row.TableModel = owner;
			row.Index = index;
		}

		private void Detach(Row row)
		{
			owner.Selections.Forget(row);
			row.TableModel = null;
			row.Index = -1;
		}

		private void Renumber(int from)
		{
			for (var i = from; i < InnerList.Count; i++)
				((Row)InnerList[i]).Index = i;
		}
	}
	#endregion

	#region table model
	public class TableModel : Component
	{
		public const int DefaultRowHeight = 15;
		private int rowHeight = DefaultRowHeight;

		public TableModel()
		{
			Rows = new RowCollection(this);
			Selections = new Selection(this);
		}

		public TableModel(Row[] rows) : this()
		{
			Rows.AddRange(rows);
		}

		public event TableModelEventHandler RowAdded;
		public event TableModelEventHandler RowRemoved;

		public RowCollection Rows { get; private set; }

		public Selection Selections { get; private set; }

		public Table Table { get; internal set; }

		public int RowHeight
		{
			get { return rowHeight; }
			set
			{
				rowHeight = Math.Max(1, value);
				Changed();
			}
		}

		internal void RaiseRowAdded(Row row)
		{
			if (RowAdded != null) RowAdded(this, new TableModelEventArgs(this, row));
		}

		internal void RaiseRowRemoved(Row row)
		{
			var e = new TableModelEventArgs(this, row);
			if (RowRemoved != null) RowRemoved(this, e);
			if (Table != null) Table.RaiseRowRemoved(e);
		}

		internal void Changed()
		{
			if (Table != null) Table.ModelChanged();
		}

		/// <summary>
		/// The selected cells, kept by row so that a selection follows its rows when they are
		/// sorted. Each change made through these methods raises the table's SelectionChanged.
		/// </summary>
		public class Selection
		{
			private readonly TableModel owner;
			private readonly Dictionary<Row, HashSet<int>> cells = new Dictionary<Row, HashSet<int>>();

			internal Selection(TableModel owner)
			{
				this.owner = owner;
			}

			public void Clear()
			{
				Change(() => cells.Clear());
			}

			public void SelectCell(int row, int column)
			{
				SelectCells(row, column, row, column);
			}

			public void SelectCells(int startRow, int startColumn, int endRow, int endColumn)
			{
				Change(() =>
				{
					cells.Clear();
					Add(startRow, startColumn, endRow, endColumn);
				});
			}

			public void AddCell(int row, int column)
			{
				Change(() => Add(row, column, row, column));
			}

			public bool IsCellSelected(int row, int column)
			{
				var r = owner.Rows[row];
				return r != null && cells.ContainsKey(r) && cells[r].Contains(column);
			}

			internal bool IsRowSelected(Row row)
			{
				return cells.ContainsKey(row);
			}

			internal int[] SelectedIndicies
			{
				get { return cells.Keys.Select(r => r.Index).OrderBy(i => i).ToArray(); }
			}

			/// <summary>Selects the rows from one index to the other, all columns, or toggles one row.</summary>
			internal void SelectRows(int from, int to, bool add, bool toggle)
			{
				Change(() =>
				{
					if (!add) cells.Clear();
					var columns = owner.Table == null ? 1 : Math.Max(1, owner.Table.ColumnCount);
					var row = owner.Rows[from];
					if (toggle && row != null && IsRowSelected(row))
						cells.Remove(row);
					else
						Add(Math.Min(from, to), 0, Math.Max(from, to), columns - 1);
				});
			}

			internal void Forget(Row row)
			{
				cells.Remove(row);
			}

			private void Add(int startRow, int startColumn, int endRow, int endColumn)
			{
				for (var r = Math.Min(startRow, endRow); r <= Math.Max(startRow, endRow); r++)
				{
					var row = owner.Rows[r];
					if (row == null) continue;
					if (!cells.ContainsKey(row)) cells[row] = new HashSet<int>();
					for (var c = Math.Min(startColumn, endColumn); c <= Math.Max(startColumn, endColumn); c++)
						cells[row].Add(c);
				}
			}

			private HashSet<KeyValuePair<Row, int>> Snapshot()
			{
				return new HashSet<KeyValuePair<Row, int>>(cells.SelectMany(c => c.Value.Select(column => new KeyValuePair<Row, int>(c.Key, column))));
			}

			private void Change(Action action)
			{
				var before = Snapshot();
				var oldIndicies = SelectedIndicies;
				action();
				if (before.SetEquals(Snapshot())) return;
				if (owner.Table != null)
					owner.Table.RaiseSelectionChanged(new SelectionEventArgs(owner, oldIndicies, SelectedIndicies));
			}
		}
	}
	#endregion

	#region columns
	public class ColumnModel : Component
	{
		private int headerHeight = 20;

		public ColumnModel()
		{
			Columns = new ColumnCollection(this);
		}

		public ColumnCollection Columns { get; private set; }

		public Table Table { get; internal set; }

		public int HeaderHeight
		{
			get { return headerHeight; }
			set
			{
				headerHeight = value;
				if (Table != null) Table.ModelChanged();
			}
		}
	}

	public class ColumnCollection : CollectionBase
	{
		private readonly ColumnModel owner;

		internal ColumnCollection(ColumnModel owner)
		{
			this.owner = owner;
		}

		public Column this[int index]
		{
			get { return index >= 0 && index < Count ? (Column)List[index] : null; }
		}

		public int Add(Column column)
		{
			column.ColumnModel = owner;
			var index = List.Add(column);
			if (owner.Table != null) owner.Table.ModelChanged();
			return index;
		}

		public void AddRange(Column[] columns)
		{
			foreach (var column in columns)
				Add(column);
		}

		public int IndexOf(Column column)
		{
			return List.IndexOf(column);
		}

		protected override void OnClear()
		{
			foreach (Column column in List)
				column.ColumnModel = null;
		}
	}

	public abstract class Column : Component
	{
		public const int MinimumWidth = 4;
		private int width = 75;
		private bool visible = true;
		private string text;
		private ICellRenderer renderer;
		private CellEditor editor;

		public string Text
		{
			get { return text; }
			set { text = value; Notify(ColumnEventType.TextChanged, null); }
		}

		public string ToolTipText { get; set; }

		/// <summary>Each change is passed to the table's OnColumnPropertyChanged with the old width.</summary>
		public int Width
		{
			get { return width; }
			set
			{
				var old = width;
				width = Math.Max(MinimumWidth, value);
				if (old != width) Notify(ColumnEventType.WidthChanged, old);
			}
		}

		public bool Visible
		{
			get { return visible; }
			set
			{
				var old = visible;
				visible = value;
				if (old != value) Notify(ColumnEventType.VisibleChanged, old);
			}
		}

		public bool Editable { get; set; } = true;
		public bool Resizable { get; set; } = true;
		public bool Sortable { get; set; } = true;
		public bool Selectable { get; set; } = true;
		public bool IsTextTrimmed { get; set; }

		/// <summary>A ComparerBase type with a (TableModel, int, SortOrder) constructor; null sorts by the column's kind.</summary>
		public Type Comparer { get; set; }

		public SortOrder SortOrder { get; internal set; }

		public ICellRenderer Renderer
		{
			get { return renderer ?? (renderer = CreateRenderer()); }
			set { renderer = value; }
		}

		internal ColumnModel ColumnModel { get; set; }

		internal CellEditor Editor
		{
			get { return editor ?? (editor = CreateEditor()); }
		}

		internal virtual ICellRenderer CreateRenderer()
		{
			return new ColumnCellRenderer();
		}

		internal virtual CellEditor CreateEditor()
		{
			return null;
		}

		/// <summary>The text a cell of this column shows.</summary>
		internal virtual string CellText(Cell cell)
		{
			return cell.Text;
		}

		private void Notify(ColumnEventType type, object oldValue)
		{
			var table = ColumnModel == null ? null : ColumnModel.Table;
			if (table != null)
				table.RaiseColumnPropertyChanged(new ColumnEventArgs(this, type, oldValue));
		}
	}

	public class TextColumn : Column
	{
		internal override CellEditor CreateEditor()
		{
			return new TextCellEditor();
		}
	}

	public class NumberColumn : Column
	{
		public decimal Minimum { get; set; }
		public decimal Maximum { get; set; } = 100;
		public decimal Increment { get; set; } = 1;
		/// <summary>
		/// The flag is only stored: the renderers shown never read it, so number cells get no up
		/// and down buttons. XPTable's number renderer draws those buttons when the flag is true.
		/// </summary>
		public bool ShowUpDownButtons { get; set; }

		internal override CellEditor CreateEditor()
		{
			return new NumberCellEditor();
		}

		/// <summary>A number in Data is shown; otherwise the text.</summary>
		internal override string CellText(Cell cell)
		{
			return cell.Data is IConvertible && !(cell.Data is string) && !(cell.Data is DBNull)
					? Convert.ToString(cell.Data, CultureInfo.CurrentCulture) : cell.Text;
		}
	}

	public class CheckBoxColumn : Column
	{
		public bool DrawText { get; set; } = true;
	}

	public class ImageColumn : Column
	{
		public bool DrawText { get; set; } = true;
	}

	public class ButtonColumn : Column
	{
	}

	public abstract class DropDownColumn : Column
	{
		public bool ShowDropDownButton { get; set; } = true;

		internal override ICellRenderer CreateRenderer()
		{
			return new DropDownTextRenderer();
		}
	}

	public class ComboBoxColumn : DropDownColumn
	{
		internal override CellEditor CreateEditor()
		{
			return new ComboBoxCellEditor();
		}
	}

	public class DateTimeColumn : DropDownColumn
	{
		public static readonly string LongDateFormat = DateTimeFormatInfo.CurrentInfo.LongDatePattern;
		public static readonly string ShortDateFormat = DateTimeFormatInfo.CurrentInfo.ShortDatePattern;
		public static readonly string TimeFormat = DateTimeFormatInfo.CurrentInfo.LongTimePattern;

		public DateTimePickerFormat DateTimeFormat { get; set; } = DateTimePickerFormat.Long;

		public string CustomDateTimeFormat { get; set; } = "";

		/// <summary>A date in Data is shown in the column's format; otherwise the text.</summary>
		internal override string CellText(Cell cell)
		{
			if (!(cell.Data is DateTime)) return cell.Text;
			var format = CustomDateTimeFormat;
			if (string.IsNullOrEmpty(format))
				format = DateTimeFormat == DateTimePickerFormat.Short ? ShortDateFormat
						: DateTimeFormat == DateTimePickerFormat.Time ? TimeFormat : LongDateFormat;
			return ((DateTime)cell.Data).ToString(format);
		}
	}
	#endregion
}
