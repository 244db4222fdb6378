namespace Elvilix.PaymentProcessing.MonitoringClient
{
    partial class TaxControl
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
            if(disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaxControl));
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer1 = new XPTable.Renderers.DragDropRenderer();
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.paymentLimitsPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.createButton = new System.Windows.Forms.Button();
            this.TaxNameTextBox = new System.Windows.Forms.TextBox();
            this.dataTable = new XPDataTable.XPDataTable();
            this.columnModel = new XPTable.Models.ColumnModel();
            this.IdColumn = new XPTable.Models.NumberColumn();
            this.nameColumn = new XPTable.Models.TextColumn();
            this.saveButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
            this.bottomMostPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paymentLimitsPanel)).BeginInit();
            this.paymentLimitsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
            this.SuspendLayout();
            // 
            // bottomMostPanel
            // 
            this.bottomMostPanel.Controls.Add(this.paymentLimitsPanel);
            resources.ApplyResources(this.bottomMostPanel, "bottomMostPanel");
            this.bottomMostPanel.Name = "bottomMostPanel";
            // 
            // paymentLimitsPanel
            // 
            this.paymentLimitsPanel.Controls.Add(this.createButton);
            this.paymentLimitsPanel.Controls.Add(this.TaxNameTextBox);
            this.paymentLimitsPanel.Controls.Add(this.dataTable);
            this.paymentLimitsPanel.Controls.Add(this.saveButton);
            resources.ApplyResources(this.paymentLimitsPanel, "paymentLimitsPanel");
            this.paymentLimitsPanel.Name = "paymentLimitsPanel";
            this.paymentLimitsPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // createButton
            // 
            resources.ApplyResources(this.createButton, "createButton");
            this.createButton.Name = "createButton";
            this.createButton.UseVisualStyleBackColor = true;
            this.createButton.Click += new System.EventHandler(this.createButton_Click);
            // 
            // TaxNameTextBox
            // 
            resources.ApplyResources(this.TaxNameTextBox, "TaxNameTextBox");
            this.TaxNameTextBox.Name = "TaxNameTextBox";
            // 
            // dataTable
            // 
            resources.ApplyResources(this.dataTable, "dataTable");
            this.dataTable.BorderColor = System.Drawing.Color.Black;
            this.dataTable.ColumnModel = this.columnModel;
            this.dataTable.DataMember = null;
            this.dataTable.DataSourceColumnBinder = dataSourceColumnBinder1;
            dragDropRenderer1.ForeColor = System.Drawing.Color.Red;
            this.dataTable.DragDropRenderer = dragDropRenderer1;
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
            this.dataTable.BeginEditing += new XPTable.Events.CellEditEventHandler(this.dataTable_BeginEditing);
            this.dataTable.EditingStopped += new XPTable.Events.CellEditEventHandler(this.dataTable_EditingStopped);
            // 
            // columnModel
            // 
            this.columnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.IdColumn,
            this.nameColumn});
            this.columnModel.HeaderHeight = 30;
            // 
            // IdColumn
            // 
            this.IdColumn.Editable = false;
            this.IdColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.IdColumn, "IdColumn");
            // 
            // nameColumn
            // 
            this.nameColumn.Editable = false;
            this.nameColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.nameColumn, "nameColumn");
            // 
            // saveButton
            // 
            resources.ApplyResources(this.saveButton, "saveButton");
            this.saveButton.Name = "saveButton";
            this.saveButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.saveButton.Values.Text = resources.GetString("saveButton.Values.Text");
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // TaxControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "TaxControl";
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
            this.bottomMostPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.paymentLimitsPanel)).EndInit();
            this.paymentLimitsPanel.ResumeLayout(false);
            this.paymentLimitsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
        private XPTable.Models.ColumnModel columnModel;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel paymentLimitsPanel;
        private XPDataTable.XPDataTable dataTable;
        private ComponentFactory.Krypton.Toolkit.KryptonButton saveButton;
        private XPTable.Models.NumberColumn IdColumn;
        private XPTable.Models.TextColumn nameColumn;
        private System.Windows.Forms.TextBox TaxNameTextBox;
        private System.Windows.Forms.Button createButton;

    }
}
