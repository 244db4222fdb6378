namespace Elvilix.PaymentProcessing.MonitoringClient
{
    using ComponentFactory.Krypton.Toolkit;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using XPDataTable;
    using XPTable.Events;
    using XPTable.Models;
    using XPTable.Renderers;

    partial class ReportQueriesManagementTab
    {
        #region Components

        private IContainer components;
        private KryptonPanel bottomMostPanel;
        private KryptonSplitContainer sideBarContainer;
        private KryptonButton deleteButton;
        private global::XPDataTable.XPDataTable dataTable;
        private ColumnModel dataColumnModel;
        private TextColumn number;
        private NumberColumn idColumn;
        private KryptonHeaderGroup actionHeaderGroup;
        private TextColumn nameColumn;
        private TextColumn dateToColumn;
        private TextColumn dateFromColumn;

        #endregion
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem cellCopyToolStripMenuItem;
        private Panel fillPanel;
        private KryptonHeaderGroup filterHeaderGroup;
        private ButtonSpecHeaderGroup goFilterButton;
        public DateTimePicker dateToFilterBox;
        public DateTimePicker dateFromFilterBox;
        private bool firstTimeSorting = true;
        private TextColumn loginColumn;
        private DateTimeColumn createColumn;
        private DateTimeColumn executeColumn;
        private DateTimeColumn completeColumn;
        private TextColumn statusColumn;
        private TextColumn terminalColumn;
        private KryptonCheckButton viewActiveCommands;
        private ComboBox datePredefinedFilterBox;
        private TextColumn priorityColumn;
        private TextColumn commentColumn;
        private TextColumn replicaColumn;
        private KryptonButton reportButton;
        private KryptonButton priorityUpButton;
        private KryptonButton priorityDownButton;
        private KryptonButton restartButton;
        private KryptonCheckButton viewMyFilterButton;
        private TextColumn percentColumn;
        private TextColumn remainingColumn;
        private TextColumn emailsColumn;
        private KryptonButton addToTasksButton;
        private ToolStripMenuItem columnToolStripMenuItem;
        private TextColumn emailFormatColumn;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Elvilix.PaymentProcessing.MonitoringClient.ReportQueriesManagementTab));
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer1 = new XPTable.Renderers.DragDropRenderer();
            this.sideBarContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.dataTable = new global::XPDataTable.XPDataTable();
            this.dataColumnModel = new XPTable.Models.ColumnModel();
            this.number = new XPTable.Models.TextColumn();
            this.idColumn = new XPTable.Models.NumberColumn();
            this.priorityColumn = new XPTable.Models.TextColumn();
            this.nameColumn = new XPTable.Models.TextColumn();
            this.createColumn = new XPTable.Models.DateTimeColumn();
            this.executeColumn = new XPTable.Models.DateTimeColumn();
            this.completeColumn = new XPTable.Models.DateTimeColumn();
            this.dateFromColumn = new XPTable.Models.TextColumn();
            this.dateToColumn = new XPTable.Models.TextColumn();
            this.loginColumn = new XPTable.Models.TextColumn();
            this.replicaColumn = new XPTable.Models.TextColumn();
            this.percentColumn = new XPTable.Models.TextColumn();
            this.remainingColumn = new XPTable.Models.TextColumn();
            this.statusColumn = new XPTable.Models.TextColumn();
            this.commentColumn = new XPTable.Models.TextColumn();
            this.emailsColumn = new XPTable.Models.TextColumn();
            this.emailFormatColumn = new XPTable.Models.TextColumn();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cellCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fillPanel = new System.Windows.Forms.Panel();
            this.actionHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.addToTasksButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.restartButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.priorityUpButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.priorityDownButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.reportButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.deleteButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.filterHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.goFilterButton = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.datePredefinedFilterBox = new System.Windows.Forms.ComboBox();
            this.viewMyFilterButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.viewActiveCommands = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.dateToFilterBox = new System.Windows.Forms.DateTimePicker();
            this.dateFromFilterBox = new System.Windows.Forms.DateTimePicker();
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.terminalColumn = new XPTable.Models.TextColumn();
            ComponentFactory.Krypton.Toolkit.KryptonLabel dateRangeFilterLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ComponentFactory.Krypton.Toolkit.KryptonLabel dateToFilterLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ComponentFactory.Krypton.Toolkit.KryptonLabel dateFromFilterLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).BeginInit();
            this.sideBarContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).BeginInit();
            this.sideBarContainer.Panel2.SuspendLayout();
            this.sideBarContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.actionHeaderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionHeaderGroup.Panel)).BeginInit();
            this.actionHeaderGroup.Panel.SuspendLayout();
            this.actionHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup.Panel)).BeginInit();
            this.filterHeaderGroup.Panel.SuspendLayout();
            this.filterHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
            this.bottomMostPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // sideBarContainer
            // 
            this.sideBarContainer.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.sideBarContainer, "sideBarContainer");
            this.sideBarContainer.Name = "sideBarContainer";
            this.sideBarContainer.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // sideBarContainer.Panel1
            // 
            this.sideBarContainer.Panel1.Controls.Add(this.dataTable);
            // 
            // sideBarContainer.Panel2
            // 
            resources.ApplyResources(this.sideBarContainer.Panel2, "sideBarContainer.Panel2");
            this.sideBarContainer.Panel2.Controls.Add(this.fillPanel);
            this.sideBarContainer.Panel2.Controls.Add(this.actionHeaderGroup);
            this.sideBarContainer.Panel2.Controls.Add(this.filterHeaderGroup);
            // 
            // dataTable
            // 
            this.dataTable.AlternatingRowColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.dataTable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataTable.BorderColor = System.Drawing.Color.Black;
            this.dataTable.ColumnModel = this.dataColumnModel;
            this.dataTable.ContextMenuStrip = this.contextMenuStrip;
            this.dataTable.DataMember = null;
            this.dataTable.DataSourceColumnBinder = dataSourceColumnBinder1;
            resources.ApplyResources(this.dataTable, "dataTable");
            dragDropRenderer1.ForeColor = System.Drawing.Color.Red;
            this.dataTable.DragDropRenderer = dragDropRenderer1;
            this.dataTable.EnableHeaderContextMenu = false;
            this.dataTable.EnableToolTips = true;
            this.dataTable.ExtraRowHeight = 4;
            this.dataTable.FileNameSettings = null;
            this.dataTable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.dataTable.FullRowSelect = true;
            this.dataTable.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.dataTable.GridLines = XPTable.Models.GridLines.Both;
            this.dataTable.GridLinesContrainedToData = false;
            this.dataTable.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.dataTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dataTable.MultiSelect = true;
            this.dataTable.Name = "dataTable";
            this.dataTable.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.dataTable.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.dataTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.dataTable.TableModel = null;
            this.dataTable.ToolTipAutomaticDelay = 100;
            this.dataTable.ToolTipAutoPopDelay = 10000;
            this.dataTable.ToolTipInitialDelay = 100;
            this.dataTable.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.dataTable.UnfocusedSelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.dataTable.UnfocusedSelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.dataTable.CellGotFocus += new XPTable.Events.CellFocusEventHandler(this.dataTable_CellGotFocus);
            this.dataTable.CellDoubleClick += new XPTable.Events.CellMouseEventHandler(this.dataTable_CellDoubleClick);
            this.dataTable.EndSort += new XPTable.Events.ColumnEventHandler(this.dataTable_EndSort);
            this.dataTable.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.dataTable_SelectionChanged);
            this.dataTable.Click += new System.EventHandler(this.dataTable_Click);
            // 
            // dataColumnModel
            // 
            this.dataColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.number,
            this.idColumn,
            this.priorityColumn,
            this.nameColumn,
            this.createColumn,
            this.executeColumn,
            this.completeColumn,
            this.dateFromColumn,
            this.dateToColumn,
            this.loginColumn,
            this.replicaColumn,
            this.percentColumn,
            this.remainingColumn,
            this.statusColumn,
            this.commentColumn,
            this.emailsColumn,
            this.emailFormatColumn});
            this.dataColumnModel.HeaderHeight = 30;
            // 
            // number
            // 
            resources.ApplyResources(this.number, "number");
            this.number.Editable = false;
            this.number.IsTextTrimmed = false;
            this.number.Resizable = false;
            this.number.Selectable = false;
            this.number.Sortable = false;
            // 
            // idColumn
            // 
            resources.ApplyResources(this.idColumn, "idColumn");
            this.idColumn.Editable = false;
            this.idColumn.IsTextTrimmed = true;
            this.idColumn.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.idColumn.Sortable = false;
            // 
            // priorityColumn
            // 
            this.priorityColumn.Editable = false;
            this.priorityColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.priorityColumn, "priorityColumn");
            // 
            // nameColumn
            // 
            this.nameColumn.Editable = false;
            this.nameColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.nameColumn, "nameColumn");
            // 
            // createColumn
            // 
            resources.ApplyResources(this.createColumn, "createColumn");
            this.createColumn.Editable = false;
            this.createColumn.IsTextTrimmed = true;
            this.createColumn.ShowDropDownButton = false;
            // 
            // executeColumn
            // 
            resources.ApplyResources(this.executeColumn, "executeColumn");
            this.executeColumn.Editable = false;
            this.executeColumn.IsTextTrimmed = true;
            this.executeColumn.ShowDropDownButton = false;
            // 
            // completeColumn
            // 
            resources.ApplyResources(this.completeColumn, "completeColumn");
            this.completeColumn.Editable = false;
            this.completeColumn.IsTextTrimmed = true;
            this.completeColumn.ShowDropDownButton = false;
            // 
            // dateFromColumn
            // 
            this.dateFromColumn.Editable = false;
            this.dateFromColumn.IsTextTrimmed = true;
            this.dateFromColumn.Sortable = false;
            resources.ApplyResources(this.dateFromColumn, "dateFromColumn");
            // 
            // dateToColumn
            // 
            this.dateToColumn.Editable = false;
            this.dateToColumn.IsTextTrimmed = true;
            this.dateToColumn.Sortable = false;
            resources.ApplyResources(this.dateToColumn, "dateToColumn");
            // 
            // loginColumn
            // 
            this.loginColumn.Editable = false;
            this.loginColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.loginColumn, "loginColumn");
            // 
            // replicaColumn
            // 
            this.replicaColumn.Editable = false;
            this.replicaColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.replicaColumn, "replicaColumn");
            // 
            // percentColumn
            // 
            resources.ApplyResources(this.percentColumn, "percentColumn");
            this.percentColumn.Editable = false;
            this.percentColumn.IsTextTrimmed = false;
            // 
            // remainingColumn
            // 
            this.remainingColumn.Editable = false;
            this.remainingColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.remainingColumn, "remainingColumn");
            // 
            // statusColumn
            // 
            this.statusColumn.Editable = false;
            this.statusColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.statusColumn, "statusColumn");
            // 
            // commentColumn
            // 
            this.commentColumn.Editable = false;
            this.commentColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.commentColumn, "commentColumn");
            // 
            // emailsColumn
            // 
            this.emailsColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.emailsColumn, "emailsColumn");
            // 
            // emailFormatColumn
            // 
            this.emailFormatColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.emailFormatColumn, "emailFormatColumn");
            // 
            // contextMenuStrip
            // 
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.cellCopyToolStripMenuItem,
            this.columnToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip1";
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // cellCopyToolStripMenuItem
            // 
            this.cellCopyToolStripMenuItem.Name = "cellCopyToolStripMenuItem";
            resources.ApplyResources(this.cellCopyToolStripMenuItem, "cellCopyToolStripMenuItem");
            this.cellCopyToolStripMenuItem.Click += new System.EventHandler(this.cellCopyToolStripMenuItem_Click);
            // 
            // columnToolStripMenuItem
            // 
            this.columnToolStripMenuItem.Name = "columnToolStripMenuItem";
            resources.ApplyResources(this.columnToolStripMenuItem, "columnToolStripMenuItem");
            this.columnToolStripMenuItem.Click += new System.EventHandler(this.columnToolStripMenuItem_Click);
            // 
            // fillPanel
            // 
            this.fillPanel.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.fillPanel, "fillPanel");
            this.fillPanel.Name = "fillPanel";
            // 
            // actionHeaderGroup
            // 
            resources.ApplyResources(this.actionHeaderGroup, "actionHeaderGroup");
            this.actionHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.actionHeaderGroup.HeaderVisibleSecondary = false;
            this.actionHeaderGroup.Name = "actionHeaderGroup";
            this.actionHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // actionHeaderGroup.Panel
            // 
            this.actionHeaderGroup.Panel.Controls.Add(this.addToTasksButton);
            this.actionHeaderGroup.Panel.Controls.Add(this.restartButton);
            this.actionHeaderGroup.Panel.Controls.Add(this.priorityUpButton);
            this.actionHeaderGroup.Panel.Controls.Add(this.priorityDownButton);
            this.actionHeaderGroup.Panel.Controls.Add(this.reportButton);
            this.actionHeaderGroup.Panel.Controls.Add(this.deleteButton);
            this.actionHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.Black;
            this.actionHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.Black;
            this.actionHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Yellow;
            this.actionHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.White;
            this.actionHeaderGroup.ValuesPrimary.Heading = resources.GetString("actionHeaderGroup.ValuesPrimary.Heading");
            this.actionHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("actionHeaderGroup.ValuesPrimary.Image")));
            // 
            // addToTasksButton
            // 
            resources.ApplyResources(this.addToTasksButton, "addToTasksButton");
            this.addToTasksButton.Name = "addToTasksButton";
            this.addToTasksButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.addToTasksButton.Values.Text = resources.GetString("addToTasksButton.Values.Text");
            this.addToTasksButton.Click += new System.EventHandler(this.addToTasksButton_Click);
            // 
            // restartButton
            // 
            resources.ApplyResources(this.restartButton, "restartButton");
            this.restartButton.Name = "restartButton";
            this.restartButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.restartButton.Values.Text = resources.GetString("restartButton.Values.Text");
            this.restartButton.Click += new System.EventHandler(this.restartButton_Click);
            // 
            // priorityUpButton
            // 
            resources.ApplyResources(this.priorityUpButton, "priorityUpButton");
            this.priorityUpButton.Name = "priorityUpButton";
            this.priorityUpButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.priorityUpButton.Values.Text = resources.GetString("priorityUpButton.Values.Text");
            this.priorityUpButton.Click += new System.EventHandler(this.priorityUpButton_Click);
            // 
            // priorityDownButton
            // 
            resources.ApplyResources(this.priorityDownButton, "priorityDownButton");
            this.priorityDownButton.Name = "priorityDownButton";
            this.priorityDownButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.priorityDownButton.Values.Text = resources.GetString("priorityDownButton.Values.Text");
            this.priorityDownButton.Click += new System.EventHandler(this.priorityDownButton_Click);
            // 
            // reportButton
            // 
            resources.ApplyResources(this.reportButton, "reportButton");
            this.reportButton.Name = "reportButton";
            this.reportButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.reportButton.Values.Text = resources.GetString("reportButton.Values.Text");
            this.reportButton.Click += new System.EventHandler(this.reportButton_Click);
            // 
            // deleteButton
            // 
            resources.ApplyResources(this.deleteButton, "deleteButton");
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.deleteButton.Values.Text = resources.GetString("deleteButton.Values.Text");
            this.deleteButton.Click += new System.EventHandler(this.openFileButton_Click);
            // 
            // filterHeaderGroup
            // 
            this.filterHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.goFilterButton});
            resources.ApplyResources(this.filterHeaderGroup, "filterHeaderGroup");
            this.filterHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.filterHeaderGroup.HeaderVisibleSecondary = false;
            this.filterHeaderGroup.Name = "filterHeaderGroup";
            this.filterHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // filterHeaderGroup.Panel
            // 
            this.filterHeaderGroup.Panel.Controls.Add(this.datePredefinedFilterBox);
            this.filterHeaderGroup.Panel.Controls.Add(this.viewMyFilterButton);
            this.filterHeaderGroup.Panel.Controls.Add(this.viewActiveCommands);
            this.filterHeaderGroup.Panel.Controls.Add(this.dateToFilterBox);
            this.filterHeaderGroup.Panel.Controls.Add(this.dateFromFilterBox);
            this.filterHeaderGroup.Panel.Controls.Add(dateRangeFilterLabel);
            this.filterHeaderGroup.Panel.Controls.Add(dateToFilterLabel);
            this.filterHeaderGroup.Panel.Controls.Add(dateFromFilterLabel);
            this.filterHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(202)))), ((int)(((byte)(45)))));
            this.filterHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Black;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.Black;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Haettenschweiler", 14.25F);
            this.filterHeaderGroup.ValuesPrimary.Heading = resources.GetString("filterHeaderGroup.ValuesPrimary.Heading");
            this.filterHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("filterHeaderGroup.ValuesPrimary.Image")));
            // 
            // goFilterButton
            // 
            this.goFilterButton.Image = global::Elvilix.PaymentProcessing.MonitoringClient.Properties.Resources.Go;
            this.goFilterButton.UniqueName = "AD5DFA05C64245DEF68533C7A8108816";
            // 
            // datePredefinedFilterBox
            // 
            resources.ApplyResources(this.datePredefinedFilterBox, "datePredefinedFilterBox");
            this.datePredefinedFilterBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.datePredefinedFilterBox.FormattingEnabled = true;
            this.datePredefinedFilterBox.Items.AddRange(new object[] {
            resources.GetString("datePredefinedFilterBox.Items"),
            resources.GetString("datePredefinedFilterBox.Items1"),
            resources.GetString("datePredefinedFilterBox.Items2"),
            resources.GetString("datePredefinedFilterBox.Items3"),
            resources.GetString("datePredefinedFilterBox.Items4"),
            resources.GetString("datePredefinedFilterBox.Items5"),
            resources.GetString("datePredefinedFilterBox.Items6"),
            resources.GetString("datePredefinedFilterBox.Items7")});
            this.datePredefinedFilterBox.Name = "datePredefinedFilterBox";
            this.datePredefinedFilterBox.SelectedIndexChanged += new System.EventHandler(this.datePredefinedFilterBox_SelectedIndexChanged);
            // 
            // viewMyFilterButton
            // 
            resources.ApplyResources(this.viewMyFilterButton, "viewMyFilterButton");
            this.viewMyFilterButton.Name = "viewMyFilterButton";
            this.viewMyFilterButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.viewMyFilterButton.Values.Text = resources.GetString("viewMyFilterButton.Values.Text");
            this.viewMyFilterButton.Click += new System.EventHandler(this.viewMyFilterButton_Click);
            // 
            // viewActiveCommands
            // 
            resources.ApplyResources(this.viewActiveCommands, "viewActiveCommands");
            this.viewActiveCommands.Name = "viewActiveCommands";
            this.viewActiveCommands.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.viewActiveCommands.Values.Text = resources.GetString("viewActiveCommands.Values.Text");
            this.viewActiveCommands.Click += new System.EventHandler(this.viewActiveCommands_Click);
            // 
            // dateToFilterBox
            // 
            resources.ApplyResources(this.dateToFilterBox, "dateToFilterBox");
            this.dateToFilterBox.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateToFilterBox.Name = "dateToFilterBox";
            // 
            // dateFromFilterBox
            // 
            resources.ApplyResources(this.dateFromFilterBox, "dateFromFilterBox");
            this.dateFromFilterBox.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateFromFilterBox.Name = "dateFromFilterBox";
            this.dateFromFilterBox.ValueChanged += new System.EventHandler(this.dateFromFilterBox_ValueChanged);
            // 
            // dateRangeFilterLabel
            // 
            resources.ApplyResources(dateRangeFilterLabel, "dateRangeFilterLabel");
            dateRangeFilterLabel.Name = "dateRangeFilterLabel";
            dateRangeFilterLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            dateRangeFilterLabel.TabStop = false;
            dateRangeFilterLabel.Values.Text = resources.GetString("dateRangeFilterLabel.Values.Text");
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
            this.bottomMostPanel.Controls.Add(this.sideBarContainer);
            resources.ApplyResources(this.bottomMostPanel, "bottomMostPanel");
            this.bottomMostPanel.Name = "bottomMostPanel";
            // 
            // terminalColumn
            // 
            this.terminalColumn.IsTextTrimmed = false;
            // 
            // ReportQueriesManagementTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "ReportQueriesManagementTab";
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).EndInit();
            this.sideBarContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).EndInit();
            this.sideBarContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).EndInit();
            this.sideBarContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.actionHeaderGroup.Panel)).EndInit();
            this.actionHeaderGroup.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.actionHeaderGroup)).EndInit();
            this.actionHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup.Panel)).EndInit();
            this.filterHeaderGroup.Panel.ResumeLayout(false);
            this.filterHeaderGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup)).EndInit();
            this.filterHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
            this.bottomMostPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private enum TransactionType
        {
            TableUpdate,
            DeleteCommands,
            GetReport,
            UpdatePriority,
            RestartQuery
        }

        private enum columnType { Number, ReportID, Priority, Name, InitializeDateTime, ExecuteDateTime, CompleteDateTime, DateFrom, DateTo, Login, Replica, ProgressPercent, ProgressTime, Status, Comment, Emails, EmailFormat, Compress, Last }
    }
}
