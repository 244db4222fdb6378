// A small stand-in for the XPTable grid library, written for this project: the cell and header renderers.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using XPTable.Events;
using XPTable.Models;

namespace XPTable.Renderers
{
	public abstract class Renderer
	{
		private readonly SolidBrush foreBrush = new SolidBrush(SystemColors.ControlText);

		public Font Font { get; set; }

		public SolidBrush ForeBrush
		{
			get { return foreBrush; }
		}

		public StringFormat StringFormat { get; set; } = new StringFormat(StringFormatFlags.NoWrap) { LineAlignment = StringAlignment.Center };
	}

	public interface ICellRenderer
	{
		void OnPaintCell(PaintCellEventArgs e);
		void OnClick(CellMouseEventArgs e);
		void OnDoubleClick(CellMouseEventArgs e);
	}

	/// <summary>
	/// Draws the content of a cell; the table has already filled its background. OnPaintCell sets
	/// the bounds, font, colour and text format from the table and column, then calls OnPaint.
	/// </summary>
	public abstract class CellRenderer : Renderer, ICellRenderer
	{
		private const int Padding = 2;

		public Rectangle ClientRectangle { get; private set; }

		protected Brush GrayTextBrush
		{
			get { return SystemBrushes.GrayText; }
		}

		public virtual void OnPaintCell(PaintCellEventArgs e)
		{
			ClientRectangle = Rectangle.Inflate(e.CellRect, -Padding, 0);
			Font = e.Table.Font;
			ForeBrush.Color = e.ForeColor;
			var column = e.Table.ColumnModel.Columns[e.Column];
			StringFormat.Trimming = column != null && column.IsTextTrimmed ? StringTrimming.EllipsisCharacter : StringTrimming.Character;
			OnPaint(e);
		}

		protected virtual void OnPaint(PaintCellEventArgs e) {}

		public virtual void OnClick(CellMouseEventArgs e) {}

		public virtual void OnDoubleClick(CellMouseEventArgs e) {}

		protected void DrawString(Graphics graphics, string s, Font font, Brush brush, RectangleF layoutRectangle, bool canWrap)
		{
			using (var format = (StringFormat)StringFormat.Clone())
			{
				if (canWrap) format.FormatFlags &= ~StringFormatFlags.NoWrap;
				graphics.DrawString(s, font, brush, layoutRectangle, format);
			}
		}
	}

	/// <summary>The renderer of text, number, check box, image and button columns.</summary>
	internal class ColumnCellRenderer : CellRenderer
	{
		private const int CheckSize = 13;

		protected override void OnPaint(PaintCellEventArgs e)
		{
			if (e.Cell == null) return;
			var column = e.Table.ColumnModel.Columns[e.Column];
			var rect = ClientRectangle;
			var brush = e.Enabled ? ForeBrush : GrayTextBrush;
			var drawText = true;

			if (column is CheckBoxColumn)
			{
				drawText = ((CheckBoxColumn)column).DrawText;
				var box = new Rectangle(drawText ? rect.X : rect.X + (rect.Width - CheckSize) / 2, rect.Y + (rect.Height - CheckSize) / 2, CheckSize, CheckSize);
				var state = e.Cell.CheckState == CheckState.Checked ? ButtonState.Checked
					: e.Cell.CheckState == CheckState.Indeterminate ? ButtonState.Checked | ButtonState.Inactive : ButtonState.Normal;
				if (!e.Enabled) state |= ButtonState.Inactive;
				ControlPaint.DrawCheckBox(e.Graphics, box, state | ButtonState.Flat);
				rect = Rectangle.FromLTRB(box.Right + 3, rect.Top, rect.Right, rect.Bottom);
			}
			else if (column is ImageColumn)
			{
				drawText = ((ImageColumn)column).DrawText;
				var image = e.Cell.Image;
				if (image != null)
				{
					var size = Math.Min(rect.Height, image.Height);
					var width = image.Height == 0 ? 0 : image.Width * size / image.Height;
					var x = drawText ? rect.X : rect.X + (rect.Width - width) / 2;
					e.Graphics.DrawImage(image, new Rectangle(x, rect.Y + (rect.Height - size) / 2, width, size));
					rect = Rectangle.FromLTRB(x + width + 3, rect.Top, rect.Right, rect.Bottom);
				}
			}
			else if (column is ButtonColumn)
			{
				var button = Rectangle.Inflate(ClientRectangle, 0, -1);
				ControlPaint.DrawButton(e.Graphics, button, e.Enabled ? ButtonState.Normal : ButtonState.Inactive);
				using (var format = new StringFormat(StringFormat) { Alignment = StringAlignment.Center })
					e.Graphics.DrawString(e.Cell.Text, Font, e.Enabled ? SystemBrushes.ControlText : GrayTextBrush, button, format);
				return;
			}

			if (drawText && rect.Width > 0)
				DrawString(e.Graphics, column == null ? e.Cell.Text : column.CellText(e.Cell), Font, brush, rect, e.Cell.WordWrap);
		}
	}

