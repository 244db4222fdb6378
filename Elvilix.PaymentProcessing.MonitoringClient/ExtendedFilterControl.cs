/*
 * Builds a filter form at runtime: each AddFilterColumn call, or LoadExtraInfo reading an XML
 * file, adds one row of a label, rule combo boxes and value editors to mainGroupBox. Each editor's
 * Name encodes its kind (leading A, S or N), its column id and its slot digit, and its Tag holds
 * the column id. Filter and Selection find a value editor's rule combo again by that naming and
 * turn the inputs into ExtendedFilterNode lists, or fill the editors back from such lists. The
 * buttons, and Enter in a text value box, raise OK or Cancel. The static HideRow overloads test a
 * table row or a string against one node and return true when the row should be hidden. Rows must
 * be added before Load, which sizes the buttons and the grandparent from the finished group box
 * height.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ComponentFactory.Krypton.Toolkit;
using XPTable.Models;
using Elvilix.PaymentProcessing.Features;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;
using Elvilix.ToolsAndExtensions;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
	public class ExtendedFilterControl : UserControl
	{
		/// <summary>
		/// Number of rows added so far. It sets each new row's y offset and the group box height,
		/// and Reset sets it back to 0.
		/// </summary>
		private int FieldCount;
		/// <summary>
		/// Vertical pitch between rows, in pixels.
		/// </summary>
		private int verticalDistance;
		private IContainer components;
		private KryptonPanel bottomMostPanel;
		private KryptonButton okButton;
		private KryptonButton cancelButton;
		private GroupBox mainGroupBox;
		private KryptonButton resetButton;
		private Panel groupPanel;
		private TextBox groupName;
		private Label label1;
		/// <summary>
		/// When true, Filter also returns nodes for text boxes left empty.
		/// </summary>
		public bool GetAllValues;
		/// <summary>
		/// Set by the reset button just before it raises OK, so OK handlers can tell a reset from a
		/// plain OK. Nothing in this class sets it back to false.
		/// </summary>
		public bool Reseted;

		public event EventHandler OK;
		public event EventHandler Cancel;

		public ExtendedFilterControl()
		{
			verticalDistance = 25;

			InitializeComponent();
		}

		public void AddFilterColumn(string columnId, string columnName)
		{
			AddFilterColumn(columnId, columnName, FilterFieldType.String, new List<NameIdPair>());
		}

		public void AddFilterColumn(string columnId, string columnName, FilterFieldType type)
		{
			AddFilterColumn(columnId, columnName, type, new List<NameIdPair>());
		}

		public void AddFilterColumn(string columnId, string columnName, List<NameIdPair> list)
		{
			AddFilterColumn(columnId, columnName, FilterFieldType.Enum, list);
		}

		/// <summary>
		/// Adds row number FieldCount. For columnId "7" of type String it creates value boxes
		/// "ATextBox71" and "ATextBox72" with rule combos "ComboBox71" and "ComboBox72". The slot
		/// digit is always the last character of the name, so column ids may end in digits. For the
		/// Enum type, enumList must hold at least one item, because the value combo selects index
		/// 0.
		/// </summary>
		public void AddFilterColumn(string columnId, string columnName, FilterFieldType type, List<NameIdPair> enumList)
		{
			var label = new Label();
			var comboBox1 = new ComboBox();
			var textBox1 = new TextBox();
			var comboBox2 = new ComboBox();
			var textBox2 = new TextBox();
			var dtp1 = new DateTimePicker();
			var dtp2 = new DateTimePicker();
			
			// The pickers start hidden and are only added to the group box for Date rows, so other
			// rows carry no date controls.
			dtp1.Visible = false;
			dtp2.Visible = false;
			
			mainGroupBox.Controls.Add(label);
			mainGroupBox.Controls.Add(textBox1);
			mainGroupBox.Controls.Add(comboBox1);
			mainGroupBox.Controls.Add(textBox2);
			mainGroupBox.Controls.Add(comboBox2);

			if (type == FilterFieldType.Date)
			{
				mainGroupBox.Controls.Add(dtp1);
				mainGroupBox.Controls.Add(dtp2);
			}

			// With Km allowed the box is 640 wide and rows show two rule/value slots. Otherwise it
			// is 500 wide, the rule combos and slot 2 are hidden, and the slot 1 editor is widened
			// by righterreplacement.
			mainGroupBox.Width = RemoteServiceProvider.FeatureIsAllowed(Feature.Km) ? 640 : 500;

			var righter = RemoteServiceProvider.FeatureIsAllowed(Feature.Km) ? 280 : 320;
			var righterreplacement = RemoteServiceProvider.FeatureIsAllowed(Feature.Km) ? 0 : 80;
			// The per-type branches below can turn single editors back on, for example the Enum
			// value combo and the Date end picker.
			comboBox1.Visible = comboBox2.Visible = textBox2.Visible = RemoteServiceProvider.FeatureIsAllowed(Feature.Km);

			label.Text = columnName;
			// columnName is used as a format string, so a {0} in it is replaced by the terminal
			// caption.
			label.Text = string.Format(columnName, InterfaceSettings.GetText(Caption.Terminal, Padej.Rodit));
			label.AutoSize = true;
			// The label is right-aligned 80 px left of righter. Row y is FieldCount * 25 + 20, so
			// the third row (FieldCount 2) sits at y 70.
			label.Location = new Point(righter - 80 - label.Size.Width, FieldCount * verticalDistance + 20);
			comboBox1.Location = new Point(righter - 73, FieldCount * verticalDistance + 16);
			comboBox1.Size = new Size(110, comboBox1.Size.Height);
			comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox1.Name = "ComboBox" + columnId + "1";

			// With Km allowed the box goes at x 325 with width 85. Otherwise it goes at x 285 with
			// width 165, taking the space of the hidden rule combo.
			textBox1.Location = new Point(righter - righterreplacement + 45, FieldCount * verticalDistance + 16);
			textBox1.Tag = columnId;
			textBox1.Size = new Size(righterreplacement + 85, textBox1.Size.Height);
			textBox1.KeyUp += keyUp;

			switch (type)
			{
				// String rows list every rule in enum order. Filter casts the selected index back
				// to ExtendedFilterRule, so this item order must follow the enum values.
				case FilterFieldType.String:
					textBox1.Name = "ATextBox" + columnId + "1";
					foreach (ExtendedFilterRule condition in Enum.GetValues(typeof(ExtendedFilterRule)))
						comboBox1.Items.Add(GetExtendedFilterRuleName(condition));
					break;

				case FilterFieldType.FixedString:
					textBox1.Name = "STextBox" + columnId + "1";
					comboBox1.Items.Add(GetExtendedFilterRuleName(ExtendedFilterRule.Contains));
					break;

				case FilterFieldType.Integer:
					textBox1.Name = "NTextBox" + columnId + "1";
					comboBox1.Items.Add(GetExtendedFilterRuleName(ExtendedFilterRule.GreaterThan));
					break;

				case FilterFieldType.Date:
					textBox1.Name = "TextBox" + columnId + "1";
					textBox1.Visible = false;
					dtp1.Visible = true;
					// Date rows have a fixed "from" slot; Filter turns slot 1 into
					// GreaterOrEqualThan whatever the combo shows.
					comboBox1.Items.Add("от");

					dtp1.Location = new Point(righter - righterreplacement + 45, FieldCount * verticalDistance + 16);
					dtp1.Tag = columnId;
					dtp1.Format = DateTimePickerFormat.Short;
					dtp1.Name = "ADateTimePicker" + columnId + "1";
					// The default start is midnight three years before today.
					dtp1.Value = DateTime.Now.Date.AddYears(-3);
					dtp1.Size = new Size(righterreplacement + 85, textBox1.Size.Height);
					break;

				case FilterFieldType.Enum:
					comboBox1.Items.Add(GetExtendedFilterRuleName(ExtendedFilterRule.Contains));
					textBox1.Name = "TextBox" + columnId + "1";
					textBox1.Visible = false;
					comboBox2.Visible = true;
					// The Enum value combo is named "AComboBox{id}1". The A prefix is what Filter
					// and the reset button look for.
					comboBox2.Items.AddRange(enumList.ToArray());
					comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
					comboBox2.SelectedIndex = 0;
					comboBox2.Location = new Point(righter - righterreplacement + 45, FieldCount * verticalDistance + 16);
					comboBox2.Tag = columnId;
					comboBox2.Name = "AComboBox" + columnId + "1";
					comboBox2.Size = new Size(righterreplacement + 85, textBox1.Size.Height);
					break;
			}

			// Every type above adds at least one rule item, so index 0 always exists.
			comboBox1.SelectedIndex = 0;

			// Only these three types get a second slot, placed at righter + 140 (rule) and righter
			// + 260 (value).
			if (type == FilterFieldType.String || type == FilterFieldType.Integer || type == FilterFieldType.Date)
			{
				comboBox2.Location = new Point(righter + 140, FieldCount * verticalDistance + 16);
				comboBox2.Size = new Size(110, comboBox2.Size.Height);
				comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
				comboBox2.Name = "ComboBox" + columnId + "2";

				switch (type)
				{
					case FilterFieldType.String:
						foreach (ExtendedFilterRule condition in Enum.GetValues(typeof(ExtendedFilterRule)))
							comboBox2.Items.Add(GetExtendedFilterRuleName(condition));
						// The second String slot starts on the second rule in the list.
						comboBox2.SelectedIndex = 1;

						textBox2.Location = new Point(righter + 260, FieldCount * verticalDistance + 16);
						textBox2.Tag = columnId;
						textBox2.Size = new Size(85, textBox2.Size.Height);
						textBox2.Name = "ATextBox" + columnId + "2";
						textBox2.KeyUp += keyUp;
						break;

					case FilterFieldType.Integer:
						comboBox2.Items.Add(GetExtendedFilterRuleName(ExtendedFilterRule.LessThan));
						comboBox2.SelectedIndex = 0;

						textBox2.Location = new Point(righter + 260, FieldCount * verticalDistance + 16);
						textBox2.Tag = columnId;
						textBox2.Size = new Size(85, textBox2.Size.Height);
						textBox2.Name = "NTextBox" + columnId + "2";
						textBox2.KeyUp += keyUp;
						break;

					case FilterFieldType.Date:
						textBox2.Visible = false;
						textBox2.Name = "TextBox" + columnId + "2";
						dtp2.Visible = true;
						comboBox2.Items.Add("до");
						comboBox2.SelectedIndex = 0;

						dtp2.Location = new Point(righter + 260, FieldCount * verticalDistance + 16);
						dtp2.Tag = columnId;
						// The default end is the last millisecond of today, 23:59:59.999.
						dtp2.Value = DateTime.Now.Date.AddDays(1).AddMilliseconds(-1);
						dtp2.Format = DateTimePickerFormat.Short;
						dtp2.Name = "ADateTimePicker" + columnId + "2";
						dtp2.Size = new Size(85, textBox2.Size.Height);
						break;
				}
			}
			else
			{
				// FixedString and Enum rows have only slot 1. For Enum, comboBox2 already serves
				// as the value picker, so it keeps its name and visibility.
				if (type != FilterFieldType.Enum)
				{
					comboBox2.Visible = false;
					comboBox2.Name = "ComboBox" + columnId + "2";
				}
				textBox2.Visible = false;
			}
			FieldCount++;
			// The group box height is FieldCount * 25 + 18, so three rows give 93.
			mainGroupBox.Size = new Size(mainGroupBox.Size.Width, FieldCount * verticalDistance + 18);

			// The three buttons are centred on the group box, with reset in the middle and 20 px
			// gaps on each side.
			okButton.Left = (int)(mainGroupBox.Width / 2 - (1.5 * okButton.Width) - 20);
			resetButton.Left = (int)(mainGroupBox.Width / 2 - (0.5 * okButton.Width));
			cancelButton.Left = (int)(mainGroupBox.Width / 2 + (0.5 * okButton.Width) + 20);
		}

		/// <summary>
		/// Enter in any value text box acts like clicking OK.
		/// </summary>
		private void keyUp(Object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				okButton_Click(sender, e);
		}

		public void Reset()
		{
			// The loop walks backwards because removing a control shifts the later indices. The
			// buttons and the group panel are outside mainGroupBox, so they are kept.
			for (var i = mainGroupBox.Controls.Count - 1; i >= 0; i--)
			{
				var control = mainGroupBox.Controls[i];
				if (control is TextBox || control is Label || control is ComboBox || control is DateTimePicker)
					mainGroupBox.Controls.Remove((Control)control);
			}

			FieldCount = 0;
		}

		#region Click Handler

		/// <summary>
		/// Clears the inputs to their defaults and then raises OK, so subscribers apply the emptied
		/// filter at once. Only combos whose names start with A (the Enum value pickers) are reset;
		/// the rule combos keep their choice.
		/// </summary>
		private void resetButton_Click(object sender, EventArgs e)
		{
			foreach (var control in mainGroupBox.Controls)
			{
				var textBox = control as TextBox;
				if (textBox != null)
				{
					textBox.Text = "";
				}
				else if (control is ComboBox)
				{
					if ((control as ComboBox).Name.StartsWith("A"))
						(control as ComboBox).SelectedIndex = 0;
				}
				else if (control is DateTimePicker)
				{
					var dtp = control as DateTimePicker;
					// The slot digit at the end of the name picks the default: slot 1 gets three
					// years back, slot 2 gets the end of today.
					if (dtp.Name.Substring(dtp.Name.Length - 1, 1) == "1")
						dtp.Value = DateTime.Now.Date.AddYears(-3);
					else
						dtp.Value = DateTime.Now.Date.AddDays(1).AddMilliseconds(-1);
				}
			}

			Reseted = true;
			if (OK != null)
				OK(this, new EventArgs());
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			if (OK != null)
				OK(this, new EventArgs());
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			if (Cancel != null)
				Cancel(this, new EventArgs());
		}

		#endregion

		/// <summary>
		/// This handler reads the group box height, so it relies on rows added before load. It
		/// writes Parent.Parent.Height, so the control must sit two levels deep in a container.
		/// </summary>
		private void ExtendedFilterControl_Load(object sender, EventArgs e)
		{
			var delta = 20;
			// When ShowGroupName has made the name panel visible, the buttons drop 25 px lower to
			// make room for it.
			if (groupName.Visible)
			{
				groupPanel.Location = new Point(groupPanel.Location.X, mainGroupBox.Size.Height + 5);
				okButton.Location = new Point(okButton.Location.X, mainGroupBox.Size.Height + 40);
				cancelButton.Location = new Point(cancelButton.Location.X, mainGroupBox.Size.Height + 40);
				resetButton.Location = new Point(resetButton.Location.X, mainGroupBox.Size.Height + 40);
				Parent.Parent.Height = mainGroupBox.Size.Height + 100 + delta;
			}
			else
			{
				okButton.Location = new Point(okButton.Location.X, mainGroupBox.Size.Height + 15);
				cancelButton.Location = new Point(cancelButton.Location.X, mainGroupBox.Size.Height + 15);
				resetButton.Location = new Point(resetButton.Location.X, mainGroupBox.Size.Height + 15);
				Parent.Parent.Height = mainGroupBox.Size.Height + 75 + delta;
			}
			var sc = Screen.FromControl(this);

			// The host is limited to the height of the current screen minus 40 px.
			if (Parent.Parent.Height > sc.Bounds.Height)
				Parent.Parent.Height = sc.Bounds.Height - 40;
		}

		#region Admin tables stuff

		/// <summary>
		/// Reads files/extra_info.xml under the user path and looks for the child element named by
		/// the lower-cased table name. Each child with filter="1" becomes a String row, with the
		/// element name as id and its name child as label. Any failure is swallowed, and rows added
		/// before the failure stay.
		/// </summary>
		public void LoadExtraInfo(string table)
		{
			try
			{
				var docExtraInfo = new XmlDocument();

				var filesPath = Path.Combine(Program.LocalUserPath, "files");
				var xmlpath = Path.Combine(filesPath, "extra_info.xml");

				docExtraInfo.LoadXml(File.ReadAllText(xmlpath, Encoding.UTF8));
				foreach (XmlNode node in docExtraInfo.DocumentElement[table.ToLower()].ChildNodes)
				{
					var attr = node.Attributes["filter"];
					if (attr != null && attr.Value == "1")
						AddFilterColumn(node.Name, node["name"].InnerText);
				}
			}
			catch { }
		}

		/// <summary>
		/// Tries the grid cell first, using ColumnId as a cell index. If ColumnId is not an integer
		/// or any step throws, it falls back to the DataRow column of that name, then to the
		/// matching element in the ExtraInfo XML. If all of these fail, the row is hidden.
		/// </summary>
		public static bool HideRow(Row row, DataRow dataRow, ExtendedFilterNode node)
		{
			try
			{
				var columnId = int.Parse(node.ColumnId);
				string toolTip = row.Cells[columnId].ToolTipText;
				bool hideRow = false;
				// With a tooltip, the row is hidden only if both the tooltip and any non-empty
				// cell text fail the rule. A match in either one keeps the row.
				if (!string.IsNullOrEmpty(toolTip))
				{
					// строка цвета меняется, смотрим только в опцию комментарий
					hideRow = HideRow(toolTip, node);
					// если фильтр по значению в ячейки предусмотрен то ищем и по нему
					if (!string.IsNullOrEmpty(row.Cells[columnId].Text) && hideRow)
					{
						hideRow = HideRow(row.Cells[columnId].Text, node);
					}
				}
				else
				{
					// строка цвета НЕ меняется
					hideRow = HideRow(row.Cells[columnId].Text, node);
				}
				return hideRow;
			}
			catch
			{
				if (dataRow.Table.Columns[node.ColumnId] != null)
				{
					return HideRow(dataRow[node.ColumnId].ToString(), node);
				}
				else
				{
					try
					{
						var doc = new XmlDocument();
						doc.LoadXml(dataRow["ExtraInfo"].ToString());
						return HideRow(doc.DocumentElement[node.ColumnId].InnerText, node);
					}
					catch
					{
						return true;
					}
				}
			}
		}

		/// <summary>
		/// The node value is split on spaces into lower-cased words. Contains and Equal keep the
		/// row if any word matches, and the Not rules hide it if any word matches. For example,
		/// value "visa master" under Equal keeps "Visa" and hides "Amex".
		/// </summary>
		public static bool HideRow(string str, ExtendedFilterNode node)
		{
			var values = node.Value.ToLower().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			switch (node.Rule)
			{
				case ExtendedFilterRule.Contains:
					foreach (var value in values)
					{
						if (str.Contains(value, StringComparison.OrdinalIgnoreCase))
							return false;
					}
					// When the value has no words, the loop is skipped and Contains and Equal hide
					// every row.
					return true;

				case ExtendedFilterRule.NotContains:
					foreach (var value in values)
					{
						if (str.Contains(value, StringComparison.OrdinalIgnoreCase))
							return true;
					}
					return false;

				case ExtendedFilterRule.Equal:
					foreach (var value in values)
					{
						if (str.Equals(value, StringComparison.OrdinalIgnoreCase))
							return false;
					}
					return true;

				case ExtendedFilterRule.NotEqual:
					foreach (var value in values)
					{
						if (str.Equals(value, StringComparison.OrdinalIgnoreCase))
							return true;
					}
					return false;

				case ExtendedFilterRule.GreaterThan:
				case ExtendedFilterRule.LessThan:
				case ExtendedFilterRule.GreaterOrEqualThan:
				case ExtendedFilterRule.LessOrEqualThan:
					// Only the first word is compared. Both sides go through Tools.OtoF, and a
					// conversion exception or an empty value falls through to hiding the row.
					try
					{
						if (values.Length > 0)
						{
							var d1 = Tools.OtoF(str);
							var d2 = Tools.OtoF(values[0]);

							switch (node.Rule)
							{
								case ExtendedFilterRule.GreaterThan:
									if (d1 > d2)
										return false;
									break;

								case ExtendedFilterRule.LessThan:
									if (d1 < d2)
										return false;
									break;

								case ExtendedFilterRule.GreaterOrEqualThan:
									if (d1 >= d2)
										return false;
									break;

								case ExtendedFilterRule.LessOrEqualThan:
									if (d1 <= d2)
										return false;
									break;
							}
						}
					}
					catch
					{ }
					return true;

				// Any other rule keeps the row.
				default: return false;
			}
		}

		private string GetExtendedFilterRuleName(ExtendedFilterRule rule)
		{
			switch (rule)
			{
				case ExtendedFilterRule.Contains: return Resources.ExtendedFilterControl_Contains;
				case ExtendedFilterRule.NotContains: return Resources.ExtendedFilterControl_NotContains;
				case ExtendedFilterRule.Equal: return Resources.ExtendedFilterControl_Equal;
				case ExtendedFilterRule.NotEqual: return Resources.ExtendedFilterControl_NotEqual;
				case ExtendedFilterRule.GreaterThan: return Resources.ExtendedFilterControl_GreaterThan;
				case ExtendedFilterRule.LessThan: return Resources.ExtendedFilterControl_LessThan;
				case ExtendedFilterRule.GreaterOrEqualThan: return Resources.ExtendedFilterControl_GreaterOrEqualThan;
				case ExtendedFilterRule.LessOrEqualThan: return Resources.ExtendedFilterControl_LessOrEqualThan;

			}

			return Resources.ExtendedFilterControl_UnknownCondition;
		}

		/// <summary>
		/// Each string has the form "columnId:number:rule:value", for example "12:1:Contains:abc",
		/// with the rule given by its enum name. Text after a fourth colon is dropped, and fewer
		/// than four parts throws.
		/// </summary>
		public static List<ExtendedFilterNode> GetFilterFromStrs(string[] strs)
		{
			var result = new List<ExtendedFilterNode>();
			foreach (string str in strs)
			{
				string[] strArr = str.Split(':');
				result.Add(new ExtendedFilterNode(strArr[0], (ExtendedFilterRule)Enum.Parse(typeof(ExtendedFilterRule), strArr[2]), strArr[3], strArr[1]));
			}

			return result;
		}

		#endregion

		#region Export

        /// <summary>
        /// The getter walks mainGroupBox in control order and emits one node for each active
        /// editor. Hidden text boxes are named without a prefix, so it skips them. Each editor's
        /// rule combo is found as "ComboBox" + Tag + slot digit, and Find(...)[0] throws if that
        /// name is missing.
        /// </summary>
        public List<ExtendedFilterNode> Filter
		{
			get
			{
                var list = new List<ExtendedFilterNode>();
                foreach (var control in mainGroupBox.Controls)
				{
                    if (control is TextBox)
					{
						var textBox = control as TextBox;
						var intIndex = textBox.Name;
                        if (intIndex.StartsWith("A") || intIndex.StartsWith("S") || intIndex.StartsWith("N"))
						{
							var number = textBox.Name.Substring(textBox.Name.Length - 1, 1);
							var comboBox = (ComboBox)mainGroupBox.Controls.Find("ComboBox" + textBox.Tag + number, false)[0];
							if (textBox.Text != "" || GetAllValues)
							{
                                var tp = FilterFieldType.String;
                                switch (intIndex[0])
								{
									case 'S':
                                        tp = FilterFieldType.FixedString;
										break;
									case 'N':
                                        tp = FilterFieldType.Integer;
										break;
								}

                                list.Add(new ExtendedFilterNode((string)textBox.Tag, (ExtendedFilterRule)comboBox.SelectedIndex, textBox.Text, number, tp));
							}
						}
					}
                    else if (control is DateTimePicker && (control as DateTimePicker).Name.StartsWith("A"))
					{
						var dtp = control as DateTimePicker;
						var number = dtp.Name.Substring(dtp.Name.Length - 1, 1);
						var comboBox = (ComboBox)mainGroupBox.Controls.Find("ComboBox" + dtp.Tag + number, false)[0];
						// One millisecond is added before formatting. The default end 23:59:59.999
						// thus becomes tomorrow's date, while a midnight start keeps its own date.
						list.Add(new ExtendedFilterNode((string)dtp.Tag, number == "1" ? ExtendedFilterRule.GreaterOrEqualThan : ExtendedFilterRule.LessOrEqualThan, dtp.Value.AddMilliseconds(1).ToShortDateString(), number, FilterFieldType.Date));
					}
                    else if (control is ComboBox && (control as ComboBox).Name.StartsWith("A"))
					{
						var comboBox = control as ComboBox;
						var number = comboBox.Name.Substring(comboBox.Name.Length - 1, 1);
						var cmb = (ComboBox)mainGroupBox.Controls.Find("ComboBox" + comboBox.Tag + number, false)[0];
						// Enum rows always use Equal, with the selected pair's Id as the value.
						list.Add(new ExtendedFilterNode((string)comboBox.Tag, ExtendedFilterRule.Equal, ((NameIdPair)(comboBox.SelectedItem)).Id.ToString(), number, FilterFieldType.Enum));
					}
				}
                return list;                
			}
			// Each node is matched to the editors whose Tag equals its ColumnId and whose name
			// ends in its Number. The rule is only restored when the combo offers more than one
			// choice, and Enum pickers select the item whose Id equals the parsed value.
			set
			{
                foreach (var node in value)
				{
					foreach (var control in mainGroupBox.Controls)
					{
						if (control is TextBox && (node.Type == FilterFieldType.String || node.Type == FilterFieldType.Integer || node.Type == FilterFieldType.FixedString))
						{
							var textBox = control as TextBox;
							if ((string)textBox.Tag == node.ColumnId && textBox.Name.Substring(textBox.Name.Length - 1, 1) == node.Number)
							{
								var comboBox = (ComboBox)mainGroupBox.Controls.Find("ComboBox" + textBox.Tag + node.Number, false)[0];
								textBox.Text = node.Value;
								if (comboBox.Items.Count > 1)
									comboBox.SelectedIndex = (int)node.Rule;
							}
						}
                        else if (control is DateTimePicker && node.Type == FilterFieldType.Date)
						{
							var dtp = control as DateTimePicker;
							if ((string)dtp.Tag == node.ColumnId && dtp.Name.Substring(dtp.Name.Length - 1, 1) == node.Number)
							{
								var comboBox = (ComboBox)mainGroupBox.Controls.Find("ComboBox" + dtp.Tag + node.Number, false)[0];
								dtp.Text = node.Value;
							}
						}
                        else if (control is ComboBox && node.Type == FilterFieldType.Enum)
						{
							var cmb = control as ComboBox;
							if ((string)cmb.Tag == node.ColumnId && cmb.Name.Substring(cmb.Name.Length - 1, 1) == node.Number)
							{
								var comboBox = (ComboBox)mainGroupBox.Controls.Find("ComboBox" + cmb.Tag + node.Number, false)[0];
								foreach (var i in cmb.Items)
								{
									if ((i as NameIdPair).Id == int.Parse(node.Value))
										cmb.SelectedItem = i;
								}
							}
						}
					}
				}
			}
		}

        /// <summary>
        /// Selection is the string form of Filter, using the same colon format as
        /// GetFilterFromStrs, so it can be saved and assigned back.
        /// </summary>
        public string[] Selection
        {
            get 
            {
                var list = Filter;
                var filters = new List<string>();
                foreach (var node in list)
                {
                    filters.Add(string.Format("{0}:{1}:{2}:{3}", node.ColumnId, node.Number, node.Rule, node.Value));
                }
                return filters.ToArray();
            }
            set 
            {
                var list = new List<ExtendedFilterNode>();
                foreach (var i in value)
                {
					string[] strArr = i.Split(':');
                    list.Add(new ExtendedFilterNode(strArr[0], (ExtendedFilterRule)Enum.Parse(typeof(ExtendedFilterRule), strArr[2]), strArr[3], strArr[1]));
                }

                Filter = list;
            }
        }

        /// <summary>
        /// Shows the group name panel, with OK enabled only while a name is entered.
        /// groupName_TextChanged keeps it that way as the user types.
        /// </summary>
        public void ShowGroupName()
        {
            groupPanel.Visible = true;
            if (groupName.Text != "")
                okButton.Enabled = true;
            else
                okButton.Enabled = false;
        }

        public string GroupName
        {
            get { return groupName.Text; }
            set { groupName.Text = value; }
        }

		#endregion

        private void groupName_TextChanged(object sender, EventArgs e)
        {
            okButton.Enabled = groupName.Text != "";
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the fixed controls, with texts and layout taken from the resources. mainGroupBox
		/// starts empty and only AddFilterColumn fills it. The reset and OK buttons both carry
		/// DialogResult.OK, so in a modal form either one closes it.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new ComponentResourceManager(typeof(ExtendedFilterControl));
			bottomMostPanel = new KryptonPanel();
			groupPanel = new Panel();
			groupName = new TextBox();
			label1 = new Label();
			resetButton = new KryptonButton();
			mainGroupBox = new GroupBox();
			cancelButton = new KryptonButton();
			okButton = new KryptonButton();
			((ISupportInitialize)bottomMostPanel).BeginInit();
			bottomMostPanel.SuspendLayout();
			groupPanel.SuspendLayout();
			SuspendLayout();

			resources.ApplyResources(bottomMostPanel, "bottomMostPanel");
			bottomMostPanel.Controls.Add(groupPanel);
			bottomMostPanel.Controls.Add(resetButton);
			bottomMostPanel.Controls.Add(mainGroupBox);
			bottomMostPanel.Controls.Add(cancelButton);
			bottomMostPanel.Controls.Add(okButton);
			bottomMostPanel.Name = "bottomMostPanel";
			bottomMostPanel.PaletteMode = PaletteMode.ProfessionalSystem;

			groupPanel.BackColor = SystemColors.Window;
			groupPanel.Controls.Add(groupName);
			groupPanel.Controls.Add(label1);
			resources.ApplyResources(groupPanel, "groupPanel");
			groupPanel.Name = "groupPanel";

			resources.ApplyResources(groupName, "groupName");
			groupName.Name = "groupName";
			groupName.TextChanged += groupName_TextChanged;

			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";

			resetButton.DialogResult = DialogResult.OK;
			resources.ApplyResources(resetButton, "resetButton");
			resetButton.Name = "resetButton";
			resetButton.PaletteMode = PaletteMode.ProfessionalSystem;
			resetButton.Values.Text = resources.GetString("resetButton.Values.Text");
			resetButton.Click += resetButton_Click;

			resources.ApplyResources(mainGroupBox, "mainGroupBox");
			mainGroupBox.BackColor = Color.Transparent;
			mainGroupBox.Name = "mainGroupBox";
			mainGroupBox.TabStop = false;

			cancelButton.DialogResult = DialogResult.Cancel;
			resources.ApplyResources(cancelButton, "cancelButton");
			cancelButton.Name = "cancelButton";
			cancelButton.PaletteMode = PaletteMode.ProfessionalSystem;
			cancelButton.Values.Text = resources.GetString("cancelButton.Values.Text");
			cancelButton.Click += cancelButton_Click;

			okButton.DialogResult = DialogResult.OK;
			resources.ApplyResources(okButton, "okButton");
			okButton.Name = "okButton";
			okButton.PaletteMode = PaletteMode.ProfessionalSystem;
			okButton.Values.Text = resources.GetString("okButton.Values.Text");
			okButton.Click += okButton_Click;

			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(bottomMostPanel);
			Name = "ExtendedFilterControl";
			Load += ExtendedFilterControl_Load;

			((ISupportInitialize)bottomMostPanel).EndInit();
			bottomMostPanel.ResumeLayout(false);
			groupPanel.ResumeLayout(false);
			groupPanel.PerformLayout();
			ResumeLayout(false);
		}
	}
}
