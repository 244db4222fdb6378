namespace Elvilix.PaymentProcessing.MonitoringClient
{
    partial class InterfaceControl
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InterfaceControl));
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer1 = new XPTable.Renderers.DragDropRenderer();
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.paymentLimitsPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.dataTable = new XPDataTable.XPDataTable();
            this.columnModel = new XPTable.Models.ColumnModel();
            this.IdColumn = new XPTable.Models.NumberColumn();
            this.pathColumn = new XPTable.Models.TextColumn();
            this.valueColumn = new XPTable.Models.TextColumn();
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
            this.paymentLimitsPanel.Controls.Add(this.dataTable);
            this.paymentLimitsPanel.Controls.Add(this.saveButton);
            resources.ApplyResources(this.paymentLimitsPanel, "paymentLimitsPanel");
            this.paymentLimitsPanel.Name = "paymentLimitsPanel";
            this.paymentLimitsPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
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
            // 
            // columnModel
            // 
            this.columnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.IdColumn,
            this.pathColumn,
            this.valueColumn});
            this.columnModel.HeaderHeight = 30;
            // 
            // IdColumn
            // 
            this.IdColumn.Editable = false;
            this.IdColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.IdColumn, "IdColumn");
            this.IdColumn.Visible = false;
            // 
            // pathColumn
            // 
            this.pathColumn.Editable = false;
            this.pathColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.pathColumn, "pathColumn");
            // 
            // valueColumn
            // 
            this.valueColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.valueColumn, "valueColumn");
            // 
            // saveButton
            // 
            resources.ApplyResources(this.saveButton, "saveButton");
            this.saveButton.Name = "saveButton";
            this.saveButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.saveButton.Values.Text = resources.GetString("saveButton.Values.Text");
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // InterfaceControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "InterfaceControl";
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
            this.bottomMostPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.paymentLimitsPanel)).EndInit();
            this.paymentLimitsPanel.ResumeLayout(false);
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
        private XPTable.Models.TextColumn pathColumn;
        private XPTable.Models.TextColumn valueColumn;
    }
}
