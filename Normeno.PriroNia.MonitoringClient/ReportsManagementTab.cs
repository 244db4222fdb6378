/*
 * A WinForms tab that loads saved report profiles and subdealers from
 * RemoteServiceProvider.Bridge, fetches a report for the chosen profile, terminals and dates,
 * shows it in an XPDataTable, and writes it to a tab-separated file. User actions set
 * transactionType and call the inherited RunTransaction. DoTransaction then makes the remote calls
 * and fills profilesCache, subdealersCache or tableCache. CompleteTransaction rebuilds the name/id
 * lists from those caches and calls OnSwitchProfile to settle selectedProfileName and the button
 * states. It then either shows the profile's description or builds grid columns for the report.
 * Any path into CompleteTransaction needs a PreCache to have succeeded first, because it reads
 * both profile and subdealer caches unconditionally.
 */
#region
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using XPTable.Editors;
using XPTable.Events;
using XPTable.Models;
using XPTable.Renderers;
using XPTable.Sorting;
#endregion

namespace Normeno.PriroNia.MonitoringClient
{
	/// <summary>
	/// Tab for choosing a saved report, a terminal set and a date range, fetching the report from
	/// the server into the table and exporting it. Each action sets transactionType and then calls
	/// RunTransaction.
	/// </summary>
	public class ReportsManagementTab : AsyncTransactionControl
	{
        #region Components
        private IContainer components;

        private KryptonPanel bottomMostPanel;

        /// <summary>
        /// Outer split: Panel1 holds the editor and the report grid and is returned as GagParent;
        /// Panel2, fixed-width with a fixed splitter, holds the action header group.
        /// </summary>
        private KryptonSplitContainer sideBarContainer;

        private XPDataTable.XPDataTable dataTable;

        private TextColumn parameterColumn;

        private TextColumn valueColumn;

        private KryptonHeaderGroup actionHeaderGroup;

        private ButtonSpecHeaderGroup goFilterButton;

        private System.Windows.Forms.Panel graphicsPanel;

        /// <summary>
        /// Editor area, shown only while selectedProfileName differs from the UndefinedName
        /// sentinel (set in OnSwitchProfile).
        /// </summary>
        private KryptonSplitContainer kryptonSplitContainer1;

        private ColorColumn colorColumn;

        private ComboBoxColumn operatorsColumn;

        private ComboBoxColumn renderColumn;

        private ComboBoxColumn typeColumn;

        private TextColumn descriptionColumn;

        private ComboBoxColumn terminalColumn;

        private KryptonButton copyButton;

        private System.Windows.Forms.ComboBox profileComboBox;

        private KryptonButton createButton;

        private KryptonButton deleteButton;

        private KryptonButton saveButton;

        private System.Windows.Forms.TextBox descriptionTextBox;

        private System.Windows.Forms.Panel panel1;

        private System.Windows.Forms.ComboBox profileSubdealerComboBox;

        private System.Windows.Forms.TextBox profileNameTextBox;

        /// <summary>
        /// Starts disabled and is enabled after a successful transaction only when tableCache holds
        /// a report.
        /// </summary>
        private KryptonButton exportButton;

        private KryptonButton getReportButton;

        /// <summary>
        /// Only the date part is sent; DoTransaction reads these pickers directly when fetching a
        /// report.
        /// </summary>
        public System.Windows.Forms.DateTimePicker dateToFilterBox;

        public System.Windows.Forms.DateTimePicker dateFromFilterBox;

        private KryptonButton selectTerminalsFilterButton;

        /// <summary>
        /// Read-only summary of filteredTerminals, rewritten only by
        /// selectTerminalsFilterButton_Click and the constructor.
        /// </summary>
        private System.Windows.Forms.TextBox terminalFilterTextBox;
        #endregion

		public ReportsManagementTab()
		{
            // Initial state; UpdateTable sets PreCache again before it runs, so the first reload
            // does not depend on this value.
            transactionType = TransactionType.PreCache;

			InitializeComponent();

		    // Placeholder text from resources, shown until the terminal dialog is confirmed.
		    terminalFilterTextBox.Text = Properties.Resources.EmptyTerminalFilterText;
            // Starts as an empty array, matching the empty-filter text set above.
            filteredTerminals = new int[0];

            // Подмена рендерера заголовка на радужный.
            dataTable.HeaderRenderer = new GradientHeaderRenderer();
		}

