namespace Elvilix.PaymentProcessing.MonitoringClient
{
	partial class AccountsManagementTab
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountsManagementTab));
			XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
			XPTable.Renderers.DragDropRenderer dragDropRenderer1 = new XPTable.Renderers.DragDropRenderer();
			this.sideBarContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.dataTable = new XPDataTable.XPDataTable();
			this.dataColumnModel = new XPTable.Models.ColumnModel();
			this.numberColumn = new XPTable.Models.TextColumn();
			this.openColumn = new XPTable.Models.ImageColumn();
			this.subdealerColumn = new XPTable.Models.TextColumn();
			this.nameColumn = new XPTable.Models.TextColumn();
			this.loginColumn = new XPTable.Models.TextColumn();
			this.blockColumn = new XPTable.Models.TextColumn();
			this.roleNameColumn = new XPTable.Models.TextColumn();
			this.limitColumn = new XPTable.Models.TextColumn();
			this.terminalCountColumn = new XPTable.Models.TextColumn();
			this.operatorsCountColumn = new XPTable.Models.TextColumn();
			this.subdealersCountColumn = new XPTable.Models.TextColumn();
			this.ipColumn = new XPTable.Models.TextColumn();
			this.lastDateTimeColumn = new XPTable.Models.DateTimeColumn();
			this.fillPanel = new System.Windows.Forms.Panel();
			this.accessHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.buttonSpecHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
			this.operatorsAccessTextBox = new System.Windows.Forms.TextBox();
			this.selectSubdealersAccessButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.subdealersAccessTextBox = new System.Windows.Forms.TextBox();
			this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.selectProvidersAccessButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.selectTerminalsAccessButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.terminalsAccessTextBox = new System.Windows.Forms.TextBox();
			this.terminalAccessLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.actionsHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.buttonSpecHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
			this.blockButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.addAccountButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.deleteAccountButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.editAccountButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.filterHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.filterGoButton = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
			this.extendedFilterButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
			this.firstLetterButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
			this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.groupMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.addGroupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editGroupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteGroupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).BeginInit();
			this.sideBarContainer.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).BeginInit();
			this.sideBarContainer.Panel2.SuspendLayout();
			this.sideBarContainer.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.accessHeaderGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.accessHeaderGroup.Panel)).BeginInit();
			this.accessHeaderGroup.Panel.SuspendLayout();
			this.accessHeaderGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup.Panel)).BeginInit();
			this.actionsHeaderGroup.Panel.SuspendLayout();
			this.actionsHeaderGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup.Panel)).BeginInit();
			this.filterHeaderGroup.Panel.SuspendLayout();
			this.filterHeaderGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
			this.bottomMostPanel.SuspendLayout();
			this.groupMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// sideBarContainer
			// 
			this.sideBarContainer.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.sideBarContainer, "sideBarContainer");
			this.sideBarContainer.Name = "sideBarContainer";
			this.sideBarContainer.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			// 
			// sideBarContainer.Panel1
			// 
			this.sideBarContainer.Panel1.Controls.Add(this.tabControl);
			this.sideBarContainer.Panel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			// 
			// sideBarContainer.Panel2
			// 
			resources.ApplyResources(this.sideBarContainer.Panel2, "sideBarContainer.Panel2");
			this.sideBarContainer.Panel2.Controls.Add(this.fillPanel);
			this.sideBarContainer.Panel2.Controls.Add(this.accessHeaderGroup);
			this.sideBarContainer.Panel2.Controls.Add(this.actionsHeaderGroup);
			this.sideBarContainer.Panel2.Controls.Add(this.filterHeaderGroup);
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabPage1);
			resources.ApplyResources(this.tabControl, "tabControl");
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
			this.tabControl.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tabControl_MouseClick);
			this.tabControl.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tabControl_MouseDoubleClick);
			this.tabControl.Resize += new System.EventHandler(this.tabControl_Resize);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.dataTable);
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.UseVisualStyleBackColor = true;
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
			this.dataTable.FileNameSettings = null;
			this.dataTable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
			this.dataTable.FullRowSelect = true;
			this.dataTable.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(222)))), ((int)(((byte)(239)))));
			this.dataTable.GridLines = XPTable.Models.GridLines.Both;
			this.dataTable.GridLinesContrainedToData = false;
			this.dataTable.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
			this.dataTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.dataTable.Name = "dataTable";
			this.dataTable.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(183)))), ((int)(((byte)(201)))));
			this.dataTable.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
			this.dataTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
			this.dataTable.TableModel = null;
			this.dataTable.ToolTipAutomaticDelay = 100;
			this.dataTable.ToolTipAutoPopDelay = 10000;
			this.dataTable.ToolTipInitialDelay = 100;
			this.dataTable.UnfocusedBorderColor = System.Drawing.Color.Black;
			this.dataTable.UnfocusedSelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(210)))), ((int)(((byte)(221)))));
			this.dataTable.UnfocusedSelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
			this.dataTable.CellClick += new XPTable.Events.CellMouseEventHandler(this.dataTable_CellClick);
			this.dataTable.EndSort += new XPTable.Events.ColumnEventHandler(this.dataTable_EndSort);
			this.dataTable.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.dataTable_SelectionChanged);
			// 
			// dataColumnModel
			// 
			this.dataColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
			this.numberColumn,
			this.openColumn,
			this.subdealerColumn,
			this.nameColumn,
			this.loginColumn,
			this.blockColumn,
			this.roleNameColumn,
			this.limitColumn,
			this.terminalCountColumn,
			this.operatorsCountColumn,
			this.subdealersCountColumn,
			this.ipColumn,
			this.lastDateTimeColumn});
			this.dataColumnModel.HeaderHeight = 30;
			// 
			// numberColumn
			// 
			resources.ApplyResources(this.numberColumn, "numberColumn");
			this.numberColumn.Editable = false;
			this.numberColumn.IsTextTrimmed = false;
			this.numberColumn.Resizable = false;
			this.numberColumn.Selectable = false;
			this.numberColumn.Sortable = false;
			// 
			// openColumn
			// 
			this.openColumn.DrawText = false;
			this.openColumn.IsTextTrimmed = false;
			this.openColumn.Resizable = false;
			this.openColumn.Selectable = false;
			this.openColumn.Sortable = false;
			resources.ApplyResources(this.openColumn, "openColumn");
			// 
			// subdealerColumn
			// 
			this.subdealerColumn.Editable = false;
			this.subdealerColumn.IsTextTrimmed = false;
			resources.ApplyResources(this.subdealerColumn, "subdealerColumn");
			// 
			// nameColumn
			// 
			this.nameColumn.Editable = false;
			this.nameColumn.IsTextTrimmed = false;
			resources.ApplyResources(this.nameColumn, "nameColumn");
			// 
			// loginColumn
			// 
			this.loginColumn.Editable = false;
			this.loginColumn.IsTextTrimmed = false;
			resources.ApplyResources(this.loginColumn, "loginColumn");
			// 
			// blockColumn
			// 
			this.blockColumn.Editable = false;
			this.blockColumn.IsTextTrimmed = true;
			resources.ApplyResources(this.blockColumn, "blockColumn");
			// 
			// roleNameColumn
			// 
			this.roleNameColumn.Editable = false;
			this.roleNameColumn.IsTextTrimmed = false;
			resources.ApplyResources(this.roleNameColumn, "roleNameColumn");
			// 
			// limitColumn
			// 
			this.limitColumn.Editable = false;
			this.limitColumn.IsTextTrimmed = false;
			resources.ApplyResources(this.limitColumn, "limitColumn");
			// 
			// terminalCountColumn
			// 
			this.terminalCountColumn.Editable = false;
			this.terminalCountColumn.IsTextTrimmed = true;
			resources.ApplyResources(this.terminalCountColumn, "terminalCountColumn");
			// 
			// operatorsCountColumn
			// 
			this.operatorsCountColumn.Editable = false;
			this.operatorsCountColumn.IsTextTrimmed = false;
			resources.ApplyResources(this.operatorsCountColumn, "operatorsCountColumn");
			// 
			// subdealersCountColumn
			// 
			this.subdealersCountColumn.Editable = false;
			this.subdealersCountColumn.IsTextTrimmed = false;
			resources.ApplyResources(this.subdealersCountColumn, "subdealersCountColumn");
			// 
			// ipColumn
			// 
			this.ipColumn.Editable = false;
			this.ipColumn.IsTextTrimmed = false;
			resources.ApplyResources(this.ipColumn, "ipColumn");
			// 
			// lastDateTimeColumn
			// 
			this.lastDateTimeColumn.Editable = false;
			this.lastDateTimeColumn.IsTextTrimmed = true;
			this.lastDateTimeColumn.ShowDropDownButton = false;
			resources.ApplyResources(this.lastDateTimeColumn, "lastDateTimeColumn");
			// 
			// fillPanel
			// 
			resources.ApplyResources(this.fillPanel, "fillPanel");
			this.fillPanel.Name = "fillPanel";
			// 
			// accessHeaderGroup
			// 
			resources.ApplyResources(this.accessHeaderGroup, "accessHeaderGroup");
			this.accessHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
			this.buttonSpecHeaderGroup2});
			this.accessHeaderGroup.HeaderVisibleSecondary = false;
			this.accessHeaderGroup.Name = "accessHeaderGroup";
			this.accessHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			// 
			// accessHeaderGroup.Panel
			// 
			this.accessHeaderGroup.Panel.Controls.Add(this.operatorsAccessTextBox);
			this.accessHeaderGroup.Panel.Controls.Add(this.selectSubdealersAccessButton);
			this.accessHeaderGroup.Panel.Controls.Add(this.subdealersAccessTextBox);
			this.accessHeaderGroup.Panel.Controls.Add(this.kryptonLabel1);
			this.accessHeaderGroup.Panel.Controls.Add(this.kryptonLabel2);
			this.accessHeaderGroup.Panel.Controls.Add(this.selectProvidersAccessButton);
			this.accessHeaderGroup.Panel.Controls.Add(this.selectTerminalsAccessButton);
			this.accessHeaderGroup.Panel.Controls.Add(this.terminalsAccessTextBox);
			this.accessHeaderGroup.Panel.Controls.Add(this.terminalAccessLabel);
			this.accessHeaderGroup.ValuesPrimary.Heading = resources.GetString("accessHeaderGroup.ValuesPrimary.Heading");
			this.accessHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("accessHeaderGroup.ValuesPrimary.Image")));
			// 
			// buttonSpecHeaderGroup2
			// 
			resources.ApplyResources(this.buttonSpecHeaderGroup2, "buttonSpecHeaderGroup2");
			this.buttonSpecHeaderGroup2.UniqueName = "4CF78654DBA241C59D91F90E7E94A3C0";
			// 
			// operatorsAccessTextBox
			// 
			resources.ApplyResources(this.operatorsAccessTextBox, "operatorsAccessTextBox");
			this.operatorsAccessTextBox.Name = "operatorsAccessTextBox";
			this.operatorsAccessTextBox.ReadOnly = true;
			// 
			// selectSubdealersAccessButton
			// 
			resources.ApplyResources(this.selectSubdealersAccessButton, "selectSubdealersAccessButton");
			this.selectSubdealersAccessButton.Name = "selectSubdealersAccessButton";
			this.selectSubdealersAccessButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.selectSubdealersAccessButton.Values.Text = resources.GetString("selectSubdealersAccessButton.Values.Text");
			this.selectSubdealersAccessButton.Click += new System.EventHandler(this.selectSubdealersAccessButton_Click);
			// 
			// subdealersAccessTextBox
			// 
			resources.ApplyResources(this.subdealersAccessTextBox, "subdealersAccessTextBox");
			this.subdealersAccessTextBox.Name = "subdealersAccessTextBox";
			this.subdealersAccessTextBox.ReadOnly = true;
			// 
			// kryptonLabel1
			// 
			resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
			this.kryptonLabel1.Name = "kryptonLabel1";
			this.kryptonLabel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.kryptonLabel1.TabStop = false;
			this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
			// 
			// kryptonLabel2
			// 
			resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
			this.kryptonLabel2.Name = "kryptonLabel2";
			this.kryptonLabel2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.kryptonLabel2.TabStop = false;
			this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
			// 
			// selectProvidersAccessButton
			// 
			resources.ApplyResources(this.selectProvidersAccessButton, "selectProvidersAccessButton");
			this.selectProvidersAccessButton.Name = "selectProvidersAccessButton";
			this.selectProvidersAccessButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.selectProvidersAccessButton.Values.Text = resources.GetString("selectProvidersAccessButton.Values.Text");
			this.selectProvidersAccessButton.Click += new System.EventHandler(this.selectProvidersAccessButton_Click);
			// 
			// selectTerminalsAccessButton
			// 
			resources.ApplyResources(this.selectTerminalsAccessButton, "selectTerminalsAccessButton");
			this.selectTerminalsAccessButton.Name = "selectTerminalsAccessButton";
			this.selectTerminalsAccessButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.selectTerminalsAccessButton.Values.Text = resources.GetString("selectTerminalsAccessButton.Values.Text");
			this.selectTerminalsAccessButton.Click += new System.EventHandler(this.selectTerminalsAccessButton_Click);
			// 
			// terminalsAccessTextBox
			// 
			resources.ApplyResources(this.terminalsAccessTextBox, "terminalsAccessTextBox");
			this.terminalsAccessTextBox.Name = "terminalsAccessTextBox";
			this.terminalsAccessTextBox.ReadOnly = true;
			// 
			// terminalAccessLabel
			// 
			resources.ApplyResources(this.terminalAccessLabel, "terminalAccessLabel");
			this.terminalAccessLabel.Name = "terminalAccessLabel";
			this.terminalAccessLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.terminalAccessLabel.TabStop = false;
			this.terminalAccessLabel.Values.Text = resources.GetString("terminalAccessLabel.Values.Text");
			// 
			// actionsHeaderGroup
			// 
			resources.ApplyResources(this.actionsHeaderGroup, "actionsHeaderGroup");
			this.actionsHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
			this.buttonSpecHeaderGroup1});
			this.actionsHeaderGroup.GroupBackStyle = (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)50;
			this.actionsHeaderGroup.HeaderVisibleSecondary = false;
			this.actionsHeaderGroup.Name = "actionsHeaderGroup";
			this.actionsHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			// 
			// actionsHeaderGroup.Panel
			// 
			this.actionsHeaderGroup.Panel.Controls.Add(this.blockButton);
			this.actionsHeaderGroup.Panel.Controls.Add(this.addAccountButton);
			this.actionsHeaderGroup.Panel.Controls.Add(this.deleteAccountButton);
			this.actionsHeaderGroup.Panel.Controls.Add(this.editAccountButton);
			this.actionsHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(202)))), ((int)(((byte)(45)))));
			this.actionsHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.actionsHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.actionsHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.actionsHeaderGroup.ValuesPrimary.Heading = resources.GetString("actionsHeaderGroup.ValuesPrimary.Heading");
			this.actionsHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("actionsHeaderGroup.ValuesPrimary.Image")));
			// 
			// buttonSpecHeaderGroup1
			// 
			resources.ApplyResources(this.buttonSpecHeaderGroup1, "buttonSpecHeaderGroup1");
			this.buttonSpecHeaderGroup1.UniqueName = "CB64B78C368841514CA6AA7C497775CD";
			// 
			// blockButton
			// 
			resources.ApplyResources(this.blockButton, "blockButton");
			this.blockButton.Name = "blockButton";
			this.blockButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.blockButton.Values.Text = resources.GetString("blockButton.Values.Text");
			this.blockButton.Click += new System.EventHandler(this.blockButton_Click);
			// 
			// addAccountButton
			// 
			resources.ApplyResources(this.addAccountButton, "addAccountButton");
			this.addAccountButton.Name = "addAccountButton";
			this.addAccountButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.addAccountButton.Values.Text = resources.GetString("addAccountButton.Values.Text");
			this.addAccountButton.Click += new System.EventHandler(this.addAccountButton_Click);
			// 
			// deleteAccountButton
			// 
			resources.ApplyResources(this.deleteAccountButton, "deleteAccountButton");
			this.deleteAccountButton.Name = "deleteAccountButton";
			this.deleteAccountButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.deleteAccountButton.Values.Text = resources.GetString("deleteAccountButton.Values.Text");
			this.deleteAccountButton.Click += new System.EventHandler(this.deleteAccountButton_Click);
			// 
			// editAccountButton
			// 
			resources.ApplyResources(this.editAccountButton, "editAccountButton");
			this.editAccountButton.Name = "editAccountButton";
			this.editAccountButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.editAccountButton.Values.Text = resources.GetString("editAccountButton.Values.Text");
			this.editAccountButton.Click += new System.EventHandler(this.editAccountButton_Click);
			// 
			// filterHeaderGroup
			// 
			this.filterHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
			this.filterGoButton});
			resources.ApplyResources(this.filterHeaderGroup, "filterHeaderGroup");
			this.filterHeaderGroup.GroupBackStyle = (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)50;
			this.filterHeaderGroup.HeaderVisibleSecondary = false;
			this.filterHeaderGroup.Name = "filterHeaderGroup";
			this.filterHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			// 
			// filterHeaderGroup.Panel
			// 
			this.filterHeaderGroup.Panel.Controls.Add(this.extendedFilterButton);
			this.filterHeaderGroup.Panel.Controls.Add(this.firstLetterButton);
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
			this.filterGoButton.UniqueName = "D5A8FDD89E8843316B8F31D2FCA5E113";
			this.filterGoButton.Click += new System.EventHandler(this.refreshButton_Click);
			// 
			// extendedFilterButton
			// 
			resources.ApplyResources(this.extendedFilterButton, "extendedFilterButton");
			this.extendedFilterButton.Name = "extendedFilterButton";
			this.extendedFilterButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.extendedFilterButton.Values.Text = resources.GetString("extendedFilterButton.Values.Text");
			this.extendedFilterButton.Click += new System.EventHandler(this.extendedFilterButton_Click);
			// 
			// firstLetterButton
			// 
			resources.ApplyResources(this.firstLetterButton, "firstLetterButton");
			this.firstLetterButton.Name = "firstLetterButton";
			this.firstLetterButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.firstLetterButton.Values.Text = resources.GetString("firstLetterButton.Values.Text");
			this.firstLetterButton.Click += new System.EventHandler(this.firstLetterButton_Click);
			// 
			// bottomMostPanel
			// 
			this.bottomMostPanel.Controls.Add(this.sideBarContainer);
			resources.ApplyResources(this.bottomMostPanel, "bottomMostPanel");
			this.bottomMostPanel.Name = "bottomMostPanel";
			// 
			// groupMenuStrip
			// 
			resources.ApplyResources(this.groupMenuStrip, "groupMenuStrip");
			this.groupMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.addGroupMenuItem,
			this.editGroupMenuItem,
			this.deleteGroupMenuItem});
			this.groupMenuStrip.Name = "groupMenu";
			this.groupMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.groupMenuStrip_Opening);
			// 
			// addGroupMenuItem
			// 
			this.addGroupMenuItem.Name = "addGroupMenuItem";
			resources.ApplyResources(this.addGroupMenuItem, "addGroupMenuItem");
			this.addGroupMenuItem.Click += new System.EventHandler(this.addGroupMenuItem_Click);
			// 
			// editGroupMenuItem
			// 
			this.editGroupMenuItem.Name = "editGroupMenuItem";
			resources.ApplyResources(this.editGroupMenuItem, "editGroupMenuItem");
			this.editGroupMenuItem.Click += new System.EventHandler(this.editGroupMenuItem_Click);
			// 
			// deleteGroupMenuItem
			// 
			this.deleteGroupMenuItem.Name = "deleteGroupMenuItem";
			resources.ApplyResources(this.deleteGroupMenuItem, "deleteGroupMenuItem");
			this.deleteGroupMenuItem.Click += new System.EventHandler(this.deleteGroupMenuItem_Click);
			// 
			// AccountsManagementTab
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.bottomMostPanel);
			this.Name = "AccountsManagementTab";
			this.Load += new System.EventHandler(this.AccountsManagementTab_Load);
			((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).EndInit();
			this.sideBarContainer.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).EndInit();
			this.sideBarContainer.Panel2.ResumeLayout(false);
			this.sideBarContainer.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).EndInit();
			this.sideBarContainer.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.accessHeaderGroup.Panel)).EndInit();
			this.accessHeaderGroup.Panel.ResumeLayout(false);
			this.accessHeaderGroup.Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.accessHeaderGroup)).EndInit();
			this.accessHeaderGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup.Panel)).EndInit();
			this.actionsHeaderGroup.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).EndInit();
			this.actionsHeaderGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup.Panel)).EndInit();
			this.filterHeaderGroup.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup)).EndInit();
			this.filterHeaderGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
			this.bottomMostPanel.ResumeLayout(false);
			this.groupMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
		private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer sideBarContainer;
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup actionsHeaderGroup;
		private ComponentFactory.Krypton.Toolkit.KryptonButton deleteAccountButton;
		private ComponentFactory.Krypton.Toolkit.KryptonButton addAccountButton;
		private ComponentFactory.Krypton.Toolkit.KryptonButton editAccountButton;
		private XPDataTable.XPDataTable dataTable;
		private XPTable.Models.ColumnModel dataColumnModel;
		private XPTable.Models.TextColumn nameColumn;
		private XPTable.Models.TextColumn loginColumn;
		private XPTable.Models.TextColumn subdealerColumn;
		private XPTable.Models.TextColumn roleNameColumn;
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup accessHeaderGroup;
		private ComponentFactory.Krypton.Toolkit.KryptonButton selectTerminalsAccessButton;
		private System.Windows.Forms.TextBox terminalsAccessTextBox;
		private XPTable.Models.TextColumn terminalCountColumn;
		private XPTable.Models.TextColumn numberColumn;
		private XPTable.Models.ImageColumn openColumn;
		private ComponentFactory.Krypton.Toolkit.KryptonButton selectProvidersAccessButton;
		private System.Windows.Forms.TextBox operatorsAccessTextBox;
		private XPTable.Models.TextColumn operatorsCountColumn;
		private System.Windows.Forms.Panel fillPanel;
		private ComponentFactory.Krypton.Toolkit.KryptonButton selectSubdealersAccessButton;
		private System.Windows.Forms.TextBox subdealersAccessTextBox;
		private XPTable.Models.TextColumn subdealersCountColumn;
		private ComponentFactory.Krypton.Toolkit.KryptonButton blockButton;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.ContextMenuStrip groupMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem addGroupMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteGroupMenuItem;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel terminalAccessLabel;
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup filterHeaderGroup;
		private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup filterGoButton;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckButton firstLetterButton;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckButton extendedFilterButton;
		private System.Windows.Forms.ToolStripMenuItem editGroupMenuItem;
		private XPTable.Models.TextColumn blockColumn;
		private XPTable.Models.TextColumn limitColumn;
		private XPTable.Models.TextColumn ipColumn;
		private XPTable.Models.DateTimeColumn lastDateTimeColumn;
		private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup2;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
		private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
	}
}
