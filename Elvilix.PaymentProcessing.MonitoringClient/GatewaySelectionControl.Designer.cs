namespace Elvilix.PaymentProcessing.MonitoringClient {
	partial class GatewaySelectionControl {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Interface initialization code in a Designer stlye

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if(disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GatewaySelectionControl));
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer1 = new XPTable.Renderers.DragDropRenderer();
            this.dataColumnModel = new XPTable.Models.ColumnModel();
            this.checkBoxColumn = new XPTable.Models.CheckBoxColumn();
            this.nameColumn = new XPTable.Models.TextColumn();
            this.idColumn = new XPTable.Models.NumberColumn();
            this.dataTable = new XPDataTable.XPDataTable();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
            this.SuspendLayout();
            // 
            // dataColumnModel
            // 
            this.dataColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.checkBoxColumn,
            this.nameColumn,
            this.idColumn});
            this.dataColumnModel.HeaderHeight = 30;
            // 
            // checkBoxColumn
            // 
            this.checkBoxColumn.IsTextTrimmed = false;
            this.checkBoxColumn.Resizable = false;
            this.checkBoxColumn.Sortable = false;
            resources.ApplyResources(this.checkBoxColumn, "checkBoxColumn");
            // 
            // nameColumn
            // 
            this.nameColumn.Editable = false;
            this.nameColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.nameColumn, "nameColumn");
            // 
            // idColumn
            // 
            this.idColumn.Editable = false;
            this.idColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.idColumn, "idColumn");
            // 
            // dataTable
            // 
            this.dataTable.AlternatingRowColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(237)))), ((int)(((byte)(245)))));
            this.dataTable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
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
            this.dataTable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
            this.dataTable.FullRowSelect = true;
            this.dataTable.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(222)))), ((int)(((byte)(239)))));
            this.dataTable.GridLines = XPTable.Models.GridLines.Both;
            this.dataTable.GridLinesContrainedToData = false;
            this.dataTable.GridLineStyle = XPTable.Models.GridLineStyle.Dash;
            this.dataTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dataTable.MultiSelect = true;
            this.dataTable.Name = "dataTable";
            this.dataTable.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(183)))), ((int)(((byte)(201)))));
            this.dataTable.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
            this.dataTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.dataTable.TableModel = null;
            this.dataTable.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.dataTable.UnfocusedSelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(210)))), ((int)(((byte)(221)))));
            this.dataTable.UnfocusedSelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
            this.dataTable.CellGotFocus += new XPTable.Events.CellFocusEventHandler(this.dataTable_CellGotFocus);
            this.dataTable.HeaderClick += new XPTable.Events.HeaderMouseEventHandler(this.dataTable_HeaderClick);
            this.dataTable.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dataTable_KeyPress);
            // 
            // GatewaySelectionControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.dataTable);
            this.Name = "GatewaySelectionControl";
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion
		#endregion

		private XPTable.Models.ColumnModel dataColumnModel;
		private XPDataTable.XPDataTable dataTable;
		private XPTable.Models.CheckBoxColumn checkBoxColumn;
		private XPTable.Models.TextColumn nameColumn;
		private XPTable.Models.NumberColumn idColumn;

		private enum ColumnType {
            Check,
            Name,
            Id
		}

		private int Count;
	}
}
