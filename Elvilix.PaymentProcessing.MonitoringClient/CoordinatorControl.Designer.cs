namespace Elvilix.PaymentProcessing.MonitoringClient
{
	partial class CoordinatorControl
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( CoordinatorControl ) );
			XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
			XPTable.Renderers.DragDropRenderer dragDropRenderer1 = new XPTable.Renderers.DragDropRenderer();
			this.cyberIDColumn = new XPTable.Models.NumberColumn();
			this.cyberNameColumn = new XPTable.Models.TextColumn();
			this.forwardingComboColumn = new XPTable.Models.ComboBoxColumn();
			this.xpDataTable1 = new XPDataTable.XPDataTable();
			this.dataColumnModel = new XPTable.Models.ColumnModel();
			this.groupIDColumn = new XPTable.Models.NumberColumn();
			this.urlColumn = new XPTable.Models.TextColumn();
			this.gateNameColumn = new XPTable.Models.TextColumn();
			( (System.ComponentModel.ISupportInitialize) ( this.xpDataTable1 ) ).BeginInit();
			this.SuspendLayout();
			// 
			// cyberIDColumn
			// 
			this.cyberIDColumn.Editable = false;
			this.cyberIDColumn.IsTextTrimmed = false;
			this.cyberIDColumn.Maximum = new decimal( new int[] { 1000000, 0, 0, 0 } );
			this.cyberIDColumn.Resizable = false;
			resources.ApplyResources( this.cyberIDColumn, "cyberIDColumn" );
			// 
			// cyberNameColumn
			// 
			this.cyberNameColumn.Editable = false;
			this.cyberNameColumn.IsTextTrimmed = false;
			resources.ApplyResources( this.cyberNameColumn, "cyberNameColumn" );
			// 
			// forwardingComboColumn
			// 
			this.forwardingComboColumn.IsTextTrimmed = false;
			resources.ApplyResources( this.forwardingComboColumn, "forwardingComboColumn" );
			// 
			// xpDataTable1
			// 
			this.xpDataTable1.BorderColor = System.Drawing.Color.Black;
			this.xpDataTable1.ColumnModel = this.dataColumnModel;
			this.xpDataTable1.DataMember = null;
			this.xpDataTable1.DataSourceColumnBinder = dataSourceColumnBinder1;
			resources.ApplyResources( this.xpDataTable1, "xpDataTable1" );
			dragDropRenderer1.ForeColor = System.Drawing.Color.Red;
			this.xpDataTable1.DragDropRenderer = dragDropRenderer1;
			this.xpDataTable1.EnableHeaderContextMenu = false;
			this.xpDataTable1.FullRowSelect = true;
			this.xpDataTable1.GridLines = XPTable.Models.GridLines.Both;
			this.xpDataTable1.GridLinesContrainedToData = false;
			this.xpDataTable1.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
			this.xpDataTable1.HeaderFont = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Bold );
			this.xpDataTable1.MultiSelect = true;
			this.xpDataTable1.Name = "xpDataTable1";
			this.xpDataTable1.TableModel = null;
			this.xpDataTable1.UnfocusedBorderColor = System.Drawing.Color.Black;
			this.xpDataTable1.BeginEditing += new XPTable.Events.CellEditEventHandler( this.xpDataTable1_BeginEditing );
			this.xpDataTable1.EditingStopped += new XPTable.Events.CellEditEventHandler( this.xpDataTable1_EditingStopped );
			this.xpDataTable1.SelectionChanged += new XPTable.Events.SelectionEventHandler( this.xpDataTable1_SelectionChanged );
			// 
			// dataColumnModel
			// 
			this.dataColumnModel.Columns.AddRange( new XPTable.Models.Column[] {
				this.cyberIDColumn,
				this.groupIDColumn,
				this.cyberNameColumn,
				this.urlColumn,
				this.gateNameColumn,
				this.forwardingComboColumn } );
			this.dataColumnModel.HeaderHeight = 30;
			// 
			// groupIDColumn
			// 
			this.groupIDColumn.Editable = false;
			this.groupIDColumn.IsTextTrimmed = false;
			this.groupIDColumn.Resizable = false;
			resources.ApplyResources( this.groupIDColumn, "groupIDColumn" );
			// 
			// urlColumn
			// 
			this.urlColumn.Editable = false;
			this.urlColumn.IsTextTrimmed = false;
			this.urlColumn.Resizable = false;
			resources.ApplyResources( this.urlColumn, "urlColumn" );
			// 
			// gateNameColumn
			// 
			this.gateNameColumn.Editable = false;
			this.gateNameColumn.IsTextTrimmed = false;
			this.gateNameColumn.Resizable = false;
			resources.ApplyResources( this.gateNameColumn, "gateNameColumn" );
			// 
			// CoordinatorControl
			// 
			resources.ApplyResources( this, "$this" );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.xpDataTable1 );
			this.Name = "CoordinatorControl";
			( (System.ComponentModel.ISupportInitialize) ( this.xpDataTable1 ) ).EndInit();
			this.ResumeLayout( false );
		}

		private XPDataTable.XPDataTable xpDataTable1;
		private XPTable.Models.ColumnModel dataColumnModel;
		private XPTable.Models.NumberColumn cyberIDColumn;
		private XPTable.Models.TextColumn cyberNameColumn;
		private XPTable.Models.ComboBoxColumn forwardingComboColumn;
		private XPTable.Models.NumberColumn groupIDColumn;
		private XPTable.Models.TextColumn urlColumn;
		private XPTable.Models.TextColumn gateNameColumn;
	}
}
