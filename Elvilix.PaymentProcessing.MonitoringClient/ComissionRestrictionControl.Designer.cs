namespace Elvilix.PaymentProcessing.MonitoringClient
{
    partial class ComissionRestrictionControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComissionRestrictionControl));
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer1 = new XPTable.Renderers.DragDropRenderer();
            this.cyberIDColumn = new XPTable.Models.NumberColumn();
            this.cyberNameColumn = new XPTable.Models.TextColumn();
            this.dataTable = new XPDataTable.XPDataTable();
            this.dataColumnModel = new XPTable.Models.ColumnModel();
            this.urlColumn = new XPTable.Models.TextColumn();
            this.gateNameColumn = new XPTable.Models.TextColumn();
            this.comissionColumn = new XPTable.Models.ComboBoxColumn();
            this.fixedColumn = new XPTable.Models.CheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
            this.SuspendLayout();
            // 
            // cyberIDColumn
            // 
            this.cyberIDColumn.Editable = false;
            this.cyberIDColumn.IsTextTrimmed = false;
            this.cyberIDColumn.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.cyberIDColumn.Resizable = false;
            resources.ApplyResources(this.cyberIDColumn, "cyberIDColumn");
            // 
            // cyberNameColumn
            // 
            this.cyberNameColumn.Editable = false;
            this.cyberNameColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.cyberNameColumn, "cyberNameColumn");
            // 
            // dataTable
            // 
            this.dataTable.BorderColor = System.Drawing.Color.Black;
            this.dataTable.ColumnModel = this.dataColumnModel;
            this.dataTable.DataMember = null;
            this.dataTable.DataSourceColumnBinder = dataSourceColumnBinder1;
            resources.ApplyResources(this.dataTable, "dataTable");
            dragDropRenderer1.ForeColor = System.Drawing.Color.Red;
            this.dataTable.DragDropRenderer = dragDropRenderer1;
            this.dataTable.EnableHeaderContextMenu = false;
            this.dataTable.FileNameSettings = null;
            this.dataTable.FullRowSelect = true;
            this.dataTable.GridLines = XPTable.Models.GridLines.Both;
            this.dataTable.GridLinesContrainedToData = false;
            this.dataTable.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.dataTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.dataTable.MultiSelect = true;
            this.dataTable.Name = "dataTable";
            this.dataTable.TableModel = null;
            this.dataTable.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.dataTable.BeginEditing += new XPTable.Events.CellEditEventHandler(this.dataTable_BeginEditing);
            this.dataTable.EditingStopped += new XPTable.Events.CellEditEventHandler(this.dataTable_EditingStopped);
            // 
            // dataColumnModel
            // 
            this.dataColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.cyberIDColumn,
            this.cyberNameColumn,
            this.urlColumn,
            this.gateNameColumn,
            this.comissionColumn,
            this.fixedColumn});
            this.dataColumnModel.HeaderHeight = 30;
            // 
            // urlColumn
            // 
            this.urlColumn.Editable = false;
            this.urlColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.urlColumn, "urlColumn");
            // 
            // gateNameColumn
            // 
            this.gateNameColumn.Editable = false;
            this.gateNameColumn.IsTextTrimmed = false;
            this.gateNameColumn.Resizable = false;
            resources.ApplyResources(this.gateNameColumn, "gateNameColumn");
            // 
            // comissionColumn
            // 
            this.comissionColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.comissionColumn, "comissionColumn");
            // 
            // fixedColumn
            // 
            resources.ApplyResources(this.fixedColumn, "fixedColumn");
            this.fixedColumn.DrawText = false;
            this.fixedColumn.IsTextTrimmed = false;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataTable);
            this.Name = "ComissionRestrictionControl";
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private XPDataTable.XPDataTable dataTable;
        private XPTable.Models.ColumnModel dataColumnModel;
        private XPTable.Models.NumberColumn cyberIDColumn;
        private XPTable.Models.TextColumn cyberNameColumn;
        private XPTable.Models.TextColumn urlColumn;
        private XPTable.Models.TextColumn gateNameColumn;
        private XPTable.Models.ComboBoxColumn comissionColumn;
        private XPTable.Models.CheckBoxColumn fixedColumn;
    }
}