	/// <summary>Draws the drop-down button of a drop-down column when the column shows it.</summary>
	public class DropDownCellRenderer : CellRenderer
	{
		public bool ShowDropDownButton { get; set; } = true;

		public override void OnPaintCell(PaintCellEventArgs e)
		{
			var column = e.Table.ColumnModel.Columns[e.Column] as DropDownColumn;
			if (column != null) ShowDropDownButton = column.ShowDropDownButton;
			base.OnPaintCell(e);
		}

		protected Rectangle CalcDropDownButtonBounds()
		{
			var width = SystemInformation.VerticalScrollBarWidth;
			return new Rectangle(ClientRectangle.Right - width, ClientRectangle.Top, width, ClientRectangle.Height);
		}

		protected override void OnPaint(PaintCellEventArgs e)
		{
			if (ShowDropDownButton)
				ControlPaint.DrawComboButton(e.Graphics, CalcDropDownButtonBounds(), e.Enabled ? ButtonState.Normal : ButtonState.Inactive);
		}
	}

	/// <summary>The renderer of combo box and date columns: the button, then the cell's text.</summary>
	internal class DropDownTextRenderer : DropDownCellRenderer
	{
		protected override void OnPaint(PaintCellEventArgs e)
		{
			base.OnPaint(e);
			if (e.Cell == null) return;
			var rect = ClientRectangle;
			if (ShowDropDownButton) rect.Width -= CalcDropDownButtonBounds().Width;
			DrawString(e.Graphics, e.Table.ColumnModel.Columns[e.Column].CellText(e.Cell), Font, e.Enabled ? ForeBrush : GrayTextBrush, rect, e.Cell.WordWrap);
		}
	}

	public interface IHeaderRenderer
	{
		void PaintHeader(Graphics g, Rectangle rect, Column column, Font font, bool pressed);
	}

	/// <summary>Draws a column header: the background of the kind, the text and the sort arrow.</summary>
	public abstract class HeaderRenderer : IHeaderRenderer
	{
		public void PaintHeader(Graphics g, Rectangle rect, Column column, Font font, bool pressed)
		{
			PaintBackground(g, rect, pressed);
			var text = Rectangle.Inflate(rect, -3, 0);
			if (column.SortOrder != SortOrder.None && text.Width > 16)
			{
				text.Width -= 12;
				var x = text.Right + 2;
				var y = rect.Top + rect.Height / 2;
				var arrow = column.SortOrder == SortOrder.Ascending
					? new[] { new Point(x, y + 2), new Point(x + 8, y + 2), new Point(x + 4, y - 2) }
					: new[] { new Point(x, y - 2), new Point(x + 8, y - 2), new Point(x + 4, y + 2) };
				g.FillPolygon(SystemBrushes.ControlDark, arrow);
			}
			using (var format = new StringFormat(StringFormatFlags.NoWrap) { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
				g.DrawString(column.Text ?? "", font, SystemBrushes.ControlText, text, format);
		}

		protected abstract void PaintBackground(Graphics g, Rectangle rect, bool pressed);
	}

	public class GradientHeaderRenderer : HeaderRenderer
	{
		protected override void PaintBackground(Graphics g, Rectangle rect, bool pressed)
		{
			if (rect.Width <= 0 || rect.Height <= 0) return;
			var light = pressed ? SystemColors.ControlDark : SystemColors.ControlLightLight;
			using (var brush = new LinearGradientBrush(rect, light, SystemColors.Control, LinearGradientMode.Vertical))
				g.FillRectangle(brush, rect);
			g.DrawLine(SystemPens.ControlDark, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
			g.DrawLine(SystemPens.ControlDark, rect.Right - 1, rect.Top + 3, rect.Right - 1, rect.Bottom - 4);
		}
	}

	public class FlatHeaderRenderer : HeaderRenderer
	{
		protected override void PaintBackground(Graphics g, Rectangle rect, bool pressed)
		{
			g.FillRectangle(pressed ? SystemBrushes.ControlDark : SystemBrushes.Control, rect);
			g.DrawRectangle(SystemPens.ControlDark, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
		}
	}

	/// <summary>
	/// This stub's interface holds only the marker colour, unlike XPTable, whose drag-and-drop
	/// renderer also paints the drop marker.
	/// </summary>
	public interface IDragDropRenderer
	{
		Color ForeColor { get; set; }
	}

	/// <summary>Holds the colour of the drop marker; the project's tables do not drag rows.</summary>
	public class DragDropRenderer : IDragDropRenderer
	{
		public Color ForeColor { get; set; } = Color.Red;
	}
}
