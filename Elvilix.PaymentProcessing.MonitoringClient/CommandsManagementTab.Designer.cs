namespace Elvilix.PaymentProcessing.MonitoringClient
{
    partial class CommandsManagementTab
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandsManagementTab));
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer1 = new XPTable.Renderers.DragDropRenderer();
            this.sideBarContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.dataTable = new XPDataTable.XPDataTable();
            this.dataColumnModel = new XPTable.Models.ColumnModel();
            this.number = new XPTable.Models.TextColumn();
            this.terminalColumn = new XPTable.Models.TextColumn();
            this.createColumn = new XPTable.Models.DateTimeColumn();
            this.commandColumn = new XPTable.Models.TextColumn();
            this.statusColumn = new XPTable.Models.TextColumn();
            this.completeColumn = new XPTable.Models.DateTimeColumn();
            this.loginColumn = new XPTable.Models.TextColumn();
            this.idColumn = new XPTable.Models.NumberColumn();
            this.dataColumn = new XPTable.Models.TextColumn();
            this.userIPColumn = new XPTable.Models.TextColumn();
            this.userPCNameColumn = new XPTable.Models.TextColumn();
            this.userLoginColumn = new XPTable.Models.TextColumn();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cellCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fillPanel = new System.Windows.Forms.Panel();
            this.actionHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.deleteButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.filterHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.goFilterButton = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.datePredefinedFilterBox = new System.Windows.Forms.ComboBox();
            this.viewActiveCommands = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.dateToFilterBox = new System.Windows.Forms.DateTimePicker();
            this.dateFromFilterBox = new System.Windows.Forms.DateTimePicker();
            this.selectTerminalsFilterButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.terminalFilterTextBox = new System.Windows.Forms.TextBox();
            this.terminalFilterLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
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
            this.dataTable.ToolTipAutoPopDelay = 100;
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
            this.terminalColumn,
            this.createColumn,
            this.commandColumn,
            this.statusColumn,
            this.completeColumn,
            this.loginColumn,
            this.idColumn,
            this.dataColumn,
            this.userIPColumn,
            this.userPCNameColumn,
            this.userLoginColumn});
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
            // terminalColumn
            // 
            this.terminalColumn.Editable = false;
            this.terminalColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.terminalColumn, "terminalColumn");
            // 
            // createColumn
            // 
            resources.ApplyResources(this.createColumn, "createColumn");
            this.createColumn.Editable = false;
            this.createColumn.IsTextTrimmed = true;
            this.createColumn.ShowDropDownButton = false;
            // 
            // commandColumn
            // 
            this.commandColumn.Editable = false;
            this.commandColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.commandColumn, "commandColumn");
            // 
            // statusColumn
            // 
            this.statusColumn.Editable = false;
            this.statusColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.statusColumn, "statusColumn");
            // 
            // completeColumn
            // 
            resources.ApplyResources(this.completeColumn, "completeColumn");
            this.completeColumn.Editable = false;
            this.completeColumn.IsTextTrimmed = true;
            this.completeColumn.ShowDropDownButton = false;
            // 
            // loginColumn
            // 
            this.loginColumn.Editable = false;
            this.loginColumn.IsTextTrimmed = true;
            resources.ApplyResources(this.loginColumn, "loginColumn");
            // 
            // idColumn
            // 
            this.idColumn.Editable = false;
            this.idColumn.IsTextTrimmed = true;
            this.idColumn.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            resources.ApplyResources(this.idColumn, "idColumn");
            // 
            // dataColumn
            // 
            this.dataColumn.Editable = false;
            this.dataColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.dataColumn, "dataColumn");
            // 
            // userIPColumn
            // 
            this.userIPColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.userIPColumn, "userIPColumn");
            // 
            // userPCNameColumn
            // 
            this.userPCNameColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.userPCNameColumn, "userPCNameColumn");
            // 
            // userLoginColumn
            // 
            this.userLoginColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.userLoginColumn, "userLoginColumn");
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
            this.actionHeaderGroup.Panel.Controls.Add(this.deleteButton);
            this.actionHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.Black;
            this.actionHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.Black;
            this.actionHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Yellow;
            this.actionHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.White;
            this.actionHeaderGroup.ValuesPrimary.Heading = resources.GetString("actionHeaderGroup.ValuesPrimary.Heading");
            this.actionHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("actionHeaderGroup.ValuesPrimary.Image")));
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
            this.filterHeaderGroup.Panel.Controls.Add(this.viewActiveCommands);
            this.filterHeaderGroup.Panel.Controls.Add(this.dateToFilterBox);
            this.filterHeaderGroup.Panel.Controls.Add(this.dateFromFilterBox);
            this.filterHeaderGroup.Panel.Controls.Add(dateRangeFilterLabel);
            this.filterHeaderGroup.Panel.Controls.Add(dateToFilterLabel);
            this.filterHeaderGroup.Panel.Controls.Add(this.selectTerminalsFilterButton);
            this.filterHeaderGroup.Panel.Controls.Add(dateFromFilterLabel);
            this.filterHeaderGroup.Panel.Controls.Add(this.terminalFilterTextBox);
            this.filterHeaderGroup.Panel.Controls.Add(this.terminalFilterLabel);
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
            this.goFilterButton.UniqueName = "9A5B2934BABB4579FBA12F1EDB5DDBBB";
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
            this.dateToFilterBox.CloseUp += new System.EventHandler(this.dateToFilterBox_ValueChanged);
            // 
            // dateFromFilterBox
            // 
            resources.ApplyResources(this.dateFromFilterBox, "dateFromFilterBox");
            this.dateFromFilterBox.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateFromFilterBox.Name = "dateFromFilterBox";
            this.dateFromFilterBox.CloseUp += new System.EventHandler(this.dateFromFilterBox_ValueChanged);
            this.dateFromFilterBox.ValueChanged += new System.EventHandler(this.dateFromFilterBox_ValueChanged_1);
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
            // selectTerminalsFilterButton
            // 
            resources.ApplyResources(this.selectTerminalsFilterButton, "selectTerminalsFilterButton");
            this.selectTerminalsFilterButton.Name = "selectTerminalsFilterButton";
            this.selectTerminalsFilterButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.selectTerminalsFilterButton.Values.Text = resources.GetString("selectTerminalsFilterButton.Values.Text");
            this.selectTerminalsFilterButton.Click += new System.EventHandler(this.selectTerminalsFilterButton_Click);
            // 
            // dateFromFilterLabel
            // 
            resources.ApplyResources(dateFromFilterLabel, "dateFromFilterLabel");
            dateFromFilterLabel.Name = "dateFromFilterLabel";
            dateFromFilterLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            dateFromFilterLabel.TabStop = false;
            dateFromFilterLabel.Values.Text = resources.GetString("dateFromFilterLabel.Values.Text");
            // 
            // terminalFilterTextBox
            // 
            resources.ApplyResources(this.terminalFilterTextBox, "terminalFilterTextBox");
            this.terminalFilterTextBox.Name = "terminalFilterTextBox";
            this.terminalFilterTextBox.ReadOnly = true;
            this.terminalFilterTextBox.TabStop = false;
            // 
            // terminalFilterLabel
            // 
            resources.ApplyResources(this.terminalFilterLabel, "terminalFilterLabel");
            this.terminalFilterLabel.Name = "terminalFilterLabel";
            this.terminalFilterLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.terminalFilterLabel.TabStop = false;
            this.terminalFilterLabel.Values.Text = resources.GetString("terminalFilterLabel.Values.Text");
            // 
            // bottomMostPanel
            // 
            this.bottomMostPanel.Controls.Add(this.sideBarContainer);
            resources.ApplyResources(this.bottomMostPanel, "bottomMostPanel");
            this.bottomMostPanel.Name = "bottomMostPanel";
            // 
            // CommandsManagementTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "CommandsManagementTab";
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

        private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer sideBarContainer;
        private ComponentFactory.Krypton.Toolkit.KryptonButton deleteButton;
        private XPDataTable.XPDataTable dataTable;
        private XPTable.Models.ColumnModel dataColumnModel;
        private XPTable.Models.TextColumn number;
        private XPTable.Models.TextColumn commandColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup actionHeaderGroup;
        private XPTable.Models.TextColumn dataColumn;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cellCopyToolStripMenuItem;
        private System.Windows.Forms.Panel fillPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup filterHeaderGroup;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup goFilterButton;
        public System.Windows.Forms.DateTimePicker dateToFilterBox;
        public System.Windows.Forms.DateTimePicker dateFromFilterBox;
        private ComponentFactory.Krypton.Toolkit.KryptonButton selectTerminalsFilterButton;
        private System.Windows.Forms.TextBox terminalFilterTextBox;
        private XPTable.Models.TextColumn loginColumn;
        private XPTable.Models.NumberColumn idColumn;
        private XPTable.Models.DateTimeColumn createColumn;
        private XPTable.Models.DateTimeColumn completeColumn;
        private XPTable.Models.TextColumn statusColumn;
        private XPTable.Models.TextColumn terminalColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton viewActiveCommands;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel terminalFilterLabel;
        private System.Windows.Forms.ComboBox datePredefinedFilterBox;
        private System.Windows.Forms.ToolStripMenuItem columnToolStripMenuItem;
        private XPTable.Models.TextColumn userIPColumn;
        private XPTable.Models.TextColumn userPCNameColumn;
        private XPTable.Models.TextColumn userLoginColumn;
    }
}
