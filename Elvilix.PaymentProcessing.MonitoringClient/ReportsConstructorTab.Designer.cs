namespace Elvilix.PaymentProcessing.MonitoringClient
{
    partial class ReportsConstructorTab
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
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer1 = new XPTable.Renderers.DragDropRenderer();
            this.sideBarContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.dataTable = new XPDataTable.XPDataTable();
            this.dataColumnModel = new XPTable.Models.ColumnModel();
            this.fillPanel = new System.Windows.Forms.Panel();
            this.actionHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.exportButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.filterHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.goFilterButton = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.reportTypeComboBox = new System.Windows.Forms.ComboBox();
            this.dateFromFilterBox = new System.Windows.Forms.DateTimePicker();
            this.dateToFilterBox = new System.Windows.Forms.DateTimePicker();
            this.terminalFilterLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.terminalFilterTextBox = new System.Windows.Forms.TextBox();
            this.selectTerminalsFilterButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.subdealerFilterLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.subdealerFilterTextBox = new System.Windows.Forms.TextBox();
            this.selectSubdealersFilterButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.rowComboBox = new System.Windows.Forms.ComboBox();
            this.colComboBox = new System.Windows.Forms.ComboBox();
            this.conditionComboBox = new System.Windows.Forms.ComboBox();
            this.conditionValuesListBox = new System.Windows.Forms.CheckedListBox();
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            ComponentFactory.Krypton.Toolkit.KryptonLabel reportTypeLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ComponentFactory.Krypton.Toolkit.KryptonLabel dateFromFilterLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ComponentFactory.Krypton.Toolkit.KryptonLabel dateToFilterLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ComponentFactory.Krypton.Toolkit.KryptonLabel rowLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ComponentFactory.Krypton.Toolkit.KryptonLabel colLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ComponentFactory.Krypton.Toolkit.KryptonLabel conditionLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).BeginInit();
            this.sideBarContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).BeginInit();
            this.sideBarContainer.Panel2.SuspendLayout();
            this.sideBarContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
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
            this.sideBarContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sideBarContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.sideBarContainer.Location = new System.Drawing.Point(0, 0);
            this.sideBarContainer.Name = "sideBarContainer";
            this.sideBarContainer.Size = new System.Drawing.Size(900, 600);
            this.sideBarContainer.SplitterDistance = 660;
            // 
            // sideBarContainer.Panel1
            // 
            this.sideBarContainer.Panel1.Controls.Add(this.dataTable);
            // 
            // sideBarContainer.Panel2
            // 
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
            this.dataTable.DataMember = null;
            this.dataTable.DataSourceColumnBinder = dataSourceColumnBinder1;
            this.dataTable.Dock = System.Windows.Forms.DockStyle.Fill;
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
            this.dataTable.Location = new System.Drawing.Point(0, 0);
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
            // 
            // dataColumnModel
            // 
            this.dataColumnModel.HeaderHeight = 30;
            // 
            // fillPanel
            // 
            this.fillPanel.BackColor = System.Drawing.Color.Red;
            this.fillPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fillPanel.Name = "fillPanel";
            // 
            // actionHeaderGroup
            // 
            this.actionHeaderGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.actionHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.actionHeaderGroup.HeaderVisibleSecondary = false;
            this.actionHeaderGroup.Name = "actionHeaderGroup";
            this.actionHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.actionHeaderGroup.Size = new System.Drawing.Size(236, 70);
            // 
            // actionHeaderGroup.Panel
            // 
            this.actionHeaderGroup.Panel.Controls.Add(this.exportButton);
            this.actionHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.Black;
            this.actionHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.Black;
            this.actionHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Yellow;
            this.actionHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.White;
            this.actionHeaderGroup.ValuesPrimary.Heading = "Actions";
            this.actionHeaderGroup.ValuesPrimary.Image = null;
            // 
            // exportButton
            // 
            this.exportButton.Enabled = false;
            this.exportButton.Location = new System.Drawing.Point(8, 8);
            this.exportButton.Name = "exportButton";
            this.exportButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.exportButton.Size = new System.Drawing.Size(216, 25);
            this.exportButton.Values.Text = "Export";
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // filterHeaderGroup
            // 
            this.filterHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.goFilterButton});
            this.filterHeaderGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.filterHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.filterHeaderGroup.HeaderVisibleSecondary = false;
            this.filterHeaderGroup.Name = "filterHeaderGroup";
            this.filterHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.filterHeaderGroup.Size = new System.Drawing.Size(236, 470);
            // 
            // filterHeaderGroup.Panel
            // 
            this.filterHeaderGroup.Panel.Controls.Add(reportTypeLabel);
            this.filterHeaderGroup.Panel.Controls.Add(this.reportTypeComboBox);
            this.filterHeaderGroup.Panel.Controls.Add(dateFromFilterLabel);
            this.filterHeaderGroup.Panel.Controls.Add(this.dateFromFilterBox);
            this.filterHeaderGroup.Panel.Controls.Add(dateToFilterLabel);
            this.filterHeaderGroup.Panel.Controls.Add(this.dateToFilterBox);
            this.filterHeaderGroup.Panel.Controls.Add(this.terminalFilterLabel);
            this.filterHeaderGroup.Panel.Controls.Add(this.terminalFilterTextBox);
            this.filterHeaderGroup.Panel.Controls.Add(this.selectTerminalsFilterButton);
            this.filterHeaderGroup.Panel.Controls.Add(this.subdealerFilterLabel);
            this.filterHeaderGroup.Panel.Controls.Add(this.subdealerFilterTextBox);
            this.filterHeaderGroup.Panel.Controls.Add(this.selectSubdealersFilterButton);
            this.filterHeaderGroup.Panel.Controls.Add(rowLabel);
            this.filterHeaderGroup.Panel.Controls.Add(this.rowComboBox);
            this.filterHeaderGroup.Panel.Controls.Add(colLabel);
            this.filterHeaderGroup.Panel.Controls.Add(this.colComboBox);
            this.filterHeaderGroup.Panel.Controls.Add(conditionLabel);
            this.filterHeaderGroup.Panel.Controls.Add(this.conditionComboBox);
            this.filterHeaderGroup.Panel.Controls.Add(this.conditionValuesListBox);
            this.filterHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(202)))), ((int)(((byte)(45)))));
            this.filterHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Black;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.Black;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Haettenschweiler", 14.25F);
            this.filterHeaderGroup.ValuesPrimary.Heading = "Report";
            this.filterHeaderGroup.ValuesPrimary.Image = null;
            // 
            // goFilterButton
            // 
            this.goFilterButton.Image = global::Elvilix.PaymentProcessing.MonitoringClient.Properties.Resources.Go;
            this.goFilterButton.UniqueName = "5C0E3E1F8A2B4D6C9E7F1A3B5D7C9E2F";
            // 
            // reportTypeLabel
            // 
            reportTypeLabel.Location = new System.Drawing.Point(8, 6);
            reportTypeLabel.Name = "reportTypeLabel";
            reportTypeLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            reportTypeLabel.Size = new System.Drawing.Size(216, 18);
            reportTypeLabel.TabStop = false;
            reportTypeLabel.Values.Text = "Report kind:";
            // 
            // reportTypeComboBox
            // 
            this.reportTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.reportTypeComboBox.FormattingEnabled = true;
            this.reportTypeComboBox.Location = new System.Drawing.Point(8, 26);
            this.reportTypeComboBox.Name = "reportTypeComboBox";
            this.reportTypeComboBox.Size = new System.Drawing.Size(216, 21);
            this.reportTypeComboBox.TabIndex = 0;
            this.reportTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.reportTypeComboBox_SelectedIndexChanged);
            // 
            // dateFromFilterLabel
            // 
            dateFromFilterLabel.Location = new System.Drawing.Point(8, 58);
            dateFromFilterLabel.Name = "dateFromFilterLabel";
            dateFromFilterLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            dateFromFilterLabel.Size = new System.Drawing.Size(40, 18);
            dateFromFilterLabel.TabStop = false;
            dateFromFilterLabel.Values.Text = "From:";
            // 
            // dateFromFilterBox
            // 
            this.dateFromFilterBox.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateFromFilterBox.Location = new System.Drawing.Point(64, 56);
            this.dateFromFilterBox.Name = "dateFromFilterBox";
            this.dateFromFilterBox.Size = new System.Drawing.Size(160, 20);
            this.dateFromFilterBox.TabIndex = 1;
            this.dateFromFilterBox.CloseUp += new System.EventHandler(this.dateFilterBox_CloseUp);
            // 
            // dateToFilterLabel
            // 
            dateToFilterLabel.Location = new System.Drawing.Point(8, 84);
            dateToFilterLabel.Name = "dateToFilterLabel";
            dateToFilterLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            dateToFilterLabel.Size = new System.Drawing.Size(40, 18);
            dateToFilterLabel.TabStop = false;
            dateToFilterLabel.Values.Text = "To:";
            // 
            // dateToFilterBox
            // 
            this.dateToFilterBox.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateToFilterBox.Location = new System.Drawing.Point(64, 82);
            this.dateToFilterBox.Name = "dateToFilterBox";
            this.dateToFilterBox.Size = new System.Drawing.Size(160, 20);
            this.dateToFilterBox.TabIndex = 2;
            this.dateToFilterBox.CloseUp += new System.EventHandler(this.dateFilterBox_CloseUp);
            // 
            // terminalFilterLabel
            // 
            this.terminalFilterLabel.Location = new System.Drawing.Point(8, 112);
            this.terminalFilterLabel.Name = "terminalFilterLabel";
            this.terminalFilterLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.terminalFilterLabel.Size = new System.Drawing.Size(216, 18);
            this.terminalFilterLabel.TabStop = false;
            this.terminalFilterLabel.Values.Text = "Terminals:";
            // 
            // terminalFilterTextBox
            // 
            this.terminalFilterTextBox.Location = new System.Drawing.Point(8, 132);
            this.terminalFilterTextBox.Name = "terminalFilterTextBox";
            this.terminalFilterTextBox.ReadOnly = true;
            this.terminalFilterTextBox.Size = new System.Drawing.Size(176, 20);
            this.terminalFilterTextBox.TabStop = false;
            // 
            // selectTerminalsFilterButton
            // 
            this.selectTerminalsFilterButton.Location = new System.Drawing.Point(190, 130);
            this.selectTerminalsFilterButton.Name = "selectTerminalsFilterButton";
            this.selectTerminalsFilterButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.selectTerminalsFilterButton.Size = new System.Drawing.Size(34, 24);
            this.selectTerminalsFilterButton.TabIndex = 3;
            this.selectTerminalsFilterButton.Values.Text = "...";
            this.selectTerminalsFilterButton.Click += new System.EventHandler(this.selectTerminalsFilterButton_Click);
            // 
            // subdealerFilterLabel
            // 
            this.subdealerFilterLabel.Location = new System.Drawing.Point(8, 160);
            this.subdealerFilterLabel.Name = "subdealerFilterLabel";
            this.subdealerFilterLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.subdealerFilterLabel.Size = new System.Drawing.Size(216, 18);
            this.subdealerFilterLabel.TabStop = false;
            this.subdealerFilterLabel.Values.Text = "Subdealers:";
            // 
            // subdealerFilterTextBox
            // 
            this.subdealerFilterTextBox.Location = new System.Drawing.Point(8, 180);
            this.subdealerFilterTextBox.Name = "subdealerFilterTextBox";
            this.subdealerFilterTextBox.ReadOnly = true;
            this.subdealerFilterTextBox.Size = new System.Drawing.Size(176, 20);
            this.subdealerFilterTextBox.TabStop = false;
            // 
            // selectSubdealersFilterButton
            // 
            this.selectSubdealersFilterButton.Location = new System.Drawing.Point(190, 178);
            this.selectSubdealersFilterButton.Name = "selectSubdealersFilterButton";
            this.selectSubdealersFilterButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.selectSubdealersFilterButton.Size = new System.Drawing.Size(34, 24);
            this.selectSubdealersFilterButton.TabIndex = 4;
            this.selectSubdealersFilterButton.Values.Text = "...";
            this.selectSubdealersFilterButton.Click += new System.EventHandler(this.selectSubdealersFilterButton_Click);
            // 
            // rowLabel
            // 
            rowLabel.Location = new System.Drawing.Point(8, 210);
            rowLabel.Name = "rowLabel";
            rowLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            rowLabel.Size = new System.Drawing.Size(216, 18);
            rowLabel.TabStop = false;
            rowLabel.Values.Text = "Rows grouped by:";
            // 
            // rowComboBox
            // 
            this.rowComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rowComboBox.FormattingEnabled = true;
            this.rowComboBox.Location = new System.Drawing.Point(8, 230);
            this.rowComboBox.Name = "rowComboBox";
            this.rowComboBox.Size = new System.Drawing.Size(216, 21);
            this.rowComboBox.TabIndex = 5;
            // 
            // colLabel
            // 
            colLabel.Location = new System.Drawing.Point(8, 260);
            colLabel.Name = "colLabel";
            colLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            colLabel.Size = new System.Drawing.Size(216, 18);
            colLabel.TabStop = false;
            colLabel.Values.Text = "Columns grouped by:";
            // 
            // colComboBox
            // 
            this.colComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colComboBox.FormattingEnabled = true;
            this.colComboBox.Location = new System.Drawing.Point(8, 280);
            this.colComboBox.Name = "colComboBox";
            this.colComboBox.Size = new System.Drawing.Size(216, 21);
            this.colComboBox.TabIndex = 6;
            // 
            // conditionLabel
            // 
            conditionLabel.Location = new System.Drawing.Point(8, 310);
            conditionLabel.Name = "conditionLabel";
            conditionLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            conditionLabel.Size = new System.Drawing.Size(216, 18);
            conditionLabel.TabStop = false;
            conditionLabel.Values.Text = "Conditions:";
            // 
            // conditionComboBox
            // 
            this.conditionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.conditionComboBox.FormattingEnabled = true;
            this.conditionComboBox.Location = new System.Drawing.Point(8, 330);
            this.conditionComboBox.Name = "conditionComboBox";
            this.conditionComboBox.Size = new System.Drawing.Size(216, 21);
            this.conditionComboBox.TabIndex = 7;
            this.conditionComboBox.SelectedIndexChanged += new System.EventHandler(this.conditionComboBox_SelectedIndexChanged);
            // 
            // conditionValuesListBox
            // 
            this.conditionValuesListBox.CheckOnClick = true;
            this.conditionValuesListBox.FormattingEnabled = true;
            this.conditionValuesListBox.Location = new System.Drawing.Point(8, 356);
            this.conditionValuesListBox.Name = "conditionValuesListBox";
            this.conditionValuesListBox.Size = new System.Drawing.Size(216, 79);
            this.conditionValuesListBox.TabIndex = 8;
            this.conditionValuesListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.conditionValuesListBox_ItemCheck);
            // 
            // bottomMostPanel
            // 
            this.bottomMostPanel.Controls.Add(this.sideBarContainer);
            this.bottomMostPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bottomMostPanel.Location = new System.Drawing.Point(0, 0);
            this.bottomMostPanel.Name = "bottomMostPanel";
            this.bottomMostPanel.Size = new System.Drawing.Size(900, 600);
            // 
            // ReportsConstructorTab
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "ReportsConstructorTab";
            this.Size = new System.Drawing.Size(900, 600);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).EndInit();
            this.sideBarContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).EndInit();
            this.sideBarContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).EndInit();
            this.sideBarContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionHeaderGroup.Panel)).EndInit();
            this.actionHeaderGroup.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.actionHeaderGroup)).EndInit();
            this.actionHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup.Panel)).EndInit();
            this.filterHeaderGroup.Panel.ResumeLayout(false);
            this.filterHeaderGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup)).EndInit();
            this.filterHeaderGroup.ResumeLayout(false);
            this.filterHeaderGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
            this.bottomMostPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer sideBarContainer;
        private XPDataTable.XPDataTable dataTable;
        private XPTable.Models.ColumnModel dataColumnModel;
        private System.Windows.Forms.Panel fillPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup actionHeaderGroup;
        private ComponentFactory.Krypton.Toolkit.KryptonButton exportButton;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup filterHeaderGroup;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup goFilterButton;
        private System.Windows.Forms.ComboBox reportTypeComboBox;
        private System.Windows.Forms.DateTimePicker dateFromFilterBox;
        private System.Windows.Forms.DateTimePicker dateToFilterBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel terminalFilterLabel;
        private System.Windows.Forms.TextBox terminalFilterTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonButton selectTerminalsFilterButton;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel subdealerFilterLabel;
        private System.Windows.Forms.TextBox subdealerFilterTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonButton selectSubdealersFilterButton;
        private System.Windows.Forms.ComboBox rowComboBox;
        private System.Windows.Forms.ComboBox colComboBox;
        private System.Windows.Forms.ComboBox conditionComboBox;
        private System.Windows.Forms.CheckedListBox conditionValuesListBox;
    }
}
