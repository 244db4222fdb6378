/*
 * Edits one scheduled task, whose settings are an XML document built from a per-type template
 * chosen in typeComboBox. Loading runs through LoadXml. When firstTime is set, it fills the period
 * fields, the flags, the PGP maps and the secure values from the root element. It then strips
 * those elements and turns each remaining child into a grid row, or into a combo box with its own
 * grid for children marked optionsList. Saving reverses this: okButton_Click starts a Save
 * transaction, DoTransaction reads Xml (built by getXml) and sends it with the other fields to the
 * remote bridge, and CompleteTransaction raises OkEvent on success. firstTime, secureParams, the
 * three PGP maps and transactionType are shared across these calls, so the Type and Xml setters
 * must run before LoadXml reads the flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Elvilix.PaymentProcessing.Features;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using ComponentFactory.Krypton.Toolkit;
using XPDataTable;
using XPTable.Events;
using XPTable.Models;
using XPTable.Renderers;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
	/// <summary>
	/// okButton_Click and UpdateTable set transactionType before calling RunTransaction, and the
	/// DoTransaction and CompleteTransaction overrides below switch on that value to decide what to
	/// do.
	/// </summary>
	public class SchedulerEditControl : AsyncTransactionControl
	{
		/// <summary>
		/// For the default TableUpdate value, both transaction overrides do nothing beyond their
		/// base calls.
		/// </summary>
		private TransactionType transactionType = TransactionType.TableUpdate;
		/// <summary>
		/// Set this before assigning Type. When true, the Type setter marks a first load, and
		/// LoadXml fills default period values and takes the task name from the selected template.
		/// </summary>
		public bool AdditionMode = false;

		/// <summary>
		/// Gives the cell order used for every grid row: index 0 is the name, 1 the value and 2 the
		/// file button. Last is 3.
		/// </summary>
		private enum ColumnType
		{
			Name,
			Value,
			Button,
			Last
		}

		/// <summary>
		/// Values flagged secure are shown in the grid as Mask, and the real value is kept here
		/// under the parameter name. GetValue returns the stored value while the cell still shows
		/// the mask, and the typed text once it has been changed. A masked value with no stored
		/// entry throws KeyNotFoundException, so callers check ContainsKey first.
		/// </summary>
		private class SecureParameters: Dictionary<string, string>
		{
			public const string Mask = "*****";

			/// <summary>
			/// For example, with "pwd" stored as "abc", GetValue("pwd", "*****") returns "abc" and
			/// GetValue("pwd", "xyz") returns "xyz".
			/// </summary>
			public string GetValue(string name, string newValue)
			{
				if (newValue == Mask)
				{
					return this[name];
				}

				return newValue;
			}
		}


		#region UserProperties

		/// <summary>
		/// Reads and writes the date picker directly. DoTransaction sends this value with the saved
		/// task.
		/// </summary>
		public DateTime ExecuteTime
		{
			get { return this.executeTimePicker.Value; }
			set { this.executeTimePicker.Value = value; }
		}

		/// <summary>
		/// Returns this control itself for the base class member.
		/// </summary>
		protected override Control GagParent
		{
			get { return this; }
		}

		/// <summary>
		/// Passed unchanged to SaveSchedulerTask, together with the rest of the task.
		/// </summary>
		public int Id { get; set; }

		#region ReportProperties

		/// <summary>
		/// Only the main grid is searched. Rows in the option grids inside FLPanelListOptions are
		/// not touched.
		/// </summary>
		public string ReportQueryId
		{
			set
			{
				// Writes to the grid row named reportQueryId. When there is no such row, nothing
				// changes.
				foreach (Row row in dataTable.TableModel.Rows)
				{
					if (row.Cells[0].Text == "reportQueryId")
					{
						row.Cells[1].Text = value;
					}
				}
			}
		}

		#endregion

		/// <summary>
		/// Keyed by element name only, so a main-grid row and an option row with the same name
		/// share one entry. LoadXml replaces the whole dictionary on a first load, and getXml reads
		/// it back.
		/// </summary>
		SecureParameters secureParams{ get; set; } = new SecureParameters();

		#region TaskProperties

		/// <summary>
		/// Setting the name raises textChanged through the text box, which enables the OK button.
		/// </summary>
		public string TaskName
		{
			get { return this.nameTextBox.Text; }
			set { this.nameTextBox.Text = value; }
		}

		/// <summary>
		/// Holds the integer template type of the selected item. getXml casts it to
		/// SchedulerTaskType to get the element name, and updateControlsSizes compares it with 21.
		/// </summary>
		public int Type
		{
			get
			{
				// Requires a selected template; with nothing selected the cast yields null and
				// reading Type throws.
				return ((Task) typeComboBox.SelectedItem).Type;
			}
			set
			{
					// Set firstTime before changing the selection. Selecting a different item
					// raises typeComboBox_SelectedIndexChanged, which calls LoadXml, and LoadXml
					// reads and then clears the flag. If the item is already selected, no event
					// fires and the flag stays set until the next LoadXml.
					if (AdditionMode)
					{
					//To fill the form with template values
						firstTime = true;
					}
					else
					{
						firstTime = false;
					}
					foreach (Task item  in typeComboBox.Items )
				{
					if (item.Type == value)
					{
						typeComboBox.SelectedItem = item;
						break;
					}
				}

				// Falls back to the first template when no template has this type. This needs at
				// least one template loaded.
				if (typeComboBox.SelectedIndex == -1)
				{
					typeComboBox.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// Each read builds a new document from the current controls. DoTransaction reads it when
		/// saving.
		/// </summary>
		public string Xml
		{
			get
			{
				return getXml();
			}
			set
			{
				// With firstTime set, LoadXml resets the PGP maps and secure values and reads the
				// period fields, flags and keys from this XML. Without it they would be kept from
				// the previous task.
				firstTime = true;
				LoadXml(value);
			}
		}
		#endregion

		#endregion

		/// <summary>
		/// Call this before setting Type, because the Type setter searches these items. row["Type"]
		/// must hold a boxed int, since the unboxing cast fails for any other type.
		/// </summary>
		public void LoadTemplates(DataTable xmlTemplates)
		{
			typeComboBox.Items.Clear();

			foreach (DataRow row in xmlTemplates.Rows)
			{
				var item = new Task
				{
					Type = (int) row["Type"],
					Xml = row["Xml"].ToString()
				};
				// The combo box is sorted, so items are listed by their text and not in row order.
				typeComboBox.Items.Add(item);
			}
		}

		/// <summary>
		/// Prefixes for the names of the controls made per options list. Both are fixed in the
		/// constructor.
		/// </summary>
		private readonly string optionsComboBoxPrefix;
		private readonly string optionsXpDataTablePrefix;

		/// <summary>
		/// InitializeComponent leaves dataTable.TableModel as null, so the model must be assigned
		/// here before LoadXml adds rows.
		/// </summary>
		public SchedulerEditControl()
		{
			InitializeComponent();
			// The parameter grid is filled row by row from the task XML, so it keeps its own model.
			dataTable.TableModel = new XPTableModel();
			// Names of the combo box and grid made for each options list, followed by the list's
			// element name, so FLPanelListOptions.Controls.Find locates them again.
			optionsComboBoxPrefix = "optionsComboBox_";
			optionsXpDataTablePrefix = "optionsXpDataTable_";
		}

		/// <summary>
		/// Appends a label, a combo box of the node's children and a hidden grid to the flow panel,
		/// in that order. It then fills the grid for whichever option starts selected. The label
		/// shows the label attribute when present, otherwise the element name.
		/// </summary>
		private void optionsListShow(XmlNode node)
		{
			FLPanelListOptions.Visible = true;
			var label = new Label();
			if (node.Attributes["label"] != null)
			{
				label.Text = node.Attributes["label"].Value;
			}
			else
			{
				label.Text = node.Name;
			}

			label.TextAlign = ContentAlignment.BottomLeft;
			label.Size = new Size(this.FLPanelListOptions.Size.Width - 10, 20);
            FLPanelListOptions.Controls.Add(label);
            var comboBox = new ComboBox
			{
				DropDownStyle = ComboBoxStyle.DropDownList,
				FormattingEnabled = true,
				Name = optionsComboBoxPrefix + node.Name,
				Size = new Size(this.FLPanelListOptions.Size.Width - 10, 21),
				DisplayMember = "Name",
				ValueMember = "Value"
			};

			// Backs the combo box. The combo shows the Name column and returns the Value column,
			// and both hold the child element name.
			var table = new DataTable();
			{
				// Last is used as the column count: Name, Value and Button.
				for (var i = 0; i<(int) ColumnType.Last; i++)
				{
					table.Columns.Add(((ColumnType) i).ToString(), typeof(string));
				}
				// Without the required attribute, a "..." row with an empty value comes first so
				// no option can be chosen. The node must carry a selectedItem attribute, because
				// it is read for every child.
				if (node.Attributes["required"] == null)
				{
					table.Rows.Add("...", string.Empty);
				}
			}
			// The data source is bound before the option rows are added. Rows added later still
			// appear, because the combo box follows the table.
			comboBox.DataSource = table;
			FLPanelListOptions.Controls.Add(comboBox);
			foreach (XmlNode childNode in node.ChildNodes)
			{
				// Each child element is one option. Its name serves as both display text and
				// value.
				table.Rows.Add(childNode.Name, childNode.Name);
				if (childNode.Name == node.Attributes["selectedItem"].Value)
				{
                    // Selects the row just added, whose Value is the child's name.
                    comboBox.SelectedValue = table.Rows[table.Rows.Count - 1][ColumnType.Value.ToString()];
				}
			}
			// For a required list where no child matched selectedItem, the first option is
			// selected.
			if (node.Attributes["required"] != null && comboBox.SelectedItem == null && table.Rows.Count>0)
			{
				comboBox.SelectedItem = table.Rows[0];
			}
			// The handler is attached only after the initial selection, so filling the list does
			// not rebuild the table a second time.
			comboBox.SelectedIndexChanged += optionsComboBox_SelectedIndexChanged;

			// Shares dataColumnModel with the main grid, so option grids have the same three
			// columns. The grid starts hidden and is shown by optionsDataTableShow only if it gets
			// rows.
			var tableData = new XPDataTable.XPDataTable{Name = optionsXpDataTablePrefix+node.Name, AlternatingRowColor = Color.FromArgb(230, 237, 245), BackColor = Color.FromArgb(237, 242, 249), BorderColor = Color.Black, ColumnModel = dataColumnModel, DataMember = null, DataSourceColumnBinder = new DataSourceColumnBinder(), DragDropRenderer = new DragDropRenderer(), EnableHeaderContextMenu = false, EnableToolTips = true, ExtraRowHeight = 4, FileNameSettings = null, ForeColor = Color.FromArgb(14, 66, 121), GridColor = Color.FromArgb(210, 222, 239), GridLines = GridLines.Both, GridLinesContrainedToData = false, GridLineStyle = GridLineStyle.Dot, HeaderFont = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte) (204)), HeaderStyle = ColumnHeaderStyle.None, SelectionBackColor = Color.FromArgb(169, 183, 201), SelectionForeColor = Color.FromArgb(14, 66, 121), SortedColumnBackColor = Color.Transparent, TableModel = new XPTableModel(), UnfocusedBorderColor = Color.Black, UnfocusedSelectionBackColor = Color.FromArgb(201, 210, 221), UnfocusedSelectionForeColor = Color.FromArgb(14, 66, 121), Visible = false};

			// Uses the same click handler as the main grid, so file-path rows in option grids also
			// open the file dialog.
			tableData.CellClick += dataTable_CellClick;
			InterfaceSettings.PaintXpTable(tableData);
			this.FLPanelListOptions.Controls.Add(tableData);
			// When the "..." row is selected, its value is empty, no child matches, and the grid
			// stays hidden.
			optionsDataTableShow(node, comboBox.SelectedValue.ToString());

		}

		/// <summary>
		/// Rebuilds one option grid from the template. It finds the grid by name and clears it,
		/// then adds one row per grandchild of the child element named SelectedOptionName. For
		/// example, selecting "b" under list "x" lists the children of x/b.
		/// </summary>
		private void optionsDataTableShow(XmlNode optionsNode, string SelectedOptionName)
		{
			 // The optionsList attribute is read without a null check, so the node must carry it.
			 if (optionsNode.Attributes["optionsList"].InnerText == "true")
			 {
			  // Passing false searches only the direct children of the flow panel, which is where
			  // optionsListShow puts these grids.
			  Control[] controls = FLPanelListOptions.Controls.Find(optionsXpDataTablePrefix + optionsNode.Name, false);
			  if (controls.Length>0)
			  {

			  var tableData = controls[0] as XPDataTable.XPDataTable;
				  tableData.Visible = false;
				  tableData.TableModel.Rows.Clear();
				  foreach (XmlNode node in optionsNode.ChildNodes)
				  {
					  if (node.Name == SelectedOptionName)
					  {
						  foreach (XmlNode childNode in node.ChildNodes)
						  {
							  string value = childNode.InnerText;

							  if (childNode.Attributes["secure"] != null)
							  {
								  // A secure grandchild's real value goes into the dictionary
								  // shared with the main grid, and the cell shows the mask.
								  secureParams[childNode.Name] = value;
								  value = SecureParameters.Mask;
							  }

							  bool isFile = childNode.Attributes["type"] != null &&
							                childNode.Attributes["type"].Value == "filePath";

							  Row row = new Row(new[] {childNode.Name, value, isFile ? "..." : ""});

							  // File path rows are edited only through the file dialog. The button
							  // cell is enabled and the value cell is not.
							  row.Cells[(int) ColumnType.Button].Enabled = isFile;
							  row.Cells[(int) ColumnType.Value].Enabled = !isFile; 
							  row.Tag = childNode;
							  tableData.TableModel.Rows.Add(row);
						  }
					  }
				  }
					  if (tableData.TableModel.Rows.Count > 0)
					  {
						  tableData.Visible = true;
						  // Height fits the rows exactly. For example, 3 rows with a RowHeight of
						  // 20 give 64 pixels.
						  tableData.Size = new Size(FLPanelListOptions.Size.Width - 10,
							  tableData.TableModel.Rows.Count*tableData.RowHeight + 4);
					  }
					 }
				  }
			}

		/// <summary>
		/// Recovers the list's element name by removing the prefix from the combo name. For
		/// example, "optionsComboBox_x" gives "x".
		/// </summary>
		private void optionsComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			var currentOption = (Task)typeComboBox.SelectedItem;
			var optionsComboBox = (ComboBox)sender;
			var optionsNodeName = optionsComboBox.Name.Replace(optionsComboBoxPrefix, "");
			var xml = new XmlDocument();
			// The options are rebuilt from the template XML, so switching an option shows the
			// template values for it, not earlier edits.
			xml.LoadXml(currentOption.Xml);
			var optionsNode = xml.SelectSingleNode("*/" + optionsNodeName);
			optionsDataTableShow(optionsNode, ((DataRowView) optionsComboBox.SelectedItem).Row["Value"].ToString());
			// The option grid's height may have changed, so the group box and buttons are laid out
			// again.
			updateControlsSizes();
		}

		/// <summary>
		/// Builds the XML for saving from the selected template plus the current control values.
		/// Values written here must match what LoadXml reads back on the next edit.
		/// </summary>
		private string getXml()
		{
			var xml = new XmlDocument();
			// The document starts from the template of the selected type, not from the loaded
			// task, so every value comes from the controls. The relative paths below only find an
			// existing element when the root element is named after the task type. Otherwise a new
			// child is appended to the root.
			xml.LoadXml(((Task)typeComboBox.SelectedItem).Xml);
			var optionsNodeName = ((SchedulerTaskType)Type).ToString();
		      

			// These are the six values that LoadXml takes out of the grid into their own controls.
			// They are written back as elements. The flags are written as "True"/"False".
			var extraData = new Dictionary<string, string>
				{
					{"fromPeriod", fromPeriodTextBox.Text},
					{"periodDuration", periodDurationTextBox.Text},
					{"reportStart", reportStartTextBox.Text},
					{"reportEnd", reportEndTextBox.Text},
                    {"messageToPost", PostCheckBox.Checked.ToString()},
                    {"messageToDB", DBCheckBox.Checked.ToString()}
				};
			foreach (var item in extraData)
			{
				// The path is relative to the document node, so it only matches when the root
				// element is named optionsNodeName.
				XmlNode opptionsNode = xml.SelectSingleNode(optionsNodeName + "/" + item.Key);
				if (opptionsNode!=null)
				{
					opptionsNode.InnerText = item.Value.ToString();
				}
				else
				{
					// AppendChild returns the new element, so the text is set on it directly.
					xml.DocumentElement.AppendChild(xml.CreateElement(item.Key)).InnerText = item.Value.ToString();
				}
			}

			// Appending an attribute the root already has replaces it, so the template's loop
			// value is overwritten and not duplicated.
			var loopAttribute = xml.DocumentElement.Attributes.Append(xml.CreateAttribute("loop"));
			// Lower case matters: LoadXml sets the loop box only when the attribute equals "true"
			// exactly. The message flags are written as "True"/"False" and read back with
			// bool.Parse, which ignores case.
			loopAttribute.Value = loopCheckBox.Checked.ToString().ToLower();

			// The period is written even when the loop box is unchecked.
			xml.DocumentElement.Attributes.Append(xml.CreateAttribute("period")).Value = periodTextBox.Text;

			// A row whose name has no matching template element is added as a new child of the
			// root.
			foreach (Row row in dataTable.TableModel.Rows)
			{
				var value = row.Cells[(int)ColumnType.Value].Text;
				var name = row.Cells[(int)ColumnType.Name].Text;
				var opptionsNode = xml.SelectSingleNode(optionsNodeName + "/" + name);
				if (opptionsNode == null)
				{
					opptionsNode = xml.DocumentElement.AppendChild(xml.CreateElement(name));
				}

				// ContainsKey is checked first because GetValue throws when a masked name has no
				// stored value.
				if (secureParams.ContainsKey(name))
				{
					opptionsNode.InnerText = secureParams.GetValue(name, value);
					// Appending an attribute that already exists replaces it, so repeated saves
					// leave a single secure marker.
					opptionsNode.Attributes.Append(xml.CreateAttribute("secure"));
				}
				else
				{
					opptionsNode.InnerText = value;
				}
			}

			// Searches the whole document, so options lists at any depth are written back.
			foreach (XmlNode node in xml.SelectNodes("//*[@optionsList=\"true\"]"))
			{
				Control[] controls = FLPanelListOptions.Controls.Find(optionsComboBoxPrefix + node.Name, false);
				if (controls.Length > 0)
				{
                    var selectedComboBox = controls[0] as ComboBox;
                    var selectedOptionName =((DataRowView)selectedComboBox.SelectedItem).Row["Value"].ToString();
                    // The list element must already have a selectedItem attribute, and it is
                    // overwritten with the combo's Value. An empty value is written when the "..."
                    // row is selected.
                    node.Attributes["selectedItem"].Value = selectedOptionName;

					controls = FLPanelListOptions.Controls.Find(optionsXpDataTablePrefix + node.Name, false);
					if (controls.Length > 0)
					{
						XPDataTable.XPDataTable tableData = controls[0] as XPDataTable.XPDataTable;

						if (tableData.TableModel != null)
						{
							foreach (Row row in tableData.TableModel.Rows)
							{
								var value = row.Cells[(int)ColumnType.Value].Text;
								var name = row.Cells[(int)ColumnType.Name].Text;
                                // Looked up under the selected option, for example x/b/name. When
                                // the option has no such child, a new element is appended directly
                                // under the list element.
                                var optionsChildNode = node.SelectSingleNode(selectedOptionName + "/" + name);
                                if (optionsChildNode == null)
								{
                                    optionsChildNode = node.AppendChild(xml.CreateElement(name));
								}

								if (secureParams.ContainsKey(name))
								{
									optionsChildNode.InnerText = secureParams.GetValue(name, value);
									optionsChildNode.Attributes.Append(xml.CreateAttribute("secure"));
								}
								else
								{
									optionsChildNode.InnerText = value;
								}
							}
						}
					}
				}
			}

			// The PGP data is written last, so it replaces any PGP elements that came from the
			// template.
			addPgpData(xml, pgpEncKeysMap, "pgpkey");
			addPgpData(xml, pgpSignKeysMap, "pgpSignKey");
			addPgpData(xml, pgpSignPasswords, "pgpSignPassword");
			return xml.OuterXml;
		}

		static private void addPgpData(XmlDocument xml, Dictionary<string,string> map, string name)
		{
			// Existing elements of this name are dropped first, then one element per map entry is
			// written with the key in the name attribute.
			foreach (XmlNode item in xml.SelectNodes(xml.DocumentElement.Name + "/" + name))
			{
				xml.DocumentElement.RemoveChild(item);
			}

			foreach (var key in map.Keys)
			{
				XmlNode node = xml.DocumentElement.AppendChild(xml.CreateElement(name));
				node.Attributes.Append(xml.CreateAttribute("name")).Value = key;
				// For example, a map entry "a.asc" → "QUJD" becomes <pgpkey
				// name="a.asc">QUJD</pgpkey>.
				node.InnerText = map[key];
			}
		}

		/// <summary>
		/// OkEvent fires only from CompleteTransaction after a successful save. CancelEvent fires
		/// directly from the cancel button, without any transaction.
		/// </summary>
		public event EventHandler OkEvent;
		public event EventHandler CancelEvent;

		private enum TransactionType
		{
			TableUpdate,
			Save
		}

		/// <summary>
		/// Set by the Xml setter, and by the Type setter in addition mode. LoadXml reads it and
		/// clears it in its reset branch.
		/// </summary>
		private bool firstTime ;
		/// <summary>
		/// All three maps are keyed by file name. The first two hold Base64 file contents, and the
		/// passwords map holds the typed text. LoadXml fills them on a first load, the checkbox
		/// handlers refill them, and getXml writes them out.
		/// </summary>
		readonly Dictionary<string,string> pgpEncKeysMap= new Dictionary<string, string>();
		readonly Dictionary<string,string> pgpSignKeysMap= new Dictionary<string, string>();
		readonly Dictionary<string,string> pgpSignPasswords= new Dictionary<string, string>();
		/// <summary>
		/// The PGP panel is shown only for these task types, and only when the feature check also
		/// passes.
		/// </summary>
		readonly List<SchedulerTaskType> pgpTypes = new List<SchedulerTaskType> {
			SchedulerTaskType.SimpleTransfer,
			SchedulerTaskType.AccountTransfer
		};

		/// <summary>
		/// Turns a task or template XML string into the form's controls. Any exception, from
		/// parsing, from bool.Parse or from a duplicate PGP name, lands in the catch block, which
		/// disables OK and shows the message.
		/// </summary>
		public void LoadXml(string xmlstr)
		{
			try
			{
				var xml = new XmlDocument();
				xml.LoadXml(xmlstr);
				if (AdditionMode)
				{
					// In addition mode the task name starts as the template's display text.
					this.nameTextBox.Text = ((Task)typeComboBox.SelectedItem).ToString();
				}

				// Only a first load resets the keys and secure values and fills the period fields.
				// A later type change through the combo box keeps what the user already entered.
				if (firstTime)
				{
					pgpEncKeysMap.Clear();
					pgpSignKeysMap.Clear();
					pgpSignPasswords.Clear();
					secureParams = new SecureParameters();
					firstTime = false;
					if (AdditionMode)
						//To fill the form with template values
					{
						fromPeriodTextBox.Text = "0.00:00:00";
						periodDurationTextBox.Text = "1.00:00:00";
						// Filling the report boxes raises textBox_TextChanged, which disables the
						// period boxes, because the report fields now hold text.
						reportStartTextBox.Text = "xx-1."+"xx.xx";
						reportEndTextBox.Text = "xx."+"xx.xx";
						loopCheckBox.Checked = true;
						periodTextBox.Text = "1.00:00:00";
                        PostCheckBox.Checked = true;
                        DBCheckBox.Checked = false;
						
					}
					else
					{
						// An absent element clears its box, so no value carries over from the
						// previously loaded task.
						if (xml.DocumentElement["fromPeriod"] != null)
						{
							fromPeriodTextBox.Text = xml.DocumentElement["fromPeriod"].InnerText;
						}
						else
						{
							fromPeriodTextBox.Text = "";
						}

						if (xml.DocumentElement["periodDuration"] != null)
						{
							periodDurationTextBox.Text = xml.DocumentElement["periodDuration"].InnerText;
						}
						else
						{
							periodDurationTextBox.Text = "";
						}

						if (xml.DocumentElement["reportStart"] != null)
						{
							reportStartTextBox.Text = xml.DocumentElement["reportStart"].InnerText;
						}
						else
						{
							reportStartTextBox.Text = "";
						}

						if (xml.DocumentElement["reportEnd"] != null)
						{
							reportEndTextBox.Text = xml.DocumentElement["reportEnd"].InnerText;
						}
						else
						{
							reportEndTextBox.Text = "";
						}


						// Unlike the elements, a missing loop or period attribute leaves the
						// current control value as it is.
						if (xml.DocumentElement.Attributes["loop"] != null)
						{
							loopCheckBox.Checked = xml.DocumentElement.Attributes["loop"].Value == "true";
						}

						if (xml.DocumentElement.Attributes["period"] != null)
						{
							periodTextBox.Text = xml.DocumentElement.Attributes["period"].Value;
						}

                        if (xml.DocumentElement["messageToPost"] != null)
                        {
                            // bool.Parse accepts "true" or "false" in any case and throws on
                            // anything else.
                            var messageToPost = bool.Parse(xml.DocumentElement["messageToPost"].InnerText);
                            PostCheckBox.Checked = messageToPost;
                        }
                        else
                        {
                            PostCheckBox.Checked = false;
                        }
                        if (xml.DocumentElement["messageToDB"] != null)
                        {
                            var messageToDB = bool.Parse(xml.DocumentElement["messageToDB"].InnerText);
                            DBCheckBox.Checked = messageToDB;
                        }
                        else
                        {
                            DBCheckBox.Checked = false;
                        }

						// Dictionary.Add throws on a repeated name attribute, and a PGP element
						// without a name attribute also fails. Both are reported by the catch
						// block.
						foreach (XmlNode node in xml.DocumentElement.ChildNodes)
						{
							if (node.Name == "pgpkey")
							{
								pgpEncKeysMap.Add(node.Attributes["name"].Value, node.InnerText);
							}
							else if (node.Name == "pgpSignKey")
							{
								pgpSignKeysMap.Add(node.Attributes["name"].Value, node.InnerText);
							}
							else if (node.Name == "pgpSignPassword")
							{
								pgpSignPasswords.Add(node.Attributes["name"].Value, node.InnerText);
							}
						}
					}


					// Brings the PGP text boxes and checkboxes in line with the maps just loaded.
					// Later loads without firstTime leave them unchanged.
					setPgp();
				}

				{
					// These elements have already been copied into their own controls. They are
					// removed so they do not also show up as rows in the parameter grid. The
					// indexer returns only the first match, so the while loop also removes
					// repeated elements.
					var removingPaths = new List<string>
					{
						"fromPeriod",
						"periodDuration",
						"reportStart",
						"reportEnd",
						"pgpkey",
                        "pgpSignKey",
                        "pgpSignPassword",
                        "messageToPost",
                        "messageToDB"
                };
					foreach (string path in removingPaths)
					{
						while (xml.DocumentElement[path] != null)
							xml.DocumentElement.RemoveChild(xml.DocumentElement[path]);
					}
				}
				// Removes every options-list label, combo box and grid from the previous load.
				// They are rebuilt from this XML below.
				FLPanelListOptions.Controls.Clear();
				FLPanelListOptions.Visible = false;
				dataTable.TableModel.Rows.Clear();
			   
			 

				// Children with optionsList="true" become a combo box plus grid. Every other
				// remaining child becomes one row of the main grid.
				foreach (XmlNode node in xml.DocumentElement.ChildNodes)
				{
					if (node.Attributes["optionsList"] != null && node.Attributes["optionsList"].InnerText == "true")
						{
						optionsListShow(node);
						}
					else
					{
						string value = node.InnerText;
						if (node.Attributes["secure"] != null)
						{
							secureParams[node.Name] = value;
							value = SecureParameters.Mask;
						}

						bool isFile = node.Attributes["type"] != null && node.Attributes["type"].Value == "filePath";

						// Cells are the name, the value or the mask, and "..." for file-path rows.
						Row row = new Row(new[] {node.Name, value, isFile ? "..." : ""});

						row.Cells[(int) ColumnType.Button].Enabled = isFile;
						row.Cells[(int) ColumnType.Value].Enabled = !isFile;
						row.Tag = node;
						dataTable.TableModel.Rows.Add(row);
					}
				}

				// Runs after the rows exist, because heights depend on row counts. It reads Type,
				// so a template must be selected.
				updateControlsSizes();
				// A successful load enables OK even if the name was not edited.
				this.okButton.Enabled = true;
			}
			catch (Exception ex)
			{
				this.okButton.Enabled = false;
				MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Wired to the TextChanged events of both report text boxes.
		/// </summary>
		private void textBox_TextChanged(object sender, EventArgs e)
		{
			// A report window takes precedence. Once either report field has text, the period
			// fields are disabled and their labels greyed.
			if (this.reportEndTextBox.Text != "" || this.reportStartTextBox.Text != "")
			{
				this.fromPeriodTextBox.Enabled = this.periodDurationTextBox.Enabled = false;
				this.fromPeriodLabel.StateNormal.ShortText.Color1 =
					this.periodDurationLabel.StateNormal.ShortText.Color1 = Color.Gray;
				this.reportEndLabel.StateNormal.ShortText.Color1 =
					this.reportStartLabel.StateNormal.ShortText.Color1 = Color.Black;
			}
			else
			{
				this.fromPeriodTextBox.Enabled = this.periodDurationTextBox.Enabled = true;
				this.reportEndLabel.StateNormal.ShortText.Color1 =
					this.reportStartLabel.StateNormal.ShortText.Color1 = Color.Gray;
				this.fromPeriodLabel.StateNormal.ShortText.Color1 =
					this.periodDurationLabel.StateNormal.ShortText.Color1 = Color.Black;
			}

		}

		/// <summary>
		/// Wired only to nameTextBox.TextChanged.
		/// </summary>
		private void textChanged(object sender, EventArgs e)
		{
			// Only edits to the name enable the OK button.
			this.okButton.Enabled = true;
		}

		/// <summary>
		/// The save result arrives later through CompleteTransaction, which raises OkEvent on
		/// success.
		/// </summary>
		private void okButton_Click(object sender, EventArgs e)
		{
			transactionType = TransactionType.Save;
			RunTransaction();
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			CancelEvent?.Invoke(this, new EventArgs());
		}

		/// <summary>
		/// For example, a control of 800 × 500 with a 600 × 400 panel places the panel at (100,
		/// 50). A panel wider than the control keeps its position unless it is also taller, in
		/// which case only Y becomes 0.
		/// </summary>
		private void centerTableLayoutPanel()
		{
			if (tableLayoutPanel.Width <= Width)
			{
				tableLayoutPanel.Location = new Point((Width - tableLayoutPanel.Width) / 2, (Height - tableLayoutPanel.Height) / 2);
			}

			// A panel taller than the control is pinned to the top so its top edge stays visible.
			if (tableLayoutPanel.Height > Height)
			{
				tableLayoutPanel.Location = new Point((Width - tableLayoutPanel.Width) / 2, 0);
			}
		}

		/// <summary>
		/// The panel is centred again whenever the control is loaded or resized.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			centerTableLayoutPanel();
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			centerTableLayoutPanel();
		}



		/// <summary>
		/// Reports the outcome of the transaction selected by transactionType.
		/// </summary>
		protected override void CompleteTransaction(bool successFlag)
		{
			base.CompleteTransaction(successFlag);

			switch (transactionType)
			{
				case TransactionType.TableUpdate:
					break;

				case TransactionType.Save:
					// OkEvent is raised only after a successful save. A table update needs no
					// follow-up here.
					if (successFlag)
					{
						OkEvent?.Invoke(this, new EventArgs());
					}
					break;
			}
		}

		/// <summary>
		/// Does the work for the selected transaction. For Save, Xml is built here from the
		/// controls, so every edit made before OK is included.
		/// </summary>
		protected override void DoTransaction()
		{
			base.DoTransaction();

			switch (transactionType)
			{
				case TransactionType.TableUpdate:
					break;

				case TransactionType.Save:
					RemoteServiceProvider.Bridge.SaveSchedulerTask(RemoteServiceProvider.ClientId, Id, ExecuteTime, Type, Xml, TaskName);
					break;
			}
		}

		/// <summary>
		/// Runs a TableUpdate transaction. The overrides here add nothing to it beyond the base
		/// class calls.
		/// </summary>
		public void UpdateTable()
		{
			transactionType = TransactionType.TableUpdate;
			RunTransaction();
		}

		/// <summary>
		/// The PGP panel visibility is set before LoadXml, because updateControlsSizes inside
		/// LoadXml uses it to place the grid. firstTime is usually false on a user-driven change,
		/// so the PGP maps and the period fields are kept.
		/// </summary>
		private void typeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			var task = (Task)typeComboBox.SelectedItem;
			this.pgpPanel.Visible = RemoteServiceProvider.FeatureIsAllowed(Feature.UseExternalReadWritePGPKeys) &&
			pgpTypes.Contains((SchedulerTaskType)task.Type);
			LoadXml(task.Xml);	
		}

		/// <summary>
		/// Handles clicks from the main grid and from every option grid.
		/// </summary>
		private void dataTable_CellClick(object sender, CellMouseEventArgs e)
		{
			// Only enabled button cells react, and those exist only on file path rows.
			if (e.Column == (int)ColumnType.Button && e.Cell.Enabled)
			{
				using (OpenFileDialog fileDlg = new OpenFileDialog())
				{
					fileDlg.Filter = Resources.AdvertControl_FileDlg_Filter;
					fileDlg.Multiselect = false;
					if (fileDlg.ShowDialog() == DialogResult.OK)
					{
						// Only the value cell is updated. The file is not read here.
						e.Cell.Row.Cells[(int) ColumnType.Value].Text = fileDlg.FileName;
					}
				}
			}
		}

		/// <summary>
		/// The maps are rebuilt on each click rather than toggled. setPgp then sets the check state
		/// from the map.
		/// </summary>
		private void pgpEncCheckBox_Click(object sender, EventArgs e)
		{
			// The map is cleared before the dialog, so cancelling removes all encryption keys and
			// setPgp unchecks the box. Keys are stored by file name. A multi-select picks from one
			// folder, so the names do not repeat.
			pgpEncKeysMap.Clear();

			using (OpenFileDialog openDlg = new OpenFileDialog{Multiselect = true, Title = Resources.SchedulerEditControl_SelectPublicPGPKeys})
			{
				if (openDlg.ShowDialog() == DialogResult.OK)
				{
					foreach (var path in openDlg.FileNames)
					{
						var fi = new FileInfo(path);
						pgpEncKeysMap.Add(fi.Name, Convert.ToBase64String(System.IO.File.ReadAllBytes(path)));
					}
				}
			}
			setPgp();
		}

		private void pgpSignCheckBox_Click(object sender, EventArgs e)
		{
			pgpSignKeysMap.Clear();
			pgpSignPasswords.Clear();

			// Only one file can be chosen. Both maps were cleared above, so cancelling leaves
			// signing off.
			using (OpenFileDialog openDlg = new OpenFileDialog { Title = Resources.SchedulerEditControl_SelectSecretPGPKey})
			{
				if (openDlg.ShowDialog() == DialogResult.OK)
				{
					// Multiselect is off, so this loop runs at most once.
					foreach (var path in openDlg.FileNames)
					{
						var fi = new FileInfo(path);

						using (var inputBox = new CustomInputForm())
						{
							inputBox.TopMost = true;
							inputBox.Set(string.Format(Resources.SchedulerEditControl_EnterPasswordForKey, fi.Name),
								Resources.SchedulerEditControl_EnterPasswordForKeyTitle, "", "PASSWORD");
							if (inputBox.ShowDialog() == DialogResult.OK)
							{
								// The password is stored under the same file name as the key, so
								// getXml writes matching name attributes.
								pgpSignPasswords.Add(fi.Name, inputBox.Result);
							}
							else
							{
								// Cancelling the password prompt leaves the loop before the key is
								// added, so a key is never stored without its password.
								break;
							}
						}

						pgpSignKeysMap.Add(fi.Name, Convert.ToBase64String(System.IO.File.ReadAllBytes(path)));
					}
				}
			}

			setPgp();
		}

		/// <summary>
		/// For example, keys "a.asc" and "b.asc" show as "a.asc, b.asc" and leave the box checked.
		/// </summary>
		private void setPgp()
		{
			this.pgpEncTextBox.Text = string.Join(", ", new List<string>(pgpEncKeysMap.Keys).ToArray());
			// The check state always follows the maps, which overrides the toggle made by the
			// click itself.
			this.pgpEncCheckBox.Checked = pgpEncKeysMap.Count > 0;
			this.pgpSignTextBox.Text = string.Join(", ", new List<string>(pgpSignKeysMap.Keys).ToArray());
			this.pgpSignCheckBox.Checked = pgpSignKeysMap.Count > 0;
		}

		/// <summary>
		/// The period field is editable only while looping is on. It keeps its text when disabled.
		/// </summary>
		private void loopCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			this.periodTextBox.Enabled = this.loopCheckBox.Checked;
		}

		/// <summary>
		/// Lays out the form from top to bottom. Grid height follows the row count, hidden panels
		/// shift the grid up, and the group box, buttons and outer panel follow. Only type 21 shows
		/// the message panel with the two flag boxes.
		/// </summary>
		private void updateControlsSizes()
		{
			dataTable.Size = new Size(dataTable.Size.Width, dataTable.TableModel.Rows.Count * dataTable.RowHeight + 3);

            if (Type == 21)
            {
                messagePanel.Visible = true;
            }
            else
            {
                messagePanel.Visible = false;
            }
            // A hidden panel's height is subtracted so the grid moves up into the freed space. For
            // example, with only the PGP panel hidden and 60 pixels tall, the label goes to 315
            // and the grid to 335.
            var tempPgpPanelHeight = pgpPanel.Visible ? 0 : pgpPanel.Height;
            var tempMessagePanelHeight = messagePanel.Visible ? 0 : messagePanel.Height ;
            label1.Location = new Point(67, 375 - tempMessagePanelHeight - tempPgpPanelHeight);
            dataTable.Location = new Point(96, 395 - tempMessagePanelHeight - tempPgpPanelHeight);
			if (FLPanelListOptions.Visible)
			{
				// The options panel sits 10 pixels below the main grid, and the group box ends 10
				// pixels below that panel.
				FLPanelListOptions.Location = new Point(FLPanelListOptions.Location.X, dataTable.Location.Y + dataTable.Size.Height + 10);
				mainGroupBox.Size = new Size(mainGroupBox.Size.Width, FLPanelListOptions.Location.Y + FLPanelListOptions.Size.Height+10);
			} else
			{
				mainGroupBox.Size = new Size(mainGroupBox.Size.Width, dataTable.Location.Y + dataTable.Size.Height + 10);
			}

			// Both buttons sit 20 pixels below the bottom of the group box.
			okButton.Location = new Point(okButton.Location.X, mainGroupBox.Size.Height + 20);
			cancelButton.Location = new Point(cancelButton.Location.X, mainGroupBox.Size.Height + 20);

			// For example, with the buttons at Y 400 and 23 pixels tall, the panel is 433 pixels
			// high. If row 1 of the layout panel is 600 high, the panel's Y becomes 300 − 216 =
			// 84.
			panel.Height = okButton.Location.Y + okButton.Height + 10;
			// The outer panel is centred vertically within row 1 of the layout panel.
			panel.Location = new Point(panel.Location.X, (int)(tableLayoutPanel.RowStyles[1].Height/2 - panel.Height/2));
		  
		}

		/// <summary>
		/// Disposes the designer's component container before the base class disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Builds the controls and wires their handlers. The grid's TableModel is left null here
		/// and assigned in the constructor, the type list is sorted, and the loop box starts
		/// checked.
		/// </summary>
		private void InitializeComponent()
		{
			KryptonLabel kryptonLabel1;
			ComponentResourceManager resources = new ComponentResourceManager(typeof(SchedulerEditControl));
			KryptonLabel kryptonLabel16;
			DataSourceColumnBinder dataSourceColumnBinder1 = new DataSourceColumnBinder();
			DragDropRenderer dragDropRenderer1 = new DragDropRenderer();
			this.nameColumn = new TextColumn();
			this.valueColumn = new TextColumn();
			this.dataColumnModel = new ColumnModel();
			this.buttonColumn = new ButtonColumn();
			this.bottomMostPanel = new KryptonPanel();
			this.tableLayoutPanel = new TableLayoutPanel();
			this.panel = new Panel();
			this.mainGroupBox = new GroupBox();
			this.FLPanelListOptions = new FlowLayoutPanel();
			this.messagePanel = new Panel();
			this.DBCheckBox = new CheckBox();
			this.PostCheckBox = new CheckBox();
			this.kryptonLabel2 = new KryptonLabel();
			this.kryptonLabel3 = new KryptonLabel();
			this.pgpPanel = new Panel();
			this.pgpSignTextBox = new TextBox();
			this.pgpSignCheckBox = new CheckBox();
			this.pgpEncTextBox = new TextBox();
			this.pgpEncCheckBox = new CheckBox();
			this.label1 = new Label();
			this.dataTable = new XPDataTable.XPDataTable();
			this.typeComboBox = new ComboBox();
			this.typeLabel = new KryptonLabel();
			this.reportEndLabel = new KryptonLabel();
			this.reportEndTextBox = new TextBox();
			this.periodDurationLabel = new KryptonLabel();
			this.periodDurationTextBox = new TextBox();
			this.reportStartLabel = new KryptonLabel();
			this.reportStartTextBox = new TextBox();
			this.fromPeriodLabel = new KryptonLabel();
			this.fromPeriodTextBox = new TextBox();
			this.periodLabel = new KryptonLabel();
			this.periodTextBox = new TextBox();
			this.loopCheckBox = new CheckBox();
			this.executeTimePicker = new DateTimePicker();
			this.execuiteTimeLabel = new KryptonLabel();
			this.nameLabel = new KryptonLabel();
			this.pictureBox = new PictureBox();
			this.nameTextBox = new TextBox();
			this.okButton = new KryptonButton();
			this.cancelButton = new KryptonButton();
			kryptonLabel1 = new KryptonLabel();
			kryptonLabel16 = new KryptonLabel();
			((ISupportInitialize)(this.bottomMostPanel)).BeginInit();
			this.bottomMostPanel.SuspendLayout();
			this.tableLayoutPanel.SuspendLayout();
			this.panel.SuspendLayout();
			this.mainGroupBox.SuspendLayout();
			this.messagePanel.SuspendLayout();
			this.pgpPanel.SuspendLayout();
			((ISupportInitialize)(this.dataTable)).BeginInit();
			((ISupportInitialize)(this.pictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// kryptonLabel1
			// 
			resources.ApplyResources(kryptonLabel1, "kryptonLabel1");
			kryptonLabel1.LabelStyle = LabelStyle.TitlePanel;
			kryptonLabel1.Name = "kryptonLabel1";
			kryptonLabel1.PaletteMode = PaletteMode.Global;
			kryptonLabel1.TabStop = false;
			kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
			// 
			// kryptonLabel16
			// 
			resources.ApplyResources(kryptonLabel16, "kryptonLabel16");
			kryptonLabel16.LabelStyle = LabelStyle.TitlePanel;
			kryptonLabel16.Name = "kryptonLabel16";
			kryptonLabel16.PaletteMode = PaletteMode.Global;
			kryptonLabel16.TabStop = false;
			kryptonLabel16.Values.Text = resources.GetString("kryptonLabel16.Values.Text");
			// 
			// nameColumn
			// 
			this.nameColumn.Editable = false;
			this.nameColumn.IsTextTrimmed = false;
			resources.ApplyResources(this.nameColumn, "nameColumn");
			// 
			// valueColumn
			// 
			this.valueColumn.IsTextTrimmed = false;
			resources.ApplyResources(this.valueColumn, "valueColumn");
			// 
			// dataColumnModel
			// 
			this.dataColumnModel.Columns.AddRange(new Column[] {
			this.nameColumn,
			this.valueColumn,
			this.buttonColumn});
			// 
			// buttonColumn
			// 
			this.buttonColumn.IsTextTrimmed = false;
			this.buttonColumn.Resizable = false;
			this.buttonColumn.Sortable = false;
			resources.ApplyResources(this.buttonColumn, "buttonColumn");
			// 
			// bottomMostPanel
			// 
			resources.ApplyResources(this.bottomMostPanel, "bottomMostPanel");
			this.bottomMostPanel.Controls.Add(this.tableLayoutPanel);
			this.bottomMostPanel.Name = "bottomMostPanel";
			this.bottomMostPanel.PaletteMode = PaletteMode.Global;
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.BackColor = Color.Transparent;
			resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
			this.tableLayoutPanel.Controls.Add(this.panel, 1, 1);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			// 
			// panel
			// 
			resources.ApplyResources(this.panel, "panel");
			this.panel.BorderStyle = BorderStyle.FixedSingle;
			this.panel.Controls.Add(this.mainGroupBox);
			this.panel.Controls.Add(this.okButton);
			this.panel.Controls.Add(this.cancelButton);
			this.panel.Name = "panel";
			// 
			// mainGroupBox
			// 
			this.mainGroupBox.BackColor = Color.Transparent;
			this.mainGroupBox.Controls.Add(this.FLPanelListOptions);
			this.mainGroupBox.Controls.Add(this.messagePanel);
			this.mainGroupBox.Controls.Add(this.pgpPanel);
			this.mainGroupBox.Controls.Add(this.label1);
			this.mainGroupBox.Controls.Add(this.dataTable);
			this.mainGroupBox.Controls.Add(this.typeComboBox);
			this.mainGroupBox.Controls.Add(this.typeLabel);
			this.mainGroupBox.Controls.Add(this.reportEndLabel);
			this.mainGroupBox.Controls.Add(this.reportEndTextBox);
			this.mainGroupBox.Controls.Add(this.periodDurationLabel);
			this.mainGroupBox.Controls.Add(this.periodDurationTextBox);
			this.mainGroupBox.Controls.Add(this.reportStartLabel);
			this.mainGroupBox.Controls.Add(this.reportStartTextBox);
			this.mainGroupBox.Controls.Add(this.fromPeriodLabel);
			this.mainGroupBox.Controls.Add(this.fromPeriodTextBox);
			this.mainGroupBox.Controls.Add(this.periodLabel);
			this.mainGroupBox.Controls.Add(this.periodTextBox);
			this.mainGroupBox.Controls.Add(this.loopCheckBox);
			this.mainGroupBox.Controls.Add(this.executeTimePicker);
			this.mainGroupBox.Controls.Add(this.execuiteTimeLabel);
			this.mainGroupBox.Controls.Add(this.nameLabel);
			this.mainGroupBox.Controls.Add(this.pictureBox);
			this.mainGroupBox.Controls.Add(this.nameTextBox);
			resources.ApplyResources(this.mainGroupBox, "mainGroupBox");
			this.mainGroupBox.Name = "mainGroupBox";
			this.mainGroupBox.TabStop = false;
			// 
			// FLPanelListOptions
			// 
			resources.ApplyResources(this.FLPanelListOptions, "FLPanelListOptions");
			this.FLPanelListOptions.BorderStyle = BorderStyle.FixedSingle;
			this.FLPanelListOptions.Name = "FLPanelListOptions";
			// 
			// messagePanel
			// 
			this.messagePanel.Controls.Add(this.DBCheckBox);
			this.messagePanel.Controls.Add(this.PostCheckBox);
			this.messagePanel.Controls.Add(this.kryptonLabel2);
			this.messagePanel.Controls.Add(this.kryptonLabel3);
			resources.ApplyResources(this.messagePanel, "messagePanel");
			this.messagePanel.Name = "messagePanel";
			// 
			// DBCheckBox
			// 
			resources.ApplyResources(this.DBCheckBox, "DBCheckBox");
			this.DBCheckBox.BackColor = Color.Transparent;
			this.DBCheckBox.Name = "DBCheckBox";
			this.DBCheckBox.UseVisualStyleBackColor = false;
			// 
			// PostCheckBox
			// 
			resources.ApplyResources(this.PostCheckBox, "PostCheckBox");
			this.PostCheckBox.BackColor = Color.Transparent;
			this.PostCheckBox.Name = "PostCheckBox";
			this.PostCheckBox.UseVisualStyleBackColor = false;
			// 
			// kryptonLabel2
			// 
			resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
			this.kryptonLabel2.LabelStyle = LabelStyle.TitlePanel;
			this.kryptonLabel2.Name = "kryptonLabel2";
			this.kryptonLabel2.PaletteMode = PaletteMode.Global;
			this.kryptonLabel2.TabStop = false;
			this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
			// 
			// kryptonLabel3
			// 
			resources.ApplyResources(this.kryptonLabel3, "kryptonLabel3");
			this.kryptonLabel3.LabelStyle = LabelStyle.TitlePanel;
			this.kryptonLabel3.Name = "kryptonLabel3";
			this.kryptonLabel3.PaletteMode = PaletteMode.Global;
			this.kryptonLabel3.TabStop = false;
			this.kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
			// 
			// pgpPanel
			// 
			this.pgpPanel.Controls.Add(this.pgpSignTextBox);
			this.pgpPanel.Controls.Add(this.pgpSignCheckBox);
			this.pgpPanel.Controls.Add(kryptonLabel1);
			this.pgpPanel.Controls.Add(this.pgpEncTextBox);
			this.pgpPanel.Controls.Add(this.pgpEncCheckBox);
			this.pgpPanel.Controls.Add(kryptonLabel16);
			resources.ApplyResources(this.pgpPanel, "pgpPanel");
			this.pgpPanel.Name = "pgpPanel";
			// 
			// pgpSignTextBox
			// 
			this.pgpSignTextBox.BackColor = SystemColors.Control;
			resources.ApplyResources(this.pgpSignTextBox, "pgpSignTextBox");
			this.pgpSignTextBox.Name = "pgpSignTextBox";
			this.pgpSignTextBox.ReadOnly = true;
			// 
			// pgpSignCheckBox
			// 
			resources.ApplyResources(this.pgpSignCheckBox, "pgpSignCheckBox");
			this.pgpSignCheckBox.BackColor = Color.Transparent;
			this.pgpSignCheckBox.Name = "pgpSignCheckBox";
			this.pgpSignCheckBox.UseVisualStyleBackColor = false;
			this.pgpSignCheckBox.Click += new EventHandler(this.pgpSignCheckBox_Click);
			// 
			// pgpEncTextBox
			// 
			this.pgpEncTextBox.BackColor = SystemColors.Control;
			resources.ApplyResources(this.pgpEncTextBox, "pgpEncTextBox");
			this.pgpEncTextBox.Name = "pgpEncTextBox";
			this.pgpEncTextBox.ReadOnly = true;
			// 
			// pgpEncCheckBox
			// 
			resources.ApplyResources(this.pgpEncCheckBox, "pgpEncCheckBox");
			this.pgpEncCheckBox.BackColor = Color.Transparent;
			this.pgpEncCheckBox.Name = "pgpEncCheckBox";
			this.pgpEncCheckBox.UseVisualStyleBackColor = false;
			this.pgpEncCheckBox.Click += new EventHandler(this.pgpEncCheckBox_Click);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// dataTable
			// 
			this.dataTable.AlternatingRowColor = Color.FromArgb(230, 237, 245);
			this.dataTable.BackColor = Color.FromArgb(237, 242, 249);
			this.dataTable.BorderColor = Color.Black;
			this.dataTable.ColumnModel = this.dataColumnModel;
			this.dataTable.DataMember = null;
			this.dataTable.DataSourceColumnBinder = dataSourceColumnBinder1;
			dragDropRenderer1.ForeColor = Color.Red;
			this.dataTable.DragDropRenderer = dragDropRenderer1;
			this.dataTable.EnableHeaderContextMenu = false;
			this.dataTable.EnableToolTips = true;
			this.dataTable.ExtraRowHeight = 4;
			this.dataTable.FileNameSettings = null;
			this.dataTable.ForeColor = Color.FromArgb(14, 66, 121);
			this.dataTable.GridColor = Color.FromArgb(210, 222, 239);
			this.dataTable.GridLines = GridLines.Both;
			this.dataTable.GridLinesContrainedToData = false;
			this.dataTable.GridLineStyle = GridLineStyle.Dot;
			this.dataTable.HeaderFont = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
			this.dataTable.HeaderStyle = ColumnHeaderStyle.None;
			resources.ApplyResources(this.dataTable, "dataTable");
			this.dataTable.Name = "dataTable";
			this.dataTable.Scrollable = false;
			this.dataTable.SelectionBackColor = Color.FromArgb(169, 183, 201);
			this.dataTable.SelectionForeColor = Color.FromArgb(14, 66, 121);
			this.dataTable.SortedColumnBackColor = Color.Transparent;
			this.dataTable.TableModel = null;
			this.dataTable.UnfocusedBorderColor = Color.Black;
			this.dataTable.UnfocusedSelectionBackColor = Color.FromArgb(201, 210, 221);
			this.dataTable.UnfocusedSelectionForeColor = Color.FromArgb(14, 66, 121);
			this.dataTable.CellClick += new CellMouseEventHandler(this.dataTable_CellClick);
			// 
			// typeComboBox
			// 
			this.typeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.typeComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.typeComboBox, "typeComboBox");
			this.typeComboBox.Name = "typeComboBox";
			this.typeComboBox.Sorted = true;
			this.typeComboBox.SelectedIndexChanged += new EventHandler(this.typeComboBox_SelectedIndexChanged);
			// 
			// typeLabel
			// 
			resources.ApplyResources(this.typeLabel, "typeLabel");
			this.typeLabel.LabelStyle = LabelStyle.TitlePanel;
			this.typeLabel.Name = "typeLabel";
			this.typeLabel.PaletteMode = PaletteMode.Global;
			this.typeLabel.TabStop = false;
			this.typeLabel.Values.Text = resources.GetString("typeLabel.Values.Text");
			// 
			// reportEndLabel
			// 
			resources.ApplyResources(this.reportEndLabel, "reportEndLabel");
			this.reportEndLabel.LabelStyle = LabelStyle.TitlePanel;
			this.reportEndLabel.Name = "reportEndLabel";
			this.reportEndLabel.PaletteMode = PaletteMode.Global;
			this.reportEndLabel.TabStop = false;
			this.reportEndLabel.Values.Text = resources.GetString("reportEndLabel.Values.Text");
			// 
			// reportEndTextBox
			// 
			resources.ApplyResources(this.reportEndTextBox, "reportEndTextBox");
			this.reportEndTextBox.Name = "reportEndTextBox";
			this.reportEndTextBox.TextChanged += new EventHandler(this.textBox_TextChanged);
			// 
			// periodDurationLabel
			// 
			resources.ApplyResources(this.periodDurationLabel, "periodDurationLabel");
			this.periodDurationLabel.LabelStyle = LabelStyle.TitlePanel;
			this.periodDurationLabel.Name = "periodDurationLabel";
			this.periodDurationLabel.PaletteMode = PaletteMode.Global;
			this.periodDurationLabel.TabStop = false;
			this.periodDurationLabel.Values.Text = resources.GetString("periodDurationLabel.Values.Text");
			// 
			// periodDurationTextBox
			// 
			resources.ApplyResources(this.periodDurationTextBox, "periodDurationTextBox");
			this.periodDurationTextBox.Name = "periodDurationTextBox";
			// 
			// reportStartLabel
			// 
			resources.ApplyResources(this.reportStartLabel, "reportStartLabel");
			this.reportStartLabel.LabelStyle = LabelStyle.TitlePanel;
			this.reportStartLabel.Name = "reportStartLabel";
			this.reportStartLabel.PaletteMode = PaletteMode.Global;
			this.reportStartLabel.TabStop = false;
			this.reportStartLabel.Values.Text = resources.GetString("reportStartLabel.Values.Text");
			// 
			// reportStartTextBox
			// 
			resources.ApplyResources(this.reportStartTextBox, "reportStartTextBox");
			this.reportStartTextBox.Name = "reportStartTextBox";
			this.reportStartTextBox.TextChanged += new EventHandler(this.textBox_TextChanged);
			// 
			// fromPeriodLabel
			// 
			resources.ApplyResources(this.fromPeriodLabel, "fromPeriodLabel");
			this.fromPeriodLabel.LabelStyle = LabelStyle.TitlePanel;
			this.fromPeriodLabel.Name = "fromPeriodLabel";
			this.fromPeriodLabel.PaletteMode = PaletteMode.Global;
			this.fromPeriodLabel.TabStop = false;
			this.fromPeriodLabel.Values.Text = resources.GetString("fromPeriodLabel.Values.Text");
			// 
			// fromPeriodTextBox
			// 
			resources.ApplyResources(this.fromPeriodTextBox, "fromPeriodTextBox");
			this.fromPeriodTextBox.Name = "fromPeriodTextBox";
			// 
			// periodLabel
			// 
			resources.ApplyResources(this.periodLabel, "periodLabel");
			this.periodLabel.LabelStyle = LabelStyle.TitlePanel;
			this.periodLabel.Name = "periodLabel";
			this.periodLabel.PaletteMode = PaletteMode.Global;
			this.periodLabel.TabStop = false;
			this.periodLabel.Values.Text = resources.GetString("periodLabel.Values.Text");
			// 
			// periodTextBox
			// 
			resources.ApplyResources(this.periodTextBox, "periodTextBox");
			this.periodTextBox.Name = "periodTextBox";
			// 
			// loopCheckBox
			// 
			resources.ApplyResources(this.loopCheckBox, "loopCheckBox");
			this.loopCheckBox.Checked = true;
			this.loopCheckBox.CheckState = CheckState.Checked;
			this.loopCheckBox.Name = "loopCheckBox";
			this.loopCheckBox.UseVisualStyleBackColor = true;
			this.loopCheckBox.CheckedChanged += new EventHandler(this.loopCheckBox_CheckedChanged);
			// 
			// executeTimePicker
			// 
			resources.ApplyResources(this.executeTimePicker, "executeTimePicker");
			this.executeTimePicker.Format = DateTimePickerFormat.Custom;
			this.executeTimePicker.Name = "executeTimePicker";
			// 
			// execuiteTimeLabel
			// 
			resources.ApplyResources(this.execuiteTimeLabel, "execuiteTimeLabel");
			this.execuiteTimeLabel.LabelStyle = LabelStyle.TitlePanel;
			this.execuiteTimeLabel.Name = "execuiteTimeLabel";
			this.execuiteTimeLabel.PaletteMode = PaletteMode.Global;
			this.execuiteTimeLabel.TabStop = false;
			this.execuiteTimeLabel.Values.Text = resources.GetString("execuiteTimeLabel.Values.Text");
			// 
			// nameLabel
			// 
			resources.ApplyResources(this.nameLabel, "nameLabel");
			this.nameLabel.LabelStyle = LabelStyle.TitlePanel;
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.PaletteMode = PaletteMode.Global;
			this.nameLabel.TabStop = false;
			this.nameLabel.Values.Text = resources.GetString("nameLabel.Values.Text");
			// 
			// pictureBox
			// 
			this.pictureBox.Image = Resources.Profile;
			resources.ApplyResources(this.pictureBox, "pictureBox");
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.TabStop = false;
			// 
			// nameTextBox
			// 
			resources.ApplyResources(this.nameTextBox, "nameTextBox");
			this.nameTextBox.Name = "nameTextBox";
			this.nameTextBox.TextChanged += new EventHandler(this.textChanged);
			// 
			// okButton
			// 
			resources.ApplyResources(this.okButton, "okButton");
			this.okButton.Name = "okButton";
			this.okButton.PaletteMode = PaletteMode.Global;
			this.okButton.Values.Text = resources.GetString("okButton.Values.Text");
			this.okButton.Click += new EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.PaletteMode = PaletteMode.Global;
			this.cancelButton.Values.Text = resources.GetString("cancelButton.Values.Text");
			this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
			// 
			// SchedulerEditControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.bottomMostPanel);
			this.Name = "SchedulerEditControl";
			((ISupportInitialize)(this.bottomMostPanel)).EndInit();
			this.bottomMostPanel.ResumeLayout(false);
			this.tableLayoutPanel.ResumeLayout(false);
			this.panel.ResumeLayout(false);
			this.mainGroupBox.ResumeLayout(false);
			this.mainGroupBox.PerformLayout();
			this.messagePanel.ResumeLayout(false);
			this.messagePanel.PerformLayout();
			this.pgpPanel.ResumeLayout(false);
			this.pgpPanel.PerformLayout();
			((ISupportInitialize)(this.dataTable)).EndInit();
			((ISupportInitialize)(this.pictureBox)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private IContainer components = null;
		private ColumnModel dataColumnModel;
		private KryptonPanel bottomMostPanel;
		private TableLayoutPanel tableLayoutPanel;
		private Panel panel;
		private KryptonButton okButton;
		private KryptonButton cancelButton;
		private TextBox nameTextBox;
		public PictureBox pictureBox;
		private GroupBox mainGroupBox;
		private DateTimePicker executeTimePicker;
		private TextBox periodTextBox;
		private TextBox fromPeriodTextBox;
		private TextBox reportEndTextBox;
		private TextBox periodDurationTextBox;
		private TextBox reportStartTextBox;
		private KryptonLabel reportEndLabel;
		private KryptonLabel periodDurationLabel;
		private KryptonLabel reportStartLabel;
		private KryptonLabel fromPeriodLabel;
		private KryptonLabel periodLabel;
		private CheckBox loopCheckBox;
		private KryptonLabel execuiteTimeLabel;
		private KryptonLabel nameLabel;
		private KryptonLabel typeLabel;
		private ComboBox typeComboBox;
		/// <summary>
		/// The main parameter grid. Each row is one root-level element of the task XML.
		/// </summary>
		private XPDataTable.XPDataTable dataTable;
		private TextColumn nameColumn;
		private TextColumn valueColumn;
		private Label label1;
		private Panel pgpPanel;
		private TextBox pgpEncTextBox;
		private CheckBox pgpEncCheckBox;
		private TextBox pgpSignTextBox;
		private CheckBox pgpSignCheckBox;
		private KryptonLabel kryptonLabel3;
		private KryptonLabel kryptonLabel2;
		private Panel messagePanel;
		private CheckBox DBCheckBox;
		private CheckBox PostCheckBox;
		/// <summary>
		/// Holds the controls made for each options list. They are found by name through the two
		/// prefixes and cleared by each LoadXml.
		/// </summary>
		private FlowLayoutPanel FLPanelListOptions;
		/// <summary>
		/// The third grid column. Its cells are enabled only on file-path rows.
		/// </summary>
		private ButtonColumn buttonColumn;
	}
}
