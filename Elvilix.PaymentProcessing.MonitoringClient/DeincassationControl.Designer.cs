namespace Elvilix.PaymentProcessing.MonitoringClient {
    sealed partial class DeincassationControl {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeincassationControl));
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer1 = new XPTable.Renderers.DragDropRenderer();
            this.numberColumn = new XPTable.Models.TextColumn();
            this.terminalColumn = new XPTable.Models.TextColumn();
            this.dateTimeColumn = new XPTable.Models.DateTimeColumn();
            this.serverTimeColumn = new XPTable.Models.DateTimeColumn();
            this.nominalColumn1 = new XPTable.Models.NumberColumn();
            this.addedCountColumn = new XPTable.Models.NumberColumn();
            this.dispensedCountColumn = new XPTable.Models.NumberColumn();
            this.incassCountColumn = new XPTable.Models.NumberColumn();
            this.monitoringPaybackColumn1 = new XPTable.Models.NumberColumn();
            this.dispensedAmountColumn1 = new XPTable.Models.NumberColumn();
            this.remainderCountColumn = new XPTable.Models.NumberColumn();
            this.subdealerColumn = new XPTable.Models.TextColumn();
            this.dataTable = new XPDataTable.XPDataTable();
            this.dataColumnModel = new XPTable.Models.ColumnModel();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
            this.SuspendLayout();
            // 
            // numberColumn
            // 
            this.numberColumn.Editable = false;
            this.numberColumn.IsTextTrimmed = false;
            this.numberColumn.Resizable = false;
            this.numberColumn.Selectable = false;
            resources.ApplyResources(this.numberColumn, "numberColumn");
            // 
            // terminalColumn
            // 
            this.terminalColumn.Editable = false;
            this.terminalColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.terminalColumn, "terminalColumn");
            // 
            // dateTimeColumn
            // 
            resources.ApplyResources(this.dateTimeColumn, "dateTimeColumn");
            this.dateTimeColumn.Editable = false;
            this.dateTimeColumn.IsTextTrimmed = true;
            this.dateTimeColumn.ShowDropDownButton = false;
            // 
            // serverTimeColumn
            // 
            resources.ApplyResources(this.serverTimeColumn, "serverTimeColumn");
            this.serverTimeColumn.Editable = false;
            this.serverTimeColumn.IsTextTrimmed = true;
            this.serverTimeColumn.ShowDropDownButton = false;
            // 
            // nominalColumn1
            // 
            this.nominalColumn1.Editable = false;
            resources.ApplyResources(this.nominalColumn1, "nominalColumn1");
            this.nominalColumn1.IsTextTrimmed = true;
            this.nominalColumn1.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            // 
            // addedCountColumn
            // 
            this.addedCountColumn.Editable = false;
            this.addedCountColumn.IsTextTrimmed = true;
            this.addedCountColumn.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            resources.ApplyResources(this.addedCountColumn, "addedCountColumn");
            // 
            // dispensedCountColumn
            // 
            this.dispensedCountColumn.Editable = false;
            this.dispensedCountColumn.IsTextTrimmed = true;
            this.dispensedCountColumn.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            resources.ApplyResources(this.dispensedCountColumn, "dispensedCountColumn");
            // 
            // incassCountColumn
            // 
            this.incassCountColumn.Editable = false;
            this.incassCountColumn.IsTextTrimmed = true;
            this.incassCountColumn.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            resources.ApplyResources(this.incassCountColumn, "incassCountColumn");
            // 
            // monitoringPaybackColumn1
            // 
            this.monitoringPaybackColumn1.Editable = false;
            resources.ApplyResources(this.monitoringPaybackColumn1, "monitoringPaybackColumn1");
            this.monitoringPaybackColumn1.IsTextTrimmed = true;
            this.monitoringPaybackColumn1.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            // 
            // dispensedAmountColumn1
            // 
            this.dispensedAmountColumn1.Editable = false;
            resources.ApplyResources(this.dispensedAmountColumn1, "dispensedAmountColumn1");
            this.dispensedAmountColumn1.IsTextTrimmed = true;
            this.dispensedAmountColumn1.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            // 
            // remainderCountColumn
            // 
            this.remainderCountColumn.Editable = false;
            this.remainderCountColumn.IsTextTrimmed = true;
            this.remainderCountColumn.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            resources.ApplyResources(this.remainderCountColumn, "remainderCountColumn");
            // 
            // subdealerColumn
            // 
            this.subdealerColumn.Editable = false;
            this.subdealerColumn.IsTextTrimmed = true;
            resources.ApplyResources(this.subdealerColumn, "subdealerColumn");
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
            this.dataTable.EnableToolTips = true;
            this.dataTable.ExtraRowHeight = 4;
            this.dataTable.FullRowSelect = true;
            this.dataTable.GridLines = XPTable.Models.GridLines.Both;
            this.dataTable.GridLinesContrainedToData = false;
            this.dataTable.GridLineStyle = XPTable.Models.GridLineStyle.Dotted;
            this.dataTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dataTable.MultiSelect = true;
            this.dataTable.Name = "dataTable";
            this.dataTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.dataTable.TableModel = null;
            this.dataTable.UnfocusedBorderColor = System.Drawing.Color.Black;
            // 
            // dataColumnModel
            // 
            this.dataColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.numberColumn,
            this.terminalColumn,
            this.dateTimeColumn,
            this.serverTimeColumn,
            this.nominalColumn1,
            this.addedCountColumn,
            this.dispensedCountColumn,
            this.incassCountColumn,
            this.monitoringPaybackColumn1,
            this.dispensedAmountColumn1,
            this.remainderCountColumn,
            this.subdealerColumn});
            this.dataColumnModel.HeaderHeight = 30;
            // 
            // DeincassationControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataTable);
            this.Name = "DeincassationControl";
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private XPTable.Models.ColumnModel dataColumnModel;
        private XPDataTable.XPDataTable dataTable;
        private XPTable.Models.TextColumn numberColumn;
        private XPTable.Models.TextColumn terminalColumn;
        private XPTable.Models.DateTimeColumn dateTimeColumn;
        private XPTable.Models.DateTimeColumn serverTimeColumn;
        private XPTable.Models.NumberColumn addedCountColumn;
        private XPTable.Models.NumberColumn dispensedCountColumn;
        private XPTable.Models.NumberColumn incassCountColumn;
        private XPTable.Models.NumberColumn remainderCountColumn;
        private XPTable.Models.TextColumn subdealerColumn;
        private XPTable.Models.NumberColumn monitoringPaybackColumn1;
        private XPTable.Models.NumberColumn dispensedAmountColumn1;
        private XPTable.Models.NumberColumn nominalColumn1;
    }
}
