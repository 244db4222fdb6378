// A small stand-in for the XPTable grid library, written for this project: the cell comparers used for sorting.
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;
using XPTable.Models;

namespace XPTable.Sorting
{
	/// <summary>
	/// Compares two cells of one column in ascending order; the table reverses the result for a
	/// descending sort.
	/// </summary>
	public abstract class ComparerBase : IComparer
	{
		protected ComparerBase(TableModel tableModel, int column, SortOrder sortOrder)
		{
			TableModel = tableModel;
			Column = column;
			SortOrder = sortOrder;
		}

		public TableModel TableModel { get; private set; }
		protected int Column { get; private set; }
		protected SortOrder SortOrder { get; private set; }

		public virtual int Compare(object a, object b)
		{
			return CompareCells(a as Cell, b as Cell);
		}

		protected abstract int CompareCells(Cell cell1, Cell cell2);
	}

	/// <summary>Compares the cells' texts; a missing cell comes first.</summary>
	public class TextComparer : ComparerBase
	{
		public TextComparer(TableModel tableModel, int column, SortOrder sortOrder) : base(tableModel, column, sortOrder) {}

		protected override int CompareCells(Cell cell1, Cell cell2)
		{
			if (cell1 == null || cell2 == null) return (cell1 == null ? 0 : 1) - (cell2 == null ? 0 : 1);
			return string.Compare(cell1.Text, cell2.Text, StringComparison.CurrentCulture);
		}
	}

	/// <summary>Compares the numbers in Data, or in the text when Data is empty; a cell without one comes first.</summary>
	public class NumberComparer : ComparerBase
	{
		public NumberComparer(TableModel tableModel, int column, SortOrder sortOrder) : base(tableModel, column, sortOrder) {}

		protected override int CompareCells(Cell cell1, Cell cell2)
		{
			var d1 = Number(cell1);
			var d2 = Number(cell2);
			if (d1 == null || d2 == null) return (d1 == null ? 0 : 1) - (d2 == null ? 0 : 1);
			return d1.Value.CompareTo(d2.Value);
		}

		private static decimal? Number(Cell cell)
		{
			if (cell == null) return null;
			var value = cell.Data == null || cell.Data is DBNull ? cell.Text : cell.Data;
			try
			{
				return Convert.ToDecimal(value, CultureInfo.CurrentCulture);
			}
			catch
			{
				return null;
			}
		}
	}
}
