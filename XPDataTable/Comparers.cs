/*
 * Four comparers that order XPTable Cell objects when a column is sorted, each built from the
 * table model, column index and sort order passed on to ComparerBase. Compare casts both arguments
 * to Cell and forwards to CompareCells. A null cell sorts before a non-null one, and any exception
 * inside the comparison makes the two cells equal. The comparers differ only in the value
 * compared: numeric text, DateTime data, an int tag, or text that falls back to tooltip text.
 * XPDataTable.OnBeginSort creates one through this three-argument constructor when a column names
 * its comparer type.
 */
using System;
using System.Windows.Forms;
using XPTable.Models;
using XPTable.Sorting;
using Elvilix.ToolsAndExtensions;

namespace XPDataTable
{
	#region DoubleComparer
	public class DoubleComparer: ComparerBase
	{
		public DoubleComparer(TableModel tableModel, int column, SortOrder sortOrder): base(tableModel, column, sortOrder)
		{}

		public override int Compare(object a, object b)
		{
			return CompareCells(a as Cell, b as Cell);
		}

		protected override int CompareCells(Cell cell1, Cell cell2)
		{
			if (cell1 == null && cell2 == null) return 0;
			if (cell1 == null) return -1;
			if (cell2 == null) return 1;

			try
			{
				double p1, p2;
				// Empty text becomes double.MinValue, so blank cells sort below every number, zero
				// and negatives included.
				if (cell1.Text == "")
					p1 = double.MinValue;
				else
				{
					p1 = 0;
					// Text that Tools.OtoF cannot convert keeps the value 0, so it sorts among
					// real zeros.
					try {p1 = Tools.OtoF(cell1.Text);} catch {}
				}
				
				if (cell2.Text == "")
					p2 = double.MinValue;
				else
				{
					p2 = 0;
					try {p2 = Tools.OtoF(cell2.Text);} catch {}
				}

				// Values within 0.001 of each other are equal. For example, 1.0004 against 1.0
				// gives 0, while 1.002 against 1.0 gives 1.
				if (Math.Abs(p1 - p2) < 0.001) return 0;
				if (p1 < p2) return -1;
				return 1;
			}
			catch
			{
				return 0;
			}
		}

	}
	#endregion

	#region DateComparer
	public class DateComparer : ComparerBase
	{
		public DateComparer(TableModel tableModel, int column, SortOrder sortOrder) : base(tableModel, column, sortOrder) {}

		public override int Compare(object a, object b)
		{
			return CompareCells(a as Cell, b as Cell);
		}

		protected override int CompareCells(Cell cell1, Cell cell2)
		{
			if (cell1 == null && cell2 == null) return 0;
			if (cell1 == null) return -1;
			if (cell2 == null) return 1;
			// Both null and DBNull, which a DataTable stores for a missing value, count as no date
			// and sort first.
			if ((cell1.Data == null || cell1.Data is DBNull) && (cell2.Data == null || cell2.Data is DBNull)) return 0;
			if (cell1.Data == null || cell1.Data is DBNull) return -1;
			if (cell2.Data == null || cell2.Data is DBNull) return 1;

			try
			{
				// Data that is not a boxed DateTime throws InvalidCastException, which the catch
				// turns into 0.
				var p1 = (DateTime)cell1.Data;
				var p2 = (DateTime)cell2.Data;

				if (p1 == p2) return 0;
				if (p1 < p2) return -1;
				return 1;
			}
			catch
			{
				return 0;
			}
		}

	}
	#endregion

	#region TagIntComparer
	public class TagIntComparer : ComparerBase
	{
		public TagIntComparer(TableModel tableModel, int column, SortOrder sortOrder) : base(tableModel, column, sortOrder) { }

		public override int Compare(object a, object b)
		{
			return CompareCells(a as Cell, b as Cell);
		}

		protected override int CompareCells(Cell cell1, Cell cell2)
		{
			if (cell1 == null && cell2 == null) return 0;
			if (cell1 == null) return -1;
			if (cell2 == null) return 1;
			if (cell1.Tag == null && cell2.Tag == null) return 0;
			if (cell1.Tag == null) return -1;
			if (cell2.Tag == null) return 1;

			try
			{
				// Unboxing needs a boxed int exactly. A boxed long or a string tag throws, and the
				// pair compares as equal.
				var p1 = (int)cell1.Tag;
				var p2 = (int)cell2.Tag;

				if (p1 == p2) return 0;
				if (p1 < p2) return -1;
				return 1;
			}
			catch
			{
				return 0;
			}
		}
	}
	#endregion

	#region ToolTipComparer
	public class ToolTipComparer : ComparerBase
	{
		public ToolTipComparer(TableModel tableModel, int column, SortOrder sortOrder) : base(tableModel, column, sortOrder) { }

		public override int Compare(object a, object b)
		{
			return CompareCells(a as Cell, b as Cell);
		}

		protected override int CompareCells(Cell cell1, Cell cell2)
		{
			if (cell1 == null && cell2 == null) return 0;
			if (cell1 == null) return -1;
			if (cell2 == null) return 1;

			try
			{
				var p1 = cell1.Text;
				var p2 = cell2.Text;
				
				// A cell with empty text is ordered by its tooltip text instead.
				if (p1 == "") p1 = cell1.ToolTipText;
				if (p2 == "") p2 = cell2.ToolTipText;

				// The comparison is ordinal, by character codes, so it is case-sensitive: "B"
				// sorts before "a".
				return String.CompareOrdinal(p1, p2);
			}
			catch
			{
				return 0;
			}
		}
	}
	#endregion
}
