// A small stand-in for the XPTable grid library, written for this project: the cell editors.
using System;
using System.Globalization;
using System.Windows.Forms;
using XPTable.Models;

namespace XPTable.Editors
{
	public interface ICellEditor
	{
	}

	/// <summary>
	/// An editor shows its control over the cell being edited. The table places the control,
	/// loads the cell into it after BeginEditing and saves it back after EditingStopped unless
	/// that was handled or cancelled.
	/// </summary>
	public abstract class CellEditor : ICellEditor
	{
		internal abstract Control Control { get; }

		internal abstract void Load(Cell cell, Column column);

		internal abstract void Save(Cell cell, Column column);
	}

	public class TextCellEditor : CellEditor
	{
		private readonly TextBox textBox = new TextBox { BorderStyle = BorderStyle.None, Visible = false };

		public TextBox TextBox
		{
			get { return textBox; }
		}

		internal override Control Control
		{
			get { return textBox; }
		}

		internal override void Load(Cell cell, Column column)
		{
			textBox.Text = cell.Text;
			textBox.SelectAll();
		}

		internal override void Save(Cell cell, Column column)
		{
			cell.Text = textBox.Text;
		}
	}

	/// <summary>Edits a number in a text box; Up and Down step it by the column's Increment.</summary>
	public class NumberCellEditor : CellEditor
	{
		private readonly TextBox textBox = new TextBox { BorderStyle = BorderStyle.None, Visible = false };
		private NumberColumn column;

		public NumberCellEditor()
		{
			textBox.KeyDown += (s, e) =>
			{
				if (column == null || (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down)) return;
				var value = Parse(textBox.Text) ?? column.Minimum;
				value += e.KeyCode == Keys.Up ? column.Increment : -column.Increment;
				textBox.Text = Clamp(value).ToString(CultureInfo.CurrentCulture);
				e.Handled = true;
			};
		}

		public TextBox TextBox
		{
			get { return textBox; }
		}

		internal override Control Control
		{
			get { return textBox; }
		}

		internal override void Load(Cell cell, Column column)
		{
			this.column = column as NumberColumn;
			textBox.Text = column.CellText(cell);
			textBox.SelectAll();
		}

		/// <summary>A number is kept within Minimum and Maximum; text that is not a number leaves the cell as it was.</summary>
		internal override void Save(Cell cell, Column column)
		{
			var value = Parse(textBox.Text);
			if (value != null) cell.Data = Clamp(value.Value);
		}

		private decimal Clamp(decimal value)
		{
			return column == null ? value : Math.Max(column.Minimum, Math.Min(column.Maximum, value));
		}

		private static decimal? Parse(string text)
		{
			decimal value;
			if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out value)
				|| decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out value))
				return value;
			return null;
		}
	}

	public abstract class DropDownCellEditor : CellEditor
	{
	}

	/// <summary>Picks one of Items in a drop-down list; picking an item ends the edit.</summary>
	public class ComboBoxCellEditor : DropDownCellEditor
	{
		private readonly ComboBox comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Visible = false };

		public ComboBox.ObjectCollection Items
		{
			get { return comboBox.Items; }
		}

		public object SelectedItem
		{
			get { return comboBox.SelectedItem; }
			set { comboBox.SelectedItem = value; }
		}

		internal ComboBox ComboBox
		{
			get { return comboBox; }
		}

		internal override Control Control
		{
			get { return comboBox; }
		}

		internal override void Load(Cell cell, Column column)
		{
			comboBox.SelectedIndex = -1;
			for (var i = 0; i < comboBox.Items.Count; i++)
				if (Convert.ToString(comboBox.Items[i]) == cell.Text)
					comboBox.SelectedIndex = i;
		}

		internal override void Save(Cell cell, Column column)
		{
			if (comboBox.SelectedItem != null) cell.Text = comboBox.SelectedItem.ToString();
		}
	}
}
