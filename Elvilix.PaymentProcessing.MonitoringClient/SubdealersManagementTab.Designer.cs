#pragma warning disable 1591

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    partial class SubdealersManagementTab
    {
        protected override System.Windows.Forms.Control GagParent => this.sideBarContainer.Panel1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubdealersManagementTab));
            XPTable.Models.DataSourceColumnBinder dataTableDataSourceColumnBinder = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dataTableDragDropRenderer = new XPTable.Renderers.DragDropRenderer();
            XPTable.Models.DataSourceColumnBinder virtualAccountsTableDataSourceColumnBinder = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer virtualAccountsTableDragDropRenderer = new XPTable.Renderers.DragDropRenderer();
            XPTable.Models.DataSourceColumnBinder balanceTableDataSourceColumnBinder = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer balanceTableDragDropRenderer = new XPTable.Renderers.DragDropRenderer();
            this.sideBarContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dataTable = new XPDataTable.XPDataTable();
            this.dataColumnModel = new XPTable.Models.ColumnModel();
            this.numberColumn = new XPTable.Models.TextColumn();
            this.openColumn = new XPTable.Models.ImageColumn();
            this.nameColumn = new XPTable.Models.TextColumn();
            this.fiscalColumn = new XPTable.Models.ImageColumn();
            this.idColumn = new XPTable.Models.TextColumn();
            this.terminalsCount = new XPTable.Models.TextColumn();
            this.accountsCount = new XPTable.Models.TextColumn();
            this.blockColumn = new XPTable.Models.TextColumn();
            this.moneyColumn = new XPTable.Models.TextColumn();
            this.reservedColumn = new XPTable.Models.TextColumn();
            this.limitColumn = new XPTable.Models.TextColumn();
            this.canSpendColumn = new XPTable.Models.TextColumn();
            this.usedLimitColumn = new XPTable.Models.TextColumn();
            this.subcomColumn = new XPTable.Models.TextColumn();
            this.gateProfileColumn = new XPTable.Models.TextColumn();
            this.coordinatorProfileColumn = new XPTable.Models.TextColumn();
            this.menuProfileColumn = new XPTable.Models.TextColumn();
            this.operatorRestrictionColumn = new XPTable.Models.TextColumn();
            this.comissionRestrictionColumn = new XPTable.Models.TextColumn();
            this.configProfileColumn = new XPTable.Models.TextColumn();
            this.cyberbalanceColumn = new XPTable.Models.TextColumn();
            this.osmpbalanceColumn = new XPTable.Models.TextColumn();
            this.eportbalanceColumn = new XPTable.Models.TextColumn();
            this.rapidabalanceColumn = new XPTable.Models.TextColumn();
            this.amountColumn = new XPTable.Models.TextColumn();
            this.rewardColumn = new XPTable.Models.TextColumn();
            this.loginColumn = new XPTable.Models.TextColumn();
            this.depositColumn = new XPTable.Models.TextColumn();
            this.fillPanel = new System.Windows.Forms.Panel();
            this.virtualAccountsGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.virtualAccountsTable = new XPDataTable.XPDataTable();
            this.virtualAccountsColumnModel = new XPTable.Models.ColumnModel();
            this.virtualEnabledColumn = new XPTable.Models.CheckBoxColumn();
            this.virtualBalanceColumn = new XPTable.Models.TextColumn();
            this.virtualReservColumn = new XPTable.Models.TextColumn();
            this.virtualCurrencyColumn = new XPTable.Models.TextColumn();
            this.balanceHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.balanceTable = new XPDataTable.XPDataTable();
            this.balanceColumnModel = new XPTable.Models.ColumnModel();
            this.gateNameColumn = new XPTable.Models.TextColumn();
            this.gateBalanceColumn = new XPTable.Models.TextColumn();
            this.accessHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.gatewayAccessButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.gatewaysLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.selectTerminalsAccessButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.terminalsAccessTextBox = new System.Windows.Forms.TextBox();
            this.terminalAccessLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.actionsHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.btnShowAccounts = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.accountLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.addAccountButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.terminalsLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.btnShowTerminals = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.addTerminalButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.actionButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.filterHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.filterGoButton = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.extendedFilterButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.firstLetterButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.groupMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addGroupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editGroupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteGroupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.actionMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnAddSubdealer = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDeleteSubdealer = new System.Windows.Forms.ToolStripMenuItem();
            this.btnEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.servisesButton = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAddAmount = new System.Windows.Forms.ToolStripMenuItem();
            this.btnGetAmount = new System.Windows.Forms.ToolStripMenuItem();
            this.btnConvertAmount = new System.Windows.Forms.ToolStripMenuItem();
            this.btnPayDeposit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.blockButton = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonSpecHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.buttonSpecHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.buttonSpecHeaderGroup3 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.buttonSpecHeaderGroup4 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).BeginInit();
            this.sideBarContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).BeginInit();
            this.sideBarContainer.Panel2.SuspendLayout();
            this.sideBarContainer.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.virtualAccountsGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.virtualAccountsGroup.Panel)).BeginInit();
            this.virtualAccountsGroup.Panel.SuspendLayout();
            this.virtualAccountsGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.virtualAccountsTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.balanceHeaderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.balanceHeaderGroup.Panel)).BeginInit();
            this.balanceHeaderGroup.Panel.SuspendLayout();
            this.balanceHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.balanceTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accessHeaderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accessHeaderGroup.Panel)).BeginInit();
            this.accessHeaderGroup.Panel.SuspendLayout();
            this.accessHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup.Panel)).BeginInit();
            this.actionsHeaderGroup.Panel.SuspendLayout();
            this.actionsHeaderGroup.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup.Panel)).BeginInit();
            this.filterHeaderGroup.Panel.SuspendLayout();
            this.filterHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
            this.bottomMostPanel.SuspendLayout();
            this.groupMenuStrip.SuspendLayout();
            this.actionMenuStrip.SuspendLayout();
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
            this.sideBarContainer.Panel2.Controls.Add(this.virtualAccountsGroup);
            this.sideBarContainer.Panel2.Controls.Add(this.balanceHeaderGroup);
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
            this.dataTable.DataSourceColumnBinder = dataTableDataSourceColumnBinder;
            resources.ApplyResources(this.dataTable, "dataTable");
            dataTableDragDropRenderer.ForeColor = System.Drawing.Color.Red;
            this.dataTable.DragDropRenderer = dataTableDragDropRenderer;
            this.dataTable.EnableHeaderContextMenu = false;
            this.dataTable.EnableToolTips = true;
            this.dataTable.ExtraRowHeight = 4;
            this.dataTable.FileNameSettings = null;
            this.dataTable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
            this.dataTable.FullRowSelect = true;
            this.dataTable.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(222)))), ((int)(((byte)(239)))));
            this.dataTable.GridLines = XPTable.Models.GridLines.Both;
            this.dataTable.GridLinesContrainedToData = false;
            this.dataTable.GridLineStyle = XPTable.Models.GridLineStyle.Dash;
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
            this.dataTable.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.dataTable_SelectionChanged);
            this.dataTable.Click += new System.EventHandler(this.dataTable_Click);
            this.dataTable.DoubleClick += new System.EventHandler(this.dataTable_DoubleClick);
            // 
            // dataColumnModel
            // 
            this.dataColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.numberColumn,
            this.openColumn,
            this.nameColumn,
            this.fiscalColumn,
            this.idColumn,
            this.terminalsCount,
            this.accountsCount,
            this.blockColumn,
            this.moneyColumn,
            this.reservedColumn,
            this.limitColumn,
            this.canSpendColumn,
            this.usedLimitColumn,
            this.subcomColumn,
            this.gateProfileColumn,
            this.coordinatorProfileColumn,
            this.menuProfileColumn,
            this.operatorRestrictionColumn,
            this.comissionRestrictionColumn,
            this.configProfileColumn,
            this.cyberbalanceColumn,
            this.osmpbalanceColumn,
            this.eportbalanceColumn,
            this.rapidabalanceColumn,
            this.amountColumn,
            this.rewardColumn,
            this.loginColumn,
            this.depositColumn});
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
            // nameColumn
            // 
            this.nameColumn.Editable = false;
            this.nameColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.nameColumn, "nameColumn");
            // 
            // fiscalColumn
            // 
            this.fiscalColumn.DrawText = false;
            this.fiscalColumn.IsTextTrimmed = false;
            this.fiscalColumn.Resizable = false;
            resources.ApplyResources(this.fiscalColumn, "fiscalColumn");
            // 
            // idColumn
            // 
            this.idColumn.Editable = false;
            this.idColumn.IsTextTrimmed = true;
            resources.ApplyResources(this.idColumn, "idColumn");
            // 
            // terminalsCount
            // 
            this.terminalsCount.Editable = false;
            this.terminalsCount.IsTextTrimmed = true;
            resources.ApplyResources(this.terminalsCount, "terminalsCount");
            // 
            // accountsCount
            // 
            this.accountsCount.Editable = false;
            this.accountsCount.IsTextTrimmed = true;
            resources.ApplyResources(this.accountsCount, "accountsCount");
            // 
            // blockColumn
            // 
            this.blockColumn.IsTextTrimmed = true;
            resources.ApplyResources(this.blockColumn, "blockColumn");
            // 
            // moneyColumn
            // 
            this.moneyColumn.Editable = false;
            this.moneyColumn.IsTextTrimmed = true;
            resources.ApplyResources(this.moneyColumn, "moneyColumn");
            // 
            // reservedColumn
            // 
            this.reservedColumn.Editable = false;
            this.reservedColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.reservedColumn, "reservedColumn");
            // 
            // limitColumn
            // 
            this.limitColumn.Editable = false;
            this.limitColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.limitColumn, "limitColumn");
            // 
            // canSpendColumn
            // 
            this.canSpendColumn.Editable = false;
            this.canSpendColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.canSpendColumn, "canSpendColumn");
            // 
            // usedLimitColumn
            // 
            this.usedLimitColumn.Editable = false;
            this.usedLimitColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.usedLimitColumn, "usedLimitColumn");
            // 
            // subcomColumn
            // 
            this.subcomColumn.Editable = false;
            this.subcomColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.subcomColumn, "subcomColumn");
            // 
            // gateProfileColumn
            // 
            this.gateProfileColumn.Editable = false;
            this.gateProfileColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.gateProfileColumn, "gateProfileColumn");
            // 
            // coordinatorProfileColumn
            // 
            this.coordinatorProfileColumn.Editable = false;
            this.coordinatorProfileColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.coordinatorProfileColumn, "coordinatorProfileColumn");
            // 
            // menuProfileColumn
            // 
            this.menuProfileColumn.Editable = false;
            this.menuProfileColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.menuProfileColumn, "menuProfileColumn");
            // 
            // operatorRestrictionColumn
            // 
            this.operatorRestrictionColumn.Editable = false;
            this.operatorRestrictionColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.operatorRestrictionColumn, "operatorRestrictionColumn");
            // 
            // comissionRestrictionColumn
            // 
            this.comissionRestrictionColumn.Editable = false;
            this.comissionRestrictionColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.comissionRestrictionColumn, "comissionRestrictionColumn");
            // 
            // configProfileColumn
            // 
            this.configProfileColumn.Editable = false;
            this.configProfileColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.configProfileColumn, "configProfileColumn");
            // 
            // cyberbalanceColumn
            // 
            resources.ApplyResources(this.cyberbalanceColumn, "cyberbalanceColumn");
            this.cyberbalanceColumn.Editable = false;
            this.cyberbalanceColumn.IsTextTrimmed = false;
            // 
            // osmpbalanceColumn
            // 
            resources.ApplyResources(this.osmpbalanceColumn, "osmpbalanceColumn");
            this.osmpbalanceColumn.Editable = false;
            this.osmpbalanceColumn.IsTextTrimmed = false;
            // 
            // eportbalanceColumn
            // 
            resources.ApplyResources(this.eportbalanceColumn, "eportbalanceColumn");
            this.eportbalanceColumn.Editable = false;
            this.eportbalanceColumn.IsTextTrimmed = false;
            // 
            // rapidabalanceColumn
            // 
            resources.ApplyResources(this.rapidabalanceColumn, "rapidabalanceColumn");
            this.rapidabalanceColumn.Editable = false;
            this.rapidabalanceColumn.IsTextTrimmed = false;
            // 
            // amountColumn
            // 
            resources.ApplyResources(this.amountColumn, "amountColumn");
            this.amountColumn.Editable = false;
            this.amountColumn.IsTextTrimmed = false;
            // 
            // rewardColumn
            // 
            resources.ApplyResources(this.rewardColumn, "rewardColumn");
            this.rewardColumn.Editable = false;
            this.rewardColumn.IsTextTrimmed = false;
            // 
            // loginColumn
            // 
            this.loginColumn.Editable = false;
            this.loginColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.loginColumn, "loginColumn");
            // 
            // depositColumn
            // 
            resources.ApplyResources(this.depositColumn, "depositColumn");
            this.depositColumn.Editable = false;
            this.depositColumn.IsTextTrimmed = false;
            // 
            // fillPanel
            // 
            resources.ApplyResources(this.fillPanel, "fillPanel");
            this.fillPanel.Name = "fillPanel";
            // 
            // virtualAccountsGroup
            // 
            resources.ApplyResources(this.virtualAccountsGroup, "virtualAccountsGroup");
            this.virtualAccountsGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup2});
            this.virtualAccountsGroup.Collapsed = true;
            this.virtualAccountsGroup.HeaderVisibleSecondary = false;
            this.virtualAccountsGroup.Name = "virtualAccountsGroup";
            this.virtualAccountsGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // virtualAccountsGroup.Panel
            // 
            this.virtualAccountsGroup.Panel.Controls.Add(this.virtualAccountsTable);
            resources.ApplyResources(this.virtualAccountsGroup.Panel, "virtualAccountsGroup.Panel");
            this.virtualAccountsGroup.ValuesPrimary.Heading = resources.GetString("virtualAccountsGroup.ValuesPrimary.Heading");
            this.virtualAccountsGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("virtualAccountsGroup.ValuesPrimary.Image")));
            // 
            // virtualAccountsTable
            // 
            this.virtualAccountsTable.BorderColor = System.Drawing.Color.Black;
            this.virtualAccountsTable.ColumnModel = this.virtualAccountsColumnModel;
            this.virtualAccountsTable.DataMember = null;
            this.virtualAccountsTable.DataSourceColumnBinder = virtualAccountsTableDataSourceColumnBinder;
            resources.ApplyResources(this.virtualAccountsTable, "virtualAccountsTable");
            virtualAccountsTableDragDropRenderer.ForeColor = System.Drawing.Color.Red;
            this.virtualAccountsTable.DragDropRenderer = virtualAccountsTableDragDropRenderer;
            this.virtualAccountsTable.EnableHeaderContextMenu = false;
            this.virtualAccountsTable.EnableToolTips = true;
            this.virtualAccountsTable.ExtraRowHeight = 4;
            this.virtualAccountsTable.FileNameSettings = null;
            this.virtualAccountsTable.FullRowSelect = true;
            this.virtualAccountsTable.GridLines = XPTable.Models.GridLines.Both;
            this.virtualAccountsTable.GridLinesContrainedToData = false;
            this.virtualAccountsTable.GridLineStyle = XPTable.Models.GridLineStyle.Dash;
            this.virtualAccountsTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.virtualAccountsTable.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.virtualAccountsTable.MultiSelect = true;
            this.virtualAccountsTable.Name = "virtualAccountsTable";
            this.virtualAccountsTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.virtualAccountsTable.TableModel = null;
            this.virtualAccountsTable.ToolTipAutomaticDelay = 100;
            this.virtualAccountsTable.ToolTipAutoPopDelay = 10000;
            this.virtualAccountsTable.ToolTipInitialDelay = 100;
            this.virtualAccountsTable.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.virtualAccountsTable.CellCheckChanged += new XPTable.Events.CellCheckBoxEventHandler(this.virtualAccountsTable_CellCheckChanged);
            // 
            // virtualAccountsColumnModel
            // 
            this.virtualAccountsColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.virtualEnabledColumn,
            this.virtualBalanceColumn,
            this.virtualReservColumn,
            this.virtualCurrencyColumn});
            this.virtualAccountsColumnModel.HeaderHeight = 30;
            // 
            // virtualEnabledColumn
            // 
            resources.ApplyResources(this.virtualEnabledColumn, "virtualEnabledColumn");
            this.virtualEnabledColumn.IsTextTrimmed = false;
            this.virtualEnabledColumn.Resizable = false;
            this.virtualEnabledColumn.Selectable = false;
            this.virtualEnabledColumn.Sortable = false;
            // 
            // virtualBalanceColumn
            // 
            this.virtualBalanceColumn.Editable = false;
            this.virtualBalanceColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.virtualBalanceColumn, "virtualBalanceColumn");
            // 
            // virtualReservColumn
            // 
            this.virtualReservColumn.Editable = false;
            this.virtualReservColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.virtualReservColumn, "virtualReservColumn");
            // 
            // virtualCurrencyColumn
            // 
            this.virtualCurrencyColumn.Editable = false;
            this.virtualCurrencyColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.virtualCurrencyColumn, "virtualCurrencyColumn");
            // 
            // balanceHeaderGroup
            // 
            resources.ApplyResources(this.balanceHeaderGroup, "balanceHeaderGroup");
            this.balanceHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup1});
            this.balanceHeaderGroup.Collapsed = true;
            this.balanceHeaderGroup.HeaderVisibleSecondary = false;
            this.balanceHeaderGroup.Name = "balanceHeaderGroup";
            this.balanceHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // balanceHeaderGroup.Panel
            // 
            this.balanceHeaderGroup.Panel.Controls.Add(this.balanceTable);
            resources.ApplyResources(this.balanceHeaderGroup.Panel, "balanceHeaderGroup.Panel");
            this.balanceHeaderGroup.ValuesPrimary.Heading = resources.GetString("balanceHeaderGroup.ValuesPrimary.Heading");
            this.balanceHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("balanceHeaderGroup.ValuesPrimary.Image")));
            // 
            // balanceTable
            // 
            this.balanceTable.BorderColor = System.Drawing.Color.Black;
            this.balanceTable.ColumnModel = this.balanceColumnModel;
            this.balanceTable.DataMember = null;
            this.balanceTable.DataSourceColumnBinder = balanceTableDataSourceColumnBinder;
            resources.ApplyResources(this.balanceTable, "balanceTable");
            balanceTableDragDropRenderer.ForeColor = System.Drawing.Color.Red;
            this.balanceTable.DragDropRenderer = balanceTableDragDropRenderer;
            this.balanceTable.EnableHeaderContextMenu = false;
            this.balanceTable.EnableToolTips = true;
            this.balanceTable.ExtraRowHeight = 4;
            this.balanceTable.FileNameSettings = null;
            this.balanceTable.FullRowSelect = true;
            this.balanceTable.GridLines = XPTable.Models.GridLines.Both;
            this.balanceTable.GridLinesContrainedToData = false;
            this.balanceTable.GridLineStyle = XPTable.Models.GridLineStyle.Dash;
            this.balanceTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.balanceTable.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.balanceTable.MultiSelect = true;
            this.balanceTable.Name = "balanceTable";
            this.balanceTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.balanceTable.TableModel = null;
            this.balanceTable.ToolTipAutomaticDelay = 100;
            this.balanceTable.ToolTipAutoPopDelay = 10000;
            this.balanceTable.ToolTipInitialDelay = 100;
            this.balanceTable.UnfocusedBorderColor = System.Drawing.Color.Black;
            // 
            // balanceColumnModel
            // 
            this.balanceColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.gateNameColumn,
            this.gateBalanceColumn});
            this.balanceColumnModel.HeaderHeight = 30;
            // 
            // gateNameColumn
            // 
            this.gateNameColumn.Editable = false;
            this.gateNameColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.gateNameColumn, "gateNameColumn");
            // 
            // gateBalanceColumn
            // 
            this.gateBalanceColumn.Editable = false;
            this.gateBalanceColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.gateBalanceColumn, "gateBalanceColumn");
            // 
            // accessHeaderGroup
            // 
            resources.ApplyResources(this.accessHeaderGroup, "accessHeaderGroup");
            this.accessHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup3});
            this.accessHeaderGroup.HeaderVisibleSecondary = false;
            this.accessHeaderGroup.Name = "accessHeaderGroup";
            this.accessHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // accessHeaderGroup.Panel
            // 
            this.accessHeaderGroup.Panel.Controls.Add(this.gatewayAccessButton);
            this.accessHeaderGroup.Panel.Controls.Add(this.textBox1);
            this.accessHeaderGroup.Panel.Controls.Add(this.gatewaysLabel);
            this.accessHeaderGroup.Panel.Controls.Add(this.selectTerminalsAccessButton);
            this.accessHeaderGroup.Panel.Controls.Add(this.terminalsAccessTextBox);
            this.accessHeaderGroup.Panel.Controls.Add(this.terminalAccessLabel);
            this.accessHeaderGroup.ValuesPrimary.Heading = resources.GetString("accessHeaderGroup.ValuesPrimary.Heading");
            this.accessHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("accessHeaderGroup.ValuesPrimary.Image")));
            // 
            // gatewayAccessButton
            // 
            resources.ApplyResources(this.gatewayAccessButton, "gatewayAccessButton");
            this.gatewayAccessButton.Name = "gatewayAccessButton";
            this.gatewayAccessButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.gatewayAccessButton.Values.ExtraText = resources.GetString("gatewayAccessButton.Values.ExtraText");
            this.gatewayAccessButton.Values.Text = resources.GetString("gatewayAccessButton.Values.Text");
            this.gatewayAccessButton.Click += new System.EventHandler(this.gatewayAccessButton_Click);
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.TabStop = false;
            // 
            // gatewaysLabel
            // 
            resources.ApplyResources(this.gatewaysLabel, "gatewaysLabel");
            this.gatewaysLabel.Name = "gatewaysLabel";
            this.gatewaysLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.gatewaysLabel.TabStop = false;
            this.gatewaysLabel.Values.ExtraText = resources.GetString("gatewaysLabel.Values.ExtraText");
            this.gatewaysLabel.Values.Text = resources.GetString("gatewaysLabel.Values.Text");
            // 
            // selectTerminalsAccessButton
            // 
            resources.ApplyResources(this.selectTerminalsAccessButton, "selectTerminalsAccessButton");
            this.selectTerminalsAccessButton.Name = "selectTerminalsAccessButton";
            this.selectTerminalsAccessButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.selectTerminalsAccessButton.Values.ExtraText = resources.GetString("selectTerminalsAccessButton.Values.ExtraText");
            this.selectTerminalsAccessButton.Values.Text = resources.GetString("selectTerminalsAccessButton.Values.Text");
            this.selectTerminalsAccessButton.Click += new System.EventHandler(this.selectTerminalsAccessButton_Click);
            // 
            // terminalsAccessTextBox
            // 
            resources.ApplyResources(this.terminalsAccessTextBox, "terminalsAccessTextBox");
            this.terminalsAccessTextBox.Name = "terminalsAccessTextBox";
            this.terminalsAccessTextBox.ReadOnly = true;
            this.terminalsAccessTextBox.TabStop = false;
            // 
            // terminalAccessLabel
            // 
            resources.ApplyResources(this.terminalAccessLabel, "terminalAccessLabel");
            this.terminalAccessLabel.Name = "terminalAccessLabel";
            this.terminalAccessLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.terminalAccessLabel.TabStop = false;
            this.terminalAccessLabel.Values.ExtraText = resources.GetString("terminalAccessLabel.Values.ExtraText");
            this.terminalAccessLabel.Values.Text = resources.GetString("terminalAccessLabel.Values.Text");
            // 
            // actionsHeaderGroup
            // 
            resources.ApplyResources(this.actionsHeaderGroup, "actionsHeaderGroup");
            this.actionsHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup4});
            this.actionsHeaderGroup.HeaderVisibleSecondary = false;
            this.actionsHeaderGroup.Name = "actionsHeaderGroup";
            this.actionsHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // actionsHeaderGroup.Panel
            // 
            this.actionsHeaderGroup.Panel.Controls.Add(this.splitContainer2);
            this.actionsHeaderGroup.Panel.Controls.Add(this.splitContainer1);
            this.actionsHeaderGroup.Panel.Controls.Add(this.actionButton);
            this.actionsHeaderGroup.ValuesPrimary.Heading = resources.GetString("actionsHeaderGroup.ValuesPrimary.Heading");
            this.actionsHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("actionsHeaderGroup.ValuesPrimary.Image")));
            // 
            // splitContainer2
            // 
            this.splitContainer2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.btnShowAccounts);
            this.splitContainer2.Panel1.Controls.Add(this.accountLabel);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.addAccountButton);
            // 
            // btnShowAccounts
            // 
            resources.ApplyResources(this.btnShowAccounts, "btnShowAccounts");
            this.btnShowAccounts.Name = "btnShowAccounts";
            this.btnShowAccounts.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.btnShowAccounts.Values.ExtraText = resources.GetString("btnShowAccounts.Values.ExtraText");
            this.btnShowAccounts.Values.Text = resources.GetString("btnShowAccounts.Values.Text");
            this.btnShowAccounts.Click += new System.EventHandler(this.btnShowAccounts_Click);
            // 
            // accountLabel
            // 
            resources.ApplyResources(this.accountLabel, "accountLabel");
            this.accountLabel.Name = "accountLabel";
            this.accountLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.accountLabel.TabStop = false;
            this.accountLabel.Values.ExtraText = resources.GetString("accountLabel.Values.ExtraText");
            this.accountLabel.Values.Text = resources.GetString("accountLabel.Values.Text");
            // 
            // addAccountButton
            // 
            resources.ApplyResources(this.addAccountButton, "addAccountButton");
            this.addAccountButton.Name = "addAccountButton";
            this.addAccountButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.addAccountButton.Values.ExtraText = resources.GetString("addAccountButton.Values.ExtraText");
            this.addAccountButton.Values.Text = resources.GetString("addAccountButton.Values.Text");
            this.addAccountButton.Click += new System.EventHandler(this.addAccountButton_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.terminalsLabel);
            this.splitContainer1.Panel1.Controls.Add(this.btnShowTerminals);
            this.splitContainer1.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel1_Paint);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.addTerminalButton);
            // 
            // terminalsLabel
            // 
            resources.ApplyResources(this.terminalsLabel, "terminalsLabel");
            this.terminalsLabel.Name = "terminalsLabel";
            this.terminalsLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.terminalsLabel.TabStop = false;
            this.terminalsLabel.Values.ExtraText = resources.GetString("terminalsLabel.Values.ExtraText");
            this.terminalsLabel.Values.Text = resources.GetString("terminalsLabel.Values.Text");
            // 
            // btnShowTerminals
            // 
            resources.ApplyResources(this.btnShowTerminals, "btnShowTerminals");
            this.btnShowTerminals.Name = "btnShowTerminals";
            this.btnShowTerminals.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.btnShowTerminals.Values.ExtraText = resources.GetString("btnShowTerminals.Values.ExtraText");
            this.btnShowTerminals.Values.Text = resources.GetString("btnShowTerminals.Values.Text");
            this.btnShowTerminals.Click += new System.EventHandler(this.btnShowTerminals_Click);
            // 
            // addTerminalButton
            // 
            resources.ApplyResources(this.addTerminalButton, "addTerminalButton");
            this.addTerminalButton.Name = "addTerminalButton";
            this.addTerminalButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.addTerminalButton.Values.ExtraText = resources.GetString("addTerminalButton.Values.ExtraText");
            this.addTerminalButton.Values.Text = resources.GetString("addTerminalButton.Values.Text");
            this.addTerminalButton.Click += new System.EventHandler(this.addTerminalButton_Click);
            // 
            // actionButton
            // 
            resources.ApplyResources(this.actionButton, "actionButton");
            this.actionButton.Name = "actionButton";
            this.actionButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.actionButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.actionButton.Values.ExtraText = resources.GetString("actionButton.Values.ExtraText");
            this.actionButton.Values.Image = global::Elvilix.PaymentProcessing.MonitoringClient.Properties.Resources.ButtonRight;
            this.actionButton.Values.Text = resources.GetString("actionButton.Values.Text");
            this.actionButton.Click += new System.EventHandler(this.actionButton_Click);
            // 
            // filterHeaderGroup
            // 
            this.filterHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.filterGoButton});
            resources.ApplyResources(this.filterHeaderGroup, "filterHeaderGroup");
            this.filterHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelButtonGroupHeader;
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
            this.filterGoButton.UniqueName = "B97A036A57CC43081D9DAECA95DB06AB";
            this.filterGoButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // extendedFilterButton
            // 
            resources.ApplyResources(this.extendedFilterButton, "extendedFilterButton");
            this.extendedFilterButton.Name = "extendedFilterButton";
            this.extendedFilterButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.extendedFilterButton.Values.ExtraText = resources.GetString("extendedFilterButton.Values.ExtraText");
            this.extendedFilterButton.Values.Text = resources.GetString("extendedFilterButton.Values.Text");
            this.extendedFilterButton.Click += new System.EventHandler(this.extendedFilterButton_Click);
            // 
            // firstLetterButton
            // 
            resources.ApplyResources(this.firstLetterButton, "firstLetterButton");
            this.firstLetterButton.Name = "firstLetterButton";
            this.firstLetterButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.firstLetterButton.Values.ExtraText = resources.GetString("firstLetterButton.Values.ExtraText");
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
            this.groupMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addGroupMenuItem,
            this.editGroupMenuItem,
            this.deleteGroupMenuItem});
            this.groupMenuStrip.Name = "groupMenu";
            resources.ApplyResources(this.groupMenuStrip, "groupMenuStrip");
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
            // actionMenuStrip
            // 
            resources.ApplyResources(this.actionMenuStrip, "actionMenuStrip");
            this.actionMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAddSubdealer,
            this.btnDeleteSubdealer,
            this.btnEdit,
            this.servisesButton,
            this.toolStripSeparator1,
            this.btnAddAmount,
            this.btnGetAmount,
            this.btnConvertAmount,
            this.btnPayDeposit,
            this.toolStripSeparator2,
            this.blockButton});
            this.actionMenuStrip.Name = "accountingMenuStrip";
            // 
            // btnAddSubdealer
            // 
            this.btnAddSubdealer.Name = "btnAddSubdealer";
            resources.ApplyResources(this.btnAddSubdealer, "btnAddSubdealer");
            this.btnAddSubdealer.Click += new System.EventHandler(this.btnAddSubdealer_Click);
            // 
            // btnDeleteSubdealer
            // 
            this.btnDeleteSubdealer.Name = "btnDeleteSubdealer";
            resources.ApplyResources(this.btnDeleteSubdealer, "btnDeleteSubdealer");
            this.btnDeleteSubdealer.Click += new System.EventHandler(this.btnDeleteSubdealer_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Name = "btnEdit";
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // servisesButton
            // 
            this.servisesButton.Name = "servisesButton";
            resources.ApplyResources(this.servisesButton, "servisesButton");
            this.servisesButton.Click += new System.EventHandler(this.servisesButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // btnAddAmount
            // 
            this.btnAddAmount.Name = "btnAddAmount";
            resources.ApplyResources(this.btnAddAmount, "btnAddAmount");
            this.btnAddAmount.Click += new System.EventHandler(this.btnAddAmount_Click);
            // 
            // btnGetAmount
            // 
            this.btnGetAmount.Name = "btnGetAmount";
            resources.ApplyResources(this.btnGetAmount, "btnGetAmount");
            this.btnGetAmount.Click += new System.EventHandler(this.btnGetAmount_Click);
            // 
            // btnConvertAmount
            // 
            this.btnConvertAmount.Name = "btnConvertAmount";
            resources.ApplyResources(this.btnConvertAmount, "btnConvertAmount");
            this.btnConvertAmount.Click += new System.EventHandler(this.btnConvertAmount_Click);
            // 
            // btnPayDeposit
            // 
            this.btnPayDeposit.Name = "btnPayDeposit";
            resources.ApplyResources(this.btnPayDeposit, "btnPayDeposit");
            this.btnPayDeposit.Click += new System.EventHandler(this.btnPayDeposit_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // blockButton
            // 
            this.blockButton.Name = "blockButton";
            resources.ApplyResources(this.blockButton, "blockButton");
            this.blockButton.Click += new System.EventHandler(this.blockButton_Click);
            // 
            // buttonSpecHeaderGroup1
            // 
            resources.ApplyResources(this.buttonSpecHeaderGroup1, "buttonSpecHeaderGroup1");
            this.buttonSpecHeaderGroup1.UniqueName = "4472EF34B58F4760F781B5E820F4A9D0";
            // 
            // buttonSpecHeaderGroup2
            // 
            resources.ApplyResources(this.buttonSpecHeaderGroup2, "buttonSpecHeaderGroup2");
            this.buttonSpecHeaderGroup2.UniqueName = "3D724505871F4D6D3199E3E999CF76F7";
            // 
            // buttonSpecHeaderGroup3
            // 
            resources.ApplyResources(this.buttonSpecHeaderGroup3, "buttonSpecHeaderGroup3");
            this.buttonSpecHeaderGroup3.UniqueName = "709D98633DBD4C63C6BF568A6FD56E52";
            // 
            // buttonSpecHeaderGroup4
            // 
            resources.ApplyResources(this.buttonSpecHeaderGroup4, "buttonSpecHeaderGroup4");
            this.buttonSpecHeaderGroup4.UniqueName = "CFE2B79607D74A48C190BD3431BD8113";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "SubdealersManagementTab";
            this.Load += new System.EventHandler(this.SubdealersManagementTab_Load);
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
            ((System.ComponentModel.ISupportInitialize)(this.virtualAccountsGroup.Panel)).EndInit();
            this.virtualAccountsGroup.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.virtualAccountsGroup)).EndInit();
            this.virtualAccountsGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.virtualAccountsTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.balanceHeaderGroup.Panel)).EndInit();
            this.balanceHeaderGroup.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.balanceHeaderGroup)).EndInit();
            this.balanceHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.balanceTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accessHeaderGroup.Panel)).EndInit();
            this.accessHeaderGroup.Panel.ResumeLayout(false);
            this.accessHeaderGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.accessHeaderGroup)).EndInit();
            this.accessHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup.Panel)).EndInit();
            this.actionsHeaderGroup.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).EndInit();
            this.actionsHeaderGroup.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup.Panel)).EndInit();
            this.filterHeaderGroup.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup)).EndInit();
            this.filterHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
            this.bottomMostPanel.ResumeLayout(false);
            this.groupMenuStrip.ResumeLayout(false);
            this.actionMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Static members

        public static Elvilix.PaymentProcessing.MonitoringClientRemoting.ObjectId TableId = MonitoringClientRemoting.ObjectId.Subdealers;

        public static object UpdateLock = new object();

        public static System.Collections.Generic.Dictionary<int, SubdealerNode> SubdealerMap
            = new System.Collections.Generic.Dictionary<int, SubdealerNode>();

        #endregion Static members

        #region Private enums

        private enum columnType
        {
            Number = 0,
            Open = 1,
            Name = 2,
            Fiscal = 3,
            ID = 4,
            TerminalsCount = 5,
            AccountsCount = 6,
            Blocked = 7,
            Money = 8,
            Reserved = 9,
            Limit = 10,
            CanSpend = 11,
            UsedLimit = 12,
            SubdealerComission = 13,
            GateProfile = 14,
            CoordinatorProfile = 15,
            MenuProfile = 16,
            OperatorRestriction = 17,
            ComissionRestriction = 18,
            ConfigProfile = 19,
            CyberBalance = 20,
            OsmpBalance = 21,
            EportBalance = 22,
            RapidaBalance = 23,
            SubdealerAmount = 24,
            SubdealerComissionAmount = 25,
            ResponsibleLogin = 26,
            Deposit = 27,
            Last = 28
        };

        private enum transType
        {
            UpdateTable,
            AddSubdealer,
            DeleteSubdealer,
            EditSubdealer,
            TerminalSieze,
            PreprocessingBlockUnblock,
            PayDeposit,
            SetVirtualAccountPriority
        };

        enum virtColumnType
        {
            Enabled,
            Balance,
            Reserved,
            Currency
        };

        #endregion Private enums

        #region UI components

        private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer sideBarContainer;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup actionsHeaderGroup;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnShowAccounts;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnShowTerminals;
        private XPDataTable.XPDataTable dataTable;
        private XPTable.Models.ColumnModel dataColumnModel;
        private XPTable.Models.TextColumn idColumn;
        private XPTable.Models.TextColumn nameColumn;
        private XPTable.Models.ImageColumn fiscalColumn;
        private XPTable.Models.TextColumn terminalsCount;
        private XPTable.Models.TextColumn accountsCount;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup accessHeaderGroup;
        private ComponentFactory.Krypton.Toolkit.KryptonButton selectTerminalsAccessButton;
        private System.Windows.Forms.TextBox terminalsAccessTextBox;
        private XPTable.Models.TextColumn numberColumn;
        private XPTable.Models.TextColumn moneyColumn;
        private XPTable.Models.TextColumn reservedColumn;
        private XPTable.Models.TextColumn canSpendColumn;
        private XPTable.Models.TextColumn usedLimitColumn;
        private XPTable.Models.TextColumn limitColumn;
        private XPTable.Models.ImageColumn openColumn;
        private System.Windows.Forms.Panel fillPanel;
        private XPTable.Models.TextColumn rewardColumn;
        private XPTable.Models.TextColumn subcomColumn;
        private XPTable.Models.TextColumn amountColumn;
        private XPTable.Models.TextColumn gateProfileColumn;
        private XPTable.Models.TextColumn cyberbalanceColumn;
        private XPTable.Models.TextColumn osmpbalanceColumn;
        private XPTable.Models.TextColumn eportbalanceColumn;
        private XPTable.Models.TextColumn coordinatorProfileColumn;
        private XPTable.Models.TextColumn menuProfileColumn;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ContextMenuStrip groupMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem addGroupMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteGroupMenuItem;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel terminalAccessLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup filterHeaderGroup;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup filterGoButton;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton firstLetterButton;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton extendedFilterButton;
        private System.Windows.Forms.ToolStripMenuItem editGroupMenuItem;
        private XPTable.Models.TextColumn operatorRestrictionColumn;
        private XPTable.Models.TextColumn comissionRestrictionColumn;
        private XPTable.Models.TextColumn loginColumn;
        private XPTable.Models.TextColumn configProfileColumn;
        private XPTable.Models.TextColumn rapidabalanceColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup balanceHeaderGroup;
        private XPDataTable.XPDataTable balanceTable;
        private XPTable.Models.ColumnModel balanceColumnModel;
        private XPTable.Models.ColumnModel virtualAccountsColumnModel;
        private XPTable.Models.TextColumn gateNameColumn;
        private XPTable.Models.TextColumn gateBalanceColumn;
        private XPTable.Models.CheckBoxColumn virtualEnabledColumn;
        private XPTable.Models.TextColumn virtualBalanceColumn;
        private XPTable.Models.TextColumn virtualReservColumn;
        private XPTable.Models.TextColumn virtualCurrencyColumn;
        private XPTable.Models.TextColumn depositColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonButton gatewayAccessButton;
        private System.Windows.Forms.TextBox textBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel gatewaysLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton addTerminalButton;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel terminalsLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton addAccountButton;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel accountLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup virtualAccountsGroup;
        private XPDataTable.XPDataTable virtualAccountsTable;
        private ComponentFactory.Krypton.Toolkit.KryptonButton actionButton;
        private System.Windows.Forms.ContextMenuStrip actionMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem btnAddSubdealer;
        private System.Windows.Forms.ToolStripMenuItem btnDeleteSubdealer;
        private System.Windows.Forms.ToolStripMenuItem btnEdit;
        private System.Windows.Forms.ToolStripMenuItem servisesButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem btnAddAmount;
        private System.Windows.Forms.ToolStripMenuItem btnGetAmount;
        private System.Windows.Forms.ToolStripMenuItem btnPayDeposit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem blockButton;
        private System.Windows.Forms.ToolStripMenuItem btnConvertAmount;
        private XPTable.Models.TextColumn blockColumn;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup2;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup3;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup4;

        #endregion UI components
    }
}

#pragma warning restore 1591
