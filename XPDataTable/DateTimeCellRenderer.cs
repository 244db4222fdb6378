/*
 * Draws a DateTime cell value as formatted text in a drop-down style cell, with empty OnClick and
 * OnDoubleClick overrides in place of the base click handling. OnPaintCell copies the painted
 * column's format settings into the renderer's fields before base painting. This lets one renderer
 * instance serve columns with different formats. OnPaint then hands the value to DrawText.
 * DrawText picks the custom format or a DateTimeColumn preset, and expands an "RRR" placeholder
 * into a resource string chosen by how far the date lies from now.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Elvilix.ToolsAndExtensions;
using XPTable.Events;
using XPTable.Models;

namespace XPDataTable
{
	public  class DateTimeCellRenderer: XPTable.Renderers.DropDownCellRenderer
	{
		private string customDateTimeFormat;
		private DateTimePickerFormat dateFormat;
		public DateTimeCellRenderer()
		{
			dateFormat = DateTimePickerFormat.Long;
			customDateTimeFormat = DateTimeColumn.LongDateFormat;
		}
		
		public DateTimePickerFormat DateTimeFormat
		{
			get { return dateFormat; }
			set
			{
				// Values outside the enum are rejected with InvalidEnumArgumentException rather
				// than stored.
				if (!Enum.IsDefined(typeof(DateTimePickerFormat), value))
					throw new InvalidEnumArgumentException("value", (int) value,
																typeof(DateTimePickerFormat));
				dateFormat = value;
			}
		}
		public override void OnDoubleClick(CellMouseEventArgs e)
		{
		}

		public override void OnClick(CellMouseEventArgs e)
		{
		}


		public override void OnPaintCell(PaintCellEventArgs e)
		{
			var column = e.Table.ColumnModel.Columns[e.Column] as DateTimeColumn;

			// The fields are shared by every cell this renderer paints, so they are reset on each
			// paint. A column that is not a DateTimeColumn gets Long with no custom format.
			if (column != null)
			{
				DateTimeFormat = column.DateTimeFormat;
				customDateTimeFormat = column.CustomDateTimeFormat;
			}
			else
			{
				DateTimeFormat = DateTimePickerFormat.Long;
				customDateTimeFormat = "";
			}

			base.OnPaintCell(e);
		}

		protected override void OnPaint(PaintCellEventArgs e)
		{
			base.OnPaint(e);
			// Only DateTime data is drawn. Anything else gets just the base drop-down painting.
			if(!(e.Cell != null && e.Cell.Data != null) || !(e.Cell.Data is DateTime))
				return;

			var button = CalcDropDownButtonBounds();
			var textRect = this.ClientRectangle;
			// The text area loses the button width minus one pixel, while the focus rectangle
			// below loses the full button width.
			if (ShowDropDownButton) textRect.Width -= button.Width - 1;
			DrawText((DateTime)e.Cell.Data, e.Graphics, e.Enabled ? ForeBrush : GrayTextBrush, textRect, e.Cell.WordWrap);

			if (!e.Focused || !e.Enabled) return;
			var rect = this.ClientRectangle;
			if (ShowDropDownButton) rect.Width -= button.Width;
			ControlPaint.DrawFocusRectangle(e.Graphics, rect);
		}


		protected void DrawText(DateTime dateTime, Graphics g, Brush brush, Rectangle textRect, bool canWrap)
		{

			// Any date in the year 1900 is drawn as "-" instead of being formatted.
			if (dateTime.Year == 1900)
			{
				g.DrawString("-", Font, brush, textRect, StringFormat);
				return;
			}

			var dateFormatStr = customDateTimeFormat;

			// An empty custom format falls back to the preset for the picker format. The Custom
			// value matches no case and leaves the string empty, which DateTime.ToString treats as
			// the general "G" format.
			if (dateFormatStr.Length == 0)
			{
				switch (DateTimeFormat)
				{
					case DateTimePickerFormat.Long:
						dateFormatStr = DateTimeColumn.LongDateFormat;
						break;
					case DateTimePickerFormat.Short:
						dateFormatStr = DateTimeColumn.ShortDateFormat;
						break;
					case DateTimePickerFormat.Time:
						dateFormatStr = DateTimeColumn.TimeFormat;
						break;
				}
			}
			if (dateFormatStr.IndexOf("RRR", StringComparison.Ordinal) != -1)
			{
				var midfix = "";
				var curTime = DateTime.Now;
				var lastTimeInterval = curTime - dateTime;
				var lastTime = curTime.Date - dateTime.Date;
				// "Yesterday" needs calendar dates exactly one day apart and more than six hours
				// elapsed. At 08:00, a time of 23:00 the day before is 9 hours old and uses it. At
				// 02:00 the same time is only 3 hours old, so it falls to the next branch and gets
				// the day-month string.
				if (Math.Abs(lastTime.TotalDays - 1) < 0.001 && lastTimeInterval.TotalHours > 6)
				{
					midfix = Properties.Resources.CustomDateTimeFormat_Yesterday;
				}
				else if (Math.Abs(lastTime.TotalDays) > 0.001)
				{
					// Dates more than 180 days old get the day-month-year string and other dates
					// get day-month. A date on today's calendar day leaves the placeholder empty.
					midfix = lastTimeInterval.TotalDays > 180 ? Properties.Resources.CustomDateTimeFormat_DayMonthYear : Properties.Resources.CustomDateTimeFormat_DayMonth;
				}
				dateFormatStr = dateFormatStr.Replace("RRR", midfix);
				// A literal "yesterday" in the format has its y, s, t and d escaped, so
				// DateTime.ToString does not read them as format specifiers.
				dateFormatStr = dateFormatStr.Replace("yesterday", "\\ye\\s\\ter\\da\\y");
				// The OLE Automation zero date is shown as "---" in place of any value.
				if (Math.Abs(dateTime.ToOADate()) < 0.001)
					dateFormatStr = "---";
			}

			// Backslashes remaining in the formatted output are stripped before drawing.
			DrawString(g, dateTime.ToString(dateFormatStr).Replace("\\",""), Font, brush, textRect, canWrap);
		}

	}
}
