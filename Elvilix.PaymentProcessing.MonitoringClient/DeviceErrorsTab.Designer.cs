namespace Elvilix.PaymentProcessing.MonitoringClient
{
    partial class DeviceErrorsTab
    {
        private System.ComponentModel.IContainer components;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer sideBarContainer;
        private XPDataTable.XPDataTable dataTable;
        private XPTable.Models.ColumnModel dataColumnModel;
        private XPTable.Models.TextColumn numberColumn;
        private XPTable.Models.TextColumn terminalIDColumn;
        private XPTable.Models.ImageColumn deviceImageColumn;
        private XPTable.Models.TextColumn deviceNameColumn;
        private XPTable.Models.TextColumn terminalNameColumn;
        private XPTable.Models.TextColumn errorCodeColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup actionHeaderGroup;
        private XPTable.Models.DateTimeColumn lastHeartbeatColumn;
        private XPTable.Models.DateTimeColumn eventDateTimeColumn;
        private XPTable.Models.TextColumn errorDescriptionColumn;
        private System.Windows.Forms.Panel fillPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton markProcessedButton;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup filterHeaderGroup;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup filterGoButton;
        private System.Windows.Forms.ComboBox datePredefinedFilterBox;
        public System.Windows.Forms.DateTimePicker dateToFilterBox;
        public System.Windows.Forms.DateTimePicker dateFromFilterBox;
        private ComponentFactory.Krypton.Toolkit.KryptonButton selectTerminalsFilterButton;
        private System.Windows.Forms.TextBox terminalFilterTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonButton markNotProcessedButton;
        private System.Windows.Forms.ComboBox viewNewComboBox;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton viewDeviceErrorCheck;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyCellToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem columnToolStripMenuItem;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton ZeroErrorCode;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceErrorsTab));
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer = new XPTable.Renderers.DragDropRenderer();
            this.sideBarContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.dataTable = new XPDataTable.XPDataTable();
            this.dataColumnModel = new XPTable.Models.ColumnModel();
            this.numberColumn = new XPTable.Models.TextColumn();
            this.terminalNameColumn = new XPTable.Models.TextColumn();
            this.terminalIDColumn = new XPTable.Models.TextColumn();
            this.deviceImageColumn = new XPTable.Models.ImageColumn();
            this.deviceNameColumn = new XPTable.Models.TextColumn();
            this.errorCodeColumn = new XPTable.Models.TextColumn();
            this.errorDescriptionColumn = new XPTable.Models.TextColumn();
            this.eventDateTimeColumn = new XPTable.Models.DateTimeColumn();
            this.lastHeartbeatColumn = new XPTable.Models.DateTimeColumn();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyCellToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.actionHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.markNotProcessedButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.markProcessedButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.fillPanel = new System.Windows.Forms.Panel();
            this.filterHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.filterGoButton = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.ZeroErrorCode = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.viewDeviceErrorCheck = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.viewNewComboBox = new System.Windows.Forms.ComboBox();
            this.datePredefinedFilterBox = new System.Windows.Forms.ComboBox();
            this.dateToFilterBox = new System.Windows.Forms.DateTimePicker();
            this.dateFromFilterBox = new System.Windows.Forms.DateTimePicker();
            this.selectTerminalsFilterButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.terminalFilterTextBox = new System.Windows.Forms.TextBox();
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ComponentFactory.Krypton.Toolkit.KryptonLabel dateToFilterLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ComponentFactory.Krypton.Toolkit.KryptonLabel dateFromFilterLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ComponentFactory.Krypton.Toolkit.KryptonLabel dateRangeFilterLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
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
            this.sideBarContainer.Panel2.Controls.Add(this.actionHeaderGroup);
            this.sideBarContainer.Panel2.Controls.Add(this.fillPanel);
            this.sideBarContainer.Panel2.Controls.Add(this.filterHeaderGroup);
            // 
            // dataTable
            // 
            this.dataTable.BorderColor = System.Drawing.Color.Black;
            this.dataTable.ColumnModel = this.dataColumnModel;
            this.dataTable.ContextMenuStrip = this.contextMenuStrip;
            this.dataTable.DataMember = null;
            this.dataTable.DataSourceColumnBinder = dataSourceColumnBinder;
            resources.ApplyResources(this.dataTable, "dataTable");
            dragDropRenderer.ForeColor = System.Drawing.Color.Red;
            this.dataTable.DragDropRenderer = dragDropRenderer;
            this.dataTable.EnableHeaderContextMenu = false;
            this.dataTable.EnableToolTips = true;
            this.dataTable.ExtraRowHeight = 4;
            this.dataTable.FileNameSettings = null;
            this.dataTable.FullRowSelect = true;
            this.dataTable.GridLines = XPTable.Models.GridLines.Both;
            this.dataTable.GridLinesContrainedToData = false;
            this.dataTable.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.dataTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dataTable.MultiSelect = true;
            this.dataTable.Name = "dataTable";
            this.dataTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.dataTable.TableModel = null;
            this.dataTable.ToolTipAutomaticDelay = 100;
            this.dataTable.ToolTipAutoPopDelay = 100;
            this.dataTable.ToolTipInitialDelay = 100;
            this.dataTable.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.dataTable.CellGotFocus += new XPTable.Events.CellFocusEventHandler(this.dataTable_CellGotFocus);
            this.dataTable.EndSort += new XPTable.Events.ColumnEventHandler(this.dataTable_EndSort);
            this.dataTable.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.dataTable_SelectionChanged);
            // 
            // dataColumnModel
            // 
            this.dataColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.numberColumn,
            this.terminalNameColumn,
            this.terminalIDColumn,
            this.deviceImageColumn,
            this.deviceNameColumn,
            this.errorCodeColumn,
            this.errorDescriptionColumn,
            this.eventDateTimeColumn,
            this.lastHeartbeatColumn});
            this.dataColumnModel.HeaderHeight = 30;
            // 
            // numberColumn
            // 
            resources.ApplyResources(this.numberColumn, "numberColumn");
            this.numberColumn.Editable = false;
            this.numberColumn.IsTextTrimmed = false;
            this.numberColumn.Resizable = false;
            this.numberColumn.Selectable = false;
            this.numberColumn.Sortable = false;
            // 
            // terminalNameColumn
            // 
            this.terminalNameColumn.Editable = false;
            this.terminalNameColumn.IsTextTrimmed = true;
            resources.ApplyResources(this.terminalNameColumn, "terminalNameColumn");
            // 
            // terminalIDColumn
            // 
            resources.ApplyResources(this.terminalIDColumn, "terminalIDColumn");
            this.terminalIDColumn.Editable = false;
            this.terminalIDColumn.IsTextTrimmed = true;
            this.terminalIDColumn.Sortable = false;
            // 
            // deviceImageColumn
            // 
            this.deviceImageColumn.DrawText = false;
            this.deviceImageColumn.IsTextTrimmed = false;
            this.deviceImageColumn.Resizable = false;
            resources.ApplyResources(this.deviceImageColumn, "deviceImageColumn");
            // 
            // deviceNameColumn
            // 
            this.deviceNameColumn.Editable = false;
            this.deviceNameColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.deviceNameColumn, "deviceNameColumn");
            // 
            // errorCodeColumn
            // 
            this.errorCodeColumn.Editable = false;
            this.errorCodeColumn.IsTextTrimmed = true;
            resources.ApplyResources(this.errorCodeColumn, "errorCodeColumn");
            // 
            // errorDescriptionColumn
            // 
            this.errorDescriptionColumn.Editable = false;
            this.errorDescriptionColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.errorDescriptionColumn, "errorDescriptionColumn");
            // 
            // eventDateTimeColumn
            // 
            resources.ApplyResources(this.eventDateTimeColumn, "eventDateTimeColumn");
            this.eventDateTimeColumn.Editable = false;
            this.eventDateTimeColumn.IsTextTrimmed = true;
            this.eventDateTimeColumn.ShowDropDownButton = false;
            // 
            // lastHeartbeatColumn
            // 
            resources.ApplyResources(this.lastHeartbeatColumn, "lastHeartbeatColumn");
            this.lastHeartbeatColumn.Editable = false;
            this.lastHeartbeatColumn.IsTextTrimmed = false;
            this.lastHeartbeatColumn.ShowDropDownButton = false;
            // 
            // contextMenuStrip
            // 
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.copyAllToolStripMenuItem,
            this.copyCellToolStripMenuItem,
            this.columnToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // copyAllToolStripMenuItem
            // 
            this.copyAllToolStripMenuItem.Name = "copyAllToolStripMenuItem";
            resources.ApplyResources(this.copyAllToolStripMenuItem, "copyAllToolStripMenuItem");
            this.copyAllToolStripMenuItem.Click += new System.EventHandler(this.copyAllToolStripMenuItem_Click);
            // 
            // copyCellToolStripMenuItem
            // 
            this.copyCellToolStripMenuItem.Name = "copyCellToolStripMenuItem";
            resources.ApplyResources(this.copyCellToolStripMenuItem, "copyCellToolStripMenuItem");
            this.copyCellToolStripMenuItem.Click += new System.EventHandler(this.copyCellToolStripMenuItem_Click);
            // 
            // columnToolStripMenuItem
            // 
            this.columnToolStripMenuItem.Name = "columnToolStripMenuItem";
            resources.ApplyResources(this.columnToolStripMenuItem, "columnToolStripMenuItem");
            this.columnToolStripMenuItem.Click += new System.EventHandler(this.columnToolStripMenuItem_Click);
            // 
            // actionHeaderGroup
            // 
            resources.ApplyResources(this.actionHeaderGroup, "actionHeaderGroup");
            this.actionHeaderGroup.HeaderVisibleSecondary = false;
            this.actionHeaderGroup.Name = "actionHeaderGroup";
            this.actionHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // actionHeaderGroup.Panel
            // 
            this.actionHeaderGroup.Panel.Controls.Add(this.markNotProcessedButton);
            this.actionHeaderGroup.Panel.Controls.Add(this.markProcessedButton);
            this.actionHeaderGroup.ValuesPrimary.Heading = resources.GetString("actionHeaderGroup.ValuesPrimary.Heading");
            this.actionHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("actionHeaderGroup.ValuesPrimary.Image")));
            // 
            // markNotProcessedButton
            // 
            resources.ApplyResources(this.markNotProcessedButton, "markNotProcessedButton");
            this.markNotProcessedButton.Name = "markNotProcessedButton";
            this.markNotProcessedButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.markNotProcessedButton.Values.Text = resources.GetString("markNotProcessedButton.Values.Text");
            this.markNotProcessedButton.Click += new System.EventHandler(this.markNotProcessedButton_Click);
            // 
            // markProcessedButton
            // 
            resources.ApplyResources(this.markProcessedButton, "markProcessedButton");
            this.markProcessedButton.Name = "markProcessedButton";
            this.markProcessedButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.markProcessedButton.Values.Text = resources.GetString("markProcessedButton.Values.Text");
            this.markProcessedButton.Click += new System.EventHandler(this.markProcessedButton_Click);
            // 
            // fillPanel
            // 
            resources.ApplyResources(this.fillPanel, "fillPanel");
            this.fillPanel.Name = "fillPanel";
            // 
            // filterHeaderGroup
            // 
            this.filterHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.filterGoButton});
            resources.ApplyResources(this.filterHeaderGroup, "filterHeaderGroup");
            this.filterHeaderGroup.GroupBackStyle = (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)50;
            this.filterHeaderGroup.HeaderVisibleSecondary = false;
            this.filterHeaderGroup.Name = "filterHeaderGroup";
            this.filterHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // filterHeaderGroup.Panel
            // 
            this.filterHeaderGroup.Panel.Controls.Add(this.ZeroErrorCode);
            this.filterHeaderGroup.Panel.Controls.Add(this.viewDeviceErrorCheck);
            this.filterHeaderGroup.Panel.Controls.Add(kryptonLabel1);
            this.filterHeaderGroup.Panel.Controls.Add(this.viewNewComboBox);
            this.filterHeaderGroup.Panel.Controls.Add(this.datePredefinedFilterBox);
            this.filterHeaderGroup.Panel.Controls.Add(this.dateToFilterBox);
            this.filterHeaderGroup.Panel.Controls.Add(this.dateFromFilterBox);
            this.filterHeaderGroup.Panel.Controls.Add(this.selectTerminalsFilterButton);
            this.filterHeaderGroup.Panel.Controls.Add(this.terminalFilterTextBox);
            this.filterHeaderGroup.Panel.Controls.Add(dateToFilterLabel);
            this.filterHeaderGroup.Panel.Controls.Add(dateFromFilterLabel);
            this.filterHeaderGroup.Panel.Controls.Add(dateRangeFilterLabel);
            this.filterHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.Black;
            this.filterHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.Black;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Yellow;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.White;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.filterHeaderGroup.ValuesPrimary.Heading = resources.GetString("filterHeaderGroup.ValuesPrimary.Heading");
            this.filterHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("filterHeaderGroup.ValuesPrimary.Image")));
            // 
            // filterGoButton
            // 
            this.filterGoButton.Image = global::Elvilix.PaymentProcessing.MonitoringClient.Properties.Resources.Go;
            this.filterGoButton.UniqueName = "E4779A9C7E5C48BDF7B69827CDECC134";
            this.filterGoButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // ZeroErrorCode
            // 
            resources.ApplyResources(this.ZeroErrorCode, "ZeroErrorCode");
            this.ZeroErrorCode.Name = "ZeroErrorCode";
            this.ZeroErrorCode.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.ZeroErrorCode.Values.Text = resources.GetString("ZeroErrorCode.Values.Text");
            // 
            // viewDeviceErrorCheck
            // 
            resources.ApplyResources(this.viewDeviceErrorCheck, "viewDeviceErrorCheck");
            this.viewDeviceErrorCheck.Name = "viewDeviceErrorCheck";
            this.viewDeviceErrorCheck.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.viewDeviceErrorCheck.Values.Text = resources.GetString("viewDeviceErrorCheck.Values.Text");
            this.viewDeviceErrorCheck.Click += new System.EventHandler(this.viewDeviceErrorCheck_Click);
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(kryptonLabel1, "kryptonLabel1");
            kryptonLabel1.Name = "kryptonLabel1";
            kryptonLabel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            kryptonLabel1.TabStop = false;
            kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // viewNewComboBox
            // 
            resources.ApplyResources(this.viewNewComboBox, "viewNewComboBox");
            this.viewNewComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.viewNewComboBox.FormattingEnabled = true;
            this.viewNewComboBox.Items.AddRange(new object[] {
            resources.GetString("viewNewComboBox.Items"),
            resources.GetString("viewNewComboBox.Items1"),
            resources.GetString("viewNewComboBox.Items2")});
            this.viewNewComboBox.Name = "viewNewComboBox";
            this.viewNewComboBox.SelectedIndexChanged += new System.EventHandler(this.viewNewComboBox_SelectedIndexChanged);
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
            // dateToFilterBox
            // 
            resources.ApplyResources(this.dateToFilterBox, "dateToFilterBox");
            this.dateToFilterBox.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateToFilterBox.Name = "dateToFilterBox";
            this.dateToFilterBox.ValueChanged += new System.EventHandler(this.dateToFilterBox_ValueChanged);
            // 
            // dateFromFilterBox
            // 
            resources.ApplyResources(this.dateFromFilterBox, "dateFromFilterBox");
            this.dateFromFilterBox.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateFromFilterBox.Name = "dateFromFilterBox";
            this.dateFromFilterBox.ValueChanged += new System.EventHandler(this.dateFromFilterBox_ValueChanged);
            // 
            // selectTerminalsFilterButton
            // 
            resources.ApplyResources(this.selectTerminalsFilterButton, "selectTerminalsFilterButton");
            this.selectTerminalsFilterButton.Name = "selectTerminalsFilterButton";
            this.selectTerminalsFilterButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.selectTerminalsFilterButton.Values.Text = resources.GetString("selectTerminalsFilterButton.Values.Text");
            this.selectTerminalsFilterButton.Click += new System.EventHandler(this.selectTerminalsFilterButton_Click);
            // 
            // terminalFilterTextBox
            // 
            resources.ApplyResources(this.terminalFilterTextBox, "terminalFilterTextBox");
            this.terminalFilterTextBox.Name = "terminalFilterTextBox";
            this.terminalFilterTextBox.ReadOnly = true;
            this.terminalFilterTextBox.TabStop = false;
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
            // dateRangeFilterLabel
            // 
            resources.ApplyResources(dateRangeFilterLabel, "dateRangeFilterLabel");
            dateRangeFilterLabel.Name = "dateRangeFilterLabel";
            dateRangeFilterLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            dateRangeFilterLabel.TabStop = false;
            dateRangeFilterLabel.Values.Text = resources.GetString("dateRangeFilterLabel.Values.Text");
            // 
            // bottomMostPanel
            // 
            this.bottomMostPanel.Controls.Add(this.sideBarContainer);
            resources.ApplyResources(this.bottomMostPanel, "bottomMostPanel");
            this.bottomMostPanel.Name = "bottomMostPanel";
            // 
            // DeviceErrorsTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "DeviceErrorsTab";
            this.Load += new System.EventHandler(this.DeviceErrorsTab_Load);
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
    }
}
