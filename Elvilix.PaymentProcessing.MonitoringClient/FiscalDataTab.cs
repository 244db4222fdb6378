/*
 * Shows fiscal records for a chosen set of terminals and a date range in a sortable table, with
 * the report text of the selected rows beside it for printing. The terminal list is set by
 * SetFilteredTerminals or by the selection dialog, and the dates come from two pickers. The Go
 * button calls UpdateTable, which either shows the overlay or removes it and starts a transaction.
 * DoTransaction and CompleteTransaction share tableCache: the first fills it from the server, and
 * the second binds it, tints and sorts the rows, and then refreshes the report box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Elvilix.ToolsAndExtensions;
using ComponentFactory.Krypton.Toolkit;
using XPDataTable;
using XPTable.Events;
using Color = System.Drawing.Color;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
	public class FiscalDataTab : AsyncTransactionControl
	{
		private enum ColumnType
		{
			ID,
			SubdealerName,
			TerminalID,
			TerminalName,
			TerminalDateTime,
			ServerDateTime,
			Number,
			KkmNumber,
			Inn,
			Eklz,
			LAST
		}

		/// <summary>
		/// Holds the last table read from the server and is null before the first fetch.
		/// DoTransaction writes it and CompleteTransaction binds it.
		/// </summary>
		DataTable tableCache;
		/// <summary>
		/// Terminal IDs passed to GetFiscalData. UpdateTable treats null or empty as "nothing
		/// chosen".
		/// </summary>
		int[] filteredTerminals;
		/// <summary>
		/// Overlay placed over dataTable whenever no terminals are chosen, so the empty table is
		/// hidden behind a prompt.
		/// </summary>
		SetupFilterGag setupFilterGag;

		private System.ComponentModel.IContainer components;

		private KryptonPanel bottomMostPanel;
		private KryptonSplitContainer sideBarContainer;
		private XPDataTable.XPDataTable dataTable;
		private XPTable.Models.ColumnModel dataColumnModel;
		private ContextMenuStrip contextMenuStrip;
		private ToolStripMenuItem copyToolStripMenuItem;
		private ToolStripMenuItem cellCopyToolStripMenuItem;
		private Panel fillPanel;
		private KryptonHeaderGroup filterHeaderGroup;
		private ButtonSpecHeaderGroup goFilterButton;
		public DateTimePicker dateToFilterBox;
		public DateTimePicker dateFromFilterBox;
		private XPTable.Models.TextColumn idColumn;
		private XPTable.Models.TextColumn terminalNameColumn;
		private XPTable.Models.TextColumn subdealerNameColumn;
		private XPTable.Models.DateTimeColumn terminalDateColumn;
		private XPTable.Models.DateTimeColumn serverDateColumn;
		private XPTable.Models.TextColumn numberColumn;
		private XPTable.Models.TextColumn terminalIDColumn;
		private XPTable.Models.TextColumn kkmNumberColumn;
		private XPTable.Models.TextColumn innColumn;
		private XPTable.Models.TextColumn eklzColumn;
		private KryptonButton selectTerminalsFilterButton;
		private TextBox terminalFilterTextBox;
		private KryptonLabel terminalFilterLabel;
		private SplitContainer splitContainer1;
		private TextBox fiscalReportTextBox;
		private KryptonHeaderGroup actionsHeaderGroup;
		private KryptonButton printReportButton;

		/// <summary>
		/// Applies the current interface colors to the panel, table and both header groups. It is
		/// public so it can be run again to repaint after construction.
		/// </summary>
		public void RefreshColors()
		{
			fillPanel.BackColor = InterfaceSettings.ColorStatus;
			InterfaceSettings.PaintXpTable(dataTable);
			InterfaceSettings.PaintHeaderGroup(filterHeaderGroup);
			InterfaceSettings.PaintHeaderGroup(actionsHeaderGroup);
		}

		public FiscalDataTab()
		{
			InitializeComponent();
			RefreshColors();

			// Columns + Col Names
			dataTable.ColumnsNameMap = new Dictionary<int, string>();
			// The enum order must match the column order added to dataColumnModel, since index i
			// is mapped to the name of member i. LAST only gives the count.
			for (int i = 0; i < (int)ColumnType.LAST; ++i)
			{
				dataTable.ColumnsNameMap.Add(i, ((ColumnType)i).ToString());
			}
			// Both date columns get the date renderer and comparer. ID and Number are text columns
			// but are given DoubleComparer for sorting.
			terminalDateColumn.Renderer = new DateTimeCellRenderer();
			terminalDateColumn.Comparer = typeof(DateComparer);
			serverDateColumn.Renderer = new DateTimeCellRenderer();
			serverDateColumn.Comparer = typeof(DateComparer);
			idColumn.Comparer = typeof(DoubleComparer);
			numberColumn.Comparer = typeof(DoubleComparer);

			// Only Binded Event
			goFilterButton.Click += goFilterButton_Click;

			// The overlay is added here because filteredTerminals starts empty.
			setupFilterGag = new SetupFilterGag();
			setupFilterGag.Dock = DockStyle.Fill;
			dataTable.Controls.Add(setupFilterGag);
			setupFilterGag.BringToFront();

			// Starts as an empty array, which shows the overlay until terminals are picked.
			filteredTerminals = new int[0];
		}

		/// <summary>
		/// Lets outside code set the filter without the dialog. boxText is shown only for a
		/// non-empty list; otherwise the box shows the "select terminals" prompt.
		/// </summary>
		public void SetFilteredTerminals(int[] terminals, string boxText)
		{
			filteredTerminals = terminals;
			// terminals must not be null.
			if (terminals.Length > 0)
				terminalFilterTextBox.Text = boxText;
			else
				terminalFilterTextBox.Text = string.Format(Properties.Resources.FilterTextBox_Select,
					InterfaceSettings.GetText(Caption.Terminals));
		}

		public void UpdateTable()
		{
			// With no terminals chosen, the overlay is shown and no request is sent.
			if (filteredTerminals != null && filteredTerminals.Length > 0)
			{
				dataTable.Controls.Remove(setupFilterGag);
				RunTransaction();
			}
			else
			{
				dataTable.Controls.Add(setupFilterGag);
				setupFilterGag.BringToFront();
			}
		}

		protected override System.Windows.Forms.Control GagParent { get { return dataTable; } }

		protected override void DoTransaction()
		{
			// The date values are whatever the pickers hold. The CloseUp handlers trim them only
			// when a date is picked from the drop-down, so a value typed in directly keeps its
			// time part.
			var serializedDataTable = RemoteServiceProvider.Bridge.GetFiscalData(RemoteServiceProvider.ClientId, filteredTerminals, dateFromFilterBox.Value, dateToFilterBox.Value);
			// The server returns the table as a string, which Tools.DataTableFromString turns back
			// into a DataTable for CompleteTransaction.
			tableCache = Tools.DataTableFromString(serializedDataTable);
		}

		bool firstTimeSorting = true;
		protected override void CompleteTransaction(bool successFlag)
		{
			base.CompleteTransaction(successFlag);

			// Binds tableCache whatever successFlag says. If this fetch did not get as far as
			// assigning tableCache, the last table it held (or null) is bound again.
			dataTable.DataTable = tableCache;

			// When no table model was built, coloring and sorting are skipped.
			if (dataTable.TableModel == null) return;

			// Tints every row by taking 25 off red and blue, so the default back color 240,240,240
			// becomes 215,240,215. Red and blue must be at least 25, or FromArgb throws.
			Color backColor = Color.FromArgb(dataTable.BackColor.R - 25, dataTable.BackColor.G, dataTable.BackColor.B - 25);
			foreach (XPTable.Models.Row row in dataTable.TableModel.Rows)
			{
				row.BackColor = backColor;
			}

			// The first load calls Sort on column 0. Later loads call Resort with the same column
			// and order.
			if (firstTimeSorting)
			{
				dataTable.Sort(0, SortOrder.Ascending);
				firstTimeSorting = false;
			}
			else
				dataTable.Resort(0, SortOrder.Ascending);
			// Rebuilds the report text and the print button state for the new rows. The handler
			// ignores its arguments, so nulls are passed.
			dataTable_SelectionChanged(null, null);
		}

		private void goFilterButton_Click(object sender, EventArgs e)
		{
			UpdateTable();
		}

		private string lastFocusCell = string.Empty;
		/// <summary>
		/// Remembers the text of the last focused cell for "copy cell". It is not cleared when new
		/// data is loaded.
		/// </summary>
		private void dataTable_CellGotFocus(object sender, CellFocusEventArgs e)
		{
			lastFocusCell = e.Cell.Text;
		}

		private void cellCopyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// An empty cell copies nothing. Clipboard errors are ignored so the menu action
				// never throws.
				if (lastFocusCell != "")
					Clipboard.SetText(lastFocusCell);
			}
			catch
			{
			}
		}

		/// <summary>
		/// With nothing selected the text is empty. Clipboard.SetText rejects empty text, and the
		/// catch swallows that.
		/// </summary>
		private void copyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// One line per selected row, each cell followed by a tab.
				var sb = new StringBuilder();
				foreach (XPTable.Models.Row row in dataTable.SelectedItems)
				{
					foreach (XPTable.Models.Cell cell in row.Cells)
						sb.Append(cell.Text).Append('\t');
					sb.Append("\r\n");
				}
				Clipboard.SetText(sb.ToString());
			}
			catch
			{
			}
		}

		/// <summary>
		/// Wired to CloseUp in InitializeComponent, so it runs only when the drop-down closes.
		/// </summary>
		private void dateFromFilterBox_ValueChanged(object sender, EventArgs e)
		{
			// Cuts the start date to midnight so the range begins with the whole first day. Both
			// date handlers run on CloseUp, so setting Value here does not call them again.
			dateFromFilterBox.Value = dateFromFilterBox.Value.Date;
		}

		private void dateToFilterBox_ValueChanged(object sender, EventArgs e)
		{
			// Stretches the end date to the last millisecond of its day, so the range includes
			// that whole day: a pick of 14:30 becomes 23:59:59.999 of the same day.
			dateToFilterBox.Value = dateToFilterBox.Value.Date + TimeSpan.FromDays(1) - TimeSpan.FromMilliseconds(1);
		}

		/// <summary>
		/// Sets the terminal and subdealer headers and the filter label from InterfaceSettings. The
		/// terminal ID header joins the Id caption and a form of the Terminal caption with a space.
		/// The overlay is then asked to update its own captions.
		/// </summary>
		public void SetCaptions()
		{
			terminalNameColumn.Text = InterfaceSettings.GetText(Caption.Terminal, true);
			terminalIDColumn.Text = InterfaceSettings.GetText(Caption.Id) + " " +
				InterfaceSettings.GetText(Caption.Terminal, Padej.Rodit);
			terminalFilterLabel.Text = InterfaceSettings.GetText(Caption.Terminals, true) + ":";
			subdealerNameColumn.Text = InterfaceSettings.GetText(Caption.Subdealer, true);

			setupFilterGag.SetCaptions();
		}

		/// <summary>
		/// The dialog opens with the current selection. Cancel leaves the filter unchanged, and OK
		/// only updates the filter and its text; the table reloads on the next Go.
		/// </summary>
		private void selectTerminalsFilterButton_Click(object sender, EventArgs e)
		{
			using (TermSubdealerSelectionForm form = new TermSubdealerSelectionForm())
			{
				form.Selection = filteredTerminals;
				if (form.ShowDialog() == DialogResult.OK)
				{
					filteredTerminals = form.Selection;
					if (form.IsAllSelected)
						terminalFilterTextBox.Text = Strings.AllTerminalFilterText;
					else if (form.Selection.Length > 0)
						terminalFilterTextBox.Text = string.Join(", ", form.SelectionNames);
					else
						terminalFilterTextBox.Text = Strings.EmptyTerminalFilterText;
				}
			}
		}

		/// <summary>
		/// Runs on user selection and after each load. With no selection, the print button is
		/// disabled and the box shows the help text.
		/// </summary>
		private void dataTable_SelectionChanged(object sender, SelectionEventArgs e)
		{
			if (dataTable.SelectedItems.Length == 0)
			{
				// The resource holds literal backslash sequences, which are turned into real line
				// breaks here.
				fiscalReportTextBox.Text = Properties.Resources.FiscalDataTab_FiscalReport.Replace(@"\r\n", "\r\n");
				printReportButton.Enabled = false;
			}
			else
			{
				printReportButton.Enabled = true;
				var sb = new StringBuilder();
				foreach (XPTable.Models.Row selectedItem in dataTable.SelectedItems)
				{
					// Each row's Tag holds its source DataRow, and the server table must have a
					// "Data" column. Reports of the selected rows are joined with a blank line
					// between them.
					DataRow dtRow = (DataRow)selectedItem.Tag;
					sb.Append(dtRow["Data"].ToString());
					sb.Append("\r\n\r\n");
				}
				
				fiscalReportTextBox.Text = sb.ToString();
			}
		}

		/// <summary>
		/// Prints whatever the report box holds at click time.
		/// </summary>
		private void printReportButton_Click(object sender, EventArgs e)
		{
			Printer printer = new Printer();
			printer.Print(fiscalReportTextBox.Text, false);
		}

		/// <summary>
		/// Disposes the designer container, which owns contextMenuStrip, then lets the base class
		/// release the controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the control tree. bottomMostPanel holds sideBarContainer. Its first panel holds
		/// splitContainer1, with the table in one half and the report box in the other. Its second
		/// panel holds the filter group and fillPanel, which holds the actions group. Sizes,
		/// positions and most texts come from resources. The red fillPanel color set here is
		/// replaced when the constructor calls RefreshColors.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			KryptonLabel dateRangeFilterLabel;
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FiscalDataTab));
			XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder = new XPTable.Models.DataSourceColumnBinder();
			XPTable.Renderers.DragDropRenderer dragDropRenderer = new XPTable.Renderers.DragDropRenderer();
			sideBarContainer = new KryptonSplitContainer();
			splitContainer1 = new SplitContainer();
			dataTable = new XPDataTable.XPDataTable();
			dataColumnModel = new XPTable.Models.ColumnModel();
			idColumn = new XPTable.Models.TextColumn();
			subdealerNameColumn = new XPTable.Models.TextColumn();
			terminalIDColumn = new XPTable.Models.TextColumn();
			terminalNameColumn = new XPTable.Models.TextColumn();
			terminalDateColumn = new XPTable.Models.DateTimeColumn();
			serverDateColumn = new XPTable.Models.DateTimeColumn();
			numberColumn = new XPTable.Models.TextColumn();
			kkmNumberColumn = new XPTable.Models.TextColumn();
			innColumn = new XPTable.Models.TextColumn();
			eklzColumn = new XPTable.Models.TextColumn();
			contextMenuStrip = new ContextMenuStrip(components);
			copyToolStripMenuItem = new ToolStripMenuItem();
			cellCopyToolStripMenuItem = new ToolStripMenuItem();
			fiscalReportTextBox = new TextBox();
			fillPanel = new Panel();
			actionsHeaderGroup = new KryptonHeaderGroup();
			printReportButton = new KryptonButton();
			filterHeaderGroup = new KryptonHeaderGroup();
			goFilterButton = new ButtonSpecHeaderGroup();
			selectTerminalsFilterButton = new KryptonButton();
			terminalFilterTextBox = new TextBox();
			terminalFilterLabel = new KryptonLabel();
			dateToFilterBox = new DateTimePicker();
			dateFromFilterBox = new DateTimePicker();
			KryptonLabel dateToFilterLabel;
			KryptonLabel dateFromFilterLabel;
			bottomMostPanel = new KryptonPanel();
			dateRangeFilterLabel = new KryptonLabel();
			dateToFilterLabel = new KryptonLabel();
			dateFromFilterLabel = new KryptonLabel();
			((System.ComponentModel.ISupportInitialize)(sideBarContainer)).BeginInit();
			sideBarContainer.Panel1.SuspendLayout();
			sideBarContainer.Panel2.SuspendLayout();
			sideBarContainer.SuspendLayout();
			splitContainer1.Panel1.SuspendLayout();
			splitContainer1.Panel2.SuspendLayout();
			splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(dataTable)).BeginInit();
			contextMenuStrip.SuspendLayout();
			fillPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(actionsHeaderGroup)).BeginInit();
			actionsHeaderGroup.Panel.SuspendLayout();
			actionsHeaderGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(filterHeaderGroup)).BeginInit();
			filterHeaderGroup.Panel.SuspendLayout();
			filterHeaderGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(bottomMostPanel)).BeginInit();
			bottomMostPanel.SuspendLayout();
			SuspendLayout();
			// 
			// dateRangeFilterLabel
			// 
			resources.ApplyResources(dateRangeFilterLabel, "dateRangeFilterLabel");
			dateRangeFilterLabel.Name = "dateRangeFilterLabel";
			dateRangeFilterLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			dateRangeFilterLabel.TabStop = false;
			dateRangeFilterLabel.Values.Text = resources.GetString("dateRangeFilterLabel.Values.Text");
			// 
			// sideBarContainer
			// 
			sideBarContainer.Cursor = Cursors.Default;
			resources.ApplyResources(sideBarContainer, "sideBarContainer");
			sideBarContainer.Name = "sideBarContainer";
			// 
			// sideBarContainer.Panel1
			// 
			sideBarContainer.Panel1.Controls.Add(splitContainer1);
			// 
			// sideBarContainer.Panel2
			// 
			resources.ApplyResources(sideBarContainer.Panel2, "sideBarContainer.Panel2");
			sideBarContainer.Panel2.Controls.Add(fillPanel);
			sideBarContainer.Panel2.Controls.Add(filterHeaderGroup);
			// 
			// splitContainer1
			// 
			resources.ApplyResources(splitContainer1, "splitContainer1");
			splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			splitContainer1.Panel1.Controls.Add(dataTable);
			// 
			// splitContainer1.Panel2
			// 
			splitContainer1.Panel2.Controls.Add(fiscalReportTextBox);
			// 
			// dataTable
			// 
			dataTable.AlternatingRowColor = System.Drawing.Color.FromArgb(230, 230, 230);
			dataTable.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
			dataTable.BorderColor = System.Drawing.Color.Black;
			dataTable.ColumnModel = dataColumnModel;
			dataTable.ContextMenuStrip = contextMenuStrip;
			dataTable.DataMember = null;
			dataTable.DataSourceColumnBinder = dataSourceColumnBinder;
			resources.ApplyResources(dataTable, "dataTable");
			dragDropRenderer.ForeColor = System.Drawing.Color.Red;
			dataTable.DragDropRenderer = dragDropRenderer;
			dataTable.EnableHeaderContextMenu = false;
			dataTable.EnableToolTips = true;
			dataTable.ExtraRowHeight = 4;
			dataTable.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
			dataTable.FullRowSelect = true;
			dataTable.GridColor = System.Drawing.Color.FromArgb(210, 210, 210);
			dataTable.GridLines = XPTable.Models.GridLines.Both;
			dataTable.GridLinesContrainedToData = false;
			dataTable.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
			dataTable.HeaderFont = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 204);
			dataTable.MultiSelect = true;
			dataTable.Name = "dataTable";
			dataTable.SelectionBackColor = System.Drawing.Color.FromArgb(190, 190, 190);
			dataTable.SelectionForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
			dataTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
			dataTable.TableModel = null;
			dataTable.ToolTipAutomaticDelay = 100;
			dataTable.ToolTipAutoPopDelay = 100;
			dataTable.ToolTipInitialDelay = 100;
			dataTable.UnfocusedBorderColor = System.Drawing.Color.Black;
			dataTable.UnfocusedSelectionBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
			dataTable.UnfocusedSelectionForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
			dataTable.CellGotFocus += dataTable_CellGotFocus;
			dataTable.SelectionChanged += dataTable_SelectionChanged;
			// 
			// dataColumnModel
			// 
			dataColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            idColumn,
            subdealerNameColumn,
            terminalIDColumn,
            terminalNameColumn,
            terminalDateColumn,
            serverDateColumn,
            numberColumn,
            kkmNumberColumn,
            innColumn,
            eklzColumn});
			dataColumnModel.HeaderHeight = 30;
			// 
			// idColumn
			// 
			resources.ApplyResources(idColumn, "idColumn");
			idColumn.Editable = false;
			idColumn.IsTextTrimmed = false;
			idColumn.Resizable = false;
			idColumn.Selectable = false;
			// 
			// subdealerNameColumn
			// 
			subdealerNameColumn.Editable = false;
			subdealerNameColumn.IsTextTrimmed = false;
			resources.ApplyResources(subdealerNameColumn, "subdealerNameColumn");
			// 
			// terminalIDColumn
			// 
			terminalIDColumn.Editable = false;
			terminalIDColumn.IsTextTrimmed = true;
			resources.ApplyResources(terminalIDColumn, "terminalIDColumn");
			// 
			// terminalNameColumn
			// 
			terminalNameColumn.Editable = false;
			terminalNameColumn.IsTextTrimmed = true;
			resources.ApplyResources(terminalNameColumn, "terminalNameColumn");
			// 
			// terminalDateColumn
			// 
			resources.ApplyResources(terminalDateColumn, "terminalDateColumn");
			terminalDateColumn.Editable = false;
			terminalDateColumn.IsTextTrimmed = true;
			terminalDateColumn.ShowDropDownButton = false;
			// 
			// serverDateColumn
			// 
			resources.ApplyResources(serverDateColumn, "serverDateColumn");
			serverDateColumn.Editable = false;
			serverDateColumn.IsTextTrimmed = true;
			serverDateColumn.ShowDropDownButton = false;
			// 
			// numberColumn
			// 
			numberColumn.Editable = false;
			numberColumn.IsTextTrimmed = false;
			resources.ApplyResources(numberColumn, "numberColumn");
			// 
			// kkmNumberColumn
			// 
			kkmNumberColumn.Editable = false;
			kkmNumberColumn.IsTextTrimmed = false;
			resources.ApplyResources(kkmNumberColumn, "kkmNumberColumn");
			// 
			// innColumn
			// 
			innColumn.Editable = false;
			innColumn.IsTextTrimmed = false;
			resources.ApplyResources(innColumn, "innColumn");
			// 
			// eklzColumn
			// 
			eklzColumn.Editable = false;
			eklzColumn.IsTextTrimmed = false;
			resources.ApplyResources(eklzColumn, "eklzColumn");
			// 
			// contextMenuStrip
			// 
			contextMenuStrip.Items.AddRange(new ToolStripItem[] {
            copyToolStripMenuItem,
            cellCopyToolStripMenuItem});
			contextMenuStrip.Name = "contextMenuStrip1";
			resources.ApplyResources(contextMenuStrip, "contextMenuStrip");
			// 
			// copyToolStripMenuItem
			// 
			copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			resources.ApplyResources(copyToolStripMenuItem, "copyToolStripMenuItem");
			copyToolStripMenuItem.Click += copyToolStripMenuItem_Click;
			// 
			// cellCopyToolStripMenuItem
			// 
			cellCopyToolStripMenuItem.Name = "cellCopyToolStripMenuItem";
			resources.ApplyResources(cellCopyToolStripMenuItem, "cellCopyToolStripMenuItem");
			cellCopyToolStripMenuItem.Click += cellCopyToolStripMenuItem_Click;
			// 
			// fiscalReportTextBox
			// 
			resources.ApplyResources(fiscalReportTextBox, "fiscalReportTextBox");
			fiscalReportTextBox.Name = "fiscalReportTextBox";
			// 
			// fillPanel
			// 
			fillPanel.BackColor = System.Drawing.Color.Red;
			fillPanel.Controls.Add(actionsHeaderGroup);
			resources.ApplyResources(fillPanel, "fillPanel");
			fillPanel.Name = "fillPanel";
			// 
			// actionsHeaderGroup
			// 
			resources.ApplyResources(actionsHeaderGroup, "actionsHeaderGroup");
			actionsHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
			actionsHeaderGroup.HeaderVisibleSecondary = false;
			actionsHeaderGroup.Name = "actionsHeaderGroup";
			actionsHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			// 
			// actionsHeaderGroup.Panel
			// 
			actionsHeaderGroup.Panel.Controls.Add(printReportButton);
			actionsHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.Black;
			actionsHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.Black;
			actionsHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Yellow;
			actionsHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.White;
			actionsHeaderGroup.ValuesPrimary.Heading = resources.GetString("actionsHeaderGroup.ValuesPrimary.Heading");
			actionsHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("actionsHeaderGroup.ValuesPrimary.Image")));
			// 
			// printReportButton
			// 
			resources.ApplyResources(printReportButton, "printReportButton");
			printReportButton.Name = "printReportButton";
			printReportButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			printReportButton.Values.Text = resources.GetString("printReportButton.Values.Text");
			printReportButton.Click += printReportButton_Click;
			// 
			// filterHeaderGroup
			// 
			filterHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            goFilterButton});
			resources.ApplyResources(filterHeaderGroup, "filterHeaderGroup");
			filterHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
			filterHeaderGroup.HeaderVisibleSecondary = false;
			filterHeaderGroup.Name = "filterHeaderGroup";
			filterHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			// 
			// filterHeaderGroup.Panel
			// 
			filterHeaderGroup.Panel.Controls.Add(selectTerminalsFilterButton);
			filterHeaderGroup.Panel.Controls.Add(terminalFilterTextBox);
			filterHeaderGroup.Panel.Controls.Add(terminalFilterLabel);
			filterHeaderGroup.Panel.Controls.Add(dateToFilterBox);
			filterHeaderGroup.Panel.Controls.Add(dateFromFilterBox);
			filterHeaderGroup.Panel.Controls.Add(dateRangeFilterLabel);
			filterHeaderGroup.Panel.Controls.Add(dateToFilterLabel);
			filterHeaderGroup.Panel.Controls.Add(dateFromFilterLabel);
			filterHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(255, 202, 45);
			filterHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.White;
			filterHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Black;
			filterHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.Black;
			filterHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Haettenschweiler", 14.25F);
			filterHeaderGroup.ValuesPrimary.Heading = resources.GetString("filterHeaderGroup.ValuesPrimary.Heading");
			filterHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("filterHeaderGroup.ValuesPrimary.Image")));
			// 
			// goFilterButton
			// 
			goFilterButton.Image = Properties.Resources.Go;
			goFilterButton.UniqueName = "68C7A0E1847545A3988A271BD1AF8A52";
			// 
			// selectTerminalsFilterButton
			// 
			resources.ApplyResources(selectTerminalsFilterButton, "selectTerminalsFilterButton");
			selectTerminalsFilterButton.Name = "selectTerminalsFilterButton";
			selectTerminalsFilterButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			selectTerminalsFilterButton.Values.Text = resources.GetString("selectTerminalsFilterButton.Values.Text");
			selectTerminalsFilterButton.Click += selectTerminalsFilterButton_Click;
			// 
			// terminalFilterTextBox
			// 
			resources.ApplyResources(terminalFilterTextBox, "terminalFilterTextBox");
			terminalFilterTextBox.Name = "terminalFilterTextBox";
			terminalFilterTextBox.ReadOnly = true;
			terminalFilterTextBox.TabStop = false;
			// 
			// terminalFilterLabel
			// 
			resources.ApplyResources(terminalFilterLabel, "terminalFilterLabel");
			terminalFilterLabel.Name = "terminalFilterLabel";
			terminalFilterLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			terminalFilterLabel.TabStop = false;
			terminalFilterLabel.Values.Text = resources.GetString("terminalFilterLabel.Values.Text");
			// 
			// dateToFilterBox
			// 
			resources.ApplyResources(dateToFilterBox, "dateToFilterBox");
			dateToFilterBox.Format = DateTimePickerFormat.Custom;
			dateToFilterBox.Name = "dateToFilterBox";
			dateToFilterBox.CloseUp += dateToFilterBox_ValueChanged;
			// 
			// dateFromFilterBox
			// 
			resources.ApplyResources(dateFromFilterBox, "dateFromFilterBox");
			dateFromFilterBox.Format = DateTimePickerFormat.Custom;
			dateFromFilterBox.Name = "dateFromFilterBox";
			dateFromFilterBox.CloseUp += dateFromFilterBox_ValueChanged;
			// 
			// dateToFilterLabel
			// 
			resources.ApplyResources(dateToFilterLabel, "dateToFilterLabel");
			dateToFilterLabel.Name = "dateToFilterLabel";
			dateToFilterLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			dateToFilterLabel.TabStop = false;
			dateToFilterLabel.Values.Text = resources.GetString("dateToFilterLabel.Values.Text");
			// 
			// dateFromFilterLabel
			// 
			resources.ApplyResources(dateFromFilterLabel, "dateFromFilterLabel");
			dateFromFilterLabel.Name = "dateFromFilterLabel";
			dateFromFilterLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			dateFromFilterLabel.TabStop = false;
			dateFromFilterLabel.Values.Text = resources.GetString("dateFromFilterLabel.Values.Text");
			// 
			// bottomMostPanel
			// 
			bottomMostPanel.Controls.Add(sideBarContainer);
			resources.ApplyResources(bottomMostPanel, "bottomMostPanel");
			bottomMostPanel.Name = "bottomMostPanel";
			// 
			// FiscalDataTab
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(bottomMostPanel);
			Name = "FiscalDataTab";
			sideBarContainer.Panel1.ResumeLayout(false);
			sideBarContainer.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(sideBarContainer)).EndInit();
			sideBarContainer.ResumeLayout(false);
			splitContainer1.Panel1.ResumeLayout(false);
			splitContainer1.Panel2.ResumeLayout(false);
			splitContainer1.Panel2.PerformLayout();
			splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(dataTable)).EndInit();
			contextMenuStrip.ResumeLayout(false);
			fillPanel.ResumeLayout(false);
			actionsHeaderGroup.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(actionsHeaderGroup)).EndInit();
			actionsHeaderGroup.ResumeLayout(false);
			filterHeaderGroup.Panel.ResumeLayout(false);
			filterHeaderGroup.Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(filterHeaderGroup)).EndInit();
			filterHeaderGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(bottomMostPanel)).EndInit();
			bottomMostPanel.ResumeLayout(false);
			ResumeLayout(false);

		}
	}
}
