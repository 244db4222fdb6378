/*
 * Edits operator templates, each one an XML document held in an OperatorInfo that sits in a table
 * row's Tag. Rows come from the local operators_profiles folder, from imported files, or from new
 * or copied templates. Field editors and an XML editor tab write edits into the selected row's
 * document and mark the row modified. Three maps group rows by operator id, cyber id and URL, and
 * updateCoincidenceCells recolors cells from them after each change. SendModifedTemplates uploads
 * modified rows that have no red cell, rewrites their local copies and then asks the server to
 * reload operators. Most handlers work on the selectedRow field, which
 * xpDataTable1_SelectionChanged sets from the focused cell.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Elvilix.PaymentProcessing.Features;
using Elvilix.ToolsAndExtensions;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;
using ScintillaNET;
using XPTable.Events;
using XPTable.Models;
using XPTable.Renderers;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
	/// <summary>
	/// One table, xpDataTable1, holds every template. Each row has seven cells whose indexes follow
	/// operatorTableColumnType, and the row's OperatorInfo sits in Tag, so a cell's text and its
	/// document can be reached from the row alone.
	/// </summary>
	public class OperatorsTemplateControl : UserControl
	{
		private IContainer components;

		private TabControl tabControl1;

		private TabPage tabPage1;

		private XPDataTable.XPDataTable xpDataTable1;

		private ColumnModel operatorsColumnModel;
		private TextColumn nameColumn1;
		private NumberColumn operatorIdColumn1;
		private NumberColumn normenoOperatorIdColumn1;
		private TextColumn requestUrlColumn1;
		private TextColumn processorTypeColumn2;
		private TextColumn osmpFormatColumn1;
		private TabPage tabPage3;
		private SplitContainer splitContainer1;
		private Panel panel1;
		private GroupBox urlsGroupBox1;
		private Label label2;
		private Label label1;
		private TextBox statusTextBox3;
		private TextBox paymentTextBox2;
		private TextBox checkTextBox1;
		private Label label3;
		private GroupBox processorGroupBox2;
		private TextBox operatorNameTextBox1;
		private Label label4;
		private Label label5;
		private TextBox processorTypeBox2;
		private Label label6;
		private NumericUpDown operatorIDBox;
		private NumericUpDown cyberIdBox;
		private GroupBox groupBox3;
		private GroupBox groupBox4;
		private TextBox imageTextBox;
		private NumericUpDown groupIdEdit;
		private Label label8;
		private Label label7;
		private Panel panel2;
		private Panel panel3;
		private Button revertButton;
		private Button commitButton1;
		private TextBox xmlErrortextBox1;
		private TextColumn processorIdColumn1;
		private Label label9;
		private ComboBox processorIDComboBox1;
		private Label label10;

		/// <summary>
		/// Only this exact color marks a blocking problem: a duplicate operator id in column 1, a
		/// processor id disagreement in column 4, or a URL conflict in column 3. The shared cyber
		/// id color, LightSlateGray, does not block an upload.
		/// </summary>
		private readonly Color errorCellColor = Color.Red;
		/// <summary>
		/// Keyed by cyber id and holds Row objects. idCoincidence, below, is keyed by operator id
		/// and holds the column-1 Cell objects. RowRemoved and the *Changed helpers must remove the
		/// matching kind of object.
		/// </summary>
		private readonly Dictionary<int, ArrayList> cyberIdCoincidence;

		// coincidence - совпадение
		private readonly Dictionary<int, ArrayList> idCoincidence;
		/// <summary>
		/// Stays null if the Scintilla constructor throws, and xpDataTable1_SelectionChanged checks
		/// for that before touching it.
		/// </summary>
		private readonly Scintilla scintillaEditor;
		/// <summary>
		/// Keyed by check or payment URL text. It holds the Rows whose URL clashes with a row of a
		/// different cyber id. updateCoincidenceCells rebuilds it on every run, and
		/// xpDataTable1_CellClick reads it to select clashing rows. A row can appear in one list
		/// more than once.
		/// </summary>
		private readonly Dictionary<string, ArrayList> urlsCoincidence;
		/// <summary>
		/// Empty means no filter: hideRow then returns false for every row.
		/// </summary>
		private string searchString = string.Empty;

		/// <summary>
		/// Set only in xpDataTable1_SelectionChanged from the focused cell's row. The name, id,
		/// cyber id, URL and menu handlers act on this row alone, while the processor id and type
		/// handlers act on every selected row.
		/// </summary>
		private Row selectedRow;

		public OperatorsTemplateControl()
		{
			this.InitializeComponent();

			// Shared table styling is applied first, and then the header renderer and
			// sorted-column color are overridden here.
			InterfaceSettings.PaintXpTable(this.xpDataTable1);
			this.xpDataTable1.HeaderRenderer = new GradientHeaderRenderer();
			this.xpDataTable1.SortedColumnBackColor = Color.Empty;

			// Column names come from operatorTableColumnType in declaration order, so a DataTable
			// column's position equals the cell index used everywhere else. Rows are later added
			// straight to TableModel by addOperatorRow.
			var table = new DataTable("operators");
			table.Columns.Add(operatorTableColumnType.Name.ToString(), typeof(string));
			table.Columns.Add(operatorTableColumnType.Id.ToString(), typeof(int));
			table.Columns.Add(operatorTableColumnType.CyberId.ToString(), typeof(int));
			table.Columns.Add(operatorTableColumnType.RequestUrl.ToString(), typeof(string));
			table.Columns.Add(operatorTableColumnType.ProcessorId.ToString(), typeof(string));
			table.Columns.Add(operatorTableColumnType.ProcessorType2.ToString(), typeof(string));
			table.Columns.Add(operatorTableColumnType.OsmpFormat.ToString(), typeof(string));

			this.xpDataTable1.DataTable = table;

			// Wired here rather than in InitializeComponent. Without it, removed rows would stay
			// in idCoincidence and cyberIdCoincidence and keep other rows flagged as duplicates.
			this.xpDataTable1.RowRemoved += this.xpDataTable1_RowRemoved;
			// If the editor cannot be created, the XML tab is removed.
			try
			{
				this.scintillaEditor = new Scintilla
				{
					Parent = this.panel3,
					Dock = DockStyle.Fill
				};
				// StyleClearAll copies the default style to every style, so font and size are set
				// on the default style first and then spread.
				this.scintillaEditor.StyleResetDefault();
				this.scintillaEditor.Styles[Style.Default].Font = "Consolas";
				this.scintillaEditor.Styles[Style.Default].Size = 12;
				this.scintillaEditor.StyleClearAll();

				this.scintillaEditor.Lexer = Lexer.Xml;
				// Margin 0 gets a fixed width of 20 pixels. Margin 2 below holds the fold markers.
				this.scintillaEditor.Margins[0].Width = 20;
				    // Number Margin
				    // Fold Margin
				this.scintillaEditor.SetProperty("fold", "1");
				this.scintillaEditor.SetProperty("fold.compact", "1");
				this.scintillaEditor.SetProperty("fold.html", "1");
				this.scintillaEditor.Margins[2].Type = MarginType.Symbol;
				this.scintillaEditor.Margins[2].Mask = Marker.MaskFolders;
				this.scintillaEditor.Margins[2].Sensitive = true;
				this.scintillaEditor.Margins[2].Width = 20;

				// Zero Base Style
				for (var i = 25; i <= 31; i++)
				{
					this.scintillaEditor.Markers[i].SetForeColor(SystemColors.ControlLightLight);
					this.scintillaEditor.Markers[i].SetBackColor(SystemColors.ControlDark);
				}
				// Style folders
				this.scintillaEditor.Markers[(int)Marker.Folder].Symbol = MarkerSymbol.BoxPlus;
				this.scintillaEditor.Markers[(int)Marker.Folder].SetBackColor(SystemColors.ControlText);
				this.scintillaEditor.Markers[(int)Marker.FolderOpen].Symbol = MarkerSymbol.BoxMinus;
				this.scintillaEditor.Markers[(int)Marker.FolderEnd].Symbol = MarkerSymbol.BoxPlusConnected;
				this.scintillaEditor.Markers[(int)Marker.FolderEnd].SetBackColor(SystemColors.ControlText);
				this.scintillaEditor.Markers[(int)Marker.FolderMidTail].Symbol = MarkerSymbol.TCorner;
				this.scintillaEditor.Markers[(int)Marker.FolderOpenMid].Symbol = MarkerSymbol.BoxMinusConnected;
				this.scintillaEditor.Markers[(int)Marker.FolderSub].Symbol = MarkerSymbol.VLine;
				this.scintillaEditor.Markers[(int)Marker.FolderTail].Symbol = MarkerSymbol.LCorner;

				// Enable automatic folding
				this.scintillaEditor.AutomaticFold = AutomaticFold.Show | AutomaticFold.Click | AutomaticFold.Change;

				this.scintillaEditor.StyleResetDefault();
				this.scintillaEditor.Styles[Style.Default].Font = "Consolas";
				this.scintillaEditor.Styles[Style.Default].Size = 12;
				this.scintillaEditor.StyleClearAll();

				// Set after StyleClearAll, which copies the default style over every style.
				this.scintillaEditor.Styles[Style.Xml.Attribute].ForeColor = Color.Red;
				this.scintillaEditor.Styles[Style.Xml.Entity].ForeColor = Color.Red;
				this.scintillaEditor.Styles[Style.Xml.Comment].ForeColor = Color.Green;
				this.scintillaEditor.Styles[Style.Xml.Tag].ForeColor = Color.Blue;
				this.scintillaEditor.Styles[Style.Xml.TagEnd].ForeColor = Color.Blue;
				this.scintillaEditor.Styles[Style.Xml.DoubleString].ForeColor = Color.DeepPink;
				this.scintillaEditor.Styles[Style.Xml.SingleString].ForeColor = Color.DeepPink;

				// The caret line is highlighted so the current line of the XML stands out.
				this.scintillaEditor.CaretLineBackColor = Color.Yellow;
				this.scintillaEditor.CaretLineVisible = true;

				// These two handlers add and remove the TextChanged handler, which is why
				// TextChanged is not wired here directly.
				this.scintillaEditor.GotFocus += this.scintillaEditor_GotFocus;
				this.scintillaEditor.LostFocus += this.scintillaEditor_LostFocus;
			}
			catch
			{
				this.tabControl1.TabPages.Remove(this.tabPage3);
			}

			// Created after the editor block. Neither a failed editor nor the removed tab affects
			// them.
			this.idCoincidence = new Dictionary<int, ArrayList>();
			this.cyberIdCoincidence = new Dictionary<int, ArrayList>();
			this.urlsCoincidence = new Dictionary<string, ArrayList>();

			// Items are added in enum order, so an item's index equals its processingType value.
			for (var i = 0; i < (int)processingType.TypeCount; i++)
			{
				this.processorIDComboBox1.Items.Add(new ProcessorId((processingType)i));
			}
		}

		/// <summary>
		/// Builds the seven cells from the operator element, registers the id cell in idCoincidence
		/// and the row in cyberIdCoincidence, stores operatorInfo in Tag and appends the row. It
		/// does not recolor: callers follow with rowModifed or updateCoincidenceCells. A missing
		/// element or attribute gives an empty cell, or 0 for the two ids, instead of an exception.
		/// </summary>
		private Row addOperatorRow(OperatorInfo operatorInfo)
		{
			var operatorElement = operatorInfo.Document["operator"];
			var row = new Row();

			// A missing name element gives an empty cell. The null-conditional also covers a
			// missing operator element.
			Cell cell = operatorElement?["name"] != null ? new Cell(operatorElement["name"].InnerText) : new Cell();
			row.Cells.Add(cell);

			try
			{
				// A missing or unparsable id becomes 0. Several such templates therefore all share
				// id 0 and are flagged as duplicates.
				cell = new Cell(int.Parse(operatorElement.Attributes["id"].Value));
			}
			catch
			{
				cell = new Cell(0);
			}
			row.Cells.Add(cell);
			// Read back from the cell, so it is the parsed id, or 0 when parsing failed.
			var operatorId = (int)cell.Data;
			if (!this.idCoincidence.ContainsKey(operatorId))
			{
				this.idCoincidence[operatorId] = new ArrayList();
			}
			var index = this.idCoincidence[operatorId].IndexOf(cell);
			if (index < 0)
			{
				this.idCoincidence[operatorId].Add(cell);
			}
			else
			{
				this.idCoincidence[operatorId][index] = cell;
			}

			try
			{
				cell = new Cell(int.Parse(operatorElement.Attributes["cyber_id"].Value));
			}
			catch
			{
				cell = new Cell(0);
			}
			row.Cells.Add(cell);
			// As with the operator id, a missing or unparsable cyber_id gives 0, so such rows all
			// land in the same cyberIdCoincidence list.
			var cyberId = (int)cell.Data;
			if (!this.cyberIdCoincidence.ContainsKey(cyberId))
			{
				this.cyberIdCoincidence[cyberId] = new ArrayList();
			}
			index = this.cyberIdCoincidence[cyberId].IndexOf(row);
			if (index < 0)
			{
				this.cyberIdCoincidence[cyberId].Add(row);
			}
			else
			{
				this.cyberIdCoincidence[cyberId][index] = row;
			}

			try
			{
				// Any missing element on the processor/payment/url path throws a
				// NullReferenceException, which the catch turns into an empty cell.
				cell = new Cell(operatorElement["processor"]["payment"]["url"].InnerText);
			}
			catch
			{
				cell = new Cell();
			}
			row.Cells.Add(cell);

			try
			{
				// The numeric processor id is shown as its enum name, for example "3" shows as
				// "OsmpOffline". A number with no enum member shows as its digits, for example
				// "42".
				cell = new Cell(((processingType)int.Parse(operatorElement["processor"].Attributes["id"].Value))
					.ToString());
			}
			catch
			{
				cell = new Cell();
			}
			row.Cells.Add(cell);

			try
			{
				cell = new Cell(operatorElement["processor"].Attributes["type"].Value);
			}
			catch
			{
				cell = new Cell();
			}
			row.Cells.Add(cell);

			try
			{
				// validateXml does not create osmp_format_string, so this column is often empty.
				cell = new Cell(operatorElement["processor"]["osmp_format_string"].InnerText);
			}
			catch
			{
				cell = new Cell("");
			}
			row.Cells.Add(cell);

			// Every handler reaches the document through this Tag. The row and its OperatorInfo
			// stay linked for the row's whole life.
			row.Tag = operatorInfo;

			this.xpDataTable1.TableModel.Rows.Add(row);

			return row;
		}

		/// <summary>
		/// Writes the check URL into the selected row's document. Column 3 shows the payment URL,
		/// so no cell changes here. The equality test returns early, so refilling the box with the
		/// same text does not mark the row.
		/// </summary>
		private void checkTextBox1_TextChanged(object sender, EventArgs e)
		{
			if (this.selectedRow == null)
			{
				return;
			}

			var row = this.selectedRow;

			if (row.Tag is OperatorInfo operatorInfo)
			{
				var urlElement = operatorInfo.Document["operator"]?["processor"]?["check"]?["url"];
				if (urlElement != null && sender is TextBox textBox)
				{
					if (urlElement.InnerText == textBox.Text)
					{
						return;
					}
					urlElement.InnerText = textBox.Text;
				}

				operatorInfo.ModifyType = modifyType.Other;
			}

			this.rowModifed(row);
		}

		/// <summary>
		/// Applies the editor text to the selected row through xmlToRow. On success the table is
		/// enabled again, both buttons are disabled and the error box gets its default resource
		/// text. On failure only the message is shown: the table stays disabled and the buttons
		/// stay enabled until the XML is fixed or reverted.
		/// </summary>
		private void commitButton1_Click(object sender, EventArgs e)
		{
			if (this.selectedRow == null)
			{
				return;
			}

			try
			{
				this.xmlToRow(this.selectedRow);
				this.xpDataTable1.Enabled = true;
				this.commitButton1.Enabled = false;
				this.revertButton.Enabled = false;
				this.xmlErrortextBox1.Text = Resources.OperatorsTemplateControl_XmlErrorTextBox;
			}
			catch (Exception ex)
			{
				this.xmlErrortextBox1.Text = ex.Message;
			}
		}
		/// <summary>
		/// The copy is a deep import into a new document, so edits to it leave the source
		/// untouched. It keeps the same id and cyber id, so it shows as a duplicate and is not
		/// uploaded until the id is changed.
		/// </summary>
		public void CopyTemplate()
		{
			if (this.selectedRow == null)
			{
				return;
			}

			// The selected row's Tag is taken as the source. Its DocumentElement is copied below
			// together with all its children.
			var sourceOperatorInfo = this.selectedRow.Tag as OperatorInfo;

			var document = new XmlDocument();
			document.AppendChild(document.CreateXmlDeclaration("1.0", "UTF-8", ""));
			document.AppendChild(document.ImportNode(sourceOperatorInfo.Document.DocumentElement, true));

			// The empty file name is never used for upload: a new template is always sent as
			// "<operatorId>.xml".
			var operatorInfo = new OperatorInfo(document, "")
			{
				ModifyType = modifyType.Other,
				NewTemplate = true
			};
			// The copy's id cell joins the same idCoincidence list as the source, so rowModifed
			// turns column 1 red on both rows.
			var row = this.addOperatorRow(operatorInfo);
			this.rowModifed(row);

			// FocusedCell is set first because xpDataTable1_SelectionChanged takes selectedRow
			// from FocusedCell.Row.
			this.xpDataTable1.FocusedCell = new CellPos(row.Index, 0);

			// Raised by hand so the field editors and XML editor load the row just focused.
			this.xpDataTable1_SelectionChanged(
				this.xpDataTable1,
				new SelectionEventArgs(this.xpDataTable1.TableModel, this.xpDataTable1.SelectedIndicies,
					this.xpDataTable1.SelectedIndicies));
		}

		/// <summary>
		/// Adds a blank template. validateXml gives it id 0 and cyber id 0, so if any other row
		/// also has id 0 both turn red until one id is changed.
		/// </summary>
		public void CreateNewTemplate()
		{
			var document = new XmlDocument();
			document.AppendChild(document.CreateXmlDeclaration("1.0", "UTF-8", ""));

			// A document with only a declaration is filled out by validateXml, so every later
			// lookup finds its elements.
			validateXml(document);

			var operatorInfo = new OperatorInfo(document, "")
			{
				ModifyType = modifyType.Other,
				NewTemplate = true
			};
			var row = this.addOperatorRow(operatorInfo);
			this.rowModifed(row);

			this.xpDataTable1.FocusedCell = new CellPos(row.Index, 0);

			// Raised by hand, as in CopyTemplate, so the field editors and the XML editor load the
			// new row.
			this.xpDataTable1_SelectionChanged(
				this.xpDataTable1,
				new SelectionEventArgs(this.xpDataTable1.TableModel, this.xpDataTable1.SelectedIndicies,
					this.xpDataTable1.SelectedIndicies));
		}

		/// <summary>
		/// Writes a new cyber_id into the selected row's document and moves the row to the matching
		/// cyberIdCoincidence list. Loading a row does not get here, because
		/// xpDataTable1_SelectionChanged detaches this handler while it fills the box.
		/// </summary>
		private void cyberIdBox_ValueChanged(object sender, EventArgs e)
		{
			var operatorInfo = this.selectedRow?.Tag as OperatorInfo;
			if (operatorInfo == null)
			{
				return;
			}

			var operatorElement = operatorInfo.Document["operator"];
			// The old cyber id comes from column 2 before that cell is updated at the end.
			var cyberId = (int)this.selectedRow.Cells[2].Data;
			var numericUpDown = sender as NumericUpDown;
			if (numericUpDown == null)
			{
				return;
			}

			// NumericUpDown.Value is a decimal. Both the int cast and the invariant string below
			// drop any fraction the same way only if the box has no decimal places.
			var newCyberId = (int)numericUpDown.Value;
			// The invariant culture keeps the attribute text free of culture formatting, so the
			// comparison with the stored attribute is like for like.
			var str = numericUpDown.Value.ToString(CultureInfo.InvariantCulture);
			if (operatorElement?.Attributes != null &&
			    operatorElement.Attributes["cyber_id"].Value != str)
			{
				operatorElement.Attributes["cyber_id"].Value = str;
				operatorInfo.ModifyType = modifyType.Other;

				this.cyberIdChanged(this.selectedRow, cyberId, newCyberId);

				this.rowModifed(this.selectedRow);
			}

			// The cell is set even when the document already matched, which keeps column 2 equal
			// to the box.
			this.selectedRow.Cells[2].Data = (int)numericUpDown.Value;
		}

		/// <summary>
		/// Moves the row from the old cyber id list to the new one. If the old key is missing, the
		/// exception is only shown and the row joins no list.
		/// </summary>
		private void cyberIdChanged(Row row, int cyberId, int newCyberId)
		{
			try
			{
				// ArrayList.Remove drops only the first match, so the loop repeats until the row
				// is gone.
				while (this.cyberIdCoincidence[cyberId].Contains(row))
				{
					this.cyberIdCoincidence[cyberId].Remove(row);
				}

				if (!this.cyberIdCoincidence.ContainsKey(newCyberId))
				{
					this.cyberIdCoincidence[newCyberId] = new ArrayList();
				}
				// When old and new cyber ids are equal, the row is removed and added back to the
				// same list, and the net effect is nothing.
				this.cyberIdCoincidence[newCyberId].Add(row);
			}
			catch (Exception error)
			{
				MessageBox.Show(error.Message);
			}
		}

		/// <summary>
		/// Only templates not yet uploaded can be removed here. Existing ones in the selection are
		/// left. The rows are collected first so SelectedItems is not changed while it is
		/// enumerated.
		/// </summary>
		public void DeleteTemplates()
		{
			var newTemplates = new ArrayList();
			foreach (Row row in this.xpDataTable1.SelectedItems)
			{
				if (row.Tag is OperatorInfo operatorInfo && operatorInfo.NewTemplate)
				{
					newTemplates.Add(row);
				}
			}
			foreach (Row template in newTemplates)
			{
				// updateCoincidenceCells runs once after all removals, not once per row.
				this.xpDataTable1.TableModel.Rows.Remove(template);
			}

			this.updateCoincidenceCells();
		}
		/// <summary>
		/// Does nothing unless the BillingOperationsList feature is allowed. In that case searchStr
		/// is not even stored.
		/// </summary>
		public void FilterRows(string searchStr)
		{
			if (!RemoteServiceProvider.FeatureIsAllowed(Feature.BillingOperationsList))
				return;
			this.searchString = searchStr;
			if (this.xpDataTable1.TableModel == null)
				return;

			// Every row in AllRows is tested again, and the whole list goes to HideRows in one
			// call. With an empty search hideRow returns false for every row, so the list is
			// empty.
			var rowsToHide = new List<Row>();
			foreach (Row row in this.xpDataTable1.TableModel.AllRows)
			{
				if (this.hideRow(row))
					rowsToHide.Add(row);
			}
			
			this.xpDataTable1.TableModel.HideRows(rowsToHide);
		}


		/// <summary>
		/// Writes the menu group attribute with invariant formatting. No table column shows the
		/// group, so only the document and the modified color change.
		/// </summary>
		private void groupIdEdit_ValueChanged(object sender, EventArgs e)
		{
			if (this.selectedRow == null)
			{
				return;
			}

			var row = this.selectedRow;

			if (row.Tag is not OperatorInfo operatorInfo)
			{
				return;
			}

			var menuElement = operatorInfo.Document["operator"]?["menu"];
			if (sender is NumericUpDown numericUpDown && menuElement != null)
			{
				if (menuElement.Attributes["group"].Value !=
				    numericUpDown.Value.ToString(CultureInfo.InvariantCulture))
				{
					menuElement.Attributes["group"].Value = numericUpDown.Value.ToString(CultureInfo.InvariantCulture);
					operatorInfo.ModifyType = modifyType.Other;

					this.rowModifed(row);
				}
			}
		}

		/// <summary>
		/// A row is hidden only when no column contains the search text. Id columns compare their
		/// numeric value as text. Any exception leaves the row visible.
		/// </summary>
		private bool hideRow(Row row)
		{
			var hideRow = false;
			if (!RemoteServiceProvider.FeatureIsAllowed(Feature.BillingOperationsList) ||
			    string.IsNullOrEmpty(this.searchString))
			{
				return false;
			}

			try
			{
				// Id and cyber id match as text, so a search for "12" matches ids 12, 112 and
				// 1205. Name and URL matching ignores case.
				if (
					!this.isCellContainsSearchString(row, operatorTableColumnType.Name, true) &&
					!this.isCellContainsSearchString(row, operatorTableColumnType.Id, false) &&
					!this.isCellContainsSearchString(row, operatorTableColumnType.CyberId, false) &&
					!this.isCellContainsSearchString(row, operatorTableColumnType.RequestUrl, true) &&
					!this.isCellContainsSearchString(row, operatorTableColumnType.ProcessorId, true) &&
					!this.isCellContainsSearchString(row, operatorTableColumnType.ProcessorType2, true) &&
					!this.isCellContainsSearchString(row, operatorTableColumnType.OsmpFormat, true)
				)
				{
					hideRow = true;
				}
			}
			catch
			{
			}

			return hideRow;
		}

		/// <summary>
		/// Writes the menu image attribute. Like the group, it has no column, so only the document
		/// and column 0's color change.
		/// </summary>
		private void imageTextBox_TextChanged(object sender, EventArgs e)
		{
			var operatorInfo = this.selectedRow?.Tag as OperatorInfo;
			if (operatorInfo == null)
			{
				return;
			}

			var menuElement = operatorInfo.Document["operator"]?["menu"];
			if (sender is TextBox textBox && menuElement != null &&
			    menuElement.Attributes["image"].Value != textBox.Text)
			{
				menuElement.Attributes["image"].Value = textBox.Text;
				operatorInfo.ModifyType = modifyType.Other;

				this.rowModifed(this.selectedRow);
			}
		}

		/// <summary>
		/// Replaces the whole table. Every imported template counts as new and modified, so the
		/// next send uploads it under "&lt;operatorId&gt;.xml".
		/// </summary>
		public void ImportOperatorsTemplates(string[] templateFiles)
		{
			if (this.xpDataTable1.TableModel == null)
			{
				return;
			}

			// The maps are cleared together with the rows, so entries from the old table cannot
			// pair with imported ones. urlsCoincidence is rebuilt later by updateCoincidenceCells.
			this.idCoincidence.Clear();
			this.cyberIdCoincidence.Clear();
			this.xpDataTable1.TableModel.Rows.Clear();
			this.xpDataTable1.TableModel.ClearCache();
			foreach (var fileName in templateFiles)
			{
				try
				{
					var document = new XmlDocument();
					// A missing or malformed file throws here. The catch shows a message and skips
					// that file, and the remaining files still load.
					document.Load(fileName);

					validateXml(document);

					var operatorInfo = new OperatorInfo(document, Path.GetFileName(fileName))
					{
						ModifyType = modifyType.Other,
						NewTemplate = true
					};
					var row = this.addOperatorRow(operatorInfo);
					// The local name is derived from the parsed id: id 17 gives "17.xml". An id
					// that failed to parse gives "0.xml".
					var operatorId = (int)row.Cells[1].Data;
					if (row.Tag is OperatorInfo setOperatorInfo)
						setOperatorInfo.FileName = operatorId + ".xml";

					this.rowModifed(row);
				}
				catch (Exception error)
				{
					// The resource text stores line breaks as literal backslash sequences, which
					// are expanded here.
					MessageBox.Show(string.Format(Resources.OperatorsTemplateControl_TemplateImportError.Replace("\\r\\n", "\r\n"), fileName,
						error.Message));
				}
			}

			// Sorting by id puts templates with the same id next to each other.
			this.xpDataTable1.Sort((int)operatorTableColumnType.Id, SortOrder.Ascending);

			this.updateCoincidenceCells();

			// The first cell is focused and selected so the editors have a row to show.
			if (this.xpDataTable1.TableModel.Rows.Count > 0)
			{
				this.xpDataTable1.FocusedCell = new CellPos(0, 0);
				this.xpDataTable1.TableModel.Selections.AddCell(0, 0);
			}
		}

		/// <summary>
		/// Numeric columns are matched through Data.ToString, and text columns through the cell's
		/// Text. If either is null, the call throws, and hideRow's catch leaves the row visible.
		/// </summary>
		private bool isCellContainsSearchString(Row row, operatorTableColumnType columnType, bool isText)
		{
			return !isText
				? row.Cells[(int)columnType].Data.ToString().Contains(this.searchString, StringComparison.OrdinalIgnoreCase)
				: row.Cells[(int)columnType].Text.Contains(this.searchString, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Same pattern as cyberIdBox_ValueChanged, but for the operator id attribute and
		/// idCoincidence.
		/// </summary>
		private void operatorIDBox_ValueChanged(object sender, EventArgs e)
		{
			if (this.selectedRow == null)
				return;

			if (this.selectedRow.Tag is OperatorInfo operatorInfo)
			{
				var operatorElement = operatorInfo.Document["operator"];
				// The old id comes from the cell, which is only updated at the end, so the
				// coincidence move can find the entry.
				var operatorId = (int)this.selectedRow.Cells[1].Data;
				if (sender is NumericUpDown numericUpDown)
				{
					var newOperatorId = (int)numericUpDown.Value;
					var str = newOperatorId.ToString();
					if (operatorElement?.Attributes != null &&
					    operatorElement.Attributes["id"].Value != str)
					{
						operatorElement.Attributes["id"].Value = str;
						operatorInfo.ModifyType = modifyType.Other;

						this.operatorIdChanged(this.selectedRow, operatorId, newOperatorId);

						this.rowModifed(this.selectedRow);
					}
				}
			}

			if (sender is NumericUpDown updown)
			{
				// The cell is updated after operatorIdChanged, because that method finds the old
				// entry through the old key.
				this.selectedRow.Cells[1].Data = (int)updown.Value;
			}
		}

		/// <summary>
		/// Same as cyberIdChanged, but moves the column-1 Cell, because idCoincidence stores cells.
		/// </summary>
		private void operatorIdChanged(Row row, int operatorId, int newOperatorId)
		{
			try
			{
				Cell cell = row.Cells[1];
				while (this.idCoincidence[operatorId].Contains(cell))
				{
					this.idCoincidence[operatorId].Remove(cell);
				}

				if (!this.idCoincidence.ContainsKey(newOperatorId))
				{
					this.idCoincidence[newOperatorId] = new ArrayList();
				}
				this.idCoincidence[newOperatorId].Add(cell);
			}
			catch (Exception error)
			{
				MessageBox.Show(error.Message);
			}
		}

		/// <summary>
		/// Writes the name element. The early equality check keeps an unchanged name from marking
		/// the row. Column 0 is updated either way.
		/// </summary>
		private void operatorNameTextBox1_TextChanged(object sender, EventArgs e)
		{
			if (this.selectedRow == null)
			{
				return;
			}

			if (this.selectedRow.Tag is OperatorInfo operatorInfo)
			{
				var nameElement = operatorInfo.Document["operator"]?["name"];
				if (sender is TextBox textBox && nameElement != null && nameElement.InnerText != textBox.Text)
				{
					nameElement.InnerText = textBox.Text;
					operatorInfo.ModifyType = modifyType.Other;

					this.rowModifed(this.selectedRow);
				}
			}

			if (sender is TextBox theTextBox)
			{
				this.selectedRow.Cells[0].Text = theTextBox.Text;
			}
		}

		/// <summary>
		/// Raised at the start of xpDataTable1_SelectionChanged, before selectedRow is updated, so
		/// a subscriber that reads this control's state still sees the previous row.
		/// </summary>
		public event EventHandler OperatorSelectionChanged;

		private void OperatorsTemplateControl_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Writes the payment URL and mirrors it into column 3, which is the column
		/// updateCoincidenceCells colors for URL conflicts.
		/// </summary>
		private void paymentTextBox2_TextChanged(object sender, EventArgs e)
		{
			if (this.selectedRow == null)
			{
				return;
			}

			var row = this.selectedRow;
			if (row.Tag is OperatorInfo operatorInfo)
			{
				var urlElement = operatorInfo.Document["operator"]?["processor"]?["payment"]?["url"];
				if (sender is TextBox textBox && urlElement != null && urlElement.InnerText != textBox.Text)
				{
					urlElement.InnerText = textBox.Text;
					operatorInfo.ModifyType = modifyType.Other;

					this.rowModifed(row);
				}
			}

			if (sender is TextBox theTextBox)
			{
				row.Cells[3].Text = theTextBox.Text;
			}
		}

		/// <summary>
		/// Applies the chosen processor id to every selected row whose processor-id cell is
		/// selected, so several rows can be changed at once.
		/// </summary>
		private void processorIDComboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			foreach (Row row in this.xpDataTable1.SelectedItems)
			{
				// Column 4 is ProcessorId. Selected rows are skipped unless that particular cell
				// is part of the selection.
				if (this.xpDataTable1.TableModel.Selections.IsCellSelected(row.Index, 4) == false)
				{
					continue;
				}

				if (row.Tag is not OperatorInfo operatorInfo)
				{
					continue;
				}

				var operatorElement = operatorInfo.Document["operator"];
				if (sender is not ComboBox comboBox)
				{
					continue;
				}

				// The attribute is compared with the numeric id, for example "12", while the cell
				// below gets the bare name, for example "PSKB".
				var value = comboBox.SelectedItem as ProcessorId;
				var processorElement = operatorElement?["processor"];
				if (value != null && processorElement != null)
				{
					if (processorElement.Attributes["id"].Value != value.Id.ToString())
					{
						processorElement.Attributes["id"].Value = value.Id.ToString();
						operatorInfo.ModifyType = modifyType.Other;

						this.rowModifed(row);
					}
				}

				if (value != null)
				{
					row.Cells[4].Text = value.Name;
				}
			}
		}

		/// <summary>
		/// Like the processor-id combo, this writes the type to every selected row whose type cell
		/// is selected.
		/// </summary>
		private void processorTypeBox2_TextChanged(object sender, EventArgs e)
		{
			foreach (Row row in this.xpDataTable1.SelectedItems)
			{
				// Column 5 is ProcessorType2. The same per-cell selection test as in the combo
				// handler applies.
				if (this.xpDataTable1.TableModel.Selections.IsCellSelected(row.Index, 5) == false)
				{
					continue;
				}

				if (row.Tag is OperatorInfo operatorInfo)
				{
					var processorElement = operatorInfo.Document["operator"]?["processor"];
					if (processorElement != null && processorElement.Attributes["type"].Value != this.processorTypeBox2.Text)
					{
						processorElement.Attributes["type"].Value = this.processorTypeBox2.Text;
						// Called for each changed row, so the URL and processor groups follow the
						// last value written.
						this.processorTypeChanged(this.processorTypeBox2.Text);
						operatorInfo.ModifyType = modifyType.Other;

						this.rowModifed(row);
					}
				}

				// The cell is set even when the document already held the same type.
				row.Cells[5].Text = this.processorTypeBox2.Text;
			}
		}

		/// <summary>
		/// Only the "Normeno" type enables the URL and processor fields.
		/// </summary>
		private void processorTypeChanged(string to)
		{
			if (to != "Normeno")
			{
				this.urlsGroupBox1.Enabled = false;
				this.processorGroupBox2.Enabled = false;
			}
			else
			{
				this.urlsGroupBox1.Enabled = true;
				this.processorGroupBox2.Enabled = true;
			}
		}

		/// <summary>
		/// Loads the local copies as unmodified rows, then applies the search filter again when the
		/// feature allows it.
		/// </summary>
		public void ReloadOperatorsTemplates(string searchStr)
		{
			if (RemoteServiceProvider.FeatureIsAllowed(Feature.BillingOperationsList))
			{
				this.searchString = searchStr;
			}
			if (this.xpDataTable1.TableModel != null)
			{
				this.idCoincidence.Clear();
				this.cyberIdCoincidence.Clear();
				this.xpDataTable1.TableModel.Rows.Clear();
				this.xpDataTable1.TableModel.ClearCache();

				// The same folder is read by RevertChanges and written by SendModifedTemplates, so
				// it always holds the last uploaded copy of each template.
				var templatesFolder = Path.Combine(Program.LocalUserPath, "temp\\operators_profiles");
				if (Directory.Exists(templatesFolder))
				{
					// Only .xml files directly in the folder are read, and subfolders are ignored.
					foreach (var fileName in Directory.GetFiles(templatesFolder, "*.xml", SearchOption.TopDirectoryOnly))
					{
						try
						{
							var document = new XmlDocument();
							document.Load(fileName);

							validateXml(document);

							// Rows loaded here start as None and not new, so nothing is uploaded
							// until they are edited.
							this.addOperatorRow(new OperatorInfo(document, Path.GetFileName(fileName)));
						}
						catch (Exception ex)
						{
							// A file that fails to load or validate is reported with the full
							// exception, and the loop goes on with the next file.
							MessageBox.Show(this + "::ReloadOperatorsTemplates in file " + Path.GetFileName(fileName) + " exception: \n" + ex);
						}
					}
				}

				this.xpDataTable1.Sort((int)operatorTableColumnType.Id, SortOrder.Ascending);

				this.updateCoincidenceCells();
			}

			// The table was rebuilt, so the filter is applied again to the new rows.
			if (RemoteServiceProvider.FeatureIsAllowed(Feature.BillingOperationsList) &&
			    string.IsNullOrEmpty(this.searchString) == false)
			{
				this.FilterRows(this.searchString);
			}
		}

		/// <summary>
		/// Discards the editor text and shows the row's current document again. It does not reload
		/// the file from disk.
		/// </summary>
		private void revertButton_Click(object sender, EventArgs e)
		{
			// Uses the first selected item, not selectedRow. Both normally refer to the same row.
			if (this.xpDataTable1.SelectedItems.Length == 0)
			{
				return;
			}

			if (this.xpDataTable1.SelectedItems[0].Tag is OperatorInfo operatorInfo)
			{
				var document = operatorInfo.Document;
				var stringWriter = new StringWriter();
				var xmlTextWriter = new XmlTextWriter((TextWriter)stringWriter)
				{
					Formatting = Formatting.Indented
				};
				document.WriteTo(xmlTextWriter);
				// The editor gets the document's current text, which may already hold committed
				// edits that are not yet sent.
				this.scintillaEditor.Text = stringWriter.ToString();
			}

			this.xpDataTable1.Enabled = true;
			this.commitButton1.Enabled = false;
			this.revertButton.Enabled = false;
			this.xmlErrortextBox1.Text = Resources.OperatorsTemplateControl_XmlErrorTextBox;
		}

		public void RevertChanges()
		{
			// The selection is copied before the loop, because the loop rewrites rows and recolors
			// cells.
			var selectedItems = new ArrayList(this.xpDataTable1.SelectedItems);
			var templatesFolder = Path.Combine(Program.LocalUserPath, "temp\\operators_profiles");
			foreach (Row row in selectedItems)
			{
				// Only templates that were modified and already exist locally are reverted. New
				// ones have no local file to reload.
				if (row.Tag is not OperatorInfo operatorInfo || operatorInfo.ModifyType == modifyType.None || operatorInfo.NewTemplate)
				{
					continue;
				}

				var fileName = Path.Combine(templatesFolder, operatorInfo.FileName);
				// When the local file is missing the row is left modified and unchanged.
				if (File.Exists(fileName))
				{
					var xmlDocument = new XmlDocument();
					// There is no catch here, so a malformed local file throws out of this method.
					// Rows handled earlier stay reverted and later ones are not touched.
					xmlDocument.Load(fileName);

					validateXml(xmlDocument);

					// xmlModified sets ModifyType to Other. The state must be reset to None after
					// it, not before.
					operatorInfo.Document = xmlDocument;

					this.xmlModified(row);

					operatorInfo.ModifyType = modifyType.None;
					this.rowUnmodifed(row);
				}
			}
		}

		/// <summary>
		/// Column 0 turns light steel blue to show the document differs from its last uploaded or
		/// loaded state. Every edit path ends here, so colors are always recomputed after a change.
		/// </summary>
		private void rowModifed(Row row)
		{
			row.Cells[0].BackColor = Color.LightSteelBlue;
			this.updateCoincidenceCells();
		}

		/// <summary>
		/// Clears the modified color from column 0 and recomputes the coincidence colors, as
		/// rowModifed does.
		/// </summary>
		private void rowUnmodifed(Row row)
		{
			row.Cells[0].BackColor = Color.Empty;
			this.updateCoincidenceCells();
		}

		/// <summary>
		/// TextChanged is hooked only while the editor has focus. Programmatic Text assignments on
		/// selection, tab switch or revert then do not lock the table.
		/// </summary>
		private void scintillaEditor_GotFocus(object sender, EventArgs e)
		{
			this.scintillaEditor.TextChanged += this.scintillaEditor_TextChanged;
		}

		private void scintillaEditor_LostFocus(object sender, EventArgs e)
		{
			this.scintillaEditor.TextChanged -= this.scintillaEditor_TextChanged;
		}

		/// <summary>
		/// Modified is true only after user edits. An emptied editor, with TextLength 0, does not
		/// lock the table.
		/// </summary>
		private void scintillaEditor_TextChanged(object sender, EventArgs e)
		{
			// While uncommitted edits exist, the table is disabled so the selection cannot change
			// under them.
			if (this.scintillaEditor.Modified && this.scintillaEditor.TextLength > 0)
			{
				this.xpDataTable1.Enabled = false;
				this.commitButton1.Enabled = true;
				this.revertButton.Enabled = true;
			}
		}

		/// <summary>
		/// Raised when the table loses focus.
		/// </summary>
		public event EventHandler SelectionLost;

		/// <summary>
		/// Returns the number of templates uploaded, and 0 when the XML editor still holds
		/// uncommitted text.
		/// </summary>
		public int SendModifedTemplates()
		{
			// The table is disabled while the XML editor holds uncommitted text. Nothing is sent
			// until that text is committed or reverted.
			if (this.xpDataTable1.Enabled == false)
			{
				return 0;
			}

			var sendModifed = 0;
			// A copy of AllRows is iterated so the collection is not changed while it is
			// enumerated. AllRows includes rows hidden by the filter.
			foreach (Row row in new ArrayList(this.xpDataTable1.TableModel.AllRows))
			{
				var operatorInfo = row.Tag as OperatorInfo;
				// A row without an OperatorInfo passes this test but is skipped later, at the null
				// check before upload.
				if (operatorInfo != null && operatorInfo.ModifyType == modifyType.None)
				{
					continue;
				}

				// Read from column 1 rather than the document. The field and XML handlers keep the
				// two in step.
				var operatorId = (int)row.Cells[1].Data;
				bool hasErrorColoredCells = false;
				foreach (Cell cell in row.Cells)
				{
					// Any red cell means a duplicate id or a conflicting URL, and such a row is
					// not uploaded. This compares against the field itself because Color equality
					// also checks how the color was made, so a red built from ARGB values would
					// not match.
					if (cell.BackColor == this.errorCellColor)
					{
						hasErrorColoredCells = true;
						break;
					}
				}
				if (hasErrorColoredCells)
				{
					continue;
				}

				if (operatorInfo != null)
				{
					var document = operatorInfo.Document;
					var stringWriter = new StringWriter();
					var xmlTextWriter = new XmlTextWriter(stringWriter)
					{
						Formatting = Formatting.Indented
					};
					document.WriteTo(xmlTextWriter);
					try
					{
						// A new template goes up as "<operatorId>.xml". An existing one goes up
						// under its current file name, and the local copy is then renamed to the
						// id-based name. Example: 17.xml edited to id 23 is sent as 17.xml, then
						// saved locally as 23.xml.
						RemoteServiceProvider.Bridge.SetOperatorTemplate(RemoteServiceProvider.ClientId,
							stringWriter.ToString(),
							operatorInfo.NewTemplate ? operatorId + ".xml" : operatorInfo.FileName);
						// The state is reset only after the server call returns. On an exception
						// the row stays modified and is sent again next time.
						operatorInfo.ModifyType = modifyType.None;

						this.rowUnmodifed(row);

						// The trailing separator lets the file name be appended by plain
						// concatenation below.
						var folderName = Path.Combine(Program.LocalUserPath, "temp\\operators_profiles\\");
						// removing old from client machine
						if (operatorInfo.NewTemplate == false && File.Exists(folderName + operatorInfo.FileName))
						{
							// For a template whose id did not change, the old and new names are
							// the same, so the file is deleted and then written again.
							File.Delete(folderName + operatorInfo.FileName);
						}

						operatorInfo.NewTemplate = false;
						operatorInfo.FileName = operatorId + ".xml";
						// updating on client machine
						File.WriteAllText(folderName + operatorInfo.FileName, stringWriter.ToString(), Encoding.GetEncoding("UTF-8"));

						sendModifed++;
					}
					catch (Exception ex)
					{
						MessageBox.Show($"SendModifedTemplates exception raisen, file{operatorInfo.FileName}\n{ex.Message}");
					}
				}
			}

			// The server is told to reload operators only when at least one template was sent.
			if (sendModifed > 0)
			{
				// Each template was sent on its own call, and the server is asked to reload only
				// once, after all uploads.
				RemoteServiceProvider.Bridge.ReloadOperators(RemoteServiceProvider.ClientId);
			}

			return sendModifed;
		}

		/// <summary>
		/// Writes the status URL. No column shows it, so only the document and column 0's color
		/// change.
		/// </summary>
		private void statusTextBox3_TextChanged(object sender, EventArgs e)
		{
			if (this.selectedRow == null)
			{
				return;
			}

			if (this.selectedRow.Tag is OperatorInfo operatorInfo)
			{
				var urlElement = operatorInfo.Document["operator"]?["processor"]?["status"]?["url"];
				if (sender is TextBox textBox && urlElement != null)
				{
					if (urlElement.InnerText == textBox.Text)
					{
						return;
					}
					urlElement.InnerText = textBox.Text;
				}
			}

			if (this.selectedRow.Tag is OperatorInfo info)
			{
				info.ModifyType = modifyType.Other;
			}

			this.rowModifed(this.selectedRow);
		}

		private void tabControl1_Selected(object sender, TabControlEventArgs e)
		{
			if (e.TabPage != this.tabPage3)
			{
				return;
			}

			// One table instance serves both tabs. It is moved into the split container here, and
			// back into panel2 when the first tab is selected again.
			this.xpDataTable1.Parent = this.splitContainer1.Panel1;
			this.xpDataTable1.Dock = DockStyle.Fill;

			// With no selected row, the editor keeps whatever text it had.
			var operatorInfo = this.selectedRow?.Tag as OperatorInfo;
			if (operatorInfo != null)
			{
				var document = operatorInfo.Document;
				var stringWriter = new StringWriter();
				var xmlTextWriter = new XmlTextWriter(stringWriter)
				{
					Formatting = Formatting.Indented
				};
				document.WriteTo(xmlTextWriter);
				// The editor does not have focus here, so TextChanged is not hooked and loading
				// the text does not lock the table.
				this.scintillaEditor.Text = stringWriter.ToString();
			}
		}

		/// <summary>
		/// Leaving the XML tab commits the editor text. If that fails, the error is shown and the
		/// tab switch is cancelled, so bad XML cannot be left behind unnoticed.
		/// </summary>
		private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
		{
			if (e.TabPage != this.tabPage1)
			{
				return;
			}

			try
			{
				if (this.selectedRow != null)
				{
					this.xmlToRow(this.selectedRow);
					this.xpDataTable1.Enabled = true;
				}

				// The table is moved back only when the commit succeeds. On failure it stays in
				// the XML tab with the switch cancelled.
				this.xpDataTable1.Parent = this.panel2;
			}
			catch (Exception exception)
			{
				this.xmlErrortextBox1.Text = exception.Message;
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Recolors every flagged cell from the three maps and rebuilds urlsCoincidence from
		/// scratch. Every edit ends here through rowModifed, so a duplicate clears as soon as it is
		/// resolved.
		/// </summary>
		private void updateCoincidenceCells()
		{
			// Column 1 colors come only from this loop. A list emptied by a removal or an id
			// change still gets its remaining cells reset.
			foreach (var pair in this.idCoincidence)
			{
				Color backColor = Color.Empty;
				// Two or more column-1 cells under one id means a duplicate operator id. A lone
				// cell, or an emptied list, is reset to no color.
				if (pair.Value.Count > 1)
					backColor = this.errorCellColor;

				foreach (Cell cell in pair.Value)
					cell.BackColor = backColor;
			}

			// urlRows is shared by all cyber id groups, so a URL is compared across the whole
			// table. Example: row A with cyber id 5 and row B with cyber id 7 both use the same
			// payment URL, so column 3 turns red on both. Two rows with the same cyber id may
			// share a URL.
			var urlRows = new Dictionary<string, Row>();
			this.urlsCoincidence.Clear();
			foreach (var pair in this.cyberIdCoincidence)
			{
				if (pair.Value.Count > 1)
				{
					foreach (Row row in pair.Value)
					{
						// LightSlateGray only shows that the cyber id is shared. It is not
						// errorCellColor, so it does not stop an upload.
						row.Cells[2].BackColor = Color.LightSlateGray;
						if (row.Tag is OperatorInfo operatorInfo)
						{
							var operatorDocument = operatorInfo.Document;
							var idContradiction = false;
							var checkContradiction = false;
							var paymentContradiction = false;
							var statusContradiction = false;
							// Each row in the group is compared with every other row. Only this
							// row's own cells 3 and 4 are set from the result.
							foreach (Row coincidencedRow in pair.Value)
							{
								if (coincidencedRow.Tag is OperatorInfo coincidencedOperatorInfo)
								{
									var operatorElement = coincidencedOperatorInfo.Document["operator"];
									var processorElement = operatorElement?["processor"];
									// Only coincident rows whose processor type is "Normeno"
									// take part in the processor-id and URL comparison.
									if (processorElement == null || operatorElement == null ||
									    processorElement.Attributes["type"].Value != "Normeno")
									{
										continue;
									}

									// Skips comparing the row with itself.
									if (row == coincidencedRow || processorElement == null)
									{
										continue;
									}

									var hostElement = operatorDocument["operator"]?["processor"];
									if (hostElement == null)
									{
										continue;
									}

									// Differing processor ids under one cyber id set column 4 red
									// on the row being checked.
									if (hostElement.Attributes["id"].Value !=
									    processorElement.Attributes["id"].Value)
									{
										idContradiction = true;
									}

									// The check URLs are compared only when both rows have one. A
									// missing URL on either side is not counted as a disagreement.
									var hostCheckElement = hostElement["check"];
									if (hostCheckElement != null)
									{
										var hostCheckUrlElement = hostCheckElement["url"];
										var coincidencedCheckUrlElement =
											processorElement["check"]?["url"];
										if (coincidencedCheckUrlElement != null &&
										    (hostCheckUrlElement != null &&
										     hostCheckUrlElement.InnerText !=
										     coincidencedCheckUrlElement.InnerText))
										{
											checkContradiction = true;
										}
									}

									// The payment URL comparison follows the same rule as the
									// check URL comparison.
									var hostPaymentElement = hostElement["payment"];
									if (hostPaymentElement != null)
									{
										var hostPaymentUrlElement = hostPaymentElement["url"];
										var coincidencedPaymentUrlElement =
											processorElement["payment"]?["url"];
										if (coincidencedPaymentUrlElement != null &&
										    (hostPaymentUrlElement != null &&
										     hostPaymentUrlElement.InnerText !=
										     coincidencedPaymentUrlElement.InnerText))
										{
											paymentContradiction = true;
										}
									}
								}
							}

							// Column 4 turns red when rows sharing this cyber id disagree on
							// processor id. Column 3 turns red when they disagree on the check or
							// payment URL.
							row.Cells[4].BackColor = idContradiction ? this.errorCellColor : Color.Empty;
							if (checkContradiction || paymentContradiction || statusContradiction)
							{
								row.Cells[3].BackColor = this.errorCellColor;
							}
							else
							{
								row.Cells[3].BackColor = Color.Empty;
							}
						}
					}
				}
				else
				{
					foreach (Row row in pair.Value)
					{
						row.Cells[2].BackColor = Color.Empty;
						row.Cells[4].BackColor = Color.Empty;
						row.Cells[3].BackColor = Color.Empty;
					}
				}

				// The second pass runs for every group, including groups of one row. It only ever
				// adds red to column 3. The first pass has already reset column 3 for this group,
				// so red left over from earlier runs is cleared.
				foreach (Row row in pair.Value)
				{
					if (row.Tag is not OperatorInfo operatorInfo)
					{
						continue;
					}

					var processorElement = operatorInfo.Document["operator"]?["processor"];
					if (processorElement == null || processorElement.Attributes["type"].Value != "Normeno")
					{
						continue;
					}
					var checkUrlElement = processorElement["check"]?["url"];
					if (checkUrlElement == null)
						continue;

					var paymentUrlElement = processorElement["payment"]?["url"];
					if (paymentUrlElement == null)
						continue;

					var listUrls = new List<string>();
					listUrls.Add(checkUrlElement.InnerText);
					listUrls.Add(paymentUrlElement.InnerText);
					// Despite its name, operatorId holds column 2, the cyber id, so a URL conflict
					// means two different cyber ids.
					var operatorId = (int)row.Cells[2].Data;
					foreach (var s in listUrls)
					{
						// The first row seen with a URL becomes its key owner. Later rows are
						// compared against that owner only.
						if (urlRows.ContainsKey(s))
						{
							var cyRow = urlRows[s];
							if (operatorId != (int)cyRow.Cells[2].Data && cyRow != row)
							{
								cyRow.Cells[3].BackColor = this.errorCellColor;
								row.Cells[3].BackColor = this.errorCellColor;
								if (this.urlsCoincidence.ContainsKey(s))
								{
									this.urlsCoincidence[s].Add(cyRow);
									this.urlsCoincidence[s].Add(row);
								}
								else
								{
									this.urlsCoincidence[s] = new ArrayList {cyRow, row};
								}
							}
						}
						else
						{
							// urlRows lives outside the group loop, so a URL from any earlier
							// group is still matched.
							urlRows[s] = row;
						}
					}
				}
			}
		}

		/// <summary>
		/// Fills in any missing structure with defaults: ids 0, gate_id -1, type "Normeno", empty
		/// URLs, and empty menu attributes. It does not add &lt;name&gt;. A template without one
		/// shows an empty name, and xmlModified rejects it.
		/// </summary>
		private static void validateXml(XmlDocument operatorDocument)
		{
			// check for operator element
			var operatorElement = operatorDocument["operator"] ??
			                      operatorDocument.AppendChild(operatorDocument.CreateNode(XmlNodeType.Element, "operator", ""));

			if (operatorElement.Attributes != null && operatorElement.Attributes["id"] == null)
			{
				// Each missing attribute is created empty, attached with SetNamedItem, and then
				// given its default value through the indexer.
				var attribute = operatorDocument.CreateNode(XmlNodeType.Attribute, "id", "");
				operatorElement.Attributes.SetNamedItem(attribute);
				operatorElement.Attributes["id"].Value = "0";
			}
			if (operatorElement.Attributes != null && operatorElement.Attributes["cyber_id"] == null)
			{
				var attribute = operatorDocument.CreateNode(XmlNodeType.Attribute, "cyber_id", "");
				operatorElement.Attributes.SetNamedItem(attribute);
				operatorElement.Attributes["cyber_id"].Value = "0";
			}

			// check for name element
			if (operatorElement["name"] == null)
			{
				operatorElement.AppendChild(operatorDocument.CreateNode(XmlNodeType.Element, "name", ""));
			}

			// check for processor element
			var processorElement = operatorElement["processor"] ??
			                       operatorElement.AppendChild(operatorDocument.CreateNode(XmlNodeType.Element,
				                       "processor", ""));

			if (processorElement.Attributes != null && processorElement.Attributes["type"] == null)
			{
				var attribute = operatorDocument.CreateNode(XmlNodeType.Attribute, "type", "");
				processorElement.Attributes.SetNamedItem(attribute);
				processorElement.Attributes["type"].Value = "Normeno";
			}

			if (processorElement.Attributes != null && processorElement.Attributes["id"] == null)
			{
				var attribute = operatorDocument.CreateNode(XmlNodeType.Attribute, "id", "");
				processorElement.Attributes.SetNamedItem(attribute);
				processorElement.Attributes["id"].Value = "0";
			}

			if (processorElement.Attributes != null && processorElement.Attributes["gate_id"] == null)
			{
				var attribute = operatorDocument.CreateNode(XmlNodeType.Attribute, "gate_id", "");
				processorElement.Attributes.SetNamedItem(attribute);
				processorElement.Attributes["gate_id"].Value = "-1";
			}

			// check for check element
			var checkElement = processorElement["check"] ??
			                   processorElement.AppendChild(operatorDocument.CreateNode(XmlNodeType.Element, "check",
				                   ""));

			if (checkElement["url"] == null)
			{
				checkElement.AppendChild(operatorDocument.CreateNode(XmlNodeType.Element, "url", ""));
			}

			// check for payment element
			var paymentElement = processorElement["payment"] ??
			                     processorElement.AppendChild(operatorDocument.CreateNode(XmlNodeType.Element,
				                     "payment", ""));

			if (paymentElement["url"] == null)
			{
				paymentElement.AppendChild(operatorDocument.CreateNode(XmlNodeType.Element, "url", ""));
			}

			// check for status element
			var statusElement = processorElement["status"] ??
			                    processorElement.AppendChild(operatorDocument.CreateNode(XmlNodeType.Element,
				                    "status", ""));

			if (statusElement["url"] == null)
			{
				statusElement.AppendChild(operatorDocument.CreateNode(XmlNodeType.Element, "url", ""));
			}

			// check for menu element
			var menuElement = operatorElement["menu"] ??
			                  operatorElement.AppendChild(operatorDocument.CreateNode(XmlNodeType.Element, "menu",
				                  ""));

			if (menuElement.Attributes != null && menuElement.Attributes["group"] == null)
			{
                // The group and image attributes are created without a value.
                var attribute = operatorDocument.CreateNode(XmlNodeType.Attribute, "group", "");
                menuElement.Attributes.SetNamedItem(attribute);
			}

			if (menuElement.Attributes != null && menuElement.Attributes["image"] == null)
			{
                var attribute = operatorDocument.CreateNode(XmlNodeType.Attribute, "image", "");
                menuElement.Attributes.SetNamedItem(attribute);
			}
		}

		/// <summary>
		/// Copies the name, ids, payment URL, processor id and type from operatorInfo.Document into
		/// the row's cells. It moves the id cell and the row between coincidence lists and recolors
		/// through rowModifed. A missing required element or attribute throws a message naming it,
		/// and xmlToRow passes that up to the caller.
		/// </summary>
		private void xmlModified(Row row)
		{
			if (row.Tag is not OperatorInfo operatorInfo)
			{
				return;
			}

			var document = operatorInfo.Document;
			operatorInfo.ModifyType = modifyType.Other;

			// operator name element
			var operatorElement = document["operator"];
			// These throws stop after a partial update. ModifyType is already Other and the
			// earlier cells are already rewritten.
			if (operatorElement == null) throw new Exception("<operator> not found");
			var nameElement = operatorElement["name"];
			if (nameElement == null) throw new Exception("<name> not found");
			// InnerXml keeps markup, so a name written as "A &amp; B" appears in the cell in that
			// escaped form.
			row.Cells[0].Text = nameElement.InnerXml;

			// operator id attribute
			try
			{
				var operatorId = int.Parse(operatorElement.Attributes["id"].Value);
				// The old id is read from the cell before it is overwritten, because
				// operatorIdChanged needs the old key to find the cell.
				var oldOperatorId = (int)row.Cells[1].Data;
				this.operatorIdChanged(row, oldOperatorId, operatorId);
				row.Cells[1].Data = operatorId;
			}
			catch
			{
				// operatorIdChanged catches its own errors, so this catch covers a missing or
				// non-numeric id attribute.
				throw new Exception("<operator> attribute id not found");
			}

			// operator cyber_id attribute
			try
			{
				var cyberId = int.Parse(operatorElement.Attributes["cyber_id"].Value);
				var oldCyberId = (int)row.Cells[2].Data;
				this.cyberIdChanged(row, oldCyberId, cyberId);
				row.Cells[2].Data = cyberId;
			}
			catch
			{
				throw new Exception("<operator> attribute cyber_id not found");
			}

			// Recolors after both ids have moved, so duplicate flags reflect the new values even
			// if a later step throws.
			this.rowModifed(row);

			// processor payment url element
			var processorElement = operatorElement["processor"];
			if (processorElement == null) throw new Exception("<processor> not found");
			var paymentElement = processorElement["payment"];
			if (paymentElement == null) throw new Exception("<payment> not found");
			var urlElement = paymentElement["url"];
			if (urlElement == null) throw new Exception("<url> not found");
			row.Cells[3].Text = urlElement.InnerText;

			// processor element
			try
			{
				if (processorElement != null)
				{
					var processorType =
						(processingType)int.Parse(processorElement.Attributes["id"].Value);
					// A processor id with no enum member is shown as its digits.
					row.Cells[4].Text = processorType.ToString();
				}
			}
			catch
			{
				throw new Exception("<processor> attribute id not found");
			}

			try
			{
				row.Cells[5].Text = processorElement.Attributes["type"].Value;
			}
			catch
			{
				throw new Exception("<processor> attribute type not found");
			}
		}

		/// <summary>
		/// The editor text is compared with the same indented XmlTextWriter output used to fill it.
		/// An unchanged editor therefore leaves the document and the modified state alone.
		/// Malformed XML throws from LoadXml and is handled by the caller.
		/// </summary>
		private void xmlToRow(Row row)
		{
			if (row.Tag is not OperatorInfo operatorInfo)
			{
				return;
			}

			var oldDocument = operatorInfo.Document;
			var oldXmlWriter = new StringWriter();

			var xmlTextWriter = new XmlTextWriter(oldXmlWriter)
			{
				Formatting = Formatting.Indented
			};
			oldDocument.WriteTo(xmlTextWriter);

			if (this.scintillaEditor.Text == oldXmlWriter.ToString())
			{
				return;
			}

			var document = new XmlDocument();
			document.LoadXml(this.scintillaEditor.Text);

			validateXml(document);

			// The document is replaced before xmlModified runs. If xmlModified then throws, the
			// row keeps the new document but some cells may still show the old values.
			operatorInfo.Document = document;

			this.xmlModified(row);
		}

		private void xpDataTable1_BeginSort(object sender, ColumnEventArgs e)
		{
		}

		/// <summary>
		/// Clicking an id, cyber id or URL cell selects every cell that shares its value. A URL
		/// that is not a key throws and is ignored.
		/// </summary>
		private void xpDataTable1_CellClick(object sender, CellMouseEventArgs e)
		{
			// Only the id, cyber id and URL columns react. A click in any other column leaves the
			// selection as it is.
			var concreteColumn = (operatorTableColumnType)e.Column;
			switch (concreteColumn)
			{
				case operatorTableColumnType.Id:
				{
					this.xpDataTable1.TableModel.Selections.Clear();
					var operatorId = (int)e.Cell.Data;
					// Every id cell is registered in idCoincidence when its row is created, so the
					// clicked value has a list.
					foreach (Cell cell in this.idCoincidence[operatorId])
					{
						this.xpDataTable1.TableModel.Selections.AddCell(cell.Row.Index, e.Column);
					}

					break;
				}

				case operatorTableColumnType.CyberId:
				{
					this.xpDataTable1.TableModel.Selections.Clear();
					var cyberId = (int)e.Cell.Data;
					foreach (Row row in this.cyberIdCoincidence[cyberId])
					{
						this.xpDataTable1.TableModel.Selections.AddCell(row.Index, e.Column);
					}

					break;
				}

				case operatorTableColumnType.RequestUrl:
				{
					this.xpDataTable1.TableModel.Selections.Clear();
					var operatorInfo = this.xpDataTable1.TableModel.Rows[e.Row].Tag as OperatorInfo;
					try
					{
						// Each URL kind is looked up in its own try, so a URL that is not a key
						// does not stop the other lookups.
						foreach (Row row in this.urlsCoincidence[operatorInfo.Document["operator"]["processor"]["check"]["url"].InnerText])
						{
							this.xpDataTable1.TableModel.Selections.AddCell(row.Index, e.Column);
						}
					}
					catch
					{
					}
					try
					{
						foreach (Row row in this.urlsCoincidence[operatorInfo.Document["operator"]["processor"]["payment"]["url"].InnerText])
						{
							this.xpDataTable1.TableModel.Selections.AddCell(row.Index, e.Column);
						}
					}
					catch
					{
					}
					try
					{
						foreach (Row row in this.urlsCoincidence[operatorInfo.Document["operator"]["processor"]["status"]["url"].InnerText])
						{
							this.xpDataTable1.TableModel.Selections.AddCell(row.Index, e.Column);
						}
					}
					catch
					{
					}

					break;
				}
			}
		}

		private void xpDataTable1_Leave(object sender, EventArgs e)
		{
			this.SelectionLost?.Invoke(sender, e);
		}

		/// <summary>
		/// Keeps both coincidence maps in step with removed rows, so removed rows are no longer
		/// counted as duplicates.
		/// </summary>
		private void xpDataTable1_RowRemoved(object sender, TableModelEventArgs e)
		{
			try
			{
				// A row with no cells has no id entries to remove.
				if (e.Row == null || e.Row.Cells.Count == 0)
				{
					return;
				}

				var cell = e.Row.Cells[1];
				// Remove drops one occurrence, which matches the one entry each row adds.
				this.idCoincidence[(int)cell.Data].Remove(cell);

				var cyberId = (int)e.Row.Cells[2].Data;
				this.cyberIdCoincidence[cyberId].Remove(e.Row);
			}
			catch (Exception error)
			{
				MessageBox.Show("xpDataTable1_RowRemoved " + error.Message);
			}
		}

		private void xpDataTable1_SelectionChanged(object sender, SelectionEventArgs e)
		{
			this.OperatorSelectionChanged?.Invoke(sender, e);

			// The selected row comes from the focused cell, not from the selection. This is why
			// CopyTemplate and CreateNewTemplate set FocusedCell before raising this handler.
			this.selectedRow = this.xpDataTable1.TableModel.Rows[this.xpDataTable1.FocusedCell.Row];
			if (this.scintillaEditor != null)
			{
				// The editor is disabled when no row is focused, so it cannot be edited without a
				// target.
				this.scintillaEditor.Enabled = this.selectedRow != null;
			}

			// The editor is refilled only while the XML tab is open. tabControl1_Selected fills it
			// when the tab is opened later.
			if (this.tabControl1.SelectedIndex == this.tabControl1.TabPages.IndexOf(this.tabPage3))
			{
				var operatorInfo = this.selectedRow?.Tag as OperatorInfo;
				if (operatorInfo != null)
				{
					var document = operatorInfo.Document;
					var stringWriter = new StringWriter();
					var xmlTextWriter = new XmlTextWriter(stringWriter)
					{
						Formatting = Formatting.Indented
					};
					document.WriteTo(xmlTextWriter);
					this.scintillaEditor.Text = stringWriter.ToString();
				}
			}

			if (this.xpDataTable1.SelectedItems.Length == 0)
			{
				return;
			}

			if (this.selectedRow == null)
			{
				return;
			}

			// These four handlers are detached while the fields are filled from the selected row.
			// Otherwise loading would mark the row modified and move its coincidence entries. The
			// other field handlers compare with the document and return early when the value is
			// equal.
			this.cyberIdBox.ValueChanged -= this.cyberIdBox_ValueChanged;
			this.operatorNameTextBox1.TextChanged -= this.operatorNameTextBox1_TextChanged;
			this.operatorIDBox.ValueChanged -= this.operatorIDBox_ValueChanged;
			this.processorTypeBox2.TextChanged -= this.processorTypeBox2_TextChanged;

			this.operatorNameTextBox1.Text = this.selectedRow.Cells[0].Text;
			this.operatorIDBox.Value = (int)this.selectedRow.Cells[1].Data;
			this.cyberIdBox.Value = (int)this.selectedRow.Cells[2].Data;

			try
			{
				if (this.selectedRow.Tag is OperatorInfo operatorInfo)
				{
					var operatorElement = operatorInfo.Document["operator"];

					var processorType =
						(processingType)int.Parse(operatorElement["processor"].Attributes["id"].Value);
					
					// The combo gets the bare enum name, such as "PSKB", while its items display
					// as "PSKB(12)".
					this.processorIDComboBox1.Text = processorType.ToString();
				}
			}
			catch
			{
			}
			
			try
			{
				if (this.selectedRow.Tag is OperatorInfo operatorInfo)
				{
					var operatorElement = operatorInfo.Document["operator"];

					this.processorTypeBox2.Text =
						operatorElement["processor"].Attributes["type"].Value;
				}
			}
			catch
			{
			}

			// Applies the same rule as processorTypeChanged, because processorTypeBox2's handler
			// is detached and does not run during loading.
			if (this.processorTypeBox2.Text == "Normeno")
			{
				this.urlsGroupBox1.Enabled = true;
				this.processorGroupBox2.Enabled = true;
			}
			else
			{
				this.urlsGroupBox1.Enabled = false;
				this.processorGroupBox2.Enabled = false;
			}

			if (this.selectedRow.Tag is OperatorInfo operatorInfo1)
			{
				var operatorElement = operatorInfo1.Document["operator"];

				// These indexers rely on validateXml having created processor, check, payment and
				// status, each with a url child.
				this.checkTextBox1.Text = operatorElement["processor"]["check"]["url"].InnerText;
				this.paymentTextBox2.Text = operatorElement["processor"]["payment"]["url"].InnerText;
				this.statusTextBox3.Text = operatorElement["processor"]["status"]["url"].InnerText;
			}

			try
			{
				if (this.selectedRow.Tag is OperatorInfo operatorInfo)
				{
					var operatorElement = operatorInfo.Document["operator"];
					// validateXml creates "group" with no value, so the parse fails here and the
					// previous editor value stays.
					this.groupIdEdit.Value = int.Parse(operatorElement["menu"].Attributes["group"].Value);
				}
			}
			catch
			{
			}

			if (this.selectedRow.Tag is OperatorInfo info)
			{
				var operatorElement = info.Document["operator"];
				// validateXml guarantees the image attribute exists, so this read does not need a
				// try.
				this.imageTextBox.Text = operatorElement["menu"].Attributes["image"].Value;
			}

			// The four handlers are attached again only after every field has been filled.
			this.cyberIdBox.ValueChanged += this.cyberIdBox_ValueChanged;
			this.operatorNameTextBox1.TextChanged += this.operatorNameTextBox1_TextChanged;
			this.operatorIDBox.ValueChanged += this.operatorIDBox_ValueChanged;
			this.processorTypeBox2.TextChanged += this.processorTypeBox2_TextChanged;
		}

		/// <summary>
		/// Disposes the designer components container, then the base control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and wires the table, tab, button and field event handlers. RowRemoved
		/// and the editor focus handlers are wired in the constructor instead. The column order in
		/// operatorsColumnModel matches operatorTableColumnType.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new ComponentResourceManager(typeof(OperatorsTemplateControl));
			var dataSourceColumnBinder1 = new DataSourceColumnBinder();
			var dragDropRenderer1 = new DragDropRenderer();
			this.splitContainer1 = new SplitContainer();
			this.panel3 = new Panel();
			this.revertButton = new Button();
			this.commitButton1 = new Button();
			this.xmlErrortextBox1 = new TextBox();
			this.tabControl1 = new TabControl();
			this.tabPage1 = new TabPage();
			this.panel2 = new Panel();
			this.xpDataTable1 = new XPDataTable.XPDataTable();
			this.operatorsColumnModel = new ColumnModel();
			this.nameColumn1 = new TextColumn();
			this.operatorIdColumn1 = new NumberColumn();
			this.normenoOperatorIdColumn1 = new NumberColumn();
			this.requestUrlColumn1 = new TextColumn();
			this.processorIdColumn1 = new TextColumn();
			this.processorTypeColumn2 = new TextColumn();
			this.osmpFormatColumn1 = new TextColumn();
			this.panel1 = new Panel();
			this.groupBox4 = new GroupBox();
			this.imageTextBox = new TextBox();
			this.groupIdEdit = new NumericUpDown();
			this.label8 = new Label();
			this.label7 = new Label();
			this.groupBox3 = new GroupBox();
			this.operatorNameTextBox1 = new TextBox();
			this.label9 = new Label();
			this.label4 = new Label();
			this.processorTypeBox2 = new TextBox();
			this.label5 = new Label();
			this.operatorIDBox = new NumericUpDown();
			this.processorGroupBox2 = new GroupBox();
			this.label10 = new Label();
			this.processorIDComboBox1 = new ComboBox();
			this.cyberIdBox = new NumericUpDown();
			this.label6 = new Label();
			this.urlsGroupBox1 = new GroupBox();
			this.statusTextBox3 = new TextBox();
			this.paymentTextBox2 = new TextBox();
			this.checkTextBox1 = new TextBox();
			this.label3 = new Label();
			this.label2 = new Label();
			this.label1 = new Label();
			this.tabPage3 = new TabPage();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.panel2.SuspendLayout();
			((ISupportInitialize)this.xpDataTable1).BeginInit();
			this.panel1.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((ISupportInitialize)this.groupIdEdit).BeginInit();
			this.groupBox3.SuspendLayout();
			((ISupportInitialize)this.operatorIDBox).BeginInit();
			this.processorGroupBox2.SuspendLayout();
			((ISupportInitialize)this.cyberIdBox).BeginInit();
			this.urlsGroupBox1.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.panel3);
			this.splitContainer1.Panel2.Controls.Add(this.revertButton);
			this.splitContainer1.Panel2.Controls.Add(this.commitButton1);
			this.splitContainer1.Panel2.Controls.Add(this.xmlErrortextBox1);
			// 
			// panel3
			// 
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";
			// 
			// revertButton
			// 
			resources.ApplyResources(this.revertButton, "revertButton");
			this.revertButton.Name = "revertButton";
			this.revertButton.UseVisualStyleBackColor = true;
			this.revertButton.Click += this.revertButton_Click;
			// 
			// commitButton1
			// 
			resources.ApplyResources(this.commitButton1, "commitButton1");
			this.commitButton1.Name = "commitButton1";
			this.commitButton1.UseVisualStyleBackColor = true;
			this.commitButton1.Click += this.commitButton1_Click;
			// 
			// xmlErrortextBox1
			// 
			resources.ApplyResources(this.xmlErrortextBox1, "xmlErrortextBox1");
			this.xmlErrortextBox1.Name = "xmlErrortextBox1";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage3);
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Selecting += this.tabControl1_Selecting;
			this.tabControl1.Selected += this.tabControl1_Selected;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.panel2);
			this.tabPage1.Controls.Add(this.panel1);
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// panel2
			// 
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Controls.Add(this.xpDataTable1);
			this.panel2.Name = "panel2";
			// 
			// xpDataTable1
			// 
			this.xpDataTable1.BorderColor = Color.Black;
			this.xpDataTable1.ColumnModel = this.operatorsColumnModel;
			this.xpDataTable1.DataMember = null;
			this.xpDataTable1.DataSourceColumnBinder = dataSourceColumnBinder1;
			resources.ApplyResources(this.xpDataTable1, "xpDataTable1");
			dragDropRenderer1.ForeColor = Color.Red;
			this.xpDataTable1.DragDropRenderer = dragDropRenderer1;
			this.xpDataTable1.EnableHeaderContextMenu = false;
			this.xpDataTable1.GridLinesContrainedToData = false;
			this.xpDataTable1.HeaderFont = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 204);
			this.xpDataTable1.MultiSelect = true;
			this.xpDataTable1.Name = "xpDataTable1";
			this.xpDataTable1.SelectionStyle = SelectionStyle.Grid;
			this.xpDataTable1.TableModel = null;
			this.xpDataTable1.UnfocusedBorderColor = Color.Black;
			this.xpDataTable1.CellClick += this.xpDataTable1_CellClick;
			this.xpDataTable1.BeginSort += this.xpDataTable1_BeginSort;
			this.xpDataTable1.SelectionChanged += this.xpDataTable1_SelectionChanged;
			this.xpDataTable1.Leave += this.xpDataTable1_Leave;
			// 
			// operatorsColumnModel
			// 
			this.operatorsColumnModel.Columns.AddRange(new Column[]
			{
				this.nameColumn1,
				this.operatorIdColumn1,
				this.normenoOperatorIdColumn1,
				this.requestUrlColumn1,
				this.processorIdColumn1,
				this.processorTypeColumn2,
				this.osmpFormatColumn1
			});
			this.operatorsColumnModel.HeaderHeight = 30;
			// 
			// nameColumn1
			// 
			this.nameColumn1.Editable = false;
			this.nameColumn1.IsTextTrimmed = false;
			resources.ApplyResources(this.nameColumn1, "nameColumn1");
			// 
			// operatorIdColumn1
			// 
			this.operatorIdColumn1.Editable = false;
			this.operatorIdColumn1.IsTextTrimmed = false;
			this.operatorIdColumn1.Maximum = new decimal(new int[] { -2147483648, 0, 0, 0 });
			resources.ApplyResources(this.operatorIdColumn1, "operatorIdColumn1");
			// 
			// normenoOperatorIdColumn1
			// 
			this.normenoOperatorIdColumn1.Editable = false;
			this.normenoOperatorIdColumn1.IsTextTrimmed = false;
			this.normenoOperatorIdColumn1.Maximum = new decimal(new int[] { -2147483648, 0, 0, 0 });
			resources.ApplyResources(this.normenoOperatorIdColumn1, "normenoOperatorIdColumn1");
			// 
			// requestUrlColumn1
			// 
			this.requestUrlColumn1.Editable = false;
			this.requestUrlColumn1.IsTextTrimmed = false;
			resources.ApplyResources(this.requestUrlColumn1, "requestUrlColumn1");
			// 
			// processorIdColumn1
			// 
			this.processorIdColumn1.IsTextTrimmed = false;
			resources.ApplyResources(this.processorIdColumn1, "processorIdColumn1");
			// 
			// processorTypeColumn2
			// 
			this.processorTypeColumn2.IsTextTrimmed = false;
			resources.ApplyResources(this.processorTypeColumn2, "processorTypeColumn2");
			// 
			// osmpFormatColumn1
			// 
			this.osmpFormatColumn1.IsTextTrimmed = false;
			resources.ApplyResources(this.osmpFormatColumn1, "osmpFormatColumn1");
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BorderStyle = BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.groupBox4);
			this.panel1.Controls.Add(this.groupBox3);
			this.panel1.Controls.Add(this.processorGroupBox2);
			this.panel1.Controls.Add(this.urlsGroupBox1);
			this.panel1.Name = "panel1";
			// 
			// groupBox4
			// 
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.Controls.Add(this.imageTextBox);
			this.groupBox4.Controls.Add(this.groupIdEdit);
			this.groupBox4.Controls.Add(this.label8);
			this.groupBox4.Controls.Add(this.label7);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			// 
			// imageTextBox
			// 
			resources.ApplyResources(this.imageTextBox, "imageTextBox");
			this.imageTextBox.Name = "imageTextBox";
			this.imageTextBox.TextChanged += this.imageTextBox_TextChanged;
			// 
			// groupIdEdit
			// 
			resources.ApplyResources(this.groupIdEdit, "groupIdEdit");
			this.groupIdEdit.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
			this.groupIdEdit.Name = "groupIdEdit";
			this.groupIdEdit.ValueChanged += this.groupIdEdit_ValueChanged;
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// groupBox3
			// 
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Controls.Add(this.operatorNameTextBox1);
			this.groupBox3.Controls.Add(this.label9);
			this.groupBox3.Controls.Add(this.label4);
			this.groupBox3.Controls.Add(this.processorTypeBox2);
			this.groupBox3.Controls.Add(this.label5);
			this.groupBox3.Controls.Add(this.operatorIDBox);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// operatorNameTextBox1
			// 
			resources.ApplyResources(this.operatorNameTextBox1, "operatorNameTextBox1");
			this.operatorNameTextBox1.Name = "operatorNameTextBox1";
			this.operatorNameTextBox1.TextChanged += this.operatorNameTextBox1_TextChanged;
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// processorTypeBox2
			// 
			resources.ApplyResources(this.processorTypeBox2, "processorTypeBox2");
			this.processorTypeBox2.Name = "processorTypeBox2";
			this.processorTypeBox2.TextChanged += this.processorTypeBox2_TextChanged;
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// operatorIDBox
			// 
			resources.ApplyResources(this.operatorIDBox, "operatorIDBox");
			this.operatorIDBox.Maximum = new decimal(new int[] { -2147483648, 0, 0, 0 });
			this.operatorIDBox.Name = "operatorIDBox";
			this.operatorIDBox.ValueChanged += this.operatorIDBox_ValueChanged;
			// 
			// processorGroupBox2
			// 
			resources.ApplyResources(this.processorGroupBox2, "processorGroupBox2");
			this.processorGroupBox2.Controls.Add(this.label10);
			this.processorGroupBox2.Controls.Add(this.processorIDComboBox1);
			this.processorGroupBox2.Controls.Add(this.cyberIdBox);
			this.processorGroupBox2.Controls.Add(this.label6);
			this.processorGroupBox2.Name = "processorGroupBox2";
			this.processorGroupBox2.TabStop = false;
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// processorIDComboBox1
			// 
			this.processorIDComboBox1.FormattingEnabled = true;
			resources.ApplyResources(this.processorIDComboBox1, "processorIDComboBox1");
			this.processorIDComboBox1.Name = "processorIDComboBox1";
			this.processorIDComboBox1.SelectedIndexChanged += this.processorIDComboBox1_SelectedIndexChanged;
			// 
			// cyberIdBox
			// 
			resources.ApplyResources(this.cyberIdBox, "cyberIdBox");
			this.cyberIdBox.Maximum = new decimal(new int[] { -2147483648, 0, 0, 0 });
			this.cyberIdBox.Name = "cyberIdBox";
			this.cyberIdBox.ValueChanged += this.cyberIdBox_ValueChanged;
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// urlsGroupBox1
			// 
			resources.ApplyResources(this.urlsGroupBox1, "urlsGroupBox1");
			this.urlsGroupBox1.Controls.Add(this.statusTextBox3);
			this.urlsGroupBox1.Controls.Add(this.paymentTextBox2);
			this.urlsGroupBox1.Controls.Add(this.checkTextBox1);
			this.urlsGroupBox1.Controls.Add(this.label3);
			this.urlsGroupBox1.Controls.Add(this.label2);
			this.urlsGroupBox1.Controls.Add(this.label1);
			this.urlsGroupBox1.Name = "urlsGroupBox1";
			this.urlsGroupBox1.TabStop = false;
			// 
			// statusTextBox3
			// 
			resources.ApplyResources(this.statusTextBox3, "statusTextBox3");
			this.statusTextBox3.Name = "statusTextBox3";
			this.statusTextBox3.TextChanged += this.statusTextBox3_TextChanged;
			// 
			// paymentTextBox2
			// 
			resources.ApplyResources(this.paymentTextBox2, "paymentTextBox2");
			this.paymentTextBox2.Name = "paymentTextBox2";
			this.paymentTextBox2.TextChanged += this.paymentTextBox2_TextChanged;
			// 
			// checkTextBox1
			// 
			resources.ApplyResources(this.checkTextBox1, "checkTextBox1");
			this.checkTextBox1.Name = "checkTextBox1";
			this.checkTextBox1.TextChanged += this.checkTextBox1_TextChanged;
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.splitContainer1);
			resources.ApplyResources(this.tabPage3, "tabPage3");
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// OperatorsTemplateControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.tabControl1);
			this.Name = "OperatorsTemplateControl";
			this.Load += this.OperatorsTemplateControl_Load;
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			this.splitContainer1.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((ISupportInitialize)this.xpDataTable1).EndInit();
			this.panel1.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((ISupportInitialize)this.groupIdEdit).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((ISupportInitialize)this.operatorIDBox).EndInit();
			this.processorGroupBox2.ResumeLayout(false);
			this.processorGroupBox2.PerformLayout();
			((ISupportInitialize)this.cyberIdBox).EndInit();
			this.urlsGroupBox1.ResumeLayout(false);
			this.urlsGroupBox1.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		
		/// <summary>
		/// A combo item for one processingType. Its index in the combo equals its enum value
		/// because items are added in order.
		/// </summary>
		private class ProcessorId
		{
			private readonly processingType processorId;

			public ProcessorId(processingType theProcessorId)
			{
				this.processorId = theProcessorId;
			}

			/// <summary>
			/// Used as the processor id attribute text, for example 12.
			/// </summary>
			public int Id => (int)this.processorId;

			/// <summary>
			/// The bare enum name, written to column 4 to match what addOperatorRow shows.
			/// </summary>
			public string Name => this.processorId.ToString();

			/// <summary>
			/// Shows the name with its numeric value, for example "OsmpOffline(3)".
			/// </summary>
			public override string ToString()
			{
				return $"{this.processorId}({(int)this.processorId})";
			}
		}

		/// <summary>
		/// FileName is the name inside the local operators_profiles folder. It is empty for a new
		/// template until its first upload.
		/// </summary>
		private class OperatorInfo
		{
			/// <summary>
			/// Replaced by xmlToRow and RevertChanges rather than edited in place. The field
			/// handlers edit it in place.
			/// </summary>
			public XmlDocument Document;
			public string FileName;
			/// <summary>
			/// None means the document matches its last uploaded or loaded state. Other means
			/// SendModifedTemplates will upload it.
			/// </summary>
			public modifyType ModifyType;
			/// <summary>
			/// True until the first successful upload. It selects the upload file name, lets
			/// DeleteTemplates remove the row and stops RevertChanges from touching it.
			/// </summary>
			public bool NewTemplate;

			public OperatorInfo(XmlDocument theDocument, string theFileName)
			{
				this.Document = theDocument;
				this.FileName = theFileName;
				this.ModifyType = modifyType.None;
				this.NewTemplate = false;
			}
		}

		/// <summary>
		/// Two states only: unchanged since load or upload, or changed in any way.
		/// </summary>
		private enum modifyType
		{
			None,
			Other
		}
		
		/// <summary>
		/// Each value is the cell index in a row. The order must match the DataTable columns and
		/// the column model.
		/// </summary>
		private enum operatorTableColumnType
		{
			Name,
			Id,
			CyberId,
			RequestUrl,
			ProcessorId,
			ProcessorType2,
			OsmpFormat
		}

		/// <summary>
		/// Each value is the number stored in the processor id attribute. The combo item at index n
		/// is value n, and TypeCount bounds the loop that adds the items.
		/// </summary>
		private enum processingType
		{
			NormenoOnline,
			NormenoOffline,
			HandCarrying,
			OsmpOffline,
			NormenoSemiOnline,
			Unknown,
			Simplex,
			EPort,
			LegkoUdobno,
			Bashinform,
			OsmpHttpOnline,
			OsmpHttpOffline,
			PSKB,
			/// <summary>
			/// Count sentinel, not a real processor.
			/// </summary>
			TypeCount
		}
	}
}
