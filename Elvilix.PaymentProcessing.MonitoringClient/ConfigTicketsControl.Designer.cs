namespace Elvilix.PaymentProcessing.MonitoringClient
{
    partial class ConfigTicketsControl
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
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer1 = new XPTable.Renderers.DragDropRenderer();
            this.dataTable = new XPDataTable.XPDataTable();
            this.dataColumnModel = new XPTable.Models.ColumnModel();
            this.typeColumn = new XPTable.Models.TextColumn();
            this.ticketColumn = new XPTable.Models.ComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
            this.SuspendLayout();
            // 
            // dataTable
            // 
            this.dataTable.BorderColor = System.Drawing.Color.Black;
            this.dataTable.ColumnModel = this.dataColumnModel;
            this.dataTable.DataMember = null;
            this.dataTable.DataSourceColumnBinder = dataSourceColumnBinder1;
            this.dataTable.Dock = System.Windows.Forms.DockStyle.Fill;
            dragDropRenderer1.ForeColor = System.Drawing.Color.Red;
            this.dataTable.DragDropRenderer = dragDropRenderer1;
            this.dataTable.EnableHeaderContextMenu = false;
            this.dataTable.FileNameSettings = null;
            this.dataTable.FullRowSelect = true;
            this.dataTable.GridLines = XPTable.Models.GridLines.Both;
            this.dataTable.GridLinesContrainedToData = false;
            this.dataTable.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.dataTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.dataTable.Name = "dataTable";
            this.dataTable.TableModel = null;
            this.dataTable.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.dataTable.BeginEditing += new XPTable.Events.CellEditEventHandler(this.dataTable_BeginEditing);
            this.dataTable.EditingStopped += new XPTable.Events.CellEditEventHandler(this.dataTable_EditingStopped);
            // 
            // dataColumnModel
            // 
            this.dataColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.typeColumn,
            this.ticketColumn});
            this.dataColumnModel.HeaderHeight = 30;
            // 
            // typeColumn
            // 
            this.typeColumn.Editable = false;
            this.typeColumn.IsTextTrimmed = false;
            this.typeColumn.Text = "Ticket type";
            this.typeColumn.Width = 160;
            // 
            // ticketColumn
            // 
            this.ticketColumn.IsTextTrimmed = false;
            this.ticketColumn.Text = "Ticket";
            this.ticketColumn.Width = 220;
            // 
            // ConfigTicketsControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataTable);
            this.Name = "ConfigTicketsControl";
            this.Size = new System.Drawing.Size(400, 200);
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
            this.ResumeLayout(false);
        }

        private XPDataTable.XPDataTable dataTable;
        private XPTable.Models.ColumnModel dataColumnModel;
        private XPTable.Models.TextColumn typeColumn;
        private XPTable.Models.ComboBoxColumn ticketColumn;
    }
}
