/*
 * A collapsible editor for one advert's settings: the XmlData setter loads an XML document into a
 * three-column table, one row per child element, and the getter rebuilds XML from the edited rows.
 * Along the way it records old values in ChangesProcessing.PreviousValues on load and passes new
 * values to ConstructChanges on save, using the same "AdvertType: element" key. The enabled check
 * box collapses or expands the control through a timer that drives Height toward targetHeight.
 * Clicking the group box toggles a highlight that Selected reports.
 */
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
	public partial class AdvertControl : UserControl
	{
		/// <summary>
		/// Height in pixels of the control when collapsed; getTargetHeight also returns it while
		/// unchecked.
		/// </summary>
		private const int minimizeHeight = 45;
		/// <summary>
		/// Pixels per second. With the 50 ms timer interval this is 100000 * 0.05 = 5000 pixels per
		/// tick, so a resize normally finishes on the first tick.
		/// </summary>
		private const double animationSpeed = 100000.0;
		private bool animationEnabled = true;
		/// <summary>
		/// Stays -1 until minimizeControl or maximizeControl sets it, which happens before the
		/// timer is started.
		/// </summary>
		private int targetHeight = -1;
		/// <summary>
		/// Replaced on every read of XmlData, so FileList holds only the paths found by the most
		/// recent read.
		/// </summary>
		private List<string> fileList = new List<string>();
		private readonly Color selectionColor = Color.FromArgb(205, 210, 210);

		public event EventHandler OnEditComplete;

		public event EventHandler OnSelection;
		public event EventHandler OnEnabled; 

		public ChangesProcessing ChangesProcessing;

		public AdvertControl()
		{
			InitializeComponent();

			// paint XPTable
			InterfaceSettings.PaintXpTable(dataTable);
			dataTable.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();

			// The designer leaves TableModel null, so rows can be added only once this model is in
			// place.
			dataTable.TableModel = new XPDataTable.XPTableModel();


			// Starts with empty collections so that the XmlData setter and getter can write to
			// them straight away.
			ChangesProcessing = new ChangesProcessing
			{
				PreviousValues = new Dictionary<string, string>(),
				Changes = new List<Changes>()
			};

		}

		public override string ToString()
		{
			return string.Format("{0} (ID={1})", Title, ID);
		}
			
		/// <summary>
		/// Kept from the last XmlData set; each row's Tag points at one of its element nodes.
		/// </summary>
		private XmlDocument originalDocument;
		#region properties

		/// <summary>
		/// Builds the advert XML from the table rows and collects the referenced local files.
		/// </summary>
		public string XmlData
		{
			get
			{
				// For a value such as "C:\ads\banner.swf" in an image row, the full path goes into
				// fileList and the XML gets only "banner.swf".
				fileList = new List<string>();
				XmlDocument doc = new XmlDocument();
				doc.LoadXml("<?xml version=\"1.0\" encoding=\"UTF-8\"?><root></root>");

				foreach (XPTable.Models.Row row in dataTable.TableModel.Rows)
				{
					// The element name comes from the Name cell's Tag, because the cell's visible
					// text may have been replaced by a hint.
					XmlNode node = doc.CreateElement((string)row.Cells[(int)ColumnType.Name].Tag);
					node.InnerText = row.Cells[(int)ColumnType.Value].Text;
					if (node.InnerText != null)
					{
						if (node.Name.StartsWith("flash", StringComparison.OrdinalIgnoreCase) ||
							node.Name.StartsWith("image", StringComparison.OrdinalIgnoreCase) ||
							node.Name.StartsWith("file", StringComparison.OrdinalIgnoreCase) ||
							node.Name.StartsWith("advert_info", StringComparison.OrdinalIgnoreCase) ||
							node.Name.StartsWith("archive", StringComparison.OrdinalIgnoreCase))
						{
							// Only values containing a backslash count as local paths; bare file
							// names already on the server are left unchanged.
							if (node.InnerText.IndexOf(@"\", StringComparison.OrdinalIgnoreCase) != -1)
							{
								fileList.Add(node.InnerText);
								node.InnerText = System.IO.Path.GetFileName(node.InnerText);
							}
						}
					}
					// Copies the attributes of the element the row was loaded from, so hint and
					// other attributes are written back.
					foreach (XmlAttribute attr in ((XmlNode)row.Tag).Attributes)
					{
						node.Attributes.Append(doc.CreateAttribute(attr.Name)).Value = attr.Value;
					}
					doc.DocumentElement.AppendChild(node);
					// Uses the same key format as the setter, so each new value is paired with the
					// value loaded under that key.
					ChangesProcessing.ConstructChanges(AdvertType + ": " + node.Name, row.Cells[(int)ColumnType.Value].Text);
				}


				return doc.GetXmlWithDeclaration(Encoding.UTF8, false);
			}

			set
			{
				originalDocument = new XmlDocument();
				originalDocument.LoadXml(value);
				dataTable.TableModel.Rows.Clear();
				foreach (XmlNode node in originalDocument.DocumentElement.ChildNodes)
				{
					// Comments get no row, so they do not appear in the XML that the getter
					// rebuilds.
					if (node is XmlComment)
						continue;

					// Rows matched here are edited only through the "..." button, because their
					// value cell is disabled below.
					bool isFilename = node.Name.StartsWith("flash", StringComparison.OrdinalIgnoreCase) ||
									node.Name.StartsWith("image", StringComparison.OrdinalIgnoreCase) ||
									node.Name.StartsWith("file", StringComparison.OrdinalIgnoreCase) ||
									node.Name.StartsWith("archive", StringComparison.OrdinalIgnoreCase) ||
									node.Name.StartsWith("advert_info", StringComparison.OrdinalIgnoreCase) ||
									node.Name.StartsWith("operators", StringComparison.OrdinalIgnoreCase) ||
									node.Name.StartsWith("startdatetime", StringComparison.OrdinalIgnoreCase) ||
									node.Name.StartsWith("enddatetime", StringComparison.OrdinalIgnoreCase);

					XPTable.Models.Row row = new XPTable.Models.Row(new string[] { node.Name, node.InnerText, isFilename ? "..." : "" });
					row.Cells[(int)ColumnType.Button].Enabled = isFilename;
					row.Cells[(int)ColumnType.Value].Enabled = !isFilename;
					row.Cells[(int)ColumnType.Name].Tag = node.Name;

					if (node.Attributes["hint"] != null)
					{
						row.Cells[(int)ColumnType.Name].Text = node.Attributes["hint"].Value;
						row.Cells[(int)ColumnType.Value].ToolTipText = node.Attributes["hint"].Value;
					}
					// The getter relies on this Tag to recover the row's original attributes.
					row.Tag = node;
					dataTable.TableModel.Rows.Add(row);

					// Reloading replaces the earlier value stored under the same key in this
					// control's PreviousValues.
					ChangesProcessing.PreviousValues[AdvertType + ": " + node.Name] = row.Cells[(int)ColumnType.Value].Text;
				}

				// Resizes the control to fit the new row count, or collapses it if the advert is
				// disabled.
				fitTable();
			}
		}

		private void dataTable_CellClick(object sender, XPTable.Events.CellMouseEventArgs e)
		{
			if (e.Column == (int)ColumnType.Button && e.Cell.Enabled)
			{
				string columnType = (string)e.Cell.Row.Cells[(int)ColumnType.Name].Tag;
				// These case labels are case-sensitive, while the setter matched prefixes
				// case-insensitively; a button row whose name matches none of them opens the file
				// dialog.
				switch (columnType)
				{
					case "Operators":
						// The value is a comma-separated list of operator numbers, for example
						// "1,5,12".
						int[] operatorList = e.Cell.Row.Cells[(int)ColumnType.Value].Text.Split(',').StrToInt();
						using (OperatorSelectionForm osf = new OperatorSelectionForm(null))
						{
							osf.SubdealerId = RemoteServiceProvider.SubdealerId;
							osf.Selection = operatorList;
							osf.Show999Operator = true;
							if (osf.ShowDialog() == DialogResult.OK)
							{

								operatorList = osf.Selection;
								// An empty value is stored when nothing is selected or when every
								// operator is selected.
								e.Cell.Row.Cells[(int)ColumnType.Value].Text =
									(operatorList == null || operatorList.Length == 0 || osf.IsAllSelected)
									? ""
									: columnType = string.Join(",", operatorList.IntToStr());
							}
						}
						break;
					case "StartDateTime":
					case "EndDateTime":
						using (DateTimeSelectionForm dtsf = new DateTimeSelectionForm())
						{
							dtsf.CanReset = true;
							if (!string.IsNullOrEmpty(e.Cell.Row.Cells[(int)ColumnType.Value].Text))
							{
								try
								{
									// If the text does not parse, the dialog keeps its own default
									// value.
									dtsf.DateTimeValue = DateTime.ParseExact(e.Cell.Row.Cells[(int)ColumnType.Value].Text,
																				"dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture);
								}
								catch
								{ /* ignore*/
								}
							}
							if (dtsf.ShowDialog(this) == DialogResult.OK)
							{
								// CanReset lets the user clear the date, which stores an empty
								// value.
								if (dtsf.DateTimeValueCleared)
								{
									e.Cell.Row.Cells[(int)ColumnType.Value].Text = "";
								}
								else
								{
									e.Cell.Row.Cells[(int)ColumnType.Value].Text = dtsf.DateTimeValue.ToString(
										"dd.MM.yyyy HH:mm:ss",
										CultureInfo.InvariantCulture);
								}
							}
						}
						break;
					default:
						using (OpenFileDialog ofd = new OpenFileDialog())
						{
							ofd.Filter = Properties.Resources.AdvertControl_FileDlg_Filter;
							ofd.Multiselect = false;
							if (ofd.ShowDialog() == DialogResult.OK)
							{
								e.Cell.Row.Cells[(int)ColumnType.Value].Text = ofd.FileName;
							}
						}
						break;
				}
			}
		}

		/// <summary>
		/// Title for this advert type.
		/// </summary>
		public string Title
		{
			get
			{
				return groupBox1.Text;
			}
		}

		/// <summary>
		/// Represents the ID of the advert.
		/// </summary>
		public int ID
		{
			get
			{
				// An empty or non-numeric text box gives 0.
				try
				{
					return int.Parse(idTextBox.Text);
				}
				catch
				{
					return 0;
				}
			}
			set
			{
				idTextBox.Text = value.ToString();
			}
		}

		public bool AdvertEnabled
		{
			get
			{
				return enabledCheckBox.Checked;
			}
			set
			{
				enabledCheckBox.Checked = value;
			}
		}

		public List<string> FileList
		{
			get
			{
				return fileList;
			}
		}

		private string advertType;

		public string AdvertType
		{
			get
			{
				return advertType;
			}
			set
			{
				advertType = value;
				// Falls back to the resource title when no entry in XmlTerminalAdverts has a
				// matching "type" attribute; the first match wins.
				groupBox1.Text = Properties.Resources.AdvertControl_GroupBoxText;
				foreach (XmlNode node in InterfaceSettings.XmlTerminalAdverts)
				{
					if (node.Attributes["type"].Value == advertType)
					{
						groupBox1.Text = node.Attributes["name"].Value;
						return;
					}
				}
			}
		}
		#endregion

		#region event handlers
		private void dataTable_EditingStopped(object sender, XPTable.Events.CellEditEventArgs e)
		{
			// Raised on every cell edit; XmlData is not rebuilt here.
			OnEditComplete?.Invoke(this, new EventArgs());
		}

		private void enabledCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (enabledCheckBox.Checked)
			{
				maximizeControl();
				dataTable.Enabled = true;
				// Raised only on enabling; disabling raises no event.
				OnEnabled?.Invoke(this, new EventArgs());
			}
			else
			{
				minimizeControl();
				dataTable.Enabled = false;
			}
		}
		#endregion

		#region methods

		private void minimizeControl()
		{
			// The table is hidden by animationTimer_Tick once the height reaches this value, not
			// here.
			targetHeight = minimizeHeight;
			if (animationEnabled)
			{
				animationTimer.Enabled = true;
			}
			else
			{
				dataTable.Visible = false;
				this.Height = targetHeight;
			}
		}

		private int getTargetHeight()
		{
			// With the 30-pixel header from the designer, five rows of 20 pixels give 30 + 100 +
			// 28 = 158.
			if (enabledCheckBox.Checked)
				return dataTable.ColumnModel.HeaderHeight +
					dataTable.TableModel.Rows.Count * dataTable.ColumnModel.Table.RowHeight +
					28;
			else
				return minimizeHeight;
		}

		private void fitTable()
		{
			if (enabledCheckBox.Checked)
			{
				dataTable.Visible = true;
				dataTable.Enabled = true;
			}
			else
			{
				dataTable.Visible = false;
				dataTable.Enabled = false;
			}
			this.Height = getTargetHeight();
		}
		private void maximizeControl()
		{
			targetHeight = getTargetHeight();
			dataTable.Visible = true;
			if (animationEnabled)
			{
				animationTimer.Enabled = true;
			}
			else
			{
				dataTable.Visible = true;
				this.Height = targetHeight;
			}
		}

		private void animationTimer_Tick(object sender, EventArgs e)
		{
			int currentHeight = this.Height;
			// When the height already equals the target, direction is -1; the Max clamp below
			// holds it at the target and the tick finishes there.
			int direction = targetHeight - currentHeight > 0 ? 1 : -1;
			double timeElapsed = ((double)animationTimer.Interval) / 1000.0;
			double pixelsMoved = animationSpeed * timeElapsed * direction;
			currentHeight += (int)Math.Ceiling(pixelsMoved);
			if (direction > 0)
			{
				currentHeight = Math.Min(targetHeight, currentHeight);
			}
			else
			{
				currentHeight = Math.Max(targetHeight, currentHeight);
				// Hiding the table only at the end of a shrink keeps it visible while the control
				// collapses.
				if (currentHeight == targetHeight)
				{
					dataTable.Visible = false;
				}
			}
			if (currentHeight == targetHeight)
			{
				animationTimer.Enabled = false;
				// Shows the table again if the check box was re-checked while a shrink was
				// running.
				if (enabledCheckBox.Checked)
				{
					dataTable.Visible = true;
					dataTable.Enabled = true;
				}
			}
			this.Height = currentHeight;
		}
		#endregion



		private void groupBox1_MouseCaptureChanged(object sender, EventArgs e)
		{
			// Each mouse capture change toggles the highlight between selectionColor and white,
			// and Selected reads this colour back.
			if (groupBox1.BackColor != selectionColor)
			{
				groupBox1.BackColor = selectionColor;
			}
			else
			{
				groupBox1.BackColor = Color.White;
			}

			if (OnSelection != null)
				OnSelection(this, new EventArgs());
		}

		public bool Selected
		{
			get
			{
				return groupBox1.BackColor == selectionColor;
			}
		}

		private void AdvertControl_Load(object sender, EventArgs e)
		{
			// Assumes the control already has a Parent when Load fires and leaves a 25-pixel
			// margin.
			this.Width = this.Parent.Width - 25;
		}

		/// <summary>
		/// These indices follow the column order set in the designer: name, value, browse button.
		/// </summary>
		private enum ColumnType
		{
			Name = 0,
			Value = 1,
			Button = 2
		}
	}
}
