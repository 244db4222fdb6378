namespace Elvilix.PaymentProcessing.MonitoringClient
{
    partial class ComissionControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComissionControl));
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel9;
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel8;
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer1 = new XPTable.Renderers.DragDropRenderer();
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.comissionsKryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.comissionCheckPanel = new System.Windows.Forms.Panel();
            this.comissionCheckTimeTextBox = new System.Windows.Forms.TextBox();
            this.comissionCheckDayComboBox = new System.Windows.Forms.ComboBox();
            this.comissionCheckAmountTextBox = new System.Windows.Forms.TextBox();
            this.comissionCheckResultTextBox = new System.Windows.Forms.TextBox();
            this.deleteComissionStringsButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.commitComissionButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.comissionTable = new XPDataTable.XPDataTable();
            this.comissionsColumnModel = new XPTable.Models.ColumnModel();
            this.numberColumn = new XPTable.Models.NumberColumn();
            this.startDayColumn = new XPTable.Models.ComboBoxColumn();
            this.endDayColumn = new XPTable.Models.TextColumn();
            this.startTimeColumn = new XPTable.Models.TextColumn();
            this.endTimeColumn = new XPTable.Models.TextColumn();
            this.minAmountColumn = new XPTable.Models.NumberColumn();
            this.maxAmountColumn = new XPTable.Models.NumberColumn();
            this.comissionAmountColumn = new XPTable.Models.TextColumn();
            this.comissionTypeColumn = new XPTable.Models.ComboBoxColumn();
            this.minComissionColumn = new XPTable.Models.TextColumn();
            this.maxComissionColumn = new XPTable.Models.TextColumn();
            this.saveComissionButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonLabel9 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
            this.bottomMostPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comissionsKryptonPanel)).BeginInit();
            this.comissionsKryptonPanel.SuspendLayout();
            this.comissionCheckPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comissionTable)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonLabel4
            // 
            resources.ApplyResources(kryptonLabel4, "kryptonLabel4");
            kryptonLabel4.Name = "kryptonLabel4";
            kryptonLabel4.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            kryptonLabel4.TabStop = false;
            kryptonLabel4.Values.Text = resources.GetString("kryptonLabel4.Values.Text");
            // 
            // kryptonLabel6
            // 
            resources.ApplyResources(kryptonLabel6, "kryptonLabel6");
            kryptonLabel6.Name = "kryptonLabel6";
            kryptonLabel6.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            kryptonLabel6.TabStop = false;
            kryptonLabel6.Values.Text = resources.GetString("kryptonLabel6.Values.Text");
            // 
            // kryptonLabel7
            // 
            resources.ApplyResources(kryptonLabel7, "kryptonLabel7");
            kryptonLabel7.Name = "kryptonLabel7";
            kryptonLabel7.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            kryptonLabel7.TabStop = false;
            kryptonLabel7.Values.Text = resources.GetString("kryptonLabel7.Values.Text");
            // 
            // kryptonLabel9
            // 
            resources.ApplyResources(kryptonLabel9, "kryptonLabel9");
            kryptonLabel9.Name = "kryptonLabel9";
            kryptonLabel9.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            kryptonLabel9.TabStop = false;
            kryptonLabel9.Values.Text = resources.GetString("kryptonLabel9.Values.Text");
            // 
            // kryptonLabel8
            // 
            resources.ApplyResources(kryptonLabel8, "kryptonLabel8");
            kryptonLabel8.Name = "kryptonLabel8";
            kryptonLabel8.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            kryptonLabel8.TabStop = false;
            kryptonLabel8.Values.Text = resources.GetString("kryptonLabel8.Values.Text");
            // 
            // bottomMostPanel
            // 
            this.bottomMostPanel.Controls.Add(this.comissionsKryptonPanel);
            resources.ApplyResources(this.bottomMostPanel, "bottomMostPanel");
            this.bottomMostPanel.Name = "bottomMostPanel";
            // 
            // comissionsKryptonPanel
            // 
            this.comissionsKryptonPanel.Controls.Add(this.comissionCheckPanel);
            this.comissionsKryptonPanel.Controls.Add(this.deleteComissionStringsButton);
            this.comissionsKryptonPanel.Controls.Add(this.commitComissionButton);
            this.comissionsKryptonPanel.Controls.Add(this.comissionTable);
            this.comissionsKryptonPanel.Controls.Add(this.saveComissionButton);
            resources.ApplyResources(this.comissionsKryptonPanel, "comissionsKryptonPanel");
            this.comissionsKryptonPanel.Name = "comissionsKryptonPanel";
            this.comissionsKryptonPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // comissionCheckPanel
            // 
            resources.ApplyResources(this.comissionCheckPanel, "comissionCheckPanel");
            this.comissionCheckPanel.BackColor = System.Drawing.Color.Transparent;
            this.comissionCheckPanel.Controls.Add(this.comissionCheckTimeTextBox);
            this.comissionCheckPanel.Controls.Add(this.comissionCheckDayComboBox);
            this.comissionCheckPanel.Controls.Add(kryptonLabel4);
            this.comissionCheckPanel.Controls.Add(this.comissionCheckAmountTextBox);
            this.comissionCheckPanel.Controls.Add(kryptonLabel6);
            this.comissionCheckPanel.Controls.Add(this.comissionCheckResultTextBox);
            this.comissionCheckPanel.Controls.Add(kryptonLabel7);
            this.comissionCheckPanel.Controls.Add(kryptonLabel9);
            this.comissionCheckPanel.Controls.Add(kryptonLabel8);
            this.comissionCheckPanel.Name = "comissionCheckPanel";
            // 
            // comissionCheckTimeTextBox
            // 
            resources.ApplyResources(this.comissionCheckTimeTextBox, "comissionCheckTimeTextBox");
            this.comissionCheckTimeTextBox.Name = "comissionCheckTimeTextBox";
            this.comissionCheckTimeTextBox.TextChanged += new System.EventHandler(this.comissionCheckTimeTextBox_TextChanged);
            // 
            // comissionCheckDayComboBox
            // 
            resources.ApplyResources(this.comissionCheckDayComboBox, "comissionCheckDayComboBox");
            this.comissionCheckDayComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comissionCheckDayComboBox.FormattingEnabled = true;
            this.comissionCheckDayComboBox.Name = "comissionCheckDayComboBox";
            this.comissionCheckDayComboBox.SelectedIndexChanged += new System.EventHandler(this.comissionCheckDayComboBox_SelectedIndexChanged);
            // 
            // comissionCheckAmountTextBox
            // 
            resources.ApplyResources(this.comissionCheckAmountTextBox, "comissionCheckAmountTextBox");
            this.comissionCheckAmountTextBox.Name = "comissionCheckAmountTextBox";
            this.comissionCheckAmountTextBox.TextChanged += new System.EventHandler(this.comissionCheckAmountTextBox_TextChanged);
            // 
            // comissionCheckResultTextBox
            // 
            resources.ApplyResources(this.comissionCheckResultTextBox, "comissionCheckResultTextBox");
            this.comissionCheckResultTextBox.Name = "comissionCheckResultTextBox";
            this.comissionCheckResultTextBox.ReadOnly = true;
            // 
            // deleteComissionStringsButton
            // 
            resources.ApplyResources(this.deleteComissionStringsButton, "deleteComissionStringsButton");
            this.deleteComissionStringsButton.Name = "deleteComissionStringsButton";
            this.deleteComissionStringsButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.deleteComissionStringsButton.Values.Text = resources.GetString("deleteComissionStringsButton.Values.Text");
            this.deleteComissionStringsButton.Click += new System.EventHandler(this.deleteComissionStringsButton_Click);
            // 
            // commitComissionButton
            // 
            resources.ApplyResources(this.commitComissionButton, "commitComissionButton");
            this.commitComissionButton.Name = "commitComissionButton";
            this.commitComissionButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.commitComissionButton.Values.Text = resources.GetString("commitComissionButton.Values.Text");
            this.commitComissionButton.Click += new System.EventHandler(this.commitComissionButton_Click);
            // 
            // comissionTable
            // 
            resources.ApplyResources(this.comissionTable, "comissionTable");
            this.comissionTable.BorderColor = System.Drawing.Color.Black;
            this.comissionTable.ColumnModel = this.comissionsColumnModel;
            this.comissionTable.DataMember = null;
            this.comissionTable.DataSourceColumnBinder = dataSourceColumnBinder1;
            dragDropRenderer1.ForeColor = System.Drawing.Color.Red;
            this.comissionTable.DragDropRenderer = dragDropRenderer1;
            this.comissionTable.EnableHeaderContextMenu = false;
            this.comissionTable.EnableToolTips = true;
            this.comissionTable.ExtraRowHeight = 4;
            this.comissionTable.FullRowSelect = true;
            this.comissionTable.GridLines = XPTable.Models.GridLines.Both;
            this.comissionTable.GridLinesContrainedToData = false;
            this.comissionTable.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.comissionTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.comissionTable.MultiSelect = true;
            this.comissionTable.Name = "comissionTable";
            this.comissionTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.comissionTable.TableModel = null;
            this.comissionTable.ToolTipAutomaticDelay = 100;
            this.comissionTable.ToolTipAutoPopDelay = 100;
            this.comissionTable.ToolTipInitialDelay = 100;
            this.comissionTable.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.comissionTable.BeginEditing += new XPTable.Events.CellEditEventHandler(this.comissionTable_BeginEditing);
            this.comissionTable.EditingStopped += new XPTable.Events.CellEditEventHandler(this.comissionTable_EditingStopped);
            this.comissionTable.EndSort += new XPTable.Events.ColumnEventHandler(this.comissionTable_EndSort);
            // 
            // comissionsColumnModel
            // 
            this.comissionsColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.numberColumn,
            this.startDayColumn,
            this.endDayColumn,
            this.startTimeColumn,
            this.endTimeColumn,
            this.minAmountColumn,
            this.maxAmountColumn,
            this.comissionAmountColumn,
            this.comissionTypeColumn,
            this.minComissionColumn,
            this.maxComissionColumn});
            this.comissionsColumnModel.HeaderHeight = 30;
            // 
            // numberColumn
            // 
            this.numberColumn.Editable = false;
            this.numberColumn.IsTextTrimmed = false;
            this.numberColumn.Sortable = false;
            resources.ApplyResources(this.numberColumn, "numberColumn");
            // 
            // startDayColumn
            // 
            this.startDayColumn.IsTextTrimmed = false;
            this.startDayColumn.Sortable = false;
            resources.ApplyResources(this.startDayColumn, "startDayColumn");
            // 
            // endDayColumn
            // 
            this.endDayColumn.Editable = false;
            this.endDayColumn.IsTextTrimmed = false;
            this.endDayColumn.Sortable = false;
            resources.ApplyResources(this.endDayColumn, "endDayColumn");
            // 
            // startTimeColumn
            // 
            this.startTimeColumn.IsTextTrimmed = false;
            this.startTimeColumn.Sortable = false;
            resources.ApplyResources(this.startTimeColumn, "startTimeColumn");
            // 
            // endTimeColumn
            // 
            this.endTimeColumn.Editable = false;
            this.endTimeColumn.IsTextTrimmed = false;
            this.endTimeColumn.Sortable = false;
            resources.ApplyResources(this.endTimeColumn, "endTimeColumn");
            // 
            // minAmountColumn
            // 
            resources.ApplyResources(this.minAmountColumn, "minAmountColumn");
            this.minAmountColumn.IsTextTrimmed = false;
            this.minAmountColumn.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.minAmountColumn.Sortable = false;
            // 
            // maxAmountColumn
            // 
            resources.ApplyResources(this.maxAmountColumn, "maxAmountColumn");
            this.maxAmountColumn.Editable = false;
            this.maxAmountColumn.IsTextTrimmed = false;
            this.maxAmountColumn.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.maxAmountColumn.Sortable = false;
            // 
            // comissionAmountColumn
            // 
            this.comissionAmountColumn.IsTextTrimmed = false;
            this.comissionAmountColumn.Sortable = false;
            resources.ApplyResources(this.comissionAmountColumn, "comissionAmountColumn");
            // 
            // comissionTypeColumn
            // 
            this.comissionTypeColumn.IsTextTrimmed = false;
            this.comissionTypeColumn.Sortable = false;
            resources.ApplyResources(this.comissionTypeColumn, "comissionTypeColumn");
            // 
            // minComissionColumn
            // 
            this.minComissionColumn.IsTextTrimmed = true;
            this.minComissionColumn.Sortable = false;
            resources.ApplyResources(this.minComissionColumn, "minComissionColumn");
            // 
            // maxComissionColumn
            // 
            this.maxComissionColumn.IsTextTrimmed = true;
            this.maxComissionColumn.Sortable = false;
            resources.ApplyResources(this.maxComissionColumn, "maxComissionColumn");
            // 
            // saveComissionButton
            // 
            resources.ApplyResources(this.saveComissionButton, "saveComissionButton");
            this.saveComissionButton.Name = "saveComissionButton";
            this.saveComissionButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.saveComissionButton.Values.Text = resources.GetString("saveComissionButton.Values.Text");
            this.saveComissionButton.Click += new System.EventHandler(this.saveComissionButton_Click);
            // 
            // ComissionControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "ComissionControl";
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
            this.bottomMostPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comissionsKryptonPanel)).EndInit();
            this.comissionsKryptonPanel.ResumeLayout(false);
            this.comissionCheckPanel.ResumeLayout(false);
            this.comissionCheckPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comissionTable)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
        private XPTable.Models.NumberColumn numberColumn;
        private XPTable.Models.ColumnModel comissionsColumnModel;
        private XPTable.Models.ComboBoxColumn startDayColumn;
        private XPTable.Models.TextColumn endDayColumn;
        private XPTable.Models.TextColumn startTimeColumn;
        private XPTable.Models.TextColumn endTimeColumn;
        private XPTable.Models.NumberColumn minAmountColumn;
        private XPTable.Models.NumberColumn maxAmountColumn;
        private XPTable.Models.TextColumn comissionAmountColumn;
        private XPTable.Models.ComboBoxColumn comissionTypeColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel comissionsKryptonPanel;
        private System.Windows.Forms.Panel comissionCheckPanel;
        private System.Windows.Forms.TextBox comissionCheckAmountTextBox;
        private System.Windows.Forms.TextBox comissionCheckResultTextBox;
        private System.Windows.Forms.TextBox comissionCheckTimeTextBox;
        private System.Windows.Forms.ComboBox comissionCheckDayComboBox;
        private ComponentFactory.Krypton.Toolkit.KryptonButton deleteComissionStringsButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton commitComissionButton;
        private XPDataTable.XPDataTable comissionTable;
        private ComponentFactory.Krypton.Toolkit.KryptonButton saveComissionButton;
        private XPTable.Models.TextColumn minComissionColumn;
        private XPTable.Models.TextColumn maxComissionColumn;
    }
}
