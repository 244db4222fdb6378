namespace Elvilix.PaymentProcessing.MonitoringClient
{
    partial class ProfilesManagementTab
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfilesManagementTab));
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel41;
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel43;
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder2 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer2 = new XPTable.Renderers.DragDropRenderer();
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer1 = new XPTable.Renderers.DragDropRenderer();
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder4 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer4 = new XPTable.Renderers.DragDropRenderer();
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel39;
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder3 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer3 = new XPTable.Renderers.DragDropRenderer();
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder5 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer5 = new XPTable.Renderers.DragDropRenderer();
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder6 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer6 = new XPTable.Renderers.DragDropRenderer();
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel19;
            this.sideBarContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.headerPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.coinComissionComboBox = new System.Windows.Forms.ComboBox();
            this.coinComissionLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.accessCheckBox = new System.Windows.Forms.CheckBox();
            this.idTextBox = new System.Windows.Forms.TextBox();
            this.profileComboBox = new System.Windows.Forms.ComboBox();
            this.subdealerComboBox = new System.Windows.Forms.ComboBox();
            this.kryptonLabel42 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.interfaceControl = new Elvilix.PaymentProcessing.MonitoringClient.InterfaceControl();
            this.taxesForOperatorControl = new Elvilix.PaymentProcessing.MonitoringClient.TaxesForOperatorControl();
            this.taxProfileControl = new Elvilix.PaymentProcessing.MonitoringClient.TaxProfileControl();
            this.taxControl = new Elvilix.PaymentProcessing.MonitoringClient.TaxControl();
            this.paymentLimitsControl = new Elvilix.PaymentProcessing.MonitoringClient.PaymentLimitsControl();
            this.advertKryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.advertPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.advertSaveButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.comisRestrictPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.comissionRestrictionControl = new Elvilix.PaymentProcessing.MonitoringClient.ComissionRestrictionControl();
            this.comissionRestrictionSaveButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.comissionControl = new Elvilix.PaymentProcessing.MonitoringClient.ComissionControl();
            this.operRestrictPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.operatorRestrictionControl = new Elvilix.PaymentProcessing.MonitoringClient.OperatorRestrictionControl();
            this.operatorRestrictionSaveButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.configPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.ticketsAddDeletePanel = new System.Windows.Forms.Panel();
            this.addTicketButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.deleteTicketButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.ticketTypeTextBox = new System.Windows.Forms.TextBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.processorsTable = new XPDataTable.XPDataTable();
            this.urlColumnModel = new XPTable.Models.ColumnModel();
            this.keyColumn = new XPTable.Models.TextColumn();
            this.serverUrlColumn = new XPTable.Models.TextColumn();
            this.configTicketsControl = new Elvilix.PaymentProcessing.MonitoringClient.ConfigTicketsControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.configCheckBox = new System.Windows.Forms.CheckBox();
            this.configEditComboBox = new System.Windows.Forms.ComboBox();
            this.configNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.configEditTextBox = new System.Windows.Forms.TextBox();
            this.configTable = new XPDataTable.XPDataTable();
            this.configColumnModel = new XPTable.Models.ColumnModel();
            this.tagColumn = new XPTable.Models.TextColumn();
            this.realValueColumn = new XPTable.Models.TextColumn();
            this.defaultValueColumn = new XPTable.Models.TextColumn();
            this.commentColumn = new XPTable.Models.TextColumn();
            this.fixedColumn = new XPTable.Models.CheckBoxColumn();
            this.commentTextBox = new System.Windows.Forms.TextBox();
            this.profileImportButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.configSaveButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.operatorsProfilePanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.operatorsTemplateControl1 = new Elvilix.PaymentProcessing.MonitoringClient.OperatorsTemplateControl();
            this.rolePanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.roleSaveButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.permissionsTable = new XPDataTable.XPDataTable();
            this.permissionsColumnModel = new XPTable.Models.ColumnModel();
            this.permissionsEnableColumn = new XPTable.Models.CheckBoxColumn();
            this.permissionsNameColumn = new XPTable.Models.TextColumn();
            this.visibleColumnsTable = new XPDataTable.XPDataTable();
            this.visibleColumnsColumnModel = new XPTable.Models.ColumnModel();
            this.visibleColumnsEnableColumn = new XPTable.Models.CheckBoxColumn();
            this.visibleColumnsNameColumn = new XPTable.Models.TextColumn();
            this.kryptonLabel37 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.coordinatorPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.coordinatorControl = new Elvilix.PaymentProcessing.MonitoringClient.CoordinatorControl();
            this.coordinatorSaveButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.gateKryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.selectedGateCheckButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.noMoneySwitchCheckBox = new System.Windows.Forms.CheckBox();
            this.allToOneCheckBox = new System.Windows.Forms.CheckBox();
            this.gatewayPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.gateCheckButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.gateSaveButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.subcomKryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.massSubcomButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.checkBoxVAT = new System.Windows.Forms.CheckBox();
            this.subcomTable = new XPDataTable.XPDataTable();
            this.subcomColumnModel = new XPTable.Models.ColumnModel();
            this.subcomIdColumn = new XPTable.Models.NumberColumn();
            this.subcomGroupIdColumn = new XPTable.Models.NumberColumn();
            this.subcomNameColumn = new XPTable.Models.TextColumn();
            this.subcomUrlColumn = new XPTable.Models.TextColumn();
            this.subcomGatewayColumn = new XPTable.Models.TextColumn();
            this.subcomDirectionColumn = new XPTable.Models.ButtonColumn();
            this.subcomAbsoluteColumn = new XPTable.Models.TextColumn();
            this.subcomPercentColumn = new XPTable.Models.TextColumn();
            this.subcomComissionColumn = new XPTable.Models.ComboBoxColumn();
            this.subcomEnableColumn = new XPTable.Models.CheckBoxColumn();
            this.subcomSaveButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.menuKryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.lblTupe = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.menuImportButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.menuSaveButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.ticketKryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.ticketImportButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.ticketTextBox = new System.Windows.Forms.TextBox();
            this.ticketSaveButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.profilesKryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.operatorsApplyToButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.operatorsTable = new XPDataTable.XPDataTable();
            this.operatorsColumnModel = new XPTable.Models.ColumnModel();
            this.enableColumn = new XPTable.Models.CheckBoxColumn();
            this.idColumn = new XPTable.Models.NumberColumn();
            this.nameColumn = new XPTable.Models.TextColumn();
            this.regionNameColumn = new XPTable.Models.TextColumn();
            this.cyberIdColumn = new XPTable.Models.NumberColumn();
            this.urlColumn = new XPTable.Models.TextColumn();
            this.serverAddressColumn = new XPTable.Models.ComboBoxColumn();
            this.typeColumn = new XPTable.Models.ComboBoxColumn();
            this.paymentmodeColumn = new XPTable.Models.ComboBoxColumn();
            this.visaCardColumn = new XPTable.Models.ComboBoxColumn();
            this.masterCardColumn = new XPTable.Models.ComboBoxColumn();
            this.minColumn = new XPTable.Models.NumberColumn();
            this.maxColumn = new XPTable.Models.NumberColumn();
            this.subMinColumn = new XPTable.Models.NumberColumn();
            this.subMaxColumn = new XPTable.Models.NumberColumn();
            this.minCardColumn = new XPTable.Models.NumberColumn();
            this.maxCardColumn = new XPTable.Models.NumberColumn();
            this.ticketColumn = new XPTable.Models.ComboBoxColumn();
            this.errorTicketColumn = new XPTable.Models.ComboBoxColumn();
            this.comission1Column = new XPTable.Models.ComboBoxColumn();
            this.comission2Column = new XPTable.Models.ComboBoxColumn();
            this.comission3Column = new XPTable.Models.ComboBoxColumn();
            this.roundingDividerColumn = new XPTable.Models.NumberColumn();
            this.roundingTypeColumn = new XPTable.Models.ComboBoxColumn();
            this.taxColumn = new XPTable.Models.ComboBoxColumn();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cellCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cellCopyToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.profileSaveButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.fillPanel = new System.Windows.Forms.Panel();
            this.restrictActionHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup9 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.deleteOperatorsButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.coordActionHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup8 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.analyzeButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.advertActionHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup7 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.decreaseOrderButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.increaseOrderButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.addAdvertButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.deleteAdvertButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.advertTemplateComboBox = new System.Windows.Forms.ComboBox();
            this.gateActionsHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup6 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.decreasePriorityButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.increasePriorityButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.addGateButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.deleteGateButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.gateTemplateComboBox = new System.Windows.Forms.ComboBox();
            this.operatorsTemplateGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.copyOperatorTemplate = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.revertButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.createTemplateButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.deleteTemplateButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.importTemplatesButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.loadTemplatesButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.saveTemplatesButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.templatesHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup5 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.getConfigButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.importConfigButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.actionsHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup4 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.generateProfileButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SendProfileButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SendAllProfilesButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.accessHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup3 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.subdealerAccessLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.selectSubdealerAccessButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.subdealerAccessTextBox = new System.Windows.Forms.TextBox();
            this.terminalAccessLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.selectTerminalsAccessButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.terminalsAccessTextBox = new System.Windows.Forms.TextBox();
            this.profileActionsHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.exportXmlButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.importXmlButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.copyFromButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.copyButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.deleteButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.createButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.filterHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.goFilterButton = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.searchStringPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.searchStringTextBox = new Elvilix.PaymentProcessing.MonitoringClient.TextBoxWithClipboard();
            ComponentFactory.Krypton.Toolkit.KryptonLabel searchStringLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.viewMyFilterButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.modeComboBox = new System.Windows.Forms.ComboBox();
            ComponentFactory.Krypton.Toolkit.KryptonLabel Label1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.gateColumnModel = new XPTable.Models.ColumnModel();
            this.gateNameColumn = new XPTable.Models.TextColumn();
            this.gateValueColumn = new XPTable.Models.TextColumn();
            this.gateBrowseColumn = new XPTable.Models.ButtonColumn();
            this.parameterColumn = new XPTable.Models.TextColumn();
            this.valueColumn = new XPTable.Models.TextColumn();
            kryptonLabel41 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonLabel43 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonLabel39 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonLabel19 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).BeginInit();
            this.sideBarContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).BeginInit();
            this.sideBarContainer.Panel2.SuspendLayout();
            this.sideBarContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerPanel)).BeginInit();
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advertKryptonPanel)).BeginInit();
            this.advertKryptonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comisRestrictPanel)).BeginInit();
            this.comisRestrictPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.operRestrictPanel)).BeginInit();
            this.operRestrictPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.configPanel)).BeginInit();
            this.configPanel.SuspendLayout();
            this.ticketsAddDeletePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.processorsTable)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.configNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.configTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatorsProfilePanel)).BeginInit();
            this.operatorsProfilePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rolePanel)).BeginInit();
            this.rolePanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.permissionsTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.visibleColumnsTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.coordinatorPanel)).BeginInit();
            this.coordinatorPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gateKryptonPanel)).BeginInit();
            this.gateKryptonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.subcomKryptonPanel)).BeginInit();
            this.subcomKryptonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.subcomTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuKryptonPanel)).BeginInit();
            this.menuKryptonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ticketKryptonPanel)).BeginInit();
            this.ticketKryptonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.profilesKryptonPanel)).BeginInit();
            this.profilesKryptonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.operatorsTable)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.restrictActionHeaderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.restrictActionHeaderGroup.Panel)).BeginInit();
            this.restrictActionHeaderGroup.Panel.SuspendLayout();
            this.restrictActionHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.coordActionHeaderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.coordActionHeaderGroup.Panel)).BeginInit();
            this.coordActionHeaderGroup.Panel.SuspendLayout();
            this.coordActionHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advertActionHeaderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advertActionHeaderGroup.Panel)).BeginInit();
            this.advertActionHeaderGroup.Panel.SuspendLayout();
            this.advertActionHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gateActionsHeaderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gateActionsHeaderGroup.Panel)).BeginInit();
            this.gateActionsHeaderGroup.Panel.SuspendLayout();
            this.gateActionsHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.operatorsTemplateGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatorsTemplateGroup.Panel)).BeginInit();
            this.operatorsTemplateGroup.Panel.SuspendLayout();
            this.operatorsTemplateGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.templatesHeaderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.templatesHeaderGroup.Panel)).BeginInit();
            this.templatesHeaderGroup.Panel.SuspendLayout();
            this.templatesHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup.Panel)).BeginInit();
            this.actionsHeaderGroup.Panel.SuspendLayout();
            this.actionsHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.accessHeaderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accessHeaderGroup.Panel)).BeginInit();
            this.accessHeaderGroup.Panel.SuspendLayout();
            this.accessHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.profileActionsHeaderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.profileActionsHeaderGroup.Panel)).BeginInit();
            this.profileActionsHeaderGroup.Panel.SuspendLayout();
            this.profileActionsHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup.Panel)).BeginInit();
            this.filterHeaderGroup.Panel.SuspendLayout();
            this.filterHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchStringPanel)).BeginInit();
            this.searchStringPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
            this.bottomMostPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonLabel41
            // 
            resources.ApplyResources(kryptonLabel41, "kryptonLabel41");
            kryptonLabel41.Name = "kryptonLabel41";
            kryptonLabel41.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            kryptonLabel41.TabStop = false;
            kryptonLabel41.Values.Text = resources.GetString("kryptonLabel41.Values.Text");
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(kryptonLabel1, "kryptonLabel1");
            kryptonLabel1.Name = "kryptonLabel1";
            kryptonLabel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            kryptonLabel1.TabStop = false;
            kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // kryptonLabel43
            // 
            resources.ApplyResources(kryptonLabel43, "kryptonLabel43");
            kryptonLabel43.Name = "kryptonLabel43";
            kryptonLabel43.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            kryptonLabel43.TabStop = false;
            kryptonLabel43.Values.Text = resources.GetString("kryptonLabel43.Values.Text");
            // 
            // kryptonLabel7
            // 
            resources.ApplyResources(kryptonLabel7, "kryptonLabel7");
            kryptonLabel7.Name = "kryptonLabel7";
            kryptonLabel7.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            kryptonLabel7.TabStop = false;
            kryptonLabel7.Values.Text = resources.GetString("kryptonLabel7.Values.Text");
            // 
            // kryptonLabel6
            // 
            resources.ApplyResources(kryptonLabel6, "kryptonLabel6");
            kryptonLabel6.Name = "kryptonLabel6";
            kryptonLabel6.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            kryptonLabel6.TabStop = false;
            kryptonLabel6.Values.Text = resources.GetString("kryptonLabel6.Values.Text");
            // 
            // kryptonLabel39
            // 
            resources.ApplyResources(kryptonLabel39, "kryptonLabel39");
            kryptonLabel39.Name = "kryptonLabel39";
            kryptonLabel39.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            kryptonLabel39.TabStop = false;
            kryptonLabel39.Values.Text = resources.GetString("kryptonLabel39.Values.Text");
            // 
            // kryptonLabel5
            // 
            resources.ApplyResources(kryptonLabel5, "kryptonLabel5");
            kryptonLabel5.Name = "kryptonLabel5";
            kryptonLabel5.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            kryptonLabel5.TabStop = false;
            kryptonLabel5.Values.Text = resources.GetString("kryptonLabel5.Values.Text");
            // 
            // kryptonLabel3
            // 
            resources.ApplyResources(kryptonLabel3, "kryptonLabel3");
            kryptonLabel3.Name = "kryptonLabel3";
            kryptonLabel3.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            kryptonLabel3.TabStop = false;
            kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
            // 
            // kryptonLabel2
            // 
            resources.ApplyResources(kryptonLabel2, "kryptonLabel2");
            kryptonLabel2.Name = "kryptonLabel2";
            kryptonLabel2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            kryptonLabel2.TabStop = false;
            kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
            // 
            // kryptonLabel4
            // 
            resources.ApplyResources(kryptonLabel4, "kryptonLabel4");
            kryptonLabel4.Name = "kryptonLabel4";
            kryptonLabel4.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            kryptonLabel4.TabStop = false;
            kryptonLabel4.Values.Text = resources.GetString("kryptonLabel4.Values.Text");
            // 
            // kryptonLabel19
            // 
            resources.ApplyResources(kryptonLabel19, "kryptonLabel19");
            kryptonLabel19.Name = "kryptonLabel19";
            kryptonLabel19.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            kryptonLabel19.TabStop = false;
            kryptonLabel19.Values.Text = resources.GetString("kryptonLabel19.Values.Text");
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
            this.sideBarContainer.Panel1.Controls.Add(this.splitContainer2);
            // 
            // sideBarContainer.Panel2
            // 
            resources.ApplyResources(this.sideBarContainer.Panel2, "sideBarContainer.Panel2");
            this.sideBarContainer.Panel2.Controls.Add(this.fillPanel);
            this.sideBarContainer.Panel2.Controls.Add(this.restrictActionHeaderGroup);
            this.sideBarContainer.Panel2.Controls.Add(this.coordActionHeaderGroup);
            this.sideBarContainer.Panel2.Controls.Add(this.advertActionHeaderGroup);
            this.sideBarContainer.Panel2.Controls.Add(this.gateActionsHeaderGroup);
            this.sideBarContainer.Panel2.Controls.Add(this.operatorsTemplateGroup);
            this.sideBarContainer.Panel2.Controls.Add(this.templatesHeaderGroup);
            this.sideBarContainer.Panel2.Controls.Add(this.actionsHeaderGroup);
            this.sideBarContainer.Panel2.Controls.Add(this.accessHeaderGroup);
            this.sideBarContainer.Panel2.Controls.Add(this.profileActionsHeaderGroup);
            this.sideBarContainer.Panel2.Controls.Add(this.filterHeaderGroup);
            // 
            // splitContainer2
            // 
            this.splitContainer2.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.headerPanel);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.interfaceControl);
            this.splitContainer2.Panel2.Controls.Add(this.taxesForOperatorControl);
            this.splitContainer2.Panel2.Controls.Add(this.taxProfileControl);
            this.splitContainer2.Panel2.Controls.Add(this.taxControl);
            this.splitContainer2.Panel2.Controls.Add(this.paymentLimitsControl);
            this.splitContainer2.Panel2.Controls.Add(this.advertKryptonPanel);
            this.splitContainer2.Panel2.Controls.Add(this.comisRestrictPanel);
            this.splitContainer2.Panel2.Controls.Add(this.comissionControl);
            this.splitContainer2.Panel2.Controls.Add(this.operRestrictPanel);
            this.splitContainer2.Panel2.Controls.Add(this.configPanel);
            this.splitContainer2.Panel2.Controls.Add(this.operatorsProfilePanel);
            this.splitContainer2.Panel2.Controls.Add(this.rolePanel);
            this.splitContainer2.Panel2.Controls.Add(this.coordinatorPanel);
            this.splitContainer2.Panel2.Controls.Add(this.gateKryptonPanel);
            this.splitContainer2.Panel2.Controls.Add(this.subcomKryptonPanel);
            this.splitContainer2.Panel2.Controls.Add(this.menuKryptonPanel);
            this.splitContainer2.Panel2.Controls.Add(this.ticketKryptonPanel);
            this.splitContainer2.Panel2.Controls.Add(this.profilesKryptonPanel);
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.SystemColors.Window;
            this.headerPanel.Controls.Add(this.coinComissionComboBox);
            this.headerPanel.Controls.Add(this.coinComissionLabel);
            this.headerPanel.Controls.Add(this.accessCheckBox);
            this.headerPanel.Controls.Add(this.idTextBox);
            this.headerPanel.Controls.Add(this.profileComboBox);
            this.headerPanel.Controls.Add(kryptonLabel41);
            this.headerPanel.Controls.Add(this.subdealerComboBox);
            this.headerPanel.Controls.Add(this.kryptonLabel42);
            this.headerPanel.Controls.Add(kryptonLabel1);
            this.headerPanel.Controls.Add(this.nameTextBox);
            this.headerPanel.Controls.Add(kryptonLabel43);
            resources.ApplyResources(this.headerPanel, "headerPanel");
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // coinComissionComboBox
            // 
            resources.ApplyResources(this.coinComissionComboBox, "coinComissionComboBox");
            this.coinComissionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.coinComissionComboBox.FormattingEnabled = true;
            this.coinComissionComboBox.Name = "coinComissionComboBox";
            // 
            // coinComissionLabel
            // 
            resources.ApplyResources(this.coinComissionLabel, "coinComissionLabel");
            this.coinComissionLabel.Name = "coinComissionLabel";
            this.coinComissionLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.coinComissionLabel.TabStop = false;
            this.coinComissionLabel.Values.Text = resources.GetString("coinComissionLabel.Values.Text");
            // 
            // accessCheckBox
            // 
            resources.ApplyResources(this.accessCheckBox, "accessCheckBox");
            this.accessCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.accessCheckBox.Name = "accessCheckBox";
            this.accessCheckBox.UseVisualStyleBackColor = false;
            // 
            // idTextBox
            // 
            resources.ApplyResources(this.idTextBox, "idTextBox");
            this.idTextBox.Name = "idTextBox";
            this.idTextBox.ReadOnly = true;
            this.idTextBox.TabStop = false;
            // 
            // profileComboBox
            // 
            resources.ApplyResources(this.profileComboBox, "profileComboBox");
            this.profileComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.profileComboBox.FormattingEnabled = true;
            this.profileComboBox.Name = "profileComboBox";
            this.profileComboBox.SelectedIndexChanged += new System.EventHandler(this.profileComboBox_SelectedIndexChanged);
            // 
            // subdealerComboBox
            // 
            resources.ApplyResources(this.subdealerComboBox, "subdealerComboBox");
            this.subdealerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.subdealerComboBox.FormattingEnabled = true;
            this.subdealerComboBox.Name = "subdealerComboBox";
            // 
            // kryptonLabel42
            // 
            resources.ApplyResources(this.kryptonLabel42, "kryptonLabel42");
            this.kryptonLabel42.Name = "kryptonLabel42";
            this.kryptonLabel42.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.kryptonLabel42.TabStop = false;
            this.kryptonLabel42.Values.Text = resources.GetString("kryptonLabel42.Values.Text");
            // 
            // nameTextBox
            // 
            resources.ApplyResources(this.nameTextBox, "nameTextBox");
            this.nameTextBox.Name = "nameTextBox";
            // 
            // interfaceControl
            // 
            resources.ApplyResources(this.interfaceControl, "interfaceControl");
            this.interfaceControl.Name = "interfaceControl";
            // 
            // taxesForOperatorControl
            // 
            resources.ApplyResources(this.taxesForOperatorControl, "taxesForOperatorControl");
            this.taxesForOperatorControl.Name = "taxesForOperatorControl";
            // 
            // taxProfileControl
            // 
            resources.ApplyResources(this.taxProfileControl, "taxProfileControl");
            this.taxProfileControl.Name = "taxProfileControl";
            // 
            // taxControl
            // 
            resources.ApplyResources(this.taxControl, "taxControl");
            this.taxControl.Name = "taxControl";
            // 
            // paymentLimitsControl
            // 
            resources.ApplyResources(this.paymentLimitsControl, "paymentLimitsControl");
            this.paymentLimitsControl.Name = "paymentLimitsControl";
            // 
            // advertKryptonPanel
            // 
            this.advertKryptonPanel.Controls.Add(this.advertPanel);
            this.advertKryptonPanel.Controls.Add(this.advertSaveButton);
            resources.ApplyResources(this.advertKryptonPanel, "advertKryptonPanel");
            this.advertKryptonPanel.Name = "advertKryptonPanel";
            this.advertKryptonPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // advertPanel
            // 
            resources.ApplyResources(this.advertPanel, "advertPanel");
            this.advertPanel.BackColor = System.Drawing.Color.Transparent;
            this.advertPanel.Name = "advertPanel";
            // 
            // advertSaveButton
            // 
            resources.ApplyResources(this.advertSaveButton, "advertSaveButton");
            this.advertSaveButton.Name = "advertSaveButton";
            this.advertSaveButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.advertSaveButton.Values.Text = resources.GetString("advertSaveButton.Values.Text");
            this.advertSaveButton.Click += new System.EventHandler(this.advertSaveButton_Click);
            // 
            // comisRestrictPanel
            // 
            this.comisRestrictPanel.Controls.Add(this.comissionRestrictionControl);
            this.comisRestrictPanel.Controls.Add(this.comissionRestrictionSaveButton);
            resources.ApplyResources(this.comisRestrictPanel, "comisRestrictPanel");
            this.comisRestrictPanel.Name = "comisRestrictPanel";
            this.comisRestrictPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // comissionRestrictionControl
            // 
            resources.ApplyResources(this.comissionRestrictionControl, "comissionRestrictionControl");
            this.comissionRestrictionControl.Name = "comissionRestrictionControl";
            // 
            // comissionRestrictionSaveButton
            // 
            resources.ApplyResources(this.comissionRestrictionSaveButton, "comissionRestrictionSaveButton");
            this.comissionRestrictionSaveButton.Name = "comissionRestrictionSaveButton";
            this.comissionRestrictionSaveButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.comissionRestrictionSaveButton.Values.Text = resources.GetString("comissionRestrictionSaveButton.Values.Text");
            this.comissionRestrictionSaveButton.Click += new System.EventHandler(this.comissionRestrictionSaveButton_Click);
            // 
            // comissionControl
            // 
            resources.ApplyResources(this.comissionControl, "comissionControl");
            this.comissionControl.Name = "comissionControl";
            // 
            // operRestrictPanel
            // 
            this.operRestrictPanel.Controls.Add(this.operatorRestrictionControl);
            this.operRestrictPanel.Controls.Add(this.operatorRestrictionSaveButton);
            this.operRestrictPanel.Controls.Add(kryptonLabel7);
            resources.ApplyResources(this.operRestrictPanel, "operRestrictPanel");
            this.operRestrictPanel.Name = "operRestrictPanel";
            this.operRestrictPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // operatorRestrictionControl
            // 
            resources.ApplyResources(this.operatorRestrictionControl, "operatorRestrictionControl");
            this.operatorRestrictionControl.Name = "operatorRestrictionControl";
            // 
            // operatorRestrictionSaveButton
            // 
            resources.ApplyResources(this.operatorRestrictionSaveButton, "operatorRestrictionSaveButton");
            this.operatorRestrictionSaveButton.Name = "operatorRestrictionSaveButton";
            this.operatorRestrictionSaveButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.operatorRestrictionSaveButton.Values.Text = resources.GetString("operatorRestrictionSaveButton.Values.Text");
            this.operatorRestrictionSaveButton.Click += new System.EventHandler(this.operatorRestrictionSaveButton_Click);
            // 
            // configPanel
            // 
            this.configPanel.Controls.Add(this.ticketsAddDeletePanel);
            this.configPanel.Controls.Add(this.splitContainer1);
            this.configPanel.Controls.Add(this.panel1);
            this.configPanel.Controls.Add(this.commentTextBox);
            this.configPanel.Controls.Add(this.profileImportButton);
            this.configPanel.Controls.Add(this.configSaveButton);
            resources.ApplyResources(this.configPanel, "configPanel");
            this.configPanel.Name = "configPanel";
            this.configPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // ticketsAddDeletePanel
            // 
            resources.ApplyResources(this.ticketsAddDeletePanel, "ticketsAddDeletePanel");
            this.ticketsAddDeletePanel.Controls.Add(this.addTicketButton);
            this.ticketsAddDeletePanel.Controls.Add(this.deleteTicketButton);
            this.ticketsAddDeletePanel.Controls.Add(this.ticketTypeTextBox);
            this.ticketsAddDeletePanel.Name = "ticketsAddDeletePanel";
            // 
            // addTicketButton
            // 
            resources.ApplyResources(this.addTicketButton, "addTicketButton");
            this.addTicketButton.Name = "addTicketButton";
            this.addTicketButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.addTicketButton.Values.Text = resources.GetString("addTicketButton.Values.Text");
            this.addTicketButton.Click += new System.EventHandler(this.addTicketButton_Click);
            // 
            // deleteTicketButton
            // 
            resources.ApplyResources(this.deleteTicketButton, "deleteTicketButton");
            this.deleteTicketButton.Name = "deleteTicketButton";
            this.deleteTicketButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.deleteTicketButton.Values.Text = resources.GetString("deleteTicketButton.Values.Text");
            this.deleteTicketButton.Click += new System.EventHandler(this.deleteTicketButton_Click);
            // 
            // ticketTypeTextBox
            // 
            resources.ApplyResources(this.ticketTypeTextBox, "ticketTypeTextBox");
            this.ticketTypeTextBox.Name = "ticketTypeTextBox";
            this.ticketTypeTextBox.TextChanged += new System.EventHandler(this.ticketNameTextBox_TextChanged);
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.processorsTable);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.configTicketsControl);
            // 
            // processorsTable
            // 
            this.processorsTable.BorderColor = System.Drawing.Color.Black;
            this.processorsTable.ColumnModel = this.urlColumnModel;
            this.processorsTable.DataMember = null;
            this.processorsTable.DataSourceColumnBinder = dataSourceColumnBinder2;
            resources.ApplyResources(this.processorsTable, "processorsTable");
            dragDropRenderer2.ForeColor = System.Drawing.Color.Red;
            this.processorsTable.DragDropRenderer = dragDropRenderer2;
            this.processorsTable.EnableHeaderContextMenu = false;
            this.processorsTable.EnableToolTips = true;
            this.processorsTable.ExtraRowHeight = 4;
            this.processorsTable.FileNameSettings = null;
            this.processorsTable.FullRowSelect = true;
            this.processorsTable.GridLines = XPTable.Models.GridLines.Both;
            this.processorsTable.GridLinesContrainedToData = false;
            this.processorsTable.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.processorsTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.processorsTable.MultiSelect = true;
            this.processorsTable.Name = "processorsTable";
            this.processorsTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.processorsTable.TableModel = null;
            this.processorsTable.ToolTipAutomaticDelay = 100;
            this.processorsTable.ToolTipAutoPopDelay = 100;
            this.processorsTable.ToolTipInitialDelay = 100;
            this.processorsTable.UnfocusedBorderColor = System.Drawing.Color.Black;
            // 
            // urlColumnModel
            // 
            this.urlColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.keyColumn,
            this.serverUrlColumn});
            this.urlColumnModel.HeaderHeight = 30;
            // 
            // keyColumn
            // 
            this.keyColumn.Editable = false;
            resources.ApplyResources(this.keyColumn, "keyColumn");
            this.keyColumn.IsTextTrimmed = false;
            this.keyColumn.Resizable = false;
            this.keyColumn.Sortable = false;
            // 
            // serverUrlColumn
            // 
            resources.ApplyResources(this.serverUrlColumn, "serverUrlColumn");
            this.serverUrlColumn.IsTextTrimmed = true;
            this.serverUrlColumn.Sortable = false;
            // 
            // configTicketsControl
            // 
            resources.ApplyResources(this.configTicketsControl, "configTicketsControl");
            this.configTicketsControl.Name = "configTicketsControl";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.configCheckBox);
            this.panel1.Controls.Add(this.configEditComboBox);
            this.panel1.Controls.Add(this.configNumericUpDown);
            this.panel1.Controls.Add(this.configEditTextBox);
            this.panel1.Controls.Add(this.configTable);
            this.panel1.Name = "panel1";
            // 
            // configCheckBox
            // 
            resources.ApplyResources(this.configCheckBox, "configCheckBox");
            this.configCheckBox.Name = "configCheckBox";
            this.configCheckBox.UseVisualStyleBackColor = true;
            this.configCheckBox.Leave += new System.EventHandler(this.configCheckBox_Leave);
            // 
            // configEditComboBox
            // 
            this.configEditComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.configEditComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.configEditComboBox, "configEditComboBox");
            this.configEditComboBox.Name = "configEditComboBox";
            this.configEditComboBox.SelectedIndexChanged += new System.EventHandler(this.configEditComboBox_SelectedIndexChanged);
            this.configEditComboBox.Leave += new System.EventHandler(this.configEditComboBox_Leave);
            // 
            // configNumericUpDown
            // 
            resources.ApplyResources(this.configNumericUpDown, "configNumericUpDown");
            this.configNumericUpDown.Name = "configNumericUpDown";
            this.configNumericUpDown.Leave += new System.EventHandler(this.configNumericUpDown_Leave);
            // 
            // configEditTextBox
            // 
            resources.ApplyResources(this.configEditTextBox, "configEditTextBox");
            this.configEditTextBox.Name = "configEditTextBox";
            this.configEditTextBox.Leave += new System.EventHandler(this.configEditTextBox_Leave);
            // 
            // configTable
            // 
            this.configTable.BorderColor = System.Drawing.Color.Black;
            this.configTable.ColumnModel = this.configColumnModel;
            this.configTable.DataMember = null;
            this.configTable.DataSourceColumnBinder = dataSourceColumnBinder1;
            resources.ApplyResources(this.configTable, "configTable");
            dragDropRenderer1.ForeColor = System.Drawing.Color.Red;
            this.configTable.DragDropRenderer = dragDropRenderer1;
            this.configTable.EnableHeaderContextMenu = false;
            this.configTable.EnableToolTips = true;
            this.configTable.ExtraRowHeight = 4;
            this.configTable.FileNameSettings = null;
            this.configTable.FullRowSelect = true;
            this.configTable.GridLines = XPTable.Models.GridLines.Both;
            this.configTable.GridLinesContrainedToData = false;
            this.configTable.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.configTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.configTable.MultiSelect = true;
            this.configTable.Name = "configTable";
            this.configTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.configTable.TableModel = null;
            this.configTable.ToolTipAutomaticDelay = 100;
            this.configTable.ToolTipAutoPopDelay = 10000;
            this.configTable.ToolTipInitialDelay = 100;
            this.configTable.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.configTable.BeginEditing += new XPTable.Events.CellEditEventHandler(this.configTable_BeginEditing);
            this.configTable.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.configTable_SelectionChanged);
            this.configTable.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.table_KeyPress);
            // 
            // configColumnModel
            // 
            this.configColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.tagColumn,
            this.realValueColumn,
            this.defaultValueColumn,
            this.commentColumn,
            this.fixedColumn});
            this.configColumnModel.HeaderHeight = 30;
            // 
            // tagColumn
            // 
            this.tagColumn.Editable = false;
            resources.ApplyResources(this.tagColumn, "tagColumn");
            this.tagColumn.IsTextTrimmed = false;
            // 
            // realValueColumn
            // 
            resources.ApplyResources(this.realValueColumn, "realValueColumn");
            this.realValueColumn.IsTextTrimmed = false;
            // 
            // defaultValueColumn
            // 
            this.defaultValueColumn.Editable = false;
            resources.ApplyResources(this.defaultValueColumn, "defaultValueColumn");
            this.defaultValueColumn.IsTextTrimmed = true;
            // 
            // commentColumn
            // 
            this.commentColumn.Editable = false;
            resources.ApplyResources(this.commentColumn, "commentColumn");
            this.commentColumn.IsTextTrimmed = false;
            // 
            // fixedColumn
            // 
            resources.ApplyResources(this.fixedColumn, "fixedColumn");
            this.fixedColumn.IsTextTrimmed = false;
            this.fixedColumn.Resizable = false;
            // 
            // commentTextBox
            // 
            resources.ApplyResources(this.commentTextBox, "commentTextBox");
            this.commentTextBox.Name = "commentTextBox";
            this.commentTextBox.ReadOnly = true;
            // 
            // profileImportButton
            // 
            resources.ApplyResources(this.profileImportButton, "profileImportButton");
            this.profileImportButton.Name = "profileImportButton";
            this.profileImportButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.profileImportButton.Values.Text = resources.GetString("profileImportButton.Values.Text");
            this.profileImportButton.Click += new System.EventHandler(this.profileImportButton_Click);
            // 
            // configSaveButton
            // 
            resources.ApplyResources(this.configSaveButton, "configSaveButton");
            this.configSaveButton.Name = "configSaveButton";
            this.configSaveButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.configSaveButton.Values.Text = resources.GetString("configSaveButton.Values.Text");
            this.configSaveButton.Click += new System.EventHandler(this.configSaveButton_Click);
            // 
            // operatorsProfilePanel
            // 
            this.operatorsProfilePanel.Controls.Add(this.operatorsTemplateControl1);
            resources.ApplyResources(this.operatorsProfilePanel, "operatorsProfilePanel");
            this.operatorsProfilePanel.Name = "operatorsProfilePanel";
            // 
            // operatorsTemplateControl1
            // 
            resources.ApplyResources(this.operatorsTemplateControl1, "operatorsTemplateControl1");
            this.operatorsTemplateControl1.Name = "operatorsTemplateControl1";
            // 
            // rolePanel
            // 
            this.rolePanel.Controls.Add(this.roleSaveButton);
            this.rolePanel.Controls.Add(kryptonLabel6);
            this.rolePanel.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.rolePanel, "rolePanel");
            this.rolePanel.Name = "rolePanel";
            this.rolePanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // roleSaveButton
            // 
            resources.ApplyResources(this.roleSaveButton, "roleSaveButton");
            this.roleSaveButton.Name = "roleSaveButton";
            this.roleSaveButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.roleSaveButton.Values.Text = resources.GetString("roleSaveButton.Values.Text");
            this.roleSaveButton.Click += new System.EventHandler(this.roleSaveButton_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.Window;
            this.tableLayoutPanel1.Controls.Add(this.permissionsTable, 0, 1);
            this.tableLayoutPanel1.Controls.Add(kryptonLabel39, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.visibleColumnsTable, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.kryptonLabel37, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // permissionsTable
            // 
            this.permissionsTable.BorderColor = System.Drawing.Color.Black;
            this.permissionsTable.ColumnModel = this.permissionsColumnModel;
            this.permissionsTable.DataMember = null;
            this.permissionsTable.DataSourceColumnBinder = dataSourceColumnBinder4;
            resources.ApplyResources(this.permissionsTable, "permissionsTable");
            dragDropRenderer4.ForeColor = System.Drawing.Color.Red;
            this.permissionsTable.DragDropRenderer = dragDropRenderer4;
            this.permissionsTable.EnableHeaderContextMenu = false;
            this.permissionsTable.EnableToolTips = true;
            this.permissionsTable.ExtraRowHeight = 4;
            this.permissionsTable.FileNameSettings = null;
            this.permissionsTable.FullRowSelect = true;
            this.permissionsTable.GridLines = XPTable.Models.GridLines.Both;
            this.permissionsTable.GridLinesContrainedToData = false;
            this.permissionsTable.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.permissionsTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.permissionsTable.MultiSelect = true;
            this.permissionsTable.Name = "permissionsTable";
            this.permissionsTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.permissionsTable.TableModel = null;
            this.permissionsTable.ToolTipAutomaticDelay = 100;
            this.permissionsTable.ToolTipAutoPopDelay = 100;
            this.permissionsTable.ToolTipInitialDelay = 100;
            this.permissionsTable.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.permissionsTable.CellCheckChanged += new XPTable.Events.CellCheckBoxEventHandler(this.permissionsTable_CellCheckChanged);
            this.permissionsTable.HeaderClick += new XPTable.Events.HeaderMouseEventHandler(this.table_HeaderClick);
            this.permissionsTable.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.table_KeyPress);
            // 
            // permissionsColumnModel
            // 
            this.permissionsColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.permissionsEnableColumn,
            this.permissionsNameColumn});
            this.permissionsColumnModel.HeaderHeight = 30;
            // 
            // permissionsEnableColumn
            // 
            resources.ApplyResources(this.permissionsEnableColumn, "permissionsEnableColumn");
            this.permissionsEnableColumn.IsTextTrimmed = false;
            this.permissionsEnableColumn.Resizable = false;
            this.permissionsEnableColumn.Sortable = false;
            // 
            // permissionsNameColumn
            // 
            this.permissionsNameColumn.Editable = false;
            resources.ApplyResources(this.permissionsNameColumn, "permissionsNameColumn");
            this.permissionsNameColumn.IsTextTrimmed = false;
            this.permissionsNameColumn.Sortable = false;
            // 
            // visibleColumnsTable
            // 
            this.visibleColumnsTable.BorderColor = System.Drawing.Color.Black;
            this.visibleColumnsTable.ColumnModel = this.visibleColumnsColumnModel;
            this.visibleColumnsTable.DataMember = null;
            this.visibleColumnsTable.DataSourceColumnBinder = dataSourceColumnBinder3;
            resources.ApplyResources(this.visibleColumnsTable, "visibleColumnsTable");
            dragDropRenderer3.ForeColor = System.Drawing.Color.Red;
            this.visibleColumnsTable.DragDropRenderer = dragDropRenderer3;
            this.visibleColumnsTable.EnableHeaderContextMenu = false;
            this.visibleColumnsTable.EnableToolTips = true;
            this.visibleColumnsTable.ExtraRowHeight = 4;
            this.visibleColumnsTable.FileNameSettings = null;
            this.visibleColumnsTable.FullRowSelect = true;
            this.visibleColumnsTable.GridLines = XPTable.Models.GridLines.Both;
            this.visibleColumnsTable.GridLinesContrainedToData = false;
            this.visibleColumnsTable.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.visibleColumnsTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.visibleColumnsTable.MultiSelect = true;
            this.visibleColumnsTable.Name = "visibleColumnsTable";
            this.visibleColumnsTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.visibleColumnsTable.TableModel = null;
            this.visibleColumnsTable.ToolTipAutomaticDelay = 100;
            this.visibleColumnsTable.ToolTipAutoPopDelay = 100;
            this.visibleColumnsTable.ToolTipInitialDelay = 100;
            this.visibleColumnsTable.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.visibleColumnsTable.HeaderClick += new XPTable.Events.HeaderMouseEventHandler(this.table_HeaderClick);
            this.visibleColumnsTable.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.table_KeyPress);
            // 
            // visibleColumnsColumnModel
            // 
            this.visibleColumnsColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.visibleColumnsEnableColumn,
            this.visibleColumnsNameColumn});
            this.visibleColumnsColumnModel.HeaderHeight = 30;
            // 
            // visibleColumnsEnableColumn
            // 
            resources.ApplyResources(this.visibleColumnsEnableColumn, "visibleColumnsEnableColumn");
            this.visibleColumnsEnableColumn.IsTextTrimmed = false;
            this.visibleColumnsEnableColumn.Resizable = false;
            this.visibleColumnsEnableColumn.Sortable = false;
            // 
            // visibleColumnsNameColumn
            // 
            this.visibleColumnsNameColumn.Editable = false;
            resources.ApplyResources(this.visibleColumnsNameColumn, "visibleColumnsNameColumn");
            this.visibleColumnsNameColumn.IsTextTrimmed = false;
            this.visibleColumnsNameColumn.Sortable = false;
            // 
            // kryptonLabel37
            // 
            resources.ApplyResources(this.kryptonLabel37, "kryptonLabel37");
            this.kryptonLabel37.Name = "kryptonLabel37";
            this.kryptonLabel37.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.kryptonLabel37.TabStop = false;
            this.kryptonLabel37.Values.Text = resources.GetString("kryptonLabel37.Values.Text");
            // 
            // coordinatorPanel
            // 
            this.coordinatorPanel.Controls.Add(this.coordinatorControl);
            this.coordinatorPanel.Controls.Add(this.coordinatorSaveButton);
            this.coordinatorPanel.Controls.Add(kryptonLabel5);
            resources.ApplyResources(this.coordinatorPanel, "coordinatorPanel");
            this.coordinatorPanel.Name = "coordinatorPanel";
            this.coordinatorPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // coordinatorControl
            // 
            resources.ApplyResources(this.coordinatorControl, "coordinatorControl");
            this.coordinatorControl.Name = "coordinatorControl";
            // 
            // coordinatorSaveButton
            // 
            resources.ApplyResources(this.coordinatorSaveButton, "coordinatorSaveButton");
            this.coordinatorSaveButton.Name = "coordinatorSaveButton";
            this.coordinatorSaveButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.coordinatorSaveButton.Values.Text = resources.GetString("coordinatorSaveButton.Values.Text");
            this.coordinatorSaveButton.Click += new System.EventHandler(this.coordinatorSaveButton_Click);
            // 
            // gateKryptonPanel
            // 
            this.gateKryptonPanel.Controls.Add(this.selectedGateCheckButton);
            this.gateKryptonPanel.Controls.Add(this.noMoneySwitchCheckBox);
            this.gateKryptonPanel.Controls.Add(this.allToOneCheckBox);
            this.gateKryptonPanel.Controls.Add(this.gatewayPanel);
            this.gateKryptonPanel.Controls.Add(this.gateCheckButton);
            this.gateKryptonPanel.Controls.Add(this.gateSaveButton);
            resources.ApplyResources(this.gateKryptonPanel, "gateKryptonPanel");
            this.gateKryptonPanel.Name = "gateKryptonPanel";
            this.gateKryptonPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // selectedGateCheckButton
            // 
            resources.ApplyResources(this.selectedGateCheckButton, "selectedGateCheckButton");
            this.selectedGateCheckButton.Name = "selectedGateCheckButton";
            this.selectedGateCheckButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.selectedGateCheckButton.Values.Text = resources.GetString("selectedGateCheckButton.Values.Text");
            this.selectedGateCheckButton.Click += new System.EventHandler(this.selectedGateCheckButton_Click);
            // 
            // noMoneySwitchCheckBox
            // 
            resources.ApplyResources(this.noMoneySwitchCheckBox, "noMoneySwitchCheckBox");
            this.noMoneySwitchCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.noMoneySwitchCheckBox.Name = "noMoneySwitchCheckBox";
            this.noMoneySwitchCheckBox.UseVisualStyleBackColor = false;
            // 
            // allToOneCheckBox
            // 
            resources.ApplyResources(this.allToOneCheckBox, "allToOneCheckBox");
            this.allToOneCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.allToOneCheckBox.Name = "allToOneCheckBox";
            this.allToOneCheckBox.UseVisualStyleBackColor = false;
            this.allToOneCheckBox.CheckedChanged += new System.EventHandler(this.allToOneCheckBox_CheckedChanged);
            // 
            // gatewayPanel
            // 
            resources.ApplyResources(this.gatewayPanel, "gatewayPanel");
            this.gatewayPanel.BackColor = System.Drawing.Color.Transparent;
            this.gatewayPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gatewayPanel.Name = "gatewayPanel";
            // 
            // gateCheckButton
            // 
            resources.ApplyResources(this.gateCheckButton, "gateCheckButton");
            this.gateCheckButton.Name = "gateCheckButton";
            this.gateCheckButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.gateCheckButton.Values.Text = resources.GetString("gateCheckButton.Values.Text");
            this.gateCheckButton.Click += new System.EventHandler(this.gateCheckButton_Click);
            // 
            // gateSaveButton
            // 
            resources.ApplyResources(this.gateSaveButton, "gateSaveButton");
            this.gateSaveButton.Name = "gateSaveButton";
            this.gateSaveButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.gateSaveButton.Values.Text = resources.GetString("gateSaveButton.Values.Text");
            this.gateSaveButton.Click += new System.EventHandler(this.gateSaveButton_Click);
            // 
            // subcomKryptonPanel
            // 
            this.subcomKryptonPanel.Controls.Add(this.massSubcomButton);
            this.subcomKryptonPanel.Controls.Add(this.checkBoxVAT);
            this.subcomKryptonPanel.Controls.Add(this.subcomTable);
            this.subcomKryptonPanel.Controls.Add(this.subcomSaveButton);
            resources.ApplyResources(this.subcomKryptonPanel, "subcomKryptonPanel");
            this.subcomKryptonPanel.Name = "subcomKryptonPanel";
            this.subcomKryptonPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // massSubcomButton
            // 
            resources.ApplyResources(this.massSubcomButton, "massSubcomButton");
            this.massSubcomButton.Name = "massSubcomButton";
            this.massSubcomButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.massSubcomButton.Values.Text = resources.GetString("massSubcomButton.Values.Text");
            this.massSubcomButton.Click += new System.EventHandler(this.massSubcomButton_Click);
            // 
            // checkBoxVAT
            // 
            resources.ApplyResources(this.checkBoxVAT, "checkBoxVAT");
            this.checkBoxVAT.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxVAT.Name = "checkBoxVAT";
            this.checkBoxVAT.UseVisualStyleBackColor = false;
            this.checkBoxVAT.CheckedChanged += new System.EventHandler(this.checkBoxVAT_CheckedChanged);
            // 
            // subcomTable
            // 
            this.subcomTable.BorderColor = System.Drawing.Color.Black;
            this.subcomTable.ColumnModel = this.subcomColumnModel;
            this.subcomTable.DataMember = null;
            this.subcomTable.DataSourceColumnBinder = dataSourceColumnBinder5;
            resources.ApplyResources(this.subcomTable, "subcomTable");
            dragDropRenderer5.ForeColor = System.Drawing.Color.Red;
            this.subcomTable.DragDropRenderer = dragDropRenderer5;
            this.subcomTable.EnableHeaderContextMenu = false;
            this.subcomTable.EnableToolTips = true;
            this.subcomTable.ExtraRowHeight = 4;
            this.subcomTable.FileNameSettings = null;
            this.subcomTable.FullRowSelect = true;
            this.subcomTable.GridLines = XPTable.Models.GridLines.Both;
            this.subcomTable.GridLinesContrainedToData = false;
            this.subcomTable.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.subcomTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.subcomTable.MultiSelect = true;
            this.subcomTable.Name = "subcomTable";
            this.subcomTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.subcomTable.TableModel = null;
            this.subcomTable.ToolTipAutomaticDelay = 100;
            this.subcomTable.ToolTipAutoPopDelay = 100;
            this.subcomTable.ToolTipInitialDelay = 100;
            this.subcomTable.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.subcomTable.CellClick += new XPTable.Events.CellMouseEventHandler(this.subcomTable_CellClick);
            this.subcomTable.CellCheckChanged += new XPTable.Events.CellCheckBoxEventHandler(this.subcomTable_CellCheckChanged);
            this.subcomTable.BeginEditing += new XPTable.Events.CellEditEventHandler(this.subcomTable_BeginEditing);
            this.subcomTable.EditingStopped += new XPTable.Events.CellEditEventHandler(this.subcomTable_EditingStopped);
            // 
            // subcomColumnModel
            // 
            this.subcomColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.subcomIdColumn,
            this.subcomGroupIdColumn,
            this.subcomNameColumn,
            this.subcomUrlColumn,
            this.subcomGatewayColumn,
            this.subcomDirectionColumn,
            this.subcomAbsoluteColumn,
            this.subcomPercentColumn,
            this.subcomComissionColumn,
            this.subcomEnableColumn});
            this.subcomColumnModel.HeaderHeight = 30;
            // 
            // subcomIdColumn
            // 
            this.subcomIdColumn.Editable = false;
            resources.ApplyResources(this.subcomIdColumn, "subcomIdColumn");
            this.subcomIdColumn.IsTextTrimmed = false;
            this.subcomIdColumn.Resizable = false;
            // 
            // subcomGroupIdColumn
            // 
            this.subcomGroupIdColumn.Editable = false;
            resources.ApplyResources(this.subcomGroupIdColumn, "subcomGroupIdColumn");
            this.subcomGroupIdColumn.IsTextTrimmed = false;
            this.subcomGroupIdColumn.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.subcomGroupIdColumn.Resizable = false;
            // 
            // subcomNameColumn
            // 
            this.subcomNameColumn.Editable = false;
            resources.ApplyResources(this.subcomNameColumn, "subcomNameColumn");
            this.subcomNameColumn.IsTextTrimmed = false;
            // 
            // subcomUrlColumn
            // 
            this.subcomUrlColumn.Editable = false;
            resources.ApplyResources(this.subcomUrlColumn, "subcomUrlColumn");
            this.subcomUrlColumn.IsTextTrimmed = true;
            // 
            // subcomGatewayColumn
            // 
            this.subcomGatewayColumn.Editable = false;
            resources.ApplyResources(this.subcomGatewayColumn, "subcomGatewayColumn");
            this.subcomGatewayColumn.IsTextTrimmed = false;
            // 
            // subcomDirectionColumn
            // 
            resources.ApplyResources(this.subcomDirectionColumn, "subcomDirectionColumn");
            this.subcomDirectionColumn.IsTextTrimmed = true;
            this.subcomDirectionColumn.Resizable = false;
            this.subcomDirectionColumn.Sortable = false;
            // 
            // subcomAbsoluteColumn
            // 
            resources.ApplyResources(this.subcomAbsoluteColumn, "subcomAbsoluteColumn");
            this.subcomAbsoluteColumn.IsTextTrimmed = true;
            // 
            // subcomPercentColumn
            // 
            resources.ApplyResources(this.subcomPercentColumn, "subcomPercentColumn");
            this.subcomPercentColumn.IsTextTrimmed = true;
            // 
            // subcomComissionColumn
            // 
            resources.ApplyResources(this.subcomComissionColumn, "subcomComissionColumn");
            this.subcomComissionColumn.IsTextTrimmed = false;
            // 
            // subcomEnableColumn
            // 
            resources.ApplyResources(this.subcomEnableColumn, "subcomEnableColumn");
            this.subcomEnableColumn.IsTextTrimmed = false;
            this.subcomEnableColumn.Resizable = false;
            this.subcomEnableColumn.Sortable = false;
            // 
            // subcomSaveButton
            // 
            resources.ApplyResources(this.subcomSaveButton, "subcomSaveButton");
            this.subcomSaveButton.Name = "subcomSaveButton";
            this.subcomSaveButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.subcomSaveButton.Values.Text = resources.GetString("subcomSaveButton.Values.Text");
            this.subcomSaveButton.Click += new System.EventHandler(this.subcomSaveButton_Click);
            // 
            // menuKryptonPanel
            // 
            resources.ApplyResources(this.menuKryptonPanel, "menuKryptonPanel");
            this.menuKryptonPanel.Controls.Add(this.lblTupe);
            this.menuKryptonPanel.Controls.Add(this.menuImportButton);
            this.menuKryptonPanel.Controls.Add(this.menuSaveButton);
            this.menuKryptonPanel.Name = "menuKryptonPanel";
            this.menuKryptonPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // lblTupe
            // 
            resources.ApplyResources(this.lblTupe, "lblTupe");
            this.lblTupe.Name = "lblTupe";
            this.lblTupe.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.lblTupe.TabStop = false;
            this.lblTupe.Values.Text = resources.GetString("lblTupe.Values.Text");
            // 
            // menuImportButton
            // 
            resources.ApplyResources(this.menuImportButton, "menuImportButton");
            this.menuImportButton.Name = "menuImportButton";
            this.menuImportButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.menuImportButton.Values.Text = resources.GetString("menuImportButton.Values.Text");
            this.menuImportButton.Click += new System.EventHandler(this.menuImportButton_Click);
            // 
            // menuSaveButton
            // 
            resources.ApplyResources(this.menuSaveButton, "menuSaveButton");
            this.menuSaveButton.Name = "menuSaveButton";
            this.menuSaveButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.menuSaveButton.Values.Text = resources.GetString("menuSaveButton.Values.Text");
            this.menuSaveButton.Click += new System.EventHandler(this.menuSaveButton_Click);
            // 
            // ticketKryptonPanel
            // 
            this.ticketKryptonPanel.Controls.Add(this.ticketImportButton);
            this.ticketKryptonPanel.Controls.Add(this.ticketTextBox);
            this.ticketKryptonPanel.Controls.Add(this.ticketSaveButton);
            this.ticketKryptonPanel.Controls.Add(kryptonLabel3);
            resources.ApplyResources(this.ticketKryptonPanel, "ticketKryptonPanel");
            this.ticketKryptonPanel.Name = "ticketKryptonPanel";
            this.ticketKryptonPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // ticketImportButton
            // 
            resources.ApplyResources(this.ticketImportButton, "ticketImportButton");
            this.ticketImportButton.Name = "ticketImportButton";
            this.ticketImportButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.ticketImportButton.Values.Text = resources.GetString("ticketImportButton.Values.Text");
            this.ticketImportButton.Click += new System.EventHandler(this.ticketImportButton_Click);
            // 
            // ticketTextBox
            // 
            resources.ApplyResources(this.ticketTextBox, "ticketTextBox");
            this.ticketTextBox.Name = "ticketTextBox";
            // 
            // ticketSaveButton
            // 
            resources.ApplyResources(this.ticketSaveButton, "ticketSaveButton");
            this.ticketSaveButton.Name = "ticketSaveButton";
            this.ticketSaveButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.ticketSaveButton.Values.Text = resources.GetString("ticketSaveButton.Values.Text");
            this.ticketSaveButton.Click += new System.EventHandler(this.ticketSaveButton_Click);
            // 
            // profilesKryptonPanel
            // 
            this.profilesKryptonPanel.Controls.Add(this.operatorsApplyToButton);
            this.profilesKryptonPanel.Controls.Add(this.operatorsTable);
            this.profilesKryptonPanel.Controls.Add(this.profileSaveButton);
            this.profilesKryptonPanel.Controls.Add(kryptonLabel2);
            resources.ApplyResources(this.profilesKryptonPanel, "profilesKryptonPanel");
            this.profilesKryptonPanel.Name = "profilesKryptonPanel";
            this.profilesKryptonPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // operatorsApplyToButton
            // 
            resources.ApplyResources(this.operatorsApplyToButton, "operatorsApplyToButton");
            this.operatorsApplyToButton.Name = "operatorsApplyToButton";
            this.operatorsApplyToButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.operatorsApplyToButton.Values.Text = resources.GetString("operatorsApplyToButton.Values.Text");
            this.operatorsApplyToButton.Click += new System.EventHandler(this.operatorsApplyToButton_Click);
            // 
            // operatorsTable
            // 
            this.operatorsTable.BorderColor = System.Drawing.Color.Black;
            this.operatorsTable.ColumnModel = this.operatorsColumnModel;
            this.operatorsTable.ContextMenuStrip = this.contextMenuStrip;
            this.operatorsTable.DataMember = null;
            this.operatorsTable.DataSourceColumnBinder = dataSourceColumnBinder6;
            resources.ApplyResources(this.operatorsTable, "operatorsTable");
            dragDropRenderer6.ForeColor = System.Drawing.Color.Red;
            this.operatorsTable.DragDropRenderer = dragDropRenderer6;
            this.operatorsTable.EnableHeaderContextMenu = false;
            this.operatorsTable.EnableToolTips = true;
            this.operatorsTable.ExtraRowHeight = 4;
            this.operatorsTable.FileNameSettings = null;
            this.operatorsTable.FullRowSelect = true;
            this.operatorsTable.GridLines = XPTable.Models.GridLines.Both;
            this.operatorsTable.GridLinesContrainedToData = false;
            this.operatorsTable.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.operatorsTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.operatorsTable.MultiSelect = true;
            this.operatorsTable.Name = "operatorsTable";
            this.operatorsTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.operatorsTable.TableModel = null;
            this.operatorsTable.ToolTipAutomaticDelay = 100;
            this.operatorsTable.ToolTipAutoPopDelay = 100;
            this.operatorsTable.ToolTipInitialDelay = 100;
            this.operatorsTable.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.operatorsTable.CellGotFocus += new XPTable.Events.CellFocusEventHandler(this.operatorsTable_CellGotFocus);
            this.operatorsTable.CellDoubleClick += new XPTable.Events.CellMouseEventHandler(this.dataTable_CellDoubleClick);
            this.operatorsTable.CellCheckChanged += new XPTable.Events.CellCheckBoxEventHandler(this.operatorsTable_CellCheckChanged);
            this.operatorsTable.HeaderClick += new XPTable.Events.HeaderMouseEventHandler(this.operatorsTable_HeaderClick);
            this.operatorsTable.BeginEditing += new XPTable.Events.CellEditEventHandler(this.operatorsTable_BeginEditing);
            this.operatorsTable.EditingStopped += new XPTable.Events.CellEditEventHandler(this.operatorsTable_EditingStopped);
            this.operatorsTable.EndSort += new XPTable.Events.ColumnEventHandler(this.dataTable_EndSort);
            this.operatorsTable.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.dataTable_SelectionChanged);
            this.operatorsTable.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.operatorsTable_KeyPress);
            // 
            // operatorsColumnModel
            // 
            this.operatorsColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.enableColumn,
            this.idColumn,
            this.nameColumn,
            this.regionNameColumn,
            this.cyberIdColumn,
            this.urlColumn,
            this.serverAddressColumn,
            this.typeColumn,
            this.paymentmodeColumn,
            this.visaCardColumn,
            this.masterCardColumn,
            this.minColumn,
            this.maxColumn,
            this.subMinColumn,
            this.subMaxColumn,
            this.minCardColumn,
            this.maxCardColumn,
            this.ticketColumn,
            this.errorTicketColumn,
            this.comission1Column,
            this.comission2Column,
            this.comission3Column,
            this.roundingDividerColumn,
            this.roundingTypeColumn,
            this.taxColumn});
            this.operatorsColumnModel.HeaderHeight = 30;
            // 
            // enableColumn
            // 
            resources.ApplyResources(this.enableColumn, "enableColumn");
            this.enableColumn.IsTextTrimmed = false;
            this.enableColumn.Resizable = false;
            this.enableColumn.Sortable = false;
            // 
            // idColumn
            // 
            this.idColumn.Editable = false;
            resources.ApplyResources(this.idColumn, "idColumn");
            this.idColumn.IsTextTrimmed = false;
            // 
            // nameColumn
            // 
            this.nameColumn.Editable = false;
            resources.ApplyResources(this.nameColumn, "nameColumn");
            this.nameColumn.IsTextTrimmed = false;
            // 
            // regionNameColumn
            // 
            this.regionNameColumn.Editable = false;
            resources.ApplyResources(this.regionNameColumn, "regionNameColumn");
            this.regionNameColumn.IsTextTrimmed = false;
            // 
            // cyberIdColumn
            // 
            this.cyberIdColumn.Editable = false;
            resources.ApplyResources(this.cyberIdColumn, "cyberIdColumn");
            this.cyberIdColumn.IsTextTrimmed = true;
            // 
            // urlColumn
            // 
            this.urlColumn.Editable = false;
            resources.ApplyResources(this.urlColumn, "urlColumn");
            this.urlColumn.IsTextTrimmed = true;
            // 
            // serverAddressColumn
            // 
            resources.ApplyResources(this.serverAddressColumn, "serverAddressColumn");
            this.serverAddressColumn.IsTextTrimmed = true;
            // 
            // typeColumn
            // 
            resources.ApplyResources(this.typeColumn, "typeColumn");
            this.typeColumn.IsTextTrimmed = true;
            // 
            // paymentmodeColumn
            // 
            resources.ApplyResources(this.paymentmodeColumn, "paymentmodeColumn");
            this.paymentmodeColumn.IsTextTrimmed = true;
            // 
            // visaCardColumn
            // 
            resources.ApplyResources(this.visaCardColumn, "visaCardColumn");
            this.visaCardColumn.IsTextTrimmed = false;
            // 
            // masterCardColumn
            // 
            resources.ApplyResources(this.masterCardColumn, "masterCardColumn");
            this.masterCardColumn.IsTextTrimmed = false;
            // 
            // minColumn
            // 
            resources.ApplyResources(this.minColumn, "minColumn");
            this.minColumn.IsTextTrimmed = false;
            this.minColumn.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            // 
            // maxColumn
            // 
            resources.ApplyResources(this.maxColumn, "maxColumn");
            this.maxColumn.IsTextTrimmed = true;
            this.maxColumn.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            // 
            // subMinColumn
            // 
            resources.ApplyResources(this.subMinColumn, "subMinColumn");
            this.subMinColumn.IsTextTrimmed = true;
            this.subMinColumn.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            // 
            // subMaxColumn
            // 
            resources.ApplyResources(this.subMaxColumn, "subMaxColumn");
            this.subMaxColumn.IsTextTrimmed = false;
            this.subMaxColumn.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            // 
            // minCardColumn
            // 
            resources.ApplyResources(this.minCardColumn, "minCardColumn");
            this.minCardColumn.IsTextTrimmed = false;
            this.minCardColumn.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            // 
            // maxCardColumn
            // 
            resources.ApplyResources(this.maxCardColumn, "maxCardColumn");
            this.maxCardColumn.IsTextTrimmed = false;
            this.maxCardColumn.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            // 
            // ticketColumn
            // 
            this.ticketColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.ticketColumn, "ticketColumn");
            // 
            // errorTicketColumn
            // 
            this.errorTicketColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.errorTicketColumn, "errorTicketColumn");
            // 
            // comission1Column
            // 
            this.comission1Column.IsTextTrimmed = false;
            resources.ApplyResources(this.comission1Column, "comission1Column");
            // 
            // comission2Column
            // 
            this.comission2Column.IsTextTrimmed = false;
            resources.ApplyResources(this.comission2Column, "comission2Column");
            // 
            // comission3Column
            // 
            this.comission3Column.IsTextTrimmed = false;
            resources.ApplyResources(this.comission3Column, "comission3Column");
            // 
            // roundingDividerColumn
            // 
            this.roundingDividerColumn.IsTextTrimmed = false;
            this.roundingDividerColumn.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            resources.ApplyResources(this.roundingDividerColumn, "roundingDividerColumn");
            // 
            // roundingTypeColumn
            // 
            this.roundingTypeColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.roundingTypeColumn, "roundingTypeColumn");
            // 
            // taxColumn
            // 
            this.taxColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.taxColumn, "taxColumn");
            // 
            // contextMenuStrip
            // 
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.cellCopyToolStripMenuItem,
            this.columnToolStripMenuItem,
            this.cellCopyToolStripMenuItem3});
            this.contextMenuStrip.Name = "contextMenuStrip";
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // cellCopyToolStripMenuItem
            // 
            this.cellCopyToolStripMenuItem.Name = "cellCopyToolStripMenuItem";
            resources.ApplyResources(this.cellCopyToolStripMenuItem, "cellCopyToolStripMenuItem");
            this.cellCopyToolStripMenuItem.Click += new System.EventHandler(this.cellCopyToolStripMenuItem_Click);
            // 
            // columnToolStripMenuItem
            // 
            this.columnToolStripMenuItem.Name = "columnToolStripMenuItem";
            resources.ApplyResources(this.columnToolStripMenuItem, "columnToolStripMenuItem");
            this.columnToolStripMenuItem.Click += new System.EventHandler(this.columnToolStripMenuItem_Click);
            // 
            // cellCopyToolStripMenuItem3
            // 
            this.cellCopyToolStripMenuItem3.Name = "cellCopyToolStripMenuItem3";
            resources.ApplyResources(this.cellCopyToolStripMenuItem3, "cellCopyToolStripMenuItem3");
            this.cellCopyToolStripMenuItem3.Click += new System.EventHandler(this.columnToolStripMenuItem3_Click);
            // 
            // profileSaveButton
            // 
            resources.ApplyResources(this.profileSaveButton, "profileSaveButton");
            this.profileSaveButton.Name = "profileSaveButton";
            this.profileSaveButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.profileSaveButton.Values.Text = resources.GetString("profileSaveButton.Values.Text");
            this.profileSaveButton.Click += new System.EventHandler(this.profileSaveButton_Click);
            // 
            // fillPanel
            // 
            resources.ApplyResources(this.fillPanel, "fillPanel");
            this.fillPanel.Name = "fillPanel";
            // 
            // restrictActionHeaderGroup
            // 
            resources.ApplyResources(this.restrictActionHeaderGroup, "restrictActionHeaderGroup");
            // 
            // restrictActionHeaderGroup.ButtonSpecs
            // 
            this.restrictActionHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup9});
            this.restrictActionHeaderGroup.Collapsed = true;
            this.restrictActionHeaderGroup.HeaderVisibleSecondary = false;
            this.restrictActionHeaderGroup.Name = "restrictActionHeaderGroup";
            this.restrictActionHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // restrictActionHeaderGroup.Panel
            // 
            this.restrictActionHeaderGroup.Panel.Controls.Add(this.deleteOperatorsButton);
            this.restrictActionHeaderGroup.ValuesPrimary.Heading = resources.GetString("restrictActionHeaderGroup.ValuesPrimary.Heading");
            this.restrictActionHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("restrictActionHeaderGroup.ValuesPrimary.Image")));
            resources.ApplyResources(this.buttonSpecHeaderGroup9, "buttonSpecHeaderGroup9");
            this.buttonSpecHeaderGroup9.UniqueName = "E1950899D60444D4E1A75CF7A4A63F5B";
            // 
            // deleteOperatorsButton
            // 
            resources.ApplyResources(this.deleteOperatorsButton, "deleteOperatorsButton");
            this.deleteOperatorsButton.Name = "deleteOperatorsButton";
            this.deleteOperatorsButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.deleteOperatorsButton.Values.Text = resources.GetString("deleteOperatorsButton.Values.Text");
            this.deleteOperatorsButton.Click += new System.EventHandler(this.deleteOperatorsButton_Click);
            // 
            // coordActionHeaderGroup
            // 
            resources.ApplyResources(this.coordActionHeaderGroup, "coordActionHeaderGroup");
            // 
            // coordActionHeaderGroup.ButtonSpecs
            // 
            this.coordActionHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup8});
            this.coordActionHeaderGroup.Collapsed = true;
            this.coordActionHeaderGroup.HeaderVisibleSecondary = false;
            this.coordActionHeaderGroup.Name = "coordActionHeaderGroup";
            this.coordActionHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // coordActionHeaderGroup.Panel
            // 
            this.coordActionHeaderGroup.Panel.Controls.Add(this.analyzeButton);
            this.coordActionHeaderGroup.ValuesPrimary.Heading = resources.GetString("coordActionHeaderGroup.ValuesPrimary.Heading");
            this.coordActionHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("coordActionHeaderGroup.ValuesPrimary.Image")));
            resources.ApplyResources(this.buttonSpecHeaderGroup8, "buttonSpecHeaderGroup8");
            this.buttonSpecHeaderGroup8.UniqueName = "CA9DC0016A43418C70A1CD549C5805BF";
            // 
            // analyzeButton
            // 
            resources.ApplyResources(this.analyzeButton, "analyzeButton");
            this.analyzeButton.Name = "analyzeButton";
            this.analyzeButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.analyzeButton.Values.Text = resources.GetString("analyzeButton.Values.Text");
            this.analyzeButton.Click += new System.EventHandler(this.analyzeButton_Click);
            // 
            // advertActionHeaderGroup
            // 
            resources.ApplyResources(this.advertActionHeaderGroup, "advertActionHeaderGroup");
            // 
            // advertActionHeaderGroup.ButtonSpecs
            // 
            this.advertActionHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup7});
            this.advertActionHeaderGroup.HeaderVisibleSecondary = false;
            this.advertActionHeaderGroup.Name = "advertActionHeaderGroup";
            this.advertActionHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // advertActionHeaderGroup.Panel
            // 
            this.advertActionHeaderGroup.Panel.Controls.Add(this.decreaseOrderButton);
            this.advertActionHeaderGroup.Panel.Controls.Add(this.increaseOrderButton);
            this.advertActionHeaderGroup.Panel.Controls.Add(this.addAdvertButton);
            this.advertActionHeaderGroup.Panel.Controls.Add(this.deleteAdvertButton);
            this.advertActionHeaderGroup.Panel.Controls.Add(kryptonLabel4);
            this.advertActionHeaderGroup.Panel.Controls.Add(this.advertTemplateComboBox);
            this.advertActionHeaderGroup.ValuesPrimary.Heading = resources.GetString("advertActionHeaderGroup.ValuesPrimary.Heading");
            this.advertActionHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("advertActionHeaderGroup.ValuesPrimary.Image")));
            resources.ApplyResources(this.buttonSpecHeaderGroup7, "buttonSpecHeaderGroup7");
            this.buttonSpecHeaderGroup7.UniqueName = "0CD5AC275D954CDFE58162C07CB87610";
            // 
            // decreaseOrderButton
            // 
            resources.ApplyResources(this.decreaseOrderButton, "decreaseOrderButton");
            this.decreaseOrderButton.Name = "decreaseOrderButton";
            this.decreaseOrderButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.decreaseOrderButton.Values.Text = resources.GetString("decreaseOrderButton.Values.Text");
            this.decreaseOrderButton.Click += new System.EventHandler(this.decreaseOrderButton_Click);
            // 
            // increaseOrderButton
            // 
            resources.ApplyResources(this.increaseOrderButton, "increaseOrderButton");
            this.increaseOrderButton.Name = "increaseOrderButton";
            this.increaseOrderButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.increaseOrderButton.Values.Text = resources.GetString("increaseOrderButton.Values.Text");
            this.increaseOrderButton.Click += new System.EventHandler(this.increaseOrderButton_Click);
            // 
            // addAdvertButton
            // 
            resources.ApplyResources(this.addAdvertButton, "addAdvertButton");
            this.addAdvertButton.Name = "addAdvertButton";
            this.addAdvertButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.addAdvertButton.Values.Text = resources.GetString("addAdvertButton.Values.Text");
            this.addAdvertButton.Click += new System.EventHandler(this.addAdvertButton_Click);
            // 
            // deleteAdvertButton
            // 
            resources.ApplyResources(this.deleteAdvertButton, "deleteAdvertButton");
            this.deleteAdvertButton.Name = "deleteAdvertButton";
            this.deleteAdvertButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.deleteAdvertButton.Values.Text = resources.GetString("deleteAdvertButton.Values.Text");
            this.deleteAdvertButton.Click += new System.EventHandler(this.deleteAdvertButton_Click);
            // 
            // advertTemplateComboBox
            // 
            resources.ApplyResources(this.advertTemplateComboBox, "advertTemplateComboBox");
            this.advertTemplateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.advertTemplateComboBox.FormattingEnabled = true;
            this.advertTemplateComboBox.Name = "advertTemplateComboBox";
            // 
            // gateActionsHeaderGroup
            // 
            resources.ApplyResources(this.gateActionsHeaderGroup, "gateActionsHeaderGroup");
            // 
            // gateActionsHeaderGroup.ButtonSpecs
            // 
            this.gateActionsHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup6});
            this.gateActionsHeaderGroup.HeaderVisibleSecondary = false;
            this.gateActionsHeaderGroup.Name = "gateActionsHeaderGroup";
            this.gateActionsHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // gateActionsHeaderGroup.Panel
            // 
            this.gateActionsHeaderGroup.Panel.Controls.Add(this.decreasePriorityButton);
            this.gateActionsHeaderGroup.Panel.Controls.Add(this.increasePriorityButton);
            this.gateActionsHeaderGroup.Panel.Controls.Add(this.addGateButton);
            this.gateActionsHeaderGroup.Panel.Controls.Add(this.deleteGateButton);
            this.gateActionsHeaderGroup.Panel.Controls.Add(this.gateTemplateComboBox);
            this.gateActionsHeaderGroup.Panel.Controls.Add(kryptonLabel19);
            this.gateActionsHeaderGroup.ValuesPrimary.Heading = resources.GetString("gateActionsHeaderGroup.ValuesPrimary.Heading");
            this.gateActionsHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("gateActionsHeaderGroup.ValuesPrimary.Image")));
            resources.ApplyResources(this.buttonSpecHeaderGroup6, "buttonSpecHeaderGroup6");
            this.buttonSpecHeaderGroup6.UniqueName = "65B46F36629B4300619FA9485E8E4BDD";
            // 
            // decreasePriorityButton
            // 
            resources.ApplyResources(this.decreasePriorityButton, "decreasePriorityButton");
            this.decreasePriorityButton.Name = "decreasePriorityButton";
            this.decreasePriorityButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.decreasePriorityButton.Values.Text = resources.GetString("decreasePriorityButton.Values.Text");
            this.decreasePriorityButton.Click += new System.EventHandler(this.decreasePriority_Click);
            // 
            // increasePriorityButton
            // 
            resources.ApplyResources(this.increasePriorityButton, "increasePriorityButton");
            this.increasePriorityButton.Name = "increasePriorityButton";
            this.increasePriorityButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.increasePriorityButton.Values.Text = resources.GetString("increasePriorityButton.Values.Text");
            this.increasePriorityButton.Click += new System.EventHandler(this.increasePriority_Click);
            // 
            // addGateButton
            // 
            resources.ApplyResources(this.addGateButton, "addGateButton");
            this.addGateButton.Name = "addGateButton";
            this.addGateButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.addGateButton.Values.Text = resources.GetString("addGateButton.Values.Text");
            this.addGateButton.Click += new System.EventHandler(this.addGateButton_Click);
            // 
            // deleteGateButton
            // 
            resources.ApplyResources(this.deleteGateButton, "deleteGateButton");
            this.deleteGateButton.Name = "deleteGateButton";
            this.deleteGateButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.deleteGateButton.Values.Text = resources.GetString("deleteGateButton.Values.Text");
            this.deleteGateButton.Click += new System.EventHandler(this.deleteGateButton_Click);
            // 
            // gateTemplateComboBox
            // 
            resources.ApplyResources(this.gateTemplateComboBox, "gateTemplateComboBox");
            this.gateTemplateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gateTemplateComboBox.FormattingEnabled = true;
            this.gateTemplateComboBox.Name = "gateTemplateComboBox";
            this.gateTemplateComboBox.Sorted = true;
            // 
            // operatorsTemplateGroup
            // 
            resources.ApplyResources(this.operatorsTemplateGroup, "operatorsTemplateGroup");
            // 
            // operatorsTemplateGroup.ButtonSpecs
            // 
            this.operatorsTemplateGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup1});
            this.operatorsTemplateGroup.Collapsed = true;
            this.operatorsTemplateGroup.HeaderVisibleSecondary = false;
            this.operatorsTemplateGroup.Name = "operatorsTemplateGroup";
            this.operatorsTemplateGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // operatorsTemplateGroup.Panel
            // 
            this.operatorsTemplateGroup.Panel.Controls.Add(this.copyOperatorTemplate);
            this.operatorsTemplateGroup.Panel.Controls.Add(this.revertButton1);
            this.operatorsTemplateGroup.Panel.Controls.Add(this.createTemplateButton1);
            this.operatorsTemplateGroup.Panel.Controls.Add(this.deleteTemplateButton1);
            this.operatorsTemplateGroup.Panel.Controls.Add(this.importTemplatesButton1);
            this.operatorsTemplateGroup.Panel.Controls.Add(this.loadTemplatesButton1);
            this.operatorsTemplateGroup.Panel.Controls.Add(this.saveTemplatesButton1);
            this.operatorsTemplateGroup.ValuesPrimary.Heading = resources.GetString("operatorsTemplateGroup.ValuesPrimary.Heading");
            this.operatorsTemplateGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("operatorsTemplateGroup.ValuesPrimary.Image")));
            resources.ApplyResources(this.buttonSpecHeaderGroup1, "buttonSpecHeaderGroup1");
            this.buttonSpecHeaderGroup1.UniqueName = "CCF879109561416A66AB1B6C59EA9C40";
            // 
            // copyOperatorTemplate
            // 
            resources.ApplyResources(this.copyOperatorTemplate, "copyOperatorTemplate");
            this.copyOperatorTemplate.Name = "copyOperatorTemplate";
            this.copyOperatorTemplate.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.copyOperatorTemplate.Values.Text = resources.GetString("copyOperatorTemplate.Values.Text");
            this.copyOperatorTemplate.Click += new System.EventHandler(this.copyOperatorTemplate_Click);
            // 
            // revertButton1
            // 
            resources.ApplyResources(this.revertButton1, "revertButton1");
            this.revertButton1.Name = "revertButton1";
            this.revertButton1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.revertButton1.Values.Text = resources.GetString("revertButton1.Values.Text");
            this.revertButton1.Click += new System.EventHandler(this.revertButton1_Click);
            // 
            // createTemplateButton1
            // 
            resources.ApplyResources(this.createTemplateButton1, "createTemplateButton1");
            this.createTemplateButton1.Name = "createTemplateButton1";
            this.createTemplateButton1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.createTemplateButton1.Values.Text = resources.GetString("createTemplateButton1.Values.Text");
            this.createTemplateButton1.Click += new System.EventHandler(this.createTemplateButton1_Click);
            // 
            // deleteTemplateButton1
            // 
            resources.ApplyResources(this.deleteTemplateButton1, "deleteTemplateButton1");
            this.deleteTemplateButton1.Name = "deleteTemplateButton1";
            this.deleteTemplateButton1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.deleteTemplateButton1.Values.Text = resources.GetString("deleteTemplateButton1.Values.Text");
            this.deleteTemplateButton1.Click += new System.EventHandler(this.deleteTemplateButton1_Click);
            // 
            // importTemplatesButton1
            // 
            resources.ApplyResources(this.importTemplatesButton1, "importTemplatesButton1");
            this.importTemplatesButton1.Name = "importTemplatesButton1";
            this.importTemplatesButton1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.importTemplatesButton1.Values.Text = resources.GetString("importTemplatesButton1.Values.Text");
            this.importTemplatesButton1.Click += new System.EventHandler(this.importTemplatesButton1_Click);
            // 
            // loadTemplatesButton1
            // 
            resources.ApplyResources(this.loadTemplatesButton1, "loadTemplatesButton1");
            this.loadTemplatesButton1.Name = "loadTemplatesButton1";
            this.loadTemplatesButton1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.loadTemplatesButton1.Values.Text = resources.GetString("loadTemplatesButton1.Values.Text");
            this.loadTemplatesButton1.Click += new System.EventHandler(this.loadTemplatesButton1_Click);
            // 
            // saveTemplatesButton1
            // 
            resources.ApplyResources(this.saveTemplatesButton1, "saveTemplatesButton1");
            this.saveTemplatesButton1.Name = "saveTemplatesButton1";
            this.saveTemplatesButton1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.saveTemplatesButton1.Values.Text = resources.GetString("saveTemplatesButton1.Values.Text");
            this.saveTemplatesButton1.Click += new System.EventHandler(this.saveTemplatesButton1_Click);
            // 
            // templatesHeaderGroup
            // 
            resources.ApplyResources(this.templatesHeaderGroup, "templatesHeaderGroup");
            // 
            // templatesHeaderGroup.ButtonSpecs
            // 
            this.templatesHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup5});
            this.templatesHeaderGroup.Collapsed = true;
            this.templatesHeaderGroup.HeaderVisibleSecondary = false;
            this.templatesHeaderGroup.Name = "templatesHeaderGroup";
            this.templatesHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // templatesHeaderGroup.Panel
            // 
            this.templatesHeaderGroup.Panel.Controls.Add(this.getConfigButton);
            this.templatesHeaderGroup.Panel.Controls.Add(this.importConfigButton);
            this.templatesHeaderGroup.ValuesPrimary.Heading = resources.GetString("templatesHeaderGroup.ValuesPrimary.Heading");
            this.templatesHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("templatesHeaderGroup.ValuesPrimary.Image")));
            resources.ApplyResources(this.buttonSpecHeaderGroup5, "buttonSpecHeaderGroup5");
            this.buttonSpecHeaderGroup5.UniqueName = "A2A480BEDE8041F6C295E56C510CD29B";
            // 
            // getConfigButton
            // 
            resources.ApplyResources(this.getConfigButton, "getConfigButton");
            this.getConfigButton.Name = "getConfigButton";
            this.getConfigButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.getConfigButton.Values.Text = resources.GetString("getConfigButton.Values.Text");
            this.getConfigButton.Click += new System.EventHandler(this.getConfigButton_Click);
            // 
            // importConfigButton
            // 
            resources.ApplyResources(this.importConfigButton, "importConfigButton");
            this.importConfigButton.Name = "importConfigButton";
            this.importConfigButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.importConfigButton.Values.Text = resources.GetString("importConfigButton.Values.Text");
            this.importConfigButton.Click += new System.EventHandler(this.importConfigButton_Click);
            // 
            // actionsHeaderGroup
            // 
            resources.ApplyResources(this.actionsHeaderGroup, "actionsHeaderGroup");
            // 
            // actionsHeaderGroup.ButtonSpecs
            // 
            this.actionsHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup4});
            this.actionsHeaderGroup.Collapsed = true;
            this.actionsHeaderGroup.HeaderVisibleSecondary = false;
            this.actionsHeaderGroup.Name = "actionsHeaderGroup";
            this.actionsHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // actionsHeaderGroup.Panel
            // 
            this.actionsHeaderGroup.Panel.Controls.Add(this.generateProfileButton);
            this.actionsHeaderGroup.Panel.Controls.Add(this.SendProfileButton);
            this.actionsHeaderGroup.Panel.Controls.Add(this.SendAllProfilesButton);
            this.actionsHeaderGroup.ValuesPrimary.Heading = resources.GetString("actionsHeaderGroup.ValuesPrimary.Heading");
            this.actionsHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("actionsHeaderGroup.ValuesPrimary.Image")));
            resources.ApplyResources(this.buttonSpecHeaderGroup4, "buttonSpecHeaderGroup4");
            this.buttonSpecHeaderGroup4.UniqueName = "6A3D2B4CE68647268E8DDE1E5FED45A8";
            // 
            // generateProfileButton
            // 
            resources.ApplyResources(this.generateProfileButton, "generateProfileButton");
            this.generateProfileButton.Name = "generateProfileButton";
            this.generateProfileButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.generateProfileButton.Values.Text = resources.GetString("generateProfileButton.Values.Text");
            this.generateProfileButton.Click += new System.EventHandler(this.generateProfileButton_Click);
            // 
            // SendProfileButton
            // 
            resources.ApplyResources(this.SendProfileButton, "SendProfileButton");
            this.SendProfileButton.Name = "SendProfileButton";
            this.SendProfileButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.SendProfileButton.Values.Text = resources.GetString("SendProfileButton.Values.Text");
            this.SendProfileButton.Click += new System.EventHandler(this.SendProfileButton_Click);
            // 
            // SendAllProfilesButton
            // 
            resources.ApplyResources(this.SendAllProfilesButton, "SendAllProfilesButton");
            this.SendAllProfilesButton.Name = "SendAllProfilesButton";
            this.SendAllProfilesButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.SendAllProfilesButton.Values.Text = resources.GetString("SendAllProfilesButton.Values.Text");
            this.SendAllProfilesButton.Click += new System.EventHandler(this.SendAllProfilesButton_Click);
            // 
            // accessHeaderGroup
            // 
            resources.ApplyResources(this.accessHeaderGroup, "accessHeaderGroup");
            // 
            // accessHeaderGroup.ButtonSpecs
            // 
            this.accessHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup3});
            this.accessHeaderGroup.HeaderVisibleSecondary = false;
            this.accessHeaderGroup.Name = "accessHeaderGroup";
            this.accessHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // accessHeaderGroup.Panel
            // 
            this.accessHeaderGroup.Panel.Controls.Add(this.subdealerAccessLabel);
            this.accessHeaderGroup.Panel.Controls.Add(this.selectSubdealerAccessButton);
            this.accessHeaderGroup.Panel.Controls.Add(this.subdealerAccessTextBox);
            this.accessHeaderGroup.Panel.Controls.Add(this.terminalAccessLabel);
            this.accessHeaderGroup.Panel.Controls.Add(this.selectTerminalsAccessButton);
            this.accessHeaderGroup.Panel.Controls.Add(this.terminalsAccessTextBox);
            this.accessHeaderGroup.ValuesPrimary.Heading = resources.GetString("accessHeaderGroup.ValuesPrimary.Heading");
            this.accessHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("accessHeaderGroup.ValuesPrimary.Image")));
            resources.ApplyResources(this.buttonSpecHeaderGroup3, "buttonSpecHeaderGroup3");
            this.buttonSpecHeaderGroup3.UniqueName = "07396C171BDC4EAFA7991D0C213364E1";
            // 
            // subdealerAccessLabel
            // 
            resources.ApplyResources(this.subdealerAccessLabel, "subdealerAccessLabel");
            this.subdealerAccessLabel.Name = "subdealerAccessLabel";
            this.subdealerAccessLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.subdealerAccessLabel.TabStop = false;
            this.subdealerAccessLabel.Values.Text = resources.GetString("subdealerAccessLabel.Values.Text");
            // 
            // selectSubdealerAccessButton
            // 
            resources.ApplyResources(this.selectSubdealerAccessButton, "selectSubdealerAccessButton");
            this.selectSubdealerAccessButton.Name = "selectSubdealerAccessButton";
            this.selectSubdealerAccessButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.selectSubdealerAccessButton.Values.Text = resources.GetString("selectSubdealerAccessButton.Values.Text");
            this.selectSubdealerAccessButton.Click += new System.EventHandler(this.selectSubdealerAccessButton_Click);
            // 
            // subdealerAccessTextBox
            // 
            resources.ApplyResources(this.subdealerAccessTextBox, "subdealerAccessTextBox");
            this.subdealerAccessTextBox.Name = "subdealerAccessTextBox";
            this.subdealerAccessTextBox.ReadOnly = true;
            // 
            // terminalAccessLabel
            // 
            resources.ApplyResources(this.terminalAccessLabel, "terminalAccessLabel");
            this.terminalAccessLabel.Name = "terminalAccessLabel";
            this.terminalAccessLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.terminalAccessLabel.TabStop = false;
            this.terminalAccessLabel.Values.Text = resources.GetString("terminalAccessLabel.Values.Text");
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
            // profileActionsHeaderGroup
            // 
            resources.ApplyResources(this.profileActionsHeaderGroup, "profileActionsHeaderGroup");
            // 
            // profileActionsHeaderGroup.ButtonSpecs
            // 
            this.profileActionsHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup2});
            this.profileActionsHeaderGroup.HeaderVisibleSecondary = false;
            this.profileActionsHeaderGroup.Name = "profileActionsHeaderGroup";
            this.profileActionsHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // profileActionsHeaderGroup.Panel
            // 
            this.profileActionsHeaderGroup.Panel.Controls.Add(this.exportXmlButton);
            this.profileActionsHeaderGroup.Panel.Controls.Add(this.importXmlButton);
            this.profileActionsHeaderGroup.Panel.Controls.Add(this.copyFromButton);
            this.profileActionsHeaderGroup.Panel.Controls.Add(this.copyButton);
            this.profileActionsHeaderGroup.Panel.Controls.Add(this.deleteButton);
            this.profileActionsHeaderGroup.Panel.Controls.Add(this.createButton);
            this.profileActionsHeaderGroup.ValuesPrimary.Heading = resources.GetString("profileActionsHeaderGroup.ValuesPrimary.Heading");
            this.profileActionsHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("profileActionsHeaderGroup.ValuesPrimary.Image")));
            resources.ApplyResources(this.buttonSpecHeaderGroup2, "buttonSpecHeaderGroup2");
            this.buttonSpecHeaderGroup2.UniqueName = "8A5BB6065F6441225096CB3A6D8C2F0E";
            // 
            // exportXmlButton
            // 
            resources.ApplyResources(this.exportXmlButton, "exportXmlButton");
            this.exportXmlButton.Name = "exportXmlButton";
            this.exportXmlButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.exportXmlButton.Values.Text = resources.GetString("exportXmlButton.Values.Text");
            this.exportXmlButton.Click += new System.EventHandler(this.exportXmlButton_Click);
            // 
            // importXmlButton
            // 
            resources.ApplyResources(this.importXmlButton, "importXmlButton");
            this.importXmlButton.Name = "importXmlButton";
            this.importXmlButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.importXmlButton.Values.Text = resources.GetString("importXmlButton.Values.Text");
            this.importXmlButton.Click += new System.EventHandler(this.importXmlButton_Click);
            // 
            // copyFromButton
            // 
            resources.ApplyResources(this.copyFromButton, "copyFromButton");
            this.copyFromButton.Name = "copyFromButton";
            this.copyFromButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.copyFromButton.Values.Text = resources.GetString("copyFromButton.Values.Text");
            this.copyFromButton.Click += new System.EventHandler(this.copyFromButton_Click);
            // 
            // copyButton
            // 
            resources.ApplyResources(this.copyButton, "copyButton");
            this.copyButton.Name = "copyButton";
            this.copyButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.copyButton.Values.Text = resources.GetString("copyButton.Values.Text");
            this.copyButton.Click += new System.EventHandler(this.copyButton_Click);
            // 
            // deleteButton
            // 
            resources.ApplyResources(this.deleteButton, "deleteButton");
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.deleteButton.Values.Text = resources.GetString("deleteButton.Values.Text");
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // createButton
            // 
            resources.ApplyResources(this.createButton, "createButton");
            this.createButton.Name = "createButton";
            this.createButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.createButton.Values.Text = resources.GetString("createButton.Values.Text");
            this.createButton.Click += new System.EventHandler(this.createButton_Click);
            // 
            // filterHeaderGroup
            // 
            this.filterHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.goFilterButton});
            resources.ApplyResources(this.filterHeaderGroup, "filterHeaderGroup");
            this.filterHeaderGroup.HeaderVisibleSecondary = false;
            this.filterHeaderGroup.Name = "filterHeaderGroup";
            this.filterHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // filterHeaderGroup.Panel
            // 
            this.filterHeaderGroup.Panel.Controls.Add(this.searchStringPanel);
            this.filterHeaderGroup.Panel.Controls.Add(this.viewMyFilterButton);
            this.filterHeaderGroup.Panel.Controls.Add(this.modeComboBox);
            this.filterHeaderGroup.Panel.Controls.Add(Label1);
            this.filterHeaderGroup.ValuesPrimary.Heading = resources.GetString("filterHeaderGroup.ValuesPrimary.Heading");
            this.filterHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("filterHeaderGroup.ValuesPrimary.Image")));
            resources.ApplyResources(this.goFilterButton, "goFilterButton");
            this.goFilterButton.UniqueName = "BF9F10BE815B4BA451A2A3EB833CEFAC";
            this.goFilterButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // searchStringPanel
            // 
            resources.ApplyResources(this.searchStringPanel, "searchStringPanel");
            this.searchStringPanel.BackColor = System.Drawing.Color.Transparent;
            this.searchStringPanel.Controls.Add(searchStringLabel);
            this.searchStringPanel.Controls.Add(this.searchStringTextBox);
            this.searchStringPanel.Name = "searchStringPanel";
            this.searchStringPanel.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.searchStringPanel.StateCommon.Color2 = System.Drawing.Color.Transparent;
            // 
            // searchStringTextBox
            // 
            resources.ApplyResources(this.searchStringTextBox, "searchStringTextBox");
            this.searchStringTextBox.Name = "searchStringTextBox";
            this.searchStringTextBox.TextChanged += new System.EventHandler(this.searchStringTextBox_TextChanged);
            // 
            // searchStringLabel
            // 
            resources.ApplyResources(searchStringLabel, "searchStringLabel");
            searchStringLabel.Name = "searchStringLabel";
            searchStringLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            searchStringLabel.TabStop = false;
            searchStringLabel.Values.Text = resources.GetString("searchStringLabel.Values.Text");
            // 
            // viewMyFilterButton
            // 
            resources.ApplyResources(this.viewMyFilterButton, "viewMyFilterButton");
            this.viewMyFilterButton.Name = "viewMyFilterButton";
            this.viewMyFilterButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.viewMyFilterButton.Values.Text = resources.GetString("viewMyFilterButton.Values.Text");
            this.viewMyFilterButton.Click += new System.EventHandler(this.viewMyFilterButton_Click);
            // 
            // modeComboBox
            // 
            resources.ApplyResources(this.modeComboBox, "modeComboBox");
            this.modeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.modeComboBox.FormattingEnabled = true;
            this.modeComboBox.Name = "modeComboBox";
            this.modeComboBox.SelectedIndexChanged += new System.EventHandler(this.modeComboBox_SelectedIndexChanged);
            // 
            // Label1
            // 
            resources.ApplyResources(Label1, "Label1");
            Label1.Name = "Label1";
            Label1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            Label1.TabStop = false;
            Label1.Values.Text = resources.GetString("Label1.Values.Text");
            // 
            // bottomMostPanel
            // 
            this.bottomMostPanel.Controls.Add(this.sideBarContainer);
            resources.ApplyResources(this.bottomMostPanel, "bottomMostPanel");
            this.bottomMostPanel.Name = "bottomMostPanel";
            this.bottomMostPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // gateColumnModel
            // 
            this.gateColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.gateNameColumn,
            this.gateValueColumn,
            this.gateBrowseColumn});
            // 
            // gateNameColumn
            // 
            this.gateNameColumn.Editable = false;
            resources.ApplyResources(this.gateNameColumn, "gateNameColumn");
            this.gateNameColumn.IsTextTrimmed = false;
            this.gateNameColumn.Selectable = false;
            this.gateNameColumn.Sortable = false;
            // 
            // gateValueColumn
            // 
            resources.ApplyResources(this.gateValueColumn, "gateValueColumn");
            this.gateValueColumn.IsTextTrimmed = false;
            this.gateValueColumn.Selectable = false;
            this.gateValueColumn.Sortable = false;
            // 
            // gateBrowseColumn
            // 
            resources.ApplyResources(this.gateBrowseColumn, "gateBrowseColumn");
            this.gateBrowseColumn.IsTextTrimmed = false;
            this.gateBrowseColumn.Resizable = false;
            this.gateBrowseColumn.Sortable = false;
            // 
            // parameterColumn
            // 
            this.parameterColumn.Editable = false;
            resources.ApplyResources(this.parameterColumn, "parameterColumn");
            this.parameterColumn.IsTextTrimmed = false;
            this.parameterColumn.Resizable = false;
            this.parameterColumn.Selectable = false;
            this.parameterColumn.Sortable = false;
            // 
            // valueColumn
            // 
            this.valueColumn.Editable = false;
            resources.ApplyResources(this.valueColumn, "valueColumn");
            this.valueColumn.IsTextTrimmed = false;
            this.valueColumn.Resizable = false;
            this.valueColumn.Selectable = false;
            this.valueColumn.Sortable = false;
            // 
            // ProfilesManagementTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "ProfilesManagementTab";
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).EndInit();
            this.sideBarContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).EndInit();
            this.sideBarContainer.Panel2.ResumeLayout(false);
            this.sideBarContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).EndInit();
            this.sideBarContainer.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.headerPanel)).EndInit();
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advertKryptonPanel)).EndInit();
            this.advertKryptonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comisRestrictPanel)).EndInit();
            this.comisRestrictPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.operRestrictPanel)).EndInit();
            this.operRestrictPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.configPanel)).EndInit();
            this.configPanel.ResumeLayout(false);
            this.configPanel.PerformLayout();
            this.ticketsAddDeletePanel.ResumeLayout(false);
            this.ticketsAddDeletePanel.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.processorsTable)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.configNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.configTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatorsProfilePanel)).EndInit();
            this.operatorsProfilePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rolePanel)).EndInit();
            this.rolePanel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.permissionsTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.visibleColumnsTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.coordinatorPanel)).EndInit();
            this.coordinatorPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gateKryptonPanel)).EndInit();
            this.gateKryptonPanel.ResumeLayout(false);
            this.gateKryptonPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.subcomKryptonPanel)).EndInit();
            this.subcomKryptonPanel.ResumeLayout(false);
            this.subcomKryptonPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.subcomTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuKryptonPanel)).EndInit();
            this.menuKryptonPanel.ResumeLayout(false);
            this.menuKryptonPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ticketKryptonPanel)).EndInit();
            this.ticketKryptonPanel.ResumeLayout(false);
            this.ticketKryptonPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.profilesKryptonPanel)).EndInit();
            this.profilesKryptonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.operatorsTable)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.restrictActionHeaderGroup.Panel)).EndInit();
            this.restrictActionHeaderGroup.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.restrictActionHeaderGroup)).EndInit();
            this.restrictActionHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.coordActionHeaderGroup.Panel)).EndInit();
            this.coordActionHeaderGroup.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.coordActionHeaderGroup)).EndInit();
            this.coordActionHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advertActionHeaderGroup.Panel)).EndInit();
            this.advertActionHeaderGroup.Panel.ResumeLayout(false);
            this.advertActionHeaderGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advertActionHeaderGroup)).EndInit();
            this.advertActionHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gateActionsHeaderGroup.Panel)).EndInit();
            this.gateActionsHeaderGroup.Panel.ResumeLayout(false);
            this.gateActionsHeaderGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gateActionsHeaderGroup)).EndInit();
            this.gateActionsHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.operatorsTemplateGroup.Panel)).EndInit();
            this.operatorsTemplateGroup.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.operatorsTemplateGroup)).EndInit();
            this.operatorsTemplateGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.templatesHeaderGroup.Panel)).EndInit();
            this.templatesHeaderGroup.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.templatesHeaderGroup)).EndInit();
            this.templatesHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup.Panel)).EndInit();
            this.actionsHeaderGroup.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).EndInit();
            this.actionsHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.accessHeaderGroup.Panel)).EndInit();
            this.accessHeaderGroup.Panel.ResumeLayout(false);
            this.accessHeaderGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.accessHeaderGroup)).EndInit();
            this.accessHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.profileActionsHeaderGroup.Panel)).EndInit();
            this.profileActionsHeaderGroup.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.profileActionsHeaderGroup)).EndInit();
            this.profileActionsHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup.Panel)).EndInit();
            this.filterHeaderGroup.Panel.ResumeLayout(false);
            this.filterHeaderGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup)).EndInit();
            this.filterHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.searchStringPanel)).EndInit();
            this.searchStringPanel.ResumeLayout(false);
            this.searchStringPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
            this.bottomMostPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer sideBarContainer;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup operatorsTemplateGroup;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton copyOperatorTemplate;
        private ComponentFactory.Krypton.Toolkit.KryptonButton revertButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton createTemplateButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton deleteTemplateButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton importTemplatesButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton loadTemplatesButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton saveTemplatesButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup templatesHeaderGroup;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup5;
        private ComponentFactory.Krypton.Toolkit.KryptonButton getConfigButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton importConfigButton;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup actionsHeaderGroup;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup4;
        private ComponentFactory.Krypton.Toolkit.KryptonButton generateProfileButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton SendProfileButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton SendAllProfilesButton;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup accessHeaderGroup;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel subdealerAccessLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton selectSubdealerAccessButton;
        private System.Windows.Forms.TextBox subdealerAccessTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel terminalAccessLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton selectTerminalsAccessButton;
        private System.Windows.Forms.TextBox terminalsAccessTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup profileActionsHeaderGroup;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton exportXmlButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton importXmlButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton copyFromButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton copyButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton deleteButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton createButton;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup filterHeaderGroup;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup goFilterButton;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel searchStringPanel;
        private TextBoxWithClipboard searchStringTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton viewMyFilterButton;
        private System.Windows.Forms.ComboBox modeComboBox;
        private System.Windows.Forms.Panel fillPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel headerPanel;
        private System.Windows.Forms.CheckBox accessCheckBox;
        private System.Windows.Forms.TextBox idTextBox;
        private System.Windows.Forms.ComboBox profileComboBox;
        private System.Windows.Forms.ComboBox subdealerComboBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel42;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.ComboBox coinComissionComboBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel coinComissionLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel profilesKryptonPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton operatorsApplyToButton;
        private XPDataTable.XPDataTable operatorsTable;
        private XPTable.Models.ColumnModel operatorsColumnModel;
        private XPTable.Models.CheckBoxColumn enableColumn;
        private XPTable.Models.NumberColumn idColumn;
        private XPTable.Models.TextColumn nameColumn;
        private XPTable.Models.TextColumn regionNameColumn;
        private XPTable.Models.NumberColumn cyberIdColumn;
        private XPTable.Models.TextColumn urlColumn;
        private XPTable.Models.ComboBoxColumn serverAddressColumn;
        private XPTable.Models.ComboBoxColumn typeColumn;
        private XPTable.Models.ComboBoxColumn paymentmodeColumn;
        private XPTable.Models.ComboBoxColumn visaCardColumn;
        private XPTable.Models.ComboBoxColumn masterCardColumn;
        private XPTable.Models.NumberColumn minColumn;
        private XPTable.Models.NumberColumn maxColumn;
        private XPTable.Models.NumberColumn subMinColumn;
        private XPTable.Models.NumberColumn subMaxColumn;
        private XPTable.Models.NumberColumn minCardColumn;
        private XPTable.Models.NumberColumn maxCardColumn;
        private XPTable.Models.ComboBoxColumn ticketColumn;
        private XPTable.Models.ComboBoxColumn errorTicketColumn;
        private XPTable.Models.ComboBoxColumn comission1Column;
        private XPTable.Models.ComboBoxColumn comission2Column;
        private XPTable.Models.ComboBoxColumn comission3Column;
        private XPTable.Models.NumberColumn roundingDividerColumn;
        private XPTable.Models.ComboBoxColumn roundingTypeColumn;
        private XPTable.Models.ComboBoxColumn taxColumn;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cellCopyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem columnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cellCopyToolStripMenuItem3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton profileSaveButton;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel operatorsProfilePanel;
        private OperatorsTemplateControl operatorsTemplateControl1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel rolePanel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton roleSaveButton;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private XPDataTable.XPDataTable permissionsTable;
        private XPTable.Models.ColumnModel permissionsColumnModel;
        private XPTable.Models.CheckBoxColumn permissionsEnableColumn;
        private XPTable.Models.TextColumn permissionsNameColumn;
        private XPDataTable.XPDataTable visibleColumnsTable;
        private XPTable.Models.ColumnModel visibleColumnsColumnModel;
        private XPTable.Models.CheckBoxColumn visibleColumnsEnableColumn;
        private XPTable.Models.TextColumn visibleColumnsNameColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel coordinatorPanel;
        private CoordinatorControl coordinatorControl;
        private ComponentFactory.Krypton.Toolkit.KryptonButton coordinatorSaveButton;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel gateKryptonPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton selectedGateCheckButton;
        private System.Windows.Forms.CheckBox noMoneySwitchCheckBox;
        private System.Windows.Forms.CheckBox allToOneCheckBox;
        private System.Windows.Forms.FlowLayoutPanel gatewayPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton gateCheckButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton gateSaveButton;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel subcomKryptonPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton massSubcomButton;
        private System.Windows.Forms.CheckBox checkBoxVAT;
        private XPDataTable.XPDataTable subcomTable;
        private XPTable.Models.ColumnModel subcomColumnModel;
        private XPTable.Models.NumberColumn subcomIdColumn;
        private XPTable.Models.NumberColumn subcomGroupIdColumn;
        private XPTable.Models.TextColumn subcomNameColumn;
        private XPTable.Models.TextColumn subcomUrlColumn;
        private XPTable.Models.TextColumn subcomGatewayColumn;
        private XPTable.Models.ButtonColumn subcomDirectionColumn;
        private XPTable.Models.TextColumn subcomAbsoluteColumn;
        private XPTable.Models.TextColumn subcomPercentColumn;
        private XPTable.Models.ComboBoxColumn subcomComissionColumn;
        private XPTable.Models.CheckBoxColumn subcomEnableColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonButton subcomSaveButton;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel menuKryptonPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblTupe;
        private ComponentFactory.Krypton.Toolkit.KryptonButton menuImportButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton menuSaveButton;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel ticketKryptonPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton ticketImportButton;
        private System.Windows.Forms.TextBox ticketTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonButton ticketSaveButton;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel configPanel;
        private System.Windows.Forms.Panel ticketsAddDeletePanel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton addTicketButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton deleteTicketButton;
        private System.Windows.Forms.TextBox ticketTypeTextBox;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private XPDataTable.XPDataTable processorsTable;
        private XPTable.Models.ColumnModel urlColumnModel;
        private XPTable.Models.TextColumn keyColumn;
        private XPTable.Models.TextColumn serverUrlColumn;
        private ConfigTicketsControl configTicketsControl;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox configCheckBox;
        private System.Windows.Forms.ComboBox configEditComboBox;
        private System.Windows.Forms.NumericUpDown configNumericUpDown;
        private System.Windows.Forms.TextBox configEditTextBox;
        private XPDataTable.XPDataTable configTable;
        private XPTable.Models.ColumnModel configColumnModel;
        private XPTable.Models.TextColumn tagColumn;
        private XPTable.Models.TextColumn realValueColumn;
        private XPTable.Models.TextColumn defaultValueColumn;
        private XPTable.Models.TextColumn commentColumn;
        private XPTable.Models.CheckBoxColumn fixedColumn;
        private System.Windows.Forms.TextBox commentTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonButton profileImportButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton configSaveButton;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup restrictActionHeaderGroup;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup9;
        private ComponentFactory.Krypton.Toolkit.KryptonButton deleteOperatorsButton;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup coordActionHeaderGroup;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup8;
        private ComponentFactory.Krypton.Toolkit.KryptonButton analyzeButton;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup advertActionHeaderGroup;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup7;
        private ComponentFactory.Krypton.Toolkit.KryptonButton decreaseOrderButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton increaseOrderButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton addAdvertButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton deleteAdvertButton;
        private System.Windows.Forms.ComboBox advertTemplateComboBox;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup gateActionsHeaderGroup;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup6;
        private ComponentFactory.Krypton.Toolkit.KryptonButton decreasePriorityButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton increasePriorityButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton addGateButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton deleteGateButton;
        private System.Windows.Forms.ComboBox gateTemplateComboBox;
        private XPTable.Models.ColumnModel gateColumnModel;
        private XPTable.Models.TextColumn gateNameColumn;
        private XPTable.Models.TextColumn gateValueColumn;
        private XPTable.Models.ButtonColumn gateBrowseColumn;
        private XPTable.Models.TextColumn parameterColumn;
        private XPTable.Models.TextColumn valueColumn;
        private TaxesForOperatorControl taxesForOperatorControl;
        private TaxProfileControl taxProfileControl;
        private TaxControl taxControl;
        private PaymentLimitsControl paymentLimitsControl;
        private InterfaceControl interfaceControl;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel comisRestrictPanel;
        private ComissionRestrictionControl comissionRestrictionControl;
        private ComponentFactory.Krypton.Toolkit.KryptonButton comissionRestrictionSaveButton;
        private ComissionControl comissionControl;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel operRestrictPanel;
        private OperatorRestrictionControl operatorRestrictionControl;
        private ComponentFactory.Krypton.Toolkit.KryptonButton operatorRestrictionSaveButton;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel37;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel advertKryptonPanel;
        private System.Windows.Forms.FlowLayoutPanel advertPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton advertSaveButton;
    }
}
