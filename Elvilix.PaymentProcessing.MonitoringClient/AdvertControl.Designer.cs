namespace Elvilix.PaymentProcessing.MonitoringClient
{
	partial class AdvertControl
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel26;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvertControl));
			XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
			XPTable.Renderers.DragDropRenderer dragDropRenderer1 = new XPTable.Renderers.DragDropRenderer();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.idTextBox = new System.Windows.Forms.TextBox();
			this.enabledCheckBox = new System.Windows.Forms.CheckBox();
			this.dataTable = new XPDataTable.XPDataTable();
			this.dataColumnModel = new XPTable.Models.ColumnModel();
			this.nameColumn = new XPTable.Models.TextColumn();
			this.valueColumn = new XPTable.Models.TextColumn();
			this.browseColumn = new XPTable.Models.ButtonColumn();
			this.animationTimer = new System.Windows.Forms.Timer(this.components);
			kryptonLabel26 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
			this.SuspendLayout();
			// 
			// kryptonLabel26
			// 
			resources.ApplyResources(kryptonLabel26, "kryptonLabel26");
			kryptonLabel26.Name = "kryptonLabel26";
			kryptonLabel26.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			kryptonLabel26.TabStop = false;
			kryptonLabel26.Values.Text = resources.GetString("kryptonLabel26.Values.Text");
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.SystemColors.Window;
			this.groupBox1.Controls.Add(this.idTextBox);
			this.groupBox1.Controls.Add(kryptonLabel26);
			this.groupBox1.Controls.Add(this.enabledCheckBox);
			this.groupBox1.Controls.Add(this.dataTable);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			this.groupBox1.MouseCaptureChanged += new System.EventHandler(this.groupBox1_MouseCaptureChanged);
			// 
			// idTextBox
			// 
			this.idTextBox.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.idTextBox, "idTextBox");
			this.idTextBox.Name = "idTextBox";
			this.idTextBox.ReadOnly = true;
			this.idTextBox.TabStop = false;
			// 
			// enabledCheckBox
			// 
			resources.ApplyResources(this.enabledCheckBox, "enabledCheckBox");
			this.enabledCheckBox.Checked = true;
			this.enabledCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.enabledCheckBox.Name = "enabledCheckBox";
			this.enabledCheckBox.UseVisualStyleBackColor = true;
			this.enabledCheckBox.CheckedChanged += new System.EventHandler(this.enabledCheckBox_CheckedChanged);
			// 
			// dataTable
			// 
			resources.ApplyResources(this.dataTable, "dataTable");
			this.dataTable.BorderColor = System.Drawing.Color.Black;
			this.dataTable.ColumnModel = this.dataColumnModel;
			this.dataTable.DataMember = null;
			this.dataTable.DataSourceColumnBinder = dataSourceColumnBinder1;
			dragDropRenderer1.ForeColor = System.Drawing.Color.Red;
			this.dataTable.DragDropRenderer = dragDropRenderer1;
			this.dataTable.EnableHeaderContextMenu = false;
			this.dataTable.EnableToolTips = true;
			this.dataTable.ExtraRowHeight = 4;
			this.dataTable.FullRowSelect = true;
			this.dataTable.GridLines = XPTable.Models.GridLines.Both;
			this.dataTable.GridLinesContrainedToData = false;
			this.dataTable.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
			this.dataTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.dataTable.Name = "dataTable";
			this.dataTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
			this.dataTable.TableModel = null;
			this.dataTable.ToolTipAutomaticDelay = 100;
			this.dataTable.ToolTipAutoPopDelay = 10000;
			this.dataTable.ToolTipInitialDelay = 100;
			this.dataTable.UnfocusedBorderColor = System.Drawing.Color.Black;
			this.dataTable.CellClick += new XPTable.Events.CellMouseEventHandler(this.dataTable_CellClick);
			this.dataTable.EditingStopped += new XPTable.Events.CellEditEventHandler(this.dataTable_EditingStopped);
			// 
			// dataColumnModel
			// 
			this.dataColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
			this.nameColumn,
			this.valueColumn,
			this.browseColumn});
			this.dataColumnModel.HeaderHeight = 30;
			// 
			// nameColumn
			// 
			this.nameColumn.Editable = false;
			this.nameColumn.IsTextTrimmed = false;
			this.nameColumn.Selectable = false;
			this.nameColumn.Sortable = false;
			resources.ApplyResources(this.nameColumn, "nameColumn");
			// 
			// valueColumn
			// 
			this.valueColumn.IsTextTrimmed = false;
			this.valueColumn.Selectable = false;
			this.valueColumn.Sortable = false;
			resources.ApplyResources(this.valueColumn, "valueColumn");
			// 
			// browseColumn
			// 
			this.browseColumn.IsTextTrimmed = false;
			this.browseColumn.Resizable = false;
			this.browseColumn.Sortable = false;
			resources.ApplyResources(this.browseColumn, "browseColumn");
			// 
			// animationTimer
			// 
			this.animationTimer.Interval = 50;
			this.animationTimer.Tick += new System.EventHandler(this.animationTimer_Tick);
			// 
			// AdvertControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Name = "AdvertControl";
			this.Load += new System.EventHandler(this.AdvertControl_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox enabledCheckBox;
		private XPDataTable.XPDataTable dataTable;
		private XPTable.Models.ColumnModel dataColumnModel;
		private XPTable.Models.TextColumn nameColumn;
		private XPTable.Models.TextColumn valueColumn;
		private XPTable.Models.ButtonColumn browseColumn;
		private System.Windows.Forms.Timer animationTimer;
		private System.Windows.Forms.TextBox idTextBox;
	}
}