        #region Designer
        /// <summary>
        /// Disposes the container only when called from Dispose() rather than a finalizer, then
        /// lets the base release the rest.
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
        /// Builds the layout. The editor fields sit at the top of the left split and the grid at
        /// the bottom; buttons and date pickers go in the right header group. The Go header button
        /// runs UpdateTable, and the profile combo sends both SelectedIndexChanged and Click to one
        /// handler. Create, delete, copy, save, export and the subdealer combo start disabled until
        /// a transaction completes. The label controls are locals, not fields.
        /// </summary>
        private void InitializeComponent()
        {
            this.bottomMostPanel = new KryptonPanel();
            this.sideBarContainer = new KryptonSplitContainer();
            this.kryptonSplitContainer1 = new KryptonSplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.selectTerminalsFilterButton = new KryptonButton();
            this.profileSubdealerComboBox = new System.Windows.Forms.ComboBox();
            this.terminalFilterTextBox = new System.Windows.Forms.TextBox();
            this.profileNameTextBox = new System.Windows.Forms.TextBox();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.graphicsPanel = new System.Windows.Forms.Panel();
            this.dataTable = new XPDataTable.XPDataTable();
            this.actionHeaderGroup = new KryptonHeaderGroup();
            this.goFilterButton = new ButtonSpecHeaderGroup();
            this.dateToFilterBox = new System.Windows.Forms.DateTimePicker();
            this.dateFromFilterBox = new System.Windows.Forms.DateTimePicker();
            this.getReportButton = new KryptonButton();
            this.exportButton = new KryptonButton();
            this.saveButton = new KryptonButton();
            this.copyButton = new KryptonButton();
            this.profileComboBox = new System.Windows.Forms.ComboBox();
            this.createButton = new KryptonButton();
            this.deleteButton = new KryptonButton();
            this.typeColumn = new ComboBoxColumn();
            this.descriptionColumn = new TextColumn();
            this.terminalColumn = new ComboBoxColumn();
            this.operatorsColumn = new ComboBoxColumn();
            this.colorColumn = new ColorColumn();
            this.renderColumn = new ComboBoxColumn();
            this.parameterColumn = new TextColumn();
            this.valueColumn = new TextColumn();
            KryptonLabel reportSelectLabel = new KryptonLabel();
            KryptonLabel subdealerLabel = new KryptonLabel();
            KryptonLabel reportNameLabel = new KryptonLabel();
            KryptonLabel reportBuilderLabel = new KryptonLabel();
            KryptonLabel dateToFilterLabel = new KryptonLabel();
            KryptonLabel dateFromFilterLabel = new KryptonLabel();
            KryptonLabel dateRangeFilterLabel = new KryptonLabel();
            KryptonLabel terminalFilterLabel = new KryptonLabel();
            ((ISupportInitialize)(reportSelectLabel)).BeginInit();
            ((ISupportInitialize)(subdealerLabel)).BeginInit();
            ((ISupportInitialize)(reportNameLabel)).BeginInit();
            ((ISupportInitialize)(reportBuilderLabel)).BeginInit();
            ((ISupportInitialize)(dateToFilterLabel)).BeginInit();
            ((ISupportInitialize)(dateFromFilterLabel)).BeginInit();
            ((ISupportInitialize)(dateRangeFilterLabel)).BeginInit();
            ((ISupportInitialize)(terminalFilterLabel)).BeginInit();
            ((ISupportInitialize)(this.bottomMostPanel)).BeginInit();
            this.bottomMostPanel.SuspendLayout();
            ((ISupportInitialize)(this.sideBarContainer)).BeginInit();
            ((ISupportInitialize)(this.sideBarContainer.Panel1)).BeginInit();
            this.sideBarContainer.Panel1.SuspendLayout();
            ((ISupportInitialize)(this.sideBarContainer.Panel2)).BeginInit();
            this.sideBarContainer.Panel2.SuspendLayout();
            this.sideBarContainer.SuspendLayout();
            ((ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
            ((ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).BeginInit();
            this.kryptonSplitContainer1.Panel1.SuspendLayout();
            ((ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).BeginInit();
            this.kryptonSplitContainer1.Panel2.SuspendLayout();
            this.kryptonSplitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.selectTerminalsFilterButton)).BeginInit();
            this.graphicsPanel.SuspendLayout();
            ((ISupportInitialize)(this.dataTable)).BeginInit();
            ((ISupportInitialize)(this.actionHeaderGroup)).BeginInit();
            this.actionHeaderGroup.SuspendLayout();
            ((ISupportInitialize)(this.getReportButton)).BeginInit();
            ((ISupportInitialize)(this.exportButton)).BeginInit();
            ((ISupportInitialize)(this.saveButton)).BeginInit();
            ((ISupportInitialize)(this.copyButton)).BeginInit();
            ((ISupportInitialize)(this.createButton)).BeginInit();
            ((ISupportInitialize)(this.deleteButton)).BeginInit();
            this.SuspendLayout();
            // 
            // reportSelectLabel
            // 
            reportSelectLabel.AutoSize = true;
            reportSelectLabel.LabelStyle = LabelStyle.NormalPanel;
            reportSelectLabel.Location = new System.Drawing.Point(10, 34);
            reportSelectLabel.Name = "kryptonLabel1";
            reportSelectLabel.Size = new System.Drawing.Size(86, 19);
            reportSelectLabel.TabIndex = 18;
            reportSelectLabel.TabStop = false;
            reportSelectLabel.Values.Text = "Выбор отчета:";
            // 
            // subdealerLabel
            // 
            subdealerLabel.AutoSize = true;
            subdealerLabel.LabelStyle = LabelStyle.NormalPanel;
            subdealerLabel.Location = new System.Drawing.Point(18, 37);
            subdealerLabel.Name = "kryptonLabel13";
            subdealerLabel.Size = new System.Drawing.Size(146, 19);
            subdealerLabel.TabIndex = 25;
            subdealerLabel.TabStop = false;
            subdealerLabel.Values.Text = "Ответственный субдилер:";
            // 
            // reportNameLabel
            // 
            reportNameLabel.AutoSize = true;
            reportNameLabel.LabelStyle = LabelStyle.NormalPanel;
            reportNameLabel.Location = new System.Drawing.Point(18, 12);
            reportNameLabel.Name = "kryptonLabel10";
            reportNameLabel.Size = new System.Drawing.Size(102, 19);
            reportNameLabel.TabIndex = 24;
            reportNameLabel.TabStop = false;
            reportNameLabel.Values.Text = "Название отчета:";
            // 
            // reportBuilderLabel
            // 
            reportBuilderLabel.AutoSize = true;
            reportBuilderLabel.LabelStyle = LabelStyle.NormalPanel;
            reportBuilderLabel.Location = new System.Drawing.Point(18, 101);
            reportBuilderLabel.Name = "kryptonLabel2";
            reportBuilderLabel.Size = new System.Drawing.Size(124, 19);
            reportBuilderLabel.TabIndex = 19;
            reportBuilderLabel.TabStop = false;
            reportBuilderLabel.Values.Text = "Конструктор отчетов:";
            // 
            // dateToFilterLabel
            // 
            dateToFilterLabel.AutoSize = true;
            dateToFilterLabel.LabelStyle = LabelStyle.NormalPanel;
            dateToFilterLabel.Location = new System.Drawing.Point(34, 350);
            dateToFilterLabel.Name = "dateToFilterLabel";
            dateToFilterLabel.Size = new System.Drawing.Size(23, 19);
            dateToFilterLabel.TabIndex = 30;
            dateToFilterLabel.TabStop = false;
            dateToFilterLabel.Values.Text = "по";
            // 
            // dateFromFilterLabel
            // 
            dateFromFilterLabel.AutoSize = true;
            dateFromFilterLabel.LabelStyle = LabelStyle.NormalPanel;
            dateFromFilterLabel.Location = new System.Drawing.Point(39, 325);
            dateFromFilterLabel.Name = "dateFromFilterLabel";
            dateFromFilterLabel.Size = new System.Drawing.Size(15, 19);
            dateFromFilterLabel.TabIndex = 29;
            dateFromFilterLabel.TabStop = false;
            dateFromFilterLabel.Values.Text = "с";
            // 
            // dateRangeFilterLabel
            // 
            dateRangeFilterLabel.AutoSize = true;
            dateRangeFilterLabel.LabelStyle = LabelStyle.NormalPanel;
            dateRangeFilterLabel.Location = new System.Drawing.Point(2, 300);
            dateRangeFilterLabel.Name = "dateRangeFilterLabel";
            dateRangeFilterLabel.Size = new System.Drawing.Size(124, 19);
            dateRangeFilterLabel.TabIndex = 26;
            dateRangeFilterLabel.TabStop = false;
            dateRangeFilterLabel.Values.Text = "Временной диапазон:";
            // 
            // terminalFilterLabel
            // 
            terminalFilterLabel.AutoSize = true;
            terminalFilterLabel.LabelStyle = LabelStyle.NormalPanel;
            terminalFilterLabel.Location = new System.Drawing.Point(18, 124);
            terminalFilterLabel.Name = "terminalFilterLabel";
            terminalFilterLabel.Size = new System.Drawing.Size(73, 19);
            terminalFilterLabel.TabIndex = 20;
            terminalFilterLabel.TabStop = false;
            terminalFilterLabel.Values.Text = "Терминалы:";
            // 
            // bottomMostPanel
            // 
            this.bottomMostPanel.Controls.Add(this.sideBarContainer);
            this.bottomMostPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bottomMostPanel.Location = new System.Drawing.Point(0, 0);
            this.bottomMostPanel.Name = "bottomMostPanel";
            this.bottomMostPanel.Size = new System.Drawing.Size(681, 518);
            this.bottomMostPanel.TabIndex = 1;
            // 
            // sideBarContainer
            // 
            this.sideBarContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.sideBarContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sideBarContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.sideBarContainer.IsSplitterFixed = true;
            this.sideBarContainer.Location = new System.Drawing.Point(0, 0);
            this.sideBarContainer.Name = "sideBarContainer";
            this.sideBarContainer.Panel1.Controls.Add(this.kryptonSplitContainer1);
            this.sideBarContainer.Panel2.AutoScroll = true;
            this.sideBarContainer.Panel2.Controls.Add(this.actionHeaderGroup);
            this.sideBarContainer.Size = new System.Drawing.Size(681, 518);
            this.sideBarContainer.SplitterDistance = 489;
            this.sideBarContainer.TabIndex = 0;
            // 
            // kryptonSplitContainer1
            // 
            this.kryptonSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.kryptonSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
            this.kryptonSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.kryptonSplitContainer1.Panel1.Controls.Add(terminalFilterLabel);
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.selectTerminalsFilterButton);
            this.kryptonSplitContainer1.Panel1.Controls.Add(reportBuilderLabel);
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.terminalFilterTextBox);
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.panel1);
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.descriptionTextBox);
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.graphicsPanel);
            this.kryptonSplitContainer1.Size = new System.Drawing.Size(489, 518);
            this.kryptonSplitContainer1.SplitterDistance = 251;
            this.kryptonSplitContainer1.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.profileSubdealerComboBox);
            this.panel1.Controls.Add(subdealerLabel);
            this.panel1.Controls.Add(this.profileNameTextBox);
            this.panel1.Controls.Add(reportNameLabel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(489, 91);
            this.panel1.TabIndex = 2;
            // 
            // selectTerminalsFilterButton
            // 
            this.selectTerminalsFilterButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.selectTerminalsFilterButton.Location = new System.Drawing.Point(283, 124);
            this.selectTerminalsFilterButton.Name = "selectTerminalsFilterButton";
            this.selectTerminalsFilterButton.Size = new System.Drawing.Size(28, 22);
            this.selectTerminalsFilterButton.TabIndex = 22;
            this.selectTerminalsFilterButton.Values.Text = "...";
            this.selectTerminalsFilterButton.Click += new System.EventHandler(this.selectTerminalsFilterButton_Click);
            // 
            // profileSubdealerComboBox
            // 
            this.profileSubdealerComboBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.profileSubdealerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.profileSubdealerComboBox.Enabled = false;
            this.profileSubdealerComboBox.FormattingEnabled = true;
            this.profileSubdealerComboBox.Location = new System.Drawing.Point(170, 35);
            this.profileSubdealerComboBox.Name = "profileSubdealerComboBox";
            this.profileSubdealerComboBox.Size = new System.Drawing.Size(308, 21);
            this.profileSubdealerComboBox.TabIndex = 26;
            // 
            // terminalFilterTextBox
            // 
            this.terminalFilterTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.terminalFilterTextBox.Location = new System.Drawing.Point(133, 123);
            this.terminalFilterTextBox.Name = "terminalFilterTextBox";
            this.terminalFilterTextBox.ReadOnly = true;
            this.terminalFilterTextBox.Size = new System.Drawing.Size(144, 20);
            this.terminalFilterTextBox.TabIndex = 21;
            this.terminalFilterTextBox.TabStop = false;
            // 
            // profileNameTextBox
            // 
            this.profileNameTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.profileNameTextBox.Enabled = false;
            this.profileNameTextBox.Location = new System.Drawing.Point(133, 11);
            this.profileNameTextBox.Name = "profileNameTextBox";
            this.profileNameTextBox.Size = new System.Drawing.Size(345, 20);
            this.profileNameTextBox.TabIndex = 23;
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.descriptionTextBox.Location = new System.Drawing.Point(0, 201);
            this.descriptionTextBox.Multiline = true;
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.ReadOnly = true;
            this.descriptionTextBox.Size = new System.Drawing.Size(489, 50);
            this.descriptionTextBox.TabIndex = 1;
            // 
            // graphicsPanel
            // 
            this.graphicsPanel.Controls.Add(this.dataTable);
            this.graphicsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphicsPanel.Location = new System.Drawing.Point(0, 0);
            this.graphicsPanel.Name = "graphicsPanel";
            this.graphicsPanel.Size = new System.Drawing.Size(489, 263);
            this.graphicsPanel.TabIndex = 1;
            // 
            // dataTable
            // 
            this.dataTable.AlternatingRowColor = System.Drawing.Color.FromArgb(230, 237, 245);
            this.dataTable.BackColor = System.Drawing.Color.FromArgb(237, 242, 249);
            this.dataTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataTable.EnableToolTips = true;
            this.dataTable.ExtraRowHeight = 4;
            this.dataTable.ForeColor = System.Drawing.Color.FromArgb(14, 66, 121);
            this.dataTable.FullRowSelect = true;
            this.dataTable.GridColor = System.Drawing.Color.FromArgb(210, 210, 210);
            this.dataTable.GridLines = GridLines.Both;
            this.dataTable.GridLineStyle = GridLineStyle.Dot;
            this.dataTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            this.dataTable.Location = new System.Drawing.Point(0, 0);
            this.dataTable.MultiSelect = true;
            this.dataTable.Name = "dataTable";
            this.dataTable.SelectionBackColor = System.Drawing.Color.FromArgb(169, 183, 201);
            this.dataTable.SelectionForeColor = System.Drawing.Color.FromArgb(14, 66, 121);
            this.dataTable.Size = new System.Drawing.Size(489, 263);
            this.dataTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.dataTable.TabIndex = 0;
            this.dataTable.Text = "dataTable";
            this.dataTable.ToolTipAutomaticDelay = 100;
            this.dataTable.ToolTipAutoPopDelay = 100;
            this.dataTable.ToolTipInitialDelay = 100;
            this.dataTable.UnfocusedSelectionBackColor = System.Drawing.Color.FromArgb(201, 210, 221);
            this.dataTable.UnfocusedSelectionForeColor = System.Drawing.Color.FromArgb(14, 66, 121);
            // 
            // actionHeaderGroup
            // 
            this.actionHeaderGroup.ButtonSpecs.Add(this.goFilterButton);
            this.actionHeaderGroup.Controls.Add(this.dateToFilterBox);
            this.actionHeaderGroup.Controls.Add(this.dateFromFilterBox);
            this.actionHeaderGroup.Controls.Add(dateToFilterLabel);
            this.actionHeaderGroup.Controls.Add(dateFromFilterLabel);
            this.actionHeaderGroup.Controls.Add(dateRangeFilterLabel);
            this.actionHeaderGroup.Controls.Add(this.getReportButton);
            this.actionHeaderGroup.Controls.Add(this.exportButton);
            this.actionHeaderGroup.Controls.Add(this.saveButton);
            this.actionHeaderGroup.Controls.Add(this.copyButton);
            this.actionHeaderGroup.Controls.Add(this.profileComboBox);
            this.actionHeaderGroup.Controls.Add(this.createButton);
            this.actionHeaderGroup.Controls.Add(this.deleteButton);
            this.actionHeaderGroup.Controls.Add(reportSelectLabel);
            this.actionHeaderGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.actionHeaderGroup.HeaderVisibleSecondary = false;
            this.actionHeaderGroup.Location = new System.Drawing.Point(0, 0);
            this.actionHeaderGroup.Name = "actionHeaderGroup";
            this.actionHeaderGroup.Size = new System.Drawing.Size(188, 441);
            this.actionHeaderGroup.TabIndex = 1;
            this.actionHeaderGroup.ValuesPrimary.Heading = " Действия";
            this.actionHeaderGroup.ValuesPrimary.Image = null;
            // 
            // goFilterButton
            // 
            this.goFilterButton.ColorMap = System.Drawing.Color.Empty;
            this.goFilterButton.Image = Properties.Resources.Go;
            this.goFilterButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // dateToFilterBox
            // 
            this.dateToFilterBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dateToFilterBox.CustomFormat = "dd MMMM yyyy";
            this.dateToFilterBox.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateToFilterBox.Location = new System.Drawing.Point(59, 349);
            this.dateToFilterBox.Name = "dateToFilterBox";
            this.dateToFilterBox.Size = new System.Drawing.Size(120, 20);
            this.dateToFilterBox.TabIndex = 28;
            // 
            // dateFromFilterBox
            // 
            this.dateFromFilterBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dateFromFilterBox.CustomFormat = "dd MMMM yyyy";
            this.dateFromFilterBox.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateFromFilterBox.Location = new System.Drawing.Point(59, 324);
            this.dateFromFilterBox.Name = "dateFromFilterBox";
            this.dateFromFilterBox.Size = new System.Drawing.Size(120, 20);
            this.dateFromFilterBox.TabIndex = 27;
            // 
            // getReportButton
            // 
            this.getReportButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.getReportButton.Location = new System.Drawing.Point(10, 375);
            this.getReportButton.Name = "getReportButton";
            this.getReportButton.Size = new System.Drawing.Size(169, 25);
            this.getReportButton.TabIndex = 25;
            this.getReportButton.Values.Text = "Получить отчет";
            this.getReportButton.Click += new System.EventHandler(this.getReportButton_Click);
            // 
            // exportButton
            // 
            this.exportButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.exportButton.Enabled = false;
            this.exportButton.Location = new System.Drawing.Point(10, 406);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(169, 25);
            this.exportButton.TabIndex = 24;
            this.exportButton.Values.Text = "Экспорт в Exel";
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.saveButton.Enabled = false;
            this.saveButton.Location = new System.Drawing.Point(10, 229);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(169, 25);
            this.saveButton.TabIndex = 21;
            this.saveButton.Values.Text = "Сохранить отчет";
            this.saveButton.Click += new System.EventHandler(this.profileSaveButton_Click);
            // 
            // copyButton
            // 
            this.copyButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.copyButton.Enabled = false;
            this.copyButton.Location = new System.Drawing.Point(10, 181);
            this.copyButton.Name = "copyButton";
            this.copyButton.Size = new System.Drawing.Size(169, 25);
            this.copyButton.TabIndex = 20;
            this.copyButton.Values.Text = "Скопировать отчет";
            this.copyButton.Click += new System.EventHandler(this.copyButton_Click);
            // 
            // profileComboBox
            // 
            this.profileComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.profileComboBox.FormattingEnabled = true;
            this.profileComboBox.Location = new System.Drawing.Point(10, 60);
            this.profileComboBox.Name = "profileComboBox";
            this.profileComboBox.Size = new System.Drawing.Size(169, 21);
            this.profileComboBox.TabIndex = 19;
            this.profileComboBox.SelectedIndexChanged += new System.EventHandler(this.profileComboBox_SelectedIndexChanged);
            this.profileComboBox.Click += new System.EventHandler(this.profileComboBox_SelectedIndexChanged);
            // 
            // createButton
            // 
            this.createButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.createButton.Enabled = false;
            this.createButton.Location = new System.Drawing.Point(10, 119);
            this.createButton.Name = "createButton";
            this.createButton.Size = new System.Drawing.Size(169, 25);
            this.createButton.TabIndex = 17;
            this.createButton.Values.Text = "Создать новый отчет";
            this.createButton.Click += new System.EventHandler(this.createButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.deleteButton.Enabled = false;
            this.deleteButton.Location = new System.Drawing.Point(10, 150);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(169, 25);
            this.deleteButton.TabIndex = 16;
            this.deleteButton.Values.Text = "Удалить отчет";
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // typeColumn
            // 
            this.typeColumn.Sortable = false;
            this.typeColumn.Text = "Тип";
            // 
            // descriptionColumn
            // 
            this.descriptionColumn.Sortable = false;
            this.descriptionColumn.Text = "Описание";
            this.descriptionColumn.Width = 150;
            // 
            // terminalColumn
            // 
            this.terminalColumn.Sortable = false;
            this.terminalColumn.Text = "Терминалы";
            // 
            // operatorsColumn
            // 
            this.operatorsColumn.Sortable = false;
            this.operatorsColumn.Text = "Опреаторы";
            // 
            // colorColumn
            // 
            this.colorColumn.Sortable = false;
            this.colorColumn.Text = "Цвет";
            // 
            // renderColumn
            // 
            this.renderColumn.Sortable = false;
            this.renderColumn.Text = "Визуализация";
            // 
            // parameterColumn
            // 
            this.parameterColumn.Editable = false;
            this.parameterColumn.Resizable = false;
            this.parameterColumn.Selectable = false;
            this.parameterColumn.Sortable = false;
            this.parameterColumn.Text = "Параметр";
            this.parameterColumn.Width = 120;
            // 
            // valueColumn
            // 
            this.valueColumn.Editable = false;
            this.valueColumn.Resizable = false;
            this.valueColumn.Selectable = false;
            this.valueColumn.Sortable = false;
            this.valueColumn.Text = "Значение";
            this.valueColumn.Width = 60;
            // 
            // ReportsManagementTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "ReportsManagementTab";
            this.Size = new System.Drawing.Size(681, 518);
            ((ISupportInitialize)(reportSelectLabel)).EndInit();
            ((ISupportInitialize)(subdealerLabel)).EndInit();
            ((ISupportInitialize)(reportNameLabel)).EndInit();
            ((ISupportInitialize)(reportBuilderLabel)).EndInit();
            ((ISupportInitialize)(dateToFilterLabel)).EndInit();
            ((ISupportInitialize)(dateFromFilterLabel)).EndInit();
            ((ISupportInitialize)(dateRangeFilterLabel)).EndInit();
            ((ISupportInitialize)(terminalFilterLabel)).EndInit();
            ((ISupportInitialize)(this.bottomMostPanel)).EndInit();
            this.bottomMostPanel.ResumeLayout(false);
            ((ISupportInitialize)(this.sideBarContainer.Panel1)).EndInit();
            this.sideBarContainer.Panel1.ResumeLayout(false);
            ((ISupportInitialize)(this.sideBarContainer.Panel2)).EndInit();
            this.sideBarContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.sideBarContainer)).EndInit();
            this.sideBarContainer.ResumeLayout(false);
            ((ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).EndInit();
            this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
            this.kryptonSplitContainer1.Panel1.PerformLayout();
            ((ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).EndInit();
            this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
            this.kryptonSplitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.selectTerminalsFilterButton)).EndInit();
            this.graphicsPanel.ResumeLayout(false);
            ((ISupportInitialize)(this.dataTable)).EndInit();
            ((ISupportInitialize)(this.actionHeaderGroup)).EndInit();
            this.actionHeaderGroup.ResumeLayout(false);
            this.actionHeaderGroup.PerformLayout();
            ((ISupportInitialize)(this.getReportButton)).EndInit();
            ((ISupportInitialize)(this.exportButton)).EndInit();
            ((ISupportInitialize)(this.saveButton)).EndInit();
            ((ISupportInitialize)(this.copyButton)).EndInit();
            ((ISupportInitialize)(this.createButton)).EndInit();
            ((ISupportInitialize)(this.deleteButton)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region Stuff
        /// <summary>
        /// Reloads profiles and subdealers only; the report grid keeps its current content, and no
        /// report is fetched.
        /// </summary>
        public void UpdateTable()
        {            
            transactionType = TransactionType.PreCache;
            RunTransaction();
        }

		/// <summary>
		/// The base class takes this as its GagParent: the left side of the outer split with the
		/// editor and grid, not the action panel.
		/// </summary>
		protected override Control GagParent
        {
			get { return sideBarContainer.Panel1; } 
		}
	    #endregion

        #region Transactions
        /// <summary>
        /// Runs in two passes. The first switch turns profile actions into PreCache so the second
        /// switch reloads profiles and subdealers after them. ProfileUpdate and GraphicUpdate make
        /// no remote call and reuse the existing caches.
        /// </summary>
        protected override void DoTransaction()
        {
            // Cleared on every run so a message from an earlier failure does not outlive a later
            // run.
            errorMessage = "";

            try
            {
                // First pass: profile actions only adjust selectedProfileName locally and then
                // fall through to a reload, so the server is not called with the new name here.
                switch (transactionType)
                {
                    case TransactionType.ProfileAdd:
                        
                        // The name carries the time to the second, so two adds within one second
                        // produce the same name.
                        var addProfileMask = 
                            "Профиль " + System.DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss");
                        
                        // Because nothing is sent, the reload lists this name only if the server
                        // already has it; otherwise OnSwitchProfile falls back to the first listed
                        // profile.
                        selectedProfileName = addProfileMask;
                        
                        transactionType = TransactionType.PreCache;
                        break;

                    // Nothing from the editor fields is sent; this only reloads.
                    case TransactionType.ProfileSave:
                        
                        transactionType = TransactionType.PreCache;
                        break;

                    case TransactionType.ProfileCopy:
                        
                        // Appends " копия " and a dd-MM-yyyy HH:mm:ss timestamp to the current
                        // name; if no profile is selected, the sentinel text is what gets
                        // extended.
                        var copyProfileMask = 
                            selectedProfileName + " копия " + System.DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss");
                        
                        selectedProfileName = copyProfileMask;
                        
                        transactionType = TransactionType.PreCache;
                        break;

                    case TransactionType.ProfileDelete:
                        
                        // With the sentinel, OnSwitchProfile falls back to the first remaining
                        // profile or hides the editor.
                        selectedProfileName = UndefinedName;
                        
                        transactionType = TransactionType.PreCache;
                        break;
                    
                    // Passes through both switches unchanged, so completion only refreshes the
                    // lists and button states. ProfileUpdate also matches neither switch here and
                    // makes no remote call.
                    case TransactionType.GraphicUpdate:                        
                        break;
                }//end switch

                // Second pass sees the type possibly rewritten above; for example, ProfileCopy
                // arrives here as PreCache.
                switch (transactionType)
                { 
                    case TransactionType.PreCache:
                        
                        // Both caches are replaced together, so completion always sees profiles
                        // and subdealers from the same reload.
                        profilesCache = RemoteServiceProvider.Bridge.GetReportProfiles(
                            (object)RemoteServiceProvider.ClientId);

                        subdealersCache = RemoteServiceProvider.Bridge.GetSubdealersTable(
                            (object)RemoteServiceProvider.ClientId);
                        
                        // After a reload, the completion step takes the ProfileUpdate branch,
                        // which shows the selected profile's name and description.
                        transactionType = TransactionType.ProfileUpdate;
                        break;

                    case TransactionType.GetReport:

                        // The upper bound is midnight after the "to" date, so the last picked day
                        // is fully covered; for example, picking 1 March to 3 March sends 1 March
                        // 00:00 and 4 March 00:00.
                        tableCache = RemoteServiceProvider.Bridge.GetReport(
                            (object)RemoteServiceProvider.ClientId, 
                            filteredTerminals,
                            selectedProfileName, 
                            dateFromFilterBox.Value.Date, dateToFilterBox.Value.Date + System.TimeSpan.FromDays(1));
                        
                        // transactionType stays GetReport so that CompleteTransaction rebuilds the
                        // grid columns.
                        break;
                }//end switch
            }
            catch (System.Exception e)
            {
                // The message is kept for later use, and the exception still propagates out of
                // DoTransaction.
                errorMessage = e.Message;
                throw e;
            }
        }
        
        /// <summary>
        /// Base completion runs first; on failure nothing below runs, so the caches, lists and
        /// controls keep the state of the last successful run.
        /// </summary>
        protected override void CompleteTransaction(bool success)
        {
            base.CompleteTransaction(success);

            if (!success)
            {
                return;
            }

            // Export stays disabled until a report has been fetched; the export handler reads
            // tableCache without checking it.
            exportButton.Enabled = (tableCache != null);

            // Both lists are rebuilt from the caches on every successful completion, including
            // after a report fetch, which does not reload the caches.
            subdealerList = new List<NameIDPair>();

            foreach (DataRow subdealerRow in subdealersCache.Rows)
            {
                // The casts need "SubdealerID" to hold an int; a null value in that column throws
                // here.
                subdealerList.Add(new NameIDPair(
                    subdealerRow["Name"] as string, (int)subdealerRow["SubdealerID"]));
            }

            profileList = new List<NameIDPair>();

            foreach(DataRow profileRow in profilesCache.Rows)
            {
                // The id stored for a profile is its SubdealerID, which GetSubdealerID later looks
                // up by name.
                profileList.Add(new NameIDPair(
                    profileRow["ReportName"] as string, (int)profileRow["SubdealerID"]));
            }

            // The grid accepts input only once a report exists.
            dataTable.Enabled = (tableCache != null);

            // This runs before the switch below because it may replace selectedProfileName with
            // the first profile or the sentinel, and the ProfileUpdate branch must show the name
            // it settles on.
            OnSwitchProfile();
            
            // The type here is whatever DoTransaction left: ProfileUpdate after a reload or a
            // combo change, GetReport after a fetch, or GraphicUpdate, which matches no case.
            switch(transactionType)
            {
                case TransactionType.ProfileUpdate:

                    profileNameTextBox.Text = selectedProfileName;
                    foreach (DataRow row in profilesCache.Rows)
                    {
                        if (((row["ReportName"]) as string) == selectedProfileName)
                        {
                            // Splits on '\n' only. If several profiles share the name, the last
                            // one's description is shown.
                            this.descriptionTextBox.Lines = ((row["Description"]) as string).Split('\n');
                        }
                    }
                    break;

                // Columns are recreated on each fetch, so a report with a different column set
                // replaces the previous layout. Headers are left empty.
                case TransactionType.GetReport:

                    // Конструирование колонок
                    
                    var cModel = new ColumnModel();            
                    var cList = new List<Column>();
                    var nList = new Dictionary<int, string>();
                    var cnt = 0;
                    
                    // One untitled, read-only column per column of the result, in the same order.
                    // nList maps each position to the source column name for the XPDataTable
                    // binding.
                    foreach (System.Data.DataColumn column in tableCache.Columns)
                    {          
                        var c = new TextColumn();
                        c.Alignment = ColumnAlignment.Center;
                        c.Editable = false;
                        c.Resizable = true;
                        c.Selectable = false;
                        c.Sortable = false;
                        c.Text = "";
                        
                        cList.Add(c);

                        nList[cnt++] = column.ColumnName;
                    }

                    // The column model and name map are assigned before DataTable, so the table is
                    // attached only once its columns are in place.
                    cModel.Columns.AddRange(cList.ToArray());
                    
                    dataTable.ColumnModel = cModel;

                    dataTable.ColumnsNameMap = nList;

                    dataTable.DataTable = tableCache;

                    break;

            }//end switch            
        }
        #endregion
            
        #region Routines
        private System.Data.DataTable GetProfileDataTable()
        {
            var table = new DataTable();
            
            return table;
        }
        
        /// <summary>
        /// Sentinel for "no profile selected", compared by value; a profile actually named like
        /// this would count as none.
        /// </summary>
        private static string UndefinedName = "$$$$$";
        
        /// <summary>
        /// Pairs a display name with an id; ToString returns the name. For profiles, the id is the
        /// profile's SubdealerID; for subdealers, it is their own id.
        /// </summary>
        private struct NameIDPair
        {
            public string name; 
            public int id;
            
            public NameIDPair(string n, int i)
            { 
                name = n;
                id = i;
            }

            public override string ToString()
            {
                return name;
            }
        }
        
        private struct ProfileListData
        {
            public string type;
            public int behavior;
            public string description;
            public string[] zoom;
            
            public ProfileListData(string t, int b, string d, string[] z)
            {
                this.type = t;
                this.behavior = b;
                this.description = d;
                this.zoom = z;
            }
        }
        
        /// <summary>
        /// Refills the profile combo from profileList and decides which profile is current. It then
        /// enables or disables the editor and buttons from that choice and rebuilds the subdealer
        /// combo for it. Called on every successful completion.
        /// </summary>
        private void OnSwitchProfile()
        {
            // Update profile selector
            this.profileComboBox.Items.Clear();
            
            // With no profileList yet, the sentinel makes the checks below end in the "no profile"
            // branch.
            string newNameString = UndefinedName;

            if (profileList != null)
            {
                foreach (NameIDPair n in profileList)
                {
                    profileComboBox.Items.Add(n.name); 
                }

                newNameString = selectedProfileName;
            }

            // Keeps the current name if it is still listed, otherwise falls back to the first
            // profile, otherwise to the sentinel.
            if (profileComboBox.Items.Contains(newNameString))
            {
                // Setting the same name again leaves selectedProfileName unchanged, so the combo
                // handler's comparison starts no transaction.
                profileComboBox.SelectedItem = newNameString;
            }
            else if (profileComboBox.Items.Count > 0)
            {
                profileComboBox.SelectedItem = profileComboBox.Items[0];
                selectedProfileName = profileComboBox.SelectedItem as string;
            }
            else
            {
                selectedProfileName = UndefinedName;
            }

            // An empty list disables the selector, so the user cannot pick anything until a reload
            // brings profiles.
            profileComboBox.Enabled = (profileComboBox.Items.Count > 0);
            
            // The sentinel alone decides whether the editor area and the delete, copy and save
            // buttons are available.
            kryptonSplitContainer1.Visible = (selectedProfileName != UndefinedName);
            deleteButton.Enabled = (selectedProfileName != UndefinedName);
            copyButton.Enabled = (selectedProfileName != UndefinedName);
            saveButton.Enabled = (selectedProfileName != UndefinedName);
            
            if (selectedProfileName != UndefinedName)
            {
                // Rebuilt from scratch each time so the selection reflects only the current
                // profile.
                this.profileSubdealerComboBox.Items.Clear();
                this.profileSubdealerComboBox.SelectedItem = null;
                // The id is the profile's SubdealerID. It is -1 when no profile has this name, so
                // no subdealer matches unless one has id -1.
                int sID = GetSubdealerID(selectedProfileName);

                foreach (NameIDPair n in subdealerList)
                {
                    this.profileSubdealerComboBox.Items.Add(n.name);

                    if (n.id == sID)
                    {
                        // Selects the item just added. If several subdealers share the id, the
                        // last one stays selected.
                        this.profileSubdealerComboBox.SelectedItem = this.profileSubdealerComboBox.Items[this.profileSubdealerComboBox.Items.Count - 1];
                    }
                }

                // Editable only with the right to manage subdealers and when the profile's
                // subdealer was found.
                this.profileSubdealerComboBox.Enabled =
                    RemoteServiceProvider.AllowManageSubdealers &&
                    ( this.profileSubdealerComboBox.SelectedItem != null );
            }
        }

        /// <summary>
        /// Linear search over profileList, where the first match wins. It is only reached after
        /// OnSwitchProfile found a listed profile, so profileList is set. For example, names ["A",
        /// "B"] with ids [3, 7] give 7 for "B" and -1 for "C".
        /// </summary>
        private int GetSubdealerID(string name)
        {
            foreach (NameIDPair p in profileList)
            {
                if (p.name == name)
                {
                    return p.id;
                }
            }

            return -1;
        }
        #endregion

        #region Events
        private void profileComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Click is routed here too; the comparison makes a click without a new choice start no
            // transaction.
            if (selectedProfileName != (profileComboBox.SelectedItem as string))
            {
                // ProfileUpdate makes no remote call; completion shows the new name, description
                // and subdealer from the existing caches.
                selectedProfileName = profileComboBox.SelectedItem as string;
                transactionType = TransactionType.ProfileUpdate;
                RunTransaction();
            }
        }
        #endregion
        
        /// <summary>
        /// Current profile name. Set by the combo, add, copy, delete and OnSwitchProfile, then sent
        /// as the report name by GetReport and used in the export file name.
        /// </summary>
        private string selectedProfileName = UndefinedName;

        // Состояния транзакции
        private enum TransactionType : int
        {
            PreCache = 0,
            ProfileUpdate,
            ProfileAdd,
            ProfileSave,
            ProfileCopy,
            ProfileDelete,
            GraphicUpdate,
            GetReport
        };

        #region Data storages
        // Кэш DataTable
        private DataTable tableCache;

        // Кэш списка профилей
        private DataTable profilesCache;
        
        // Кэш субдилеров
        private DataTable subdealersCache;

        /// <summary>
        /// Null until the first successful completion; both lists are rebuilt from profilesCache
        /// and subdealersCache each time.
        /// </summary>
        private List<NameIDPair> profileList;
        private List<NameIDPair> subdealerList;
        #endregion

        // Наборы фильтров
        private int[] filteredTerminals;

        // Сообщение транзакции
        private string errorMessage;

        // Тип транзакции
        private TransactionType transactionType;

        private void profileSaveButton_Click(object sender, System.EventArgs e)
        {

        }

        private void deleteButton_Click(object sender, System.EventArgs e)
        {

        }

        private void copyButton_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Wired to the Go button in the header group; reloads profiles and subdealers through
        /// UpdateTable.
        /// </summary>
        private void refreshButton_Click(object sender, System.EventArgs e)
        {
            UpdateTable();
        }

        private void createButton_Click(object sender, System.EventArgs e)
        {
            // DoTransaction turns this into a reload after naming the new profile.
            transactionType = TransactionType.ProfileAdd;
            RunTransaction();
        }

        private void deleteGraphicButton_Click(object sender, System.EventArgs e)
        {
            // Graphics
            if (dataTable.SelectedItems.Length > 0)
            {
                dataTable.TableModel.Rows.RemoveRange(dataTable.SelectedItems);
            }
        }

        private void getReportButton_Click(object sender, System.EventArgs e)
        {
            // Sends the current filteredTerminals, selectedProfileName and picker dates; with no
            // profile selected, the sentinel name is what is sent.
            transactionType = ReportsManagementTab.TransactionType.GetReport;
            RunTransaction();            
        }

        private void exportButton_Click(object sender, System.EventArgs e)
        {
            // Формируем промежуточную таблицу
            StringBuilder strBuilder = new StringBuilder();

            // The whole text is built in memory before the dialog opens, so cancelling discards
            // it.
            foreach (DataRow rw in tableCache.Rows)
            {
                string t = "";
                for (int i = 0; i < tableCache.Columns.Count; i++)
                {
                    // Cells are tab-separated and only data rows are written, without column
                    // names. A DBNull cell becomes an empty string.
                    if (i != 0) t += "\t";
                    // Values are appended through string concatenation; for example, a row holding
                    // 5, "abc" and DBNull becomes "5\tabc\t".
                    t += rw[tableCache.Columns[i].ColumnName];
                }
                strBuilder.AppendLine(t);
            }

            // Окно для сохранения таблицы
            try
            {
                var sf = new SaveFileDialog();
                // Only the .xls filter is offered; the file content is the tab-separated text
                // built above.
                sf.Filter = "Exel book|*.xls";
                // The default name is the profile name, a space, then the date as yyyy-MM-dd.
                sf.FileName = selectedProfileName + System.DateTime.Now.ToString(" yyyy-MM-dd");
                // Cancelling returns without writing and without a message.
                if (sf.ShowDialog() != DialogResult.OK) return;

                // Written in code page 1251 without a byte-order mark, so the Cyrillic text is
                // stored as single bytes.
                File.WriteAllText(sf.FileName, strBuilder.ToString(), Encoding.GetEncoding(1251));
            }
            catch (System.Exception exc)
            {
                // Covers failures both of the dialog and of the file write.
                MessageBox.Show("Произошла ошибка при попытке записать Exel-файл.\n" + exc.ToString(), "Ошибка");
            }
        }

        private void selectTerminalsFilterButton_Click(object sender, System.EventArgs e)
        {
            var f = new TerminalSelectionForm();
            // The dialog receives the current selection array before it opens.
            f.Selection = filteredTerminals;
            // On any result other than OK, the filter and its text stay as they were.
            if (f.ShowDialog() == DialogResult.OK)
            {
                // Stored even when the dialog returns null or an empty selection; IsAllSelected
                // takes priority when picking the text.
                filteredTerminals = f.Selection;

                if (f.IsAllSelected)
                {
                    terminalFilterTextBox.Text = Properties.Resources.AllTerminalFilterText;
                }
                else if (f.Selection != null && f.Selection.Length > 0)
                {
                    terminalFilterTextBox.Text = string.Join(", ", f.SelectionNames);
                }
                else
                {
                    terminalFilterTextBox.Text = Properties.Resources.EmptyTerminalFilterText;
                }
            }
        }


	}
}
