using Elvilix.PaymentProcessing.Common;
using XPTable.Models;
using XPTable.Renderers;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
	partial class PrivateCabinetTasks
	{

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
		private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer sideBarContainer;
		private XPDataTable.XPDataTable dataTable;
		private XPTable.Models.ColumnModel dataColumnModel;
		private XPTable.Models.TextColumn number;
		private XPTable.Models.TextColumn parameterColumn;
		private XPTable.Models.TextColumn valueColumn;
		private XPTable.Models.TextColumn nameColumn;
		private XPTable.Models.TextColumn phoneNumberColumn;
		private XPTable.Models.TextColumn operatorNameColumn;
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup actionHeaderGroup;
		private XPTable.Models.TextColumn executeTimeColumn;
		private XPTable.Models.TextColumn lastExecTimeColumn;
		private XPTable.Models.TextColumn paramsColumn;
		private System.Windows.Forms.Panel fillPanel;
		private XPTable.Models.TextColumn statusColumn;
		private ComponentFactory.Krypton.Toolkit.KryptonButton cancelButton;
		private ComponentFactory.Krypton.Toolkit.KryptonButton runButton;
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup filterHeaderGroup;
		private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup filterGoButton;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckButton viewActiveButton;
		private TextColumn amountColumn;
		private TextColumn periodColumn;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrivateCabinetTasks));
			XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
			XPTable.Renderers.DragDropRenderer dragDropRenderer1 = new XPTable.Renderers.DragDropRenderer();
			this.sideBarContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
			this.dataTable = new XPDataTable.XPDataTable();
			this.dataColumnModel = new XPTable.Models.ColumnModel();
			this.number = new XPTable.Models.TextColumn();
			this.phoneNumberColumn = new XPTable.Models.TextColumn();
			this.nameColumn = new XPTable.Models.TextColumn();
			this.operatorNameColumn = new XPTable.Models.TextColumn();
			this.paramsColumn = new XPTable.Models.TextColumn();
			this.amountColumn = new XPTable.Models.TextColumn();
			this.executeTimeColumn = new XPTable.Models.TextColumn();
			this.lastExecTimeColumn = new XPTable.Models.TextColumn();
			this.periodColumn = new XPTable.Models.TextColumn();
			this.statusColumn = new XPTable.Models.TextColumn();
			this.actionHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.cancelButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.runButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.fillPanel = new System.Windows.Forms.Panel();
			this.filterHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.filterGoButton = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
			this.viewActiveButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
			this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.parameterColumn = new XPTable.Models.TextColumn();
			this.valueColumn = new XPTable.Models.TextColumn();
			((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).BeginInit();
			this.sideBarContainer.Panel1.SuspendLayout();
			this.sideBarContainer.Panel2.SuspendLayout();
			this.sideBarContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.actionHeaderGroup)).BeginInit();
			this.actionHeaderGroup.Panel.SuspendLayout();
			this.actionHeaderGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup)).BeginInit();
			this.filterHeaderGroup.Panel.SuspendLayout();
			this.filterHeaderGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
			this.bottomMostPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// sideBarContainer
			// 
			this.sideBarContainer.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.sideBarContainer, "sideBarContainer");
			this.sideBarContainer.Name = "sideBarContainer";
			// 
			// sideBarContainer.Panel1
			// 
			this.sideBarContainer.Panel1.Controls.Add(this.dataTable);
			// 
			// sideBarContainer.Panel2
			// 
			resources.ApplyResources(this.sideBarContainer.Panel2, "sideBarContainer.Panel2");
			this.sideBarContainer.Panel2.Controls.Add(this.actionHeaderGroup);
			this.sideBarContainer.Panel2.Controls.Add(this.fillPanel);
			this.sideBarContainer.Panel2.Controls.Add(this.filterHeaderGroup);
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
			this.dataTable.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.dataTable_SelectionChanged);
			// 
			// dataColumnModel
			// 
			this.dataColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.number,
            this.phoneNumberColumn,
            this.nameColumn,
            this.operatorNameColumn,
            this.paramsColumn,
            this.amountColumn,
            this.executeTimeColumn,
            this.lastExecTimeColumn,
            this.periodColumn,
            this.statusColumn});
			this.dataColumnModel.HeaderHeight = 30;
			// 
			// number
			// 
			resources.ApplyResources(this.number, "number");
			this.number.Editable = false;
			this.number.IsTextTrimmed = false;
			this.number.Resizable = false;
			this.number.Selectable = false;
			this.number.Sortable = false;
			// 
			// phoneNumberColumn
			// 
			this.phoneNumberColumn.Editable = false;
			this.phoneNumberColumn.IsTextTrimmed = true;
			resources.ApplyResources(this.phoneNumberColumn, "phoneNumberColumn");
			// 
			// nameColumn
			// 
			this.nameColumn.Editable = false;
			this.nameColumn.IsTextTrimmed = true;
			resources.ApplyResources(this.nameColumn, "nameColumn");
			// 
			// operatorNameColumn
			// 
			this.operatorNameColumn.Editable = false;
			this.operatorNameColumn.IsTextTrimmed = false;
			resources.ApplyResources(this.operatorNameColumn, "operatorNameColumn");
			// 
			// paramsColumn
			// 
			this.paramsColumn.Editable = false;
			this.paramsColumn.IsTextTrimmed = false;
			resources.ApplyResources(this.paramsColumn, "paramsColumn");
			// 
			// amountColumn
			// 
			resources.ApplyResources(this.amountColumn, "amountColumn");
			this.amountColumn.Editable = false;
			this.amountColumn.IsTextTrimmed = false;
			// 
			// executeTimeColumn
			// 
			this.executeTimeColumn.Editable = false;
			this.executeTimeColumn.IsTextTrimmed = true;
			resources.ApplyResources(this.executeTimeColumn, "executeTimeColumn");
			// 
			// lastExecTimeColumn
			// 
			this.lastExecTimeColumn.Editable = false;
			this.lastExecTimeColumn.IsTextTrimmed = false;
			resources.ApplyResources(this.lastExecTimeColumn, "lastExecTimeColumn");
			// 
			// periodColumn
			// 
			this.periodColumn.Editable = false;
			this.periodColumn.IsTextTrimmed = false;
			resources.ApplyResources(this.periodColumn, "periodColumn");
			// 
			// statusColumn
			// 
			this.statusColumn.Editable = false;
			this.statusColumn.IsTextTrimmed = false;
			resources.ApplyResources(this.statusColumn, "statusColumn");
			// 
			// actionHeaderGroup
			// 
			resources.ApplyResources(this.actionHeaderGroup, "actionHeaderGroup");
			this.actionHeaderGroup.HeaderVisibleSecondary = false;
			this.actionHeaderGroup.Name = "actionHeaderGroup";
			this.actionHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			// 
			// actionHeaderGroup.Panel
			// 
			this.actionHeaderGroup.Panel.Controls.Add(this.cancelButton);
			this.actionHeaderGroup.Panel.Controls.Add(this.runButton);
			this.actionHeaderGroup.ValuesPrimary.Heading = resources.GetString("actionHeaderGroup.ValuesPrimary.Heading");
			this.actionHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("actionHeaderGroup.ValuesPrimary.Image")));
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.cancelButton.Values.Text = resources.GetString("cancelButton.Values.Text");
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// runButton
			// 
			resources.ApplyResources(this.runButton, "runButton");
			this.runButton.Name = "runButton";
			this.runButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.runButton.Values.Text = resources.GetString("runButton.Values.Text");
			this.runButton.Click += new System.EventHandler(this.runButton_Click);
			// 
			// fillPanel
			// 
			resources.ApplyResources(this.fillPanel, "fillPanel");
			this.fillPanel.Name = "fillPanel";
			// 
			// filterHeaderGroup
			// 
			this.filterHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.filterGoButton});
			resources.ApplyResources(this.filterHeaderGroup, "filterHeaderGroup");
			this.filterHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
			this.filterHeaderGroup.HeaderVisibleSecondary = false;
			this.filterHeaderGroup.Name = "filterHeaderGroup";
			this.filterHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			// 
			// filterHeaderGroup.Panel
			// 
			this.filterHeaderGroup.Panel.Controls.Add(this.viewActiveButton);
			this.filterHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.Black;
			this.filterHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.Black;
			this.filterHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Yellow;
			this.filterHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.White;
			this.filterHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
			this.filterHeaderGroup.ValuesPrimary.Heading = resources.GetString("filterHeaderGroup.ValuesPrimary.Heading");
			this.filterHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("filterHeaderGroup.ValuesPrimary.Image")));
			// 
			// filterGoButton
			// 
			this.filterGoButton.Image = global::Elvilix.PaymentProcessing.MonitoringClient.Properties.Resources.Go;
			this.filterGoButton.UniqueName = "DC60AC64F00C4EC199AEC8DDC6C52C3E";
			this.filterGoButton.Click += new System.EventHandler(this.refreshButton_Click);
			// 
			// viewActiveButton
			// 
			resources.ApplyResources(this.viewActiveButton, "viewActiveButton");
			this.viewActiveButton.Checked = true;
			this.viewActiveButton.Name = "viewActiveButton";
			this.viewActiveButton.Values.Text = resources.GetString("viewActiveButton.Values.Text");
			this.viewActiveButton.Click += new System.EventHandler(this.viewMyFilterButton_Click);
			// 
			// bottomMostPanel
			// 
			this.bottomMostPanel.Controls.Add(this.sideBarContainer);
			resources.ApplyResources(this.bottomMostPanel, "bottomMostPanel");
			this.bottomMostPanel.Name = "bottomMostPanel";
			// 
			// parameterColumn
			// 
			this.parameterColumn.Editable = false;
			this.parameterColumn.IsTextTrimmed = false;
			this.parameterColumn.Resizable = false;
			this.parameterColumn.Selectable = false;
			this.parameterColumn.Sortable = false;
			resources.ApplyResources(this.parameterColumn, "parameterColumn");
			// 
			// valueColumn
			// 
			this.valueColumn.Editable = false;
			this.valueColumn.IsTextTrimmed = false;
			this.valueColumn.Resizable = false;
			this.valueColumn.Selectable = false;
			this.valueColumn.Sortable = false;
			resources.ApplyResources(this.valueColumn, "valueColumn");
			// 
			// PrivateCabinetTasks
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.bottomMostPanel);
			this.Name = "PrivateCabinetTasks";
			this.sideBarContainer.Panel1.ResumeLayout(false);
			this.sideBarContainer.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).EndInit();
			this.sideBarContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
			this.actionHeaderGroup.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.actionHeaderGroup)).EndInit();
			this.actionHeaderGroup.ResumeLayout(false);
			this.filterHeaderGroup.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup)).EndInit();
			this.filterHeaderGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
			this.bottomMostPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
