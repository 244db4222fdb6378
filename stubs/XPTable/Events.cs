// A small stand-in for the XPTable grid library, written for this project: the event arguments and handlers.
using System;
using System.Drawing;
using System.Windows.Forms;
using XPTable.Editors;
using XPTable.Models;

namespace XPTable.Events
{
	public delegate void CellEditEventHandler(object sender, CellEditEventArgs e);
	public delegate void CellCheckBoxEventHandler(object sender, CellCheckBoxEventArgs e);
	public delegate void CellFocusEventHandler(object sender, CellFocusEventArgs e);
	public delegate void CellKeyEventHandler(object sender, CellKeyEventArgs e);
	public delegate void CellMouseEventHandler(object sender, CellMouseEventArgs e);
	public delegate void ColumnEventHandler(object sender, ColumnEventArgs e);
	public delegate void HeaderMouseEventHandler(object sender, HeaderMouseEventArgs e);
	public delegate void SelectionEventHandler(object sender, SelectionEventArgs e);
	public delegate void TableModelEventHandler(object sender, TableModelEventArgs e);

	/// <summary>
	/// Only four kinds of change are listed in this stub, and the Column class shown here raises
	/// only the first three of them. XPTable's enum has more kinds than these four.
	/// </summary>
	public enum ColumnEventType { WidthChanged, VisibleChanged, TextChanged, Sorting }

	public class CellEventArgsBase : EventArgs
	{
		public CellEventArgsBase(Cell cell, int column, int row)
		{
			Cell = cell;
			Column = column;
			Row = row;
		}

		public Cell Cell { get; private set; }
		public int Column { get; private set; }
		public int Row { get; private set; }
	}

	public class CellCheckBoxEventArgs : CellEventArgsBase
	{
		public CellCheckBoxEventArgs(Cell cell, int column, int row) : base(cell, column, row) {}
	}

	public class CellFocusEventArgs : CellEventArgsBase
	{
		public CellFocusEventArgs(Cell cell, int column, int row) : base(cell, column, row) {}
	}

	/// <summary>Cancel at the start keeps the editor closed; Handled or Cancel at the end keeps the editor's value out of the cell.</summary>
	public class CellEditEventArgs : CellEventArgsBase
	{
		public CellEditEventArgs(Cell cell, ICellEditor editor, Table table, int row, int column, Rectangle cellRect)
			: base(cell, column, row)
		{
			Editor = editor;
			Table = table;
			CellRect = cellRect;
		}

		public ICellEditor Editor { get; private set; }
		public Table Table { get; private set; }
		public Rectangle CellRect { get; private set; }
		public bool Cancel { get; set; }
		public bool Handled { get; set; }
	}

	public class CellKeyEventArgs : KeyEventArgs
	{
		public CellKeyEventArgs(Cell cell, CellPos cellPos, Rectangle cellRect, KeyEventArgs e) : base(e.KeyData)
		{
			Cell = cell;
			CellPos = cellPos;
			CellRect = cellRect;
		}

		public Cell Cell { get; private set; }
		public CellPos CellPos { get; private set; }
		public Rectangle CellRect { get; private set; }
	}

	public class CellMouseEventArgs : MouseEventArgs
	{
		public CellMouseEventArgs(Cell cell, Table table, CellPos cellPos, Rectangle cellRect)
			: this(cell, table, cellPos, cellRect, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0)) {}

		public CellMouseEventArgs(Cell cell, Table table, CellPos cellPos, Rectangle cellRect, MouseEventArgs e)
			: base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
		{
			Cell = cell;
			Table = table;
			this.cellPos = cellPos;
			CellRect = cellRect;
		}

		private readonly CellPos cellPos;

		public Cell Cell { get; private set; }
		public Table Table { get; private set; }
		public Rectangle CellRect { get; private set; }
		public int Row { get { return cellPos.Row; } }
		public int Column { get { return cellPos.Column; } }
	}

	public class HeaderMouseEventArgs : MouseEventArgs
	{
		public HeaderMouseEventArgs(Column column, Table table, MouseEventArgs e)
			: base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
		{
			Column = column;
			Table = table;
		}

		public Column Column { get; private set; }
		public Table Table { get; private set; }
	}

	public class PaintCellEventArgs : PaintEventArgs
	{
		public PaintCellEventArgs(Graphics g, Rectangle cellRect, Cell cell, Table table, int row, int column,
			bool selected, bool focused, bool enabled, Color foreColor) : base(g, cellRect)
		{
			CellRect = cellRect;
			Cell = cell;
			Table = table;
			Row = row;
			Column = column;
			Selected = selected;
			Focused = focused;
			Enabled = enabled;
			ForeColor = foreColor;
		}

		internal Rectangle CellRect { get; private set; }
		public Cell Cell { get; private set; }
		public Table Table { get; private set; }
		internal int Row { get; private set; }
		public int Column { get; private set; }
		internal bool Selected { get; private set; }
		public bool Focused { get; private set; }
		public bool Enabled { get; private set; }
		internal Color ForeColor { get; private set; }
	}

	public class ColumnEventArgs : EventArgs
	{
		public ColumnEventArgs(Column column, ColumnEventType eventType, object oldValue)
		{
			Column = column;
			EventType = eventType;
			OldValue = oldValue;
		}

		public Column Column { get; private set; }
		public ColumnEventType EventType { get; private set; }
		public object OldValue { get; private set; }
	}

	public class SelectionEventArgs : EventArgs
	{
		/// <summary>
		/// This stub drops the oldSelectedIndicies argument and keeps only the new indices.
		/// XPTable's SelectionEventArgs also exposes the old selection.
		/// </summary>
		public SelectionEventArgs(TableModel source, int[] oldSelectedIndicies, int[] newSelectedIndicies)
		{
			TableModel = source;
			NewSelectedIndicies = newSelectedIndicies;
		}

		public TableModel TableModel { get; private set; }
		public int[] NewSelectedIndicies { get; private set; }
	}

	public class TableModelEventArgs : EventArgs
	{
		public TableModelEventArgs(TableModel tableModel, Row row)
		{
			TableModel = tableModel;
			Row = row;
		}

		public TableModel TableModel { get; private set; }
		public Row Row { get; private set; }
	}
}
