using System.ComponentModel;
using System.Windows.Forms;
using XPTable.Models;
using XPDataTable;
using ComponentFactory.Krypton.Toolkit;
namespace Elvilix.PaymentProcessing.MonitoringClient
{
    partial class TerminalsMonitoringTab      
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TerminalsMonitoringTab));
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer1 = new XPTable.Renderers.DragDropRenderer();
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder2 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer2 = new XPTable.Renderers.DragDropRenderer();
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder3 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer3 = new XPTable.Renderers.DragDropRenderer();
            this.sideBarContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageAll = new System.Windows.Forms.TabPage();
            this.dataTable = new XPDataTable.XPDataTable();
            this.dataColumnModel = new XPTable.Models.ColumnModel();
            this.number = new XPTable.Models.TextColumn();
            this.subdealerColumn = new XPTable.Models.TextColumn();
            this.nameColumn = new XPTable.Models.TextColumn();
            this.terminalCode = new XPTable.Models.TextColumn();
            this.euroIDColumn = new XPTable.Models.TextColumn();
            this.blockColumn = new XPTable.Models.TextColumn();
            this.modelColumn = new XPTable.Models.TextColumn();
            this.typeColumn = new XPTable.Models.ImageColumn();
            this.lastHeartBeatColumn = new XPTable.Models.DateTimeColumn();
            this.lastPaymentColumn = new XPTable.Models.DateTimeColumn();
            this.lastPaymentCompleteColumn = new XPTable.Models.DateTimeColumn();
            this.noteCountColumn = new XPTable.Models.NumberColumn();
            this.moneyColumn = new XPTable.Models.TextColumn();
            this.coinsCountColumn = new XPTable.Models.NumberColumn();
            this.coinsAmountColumn = new XPTable.Models.TextColumn();
            this.totalAmountColumn = new XPTable.Models.TextColumn();
            this.payAllAmtColumn = new XPTable.Models.TextColumn();
            this.payCompleteAmtColumn = new XPTable.Models.TextColumn();
            this.fiscalColumn = new XPTable.Models.ImageColumn();
            this.lastIncassColumn = new XPTable.Models.DateTimeColumn();
            this.error0ImageColumn = new XPTable.Models.ImageColumn();
            this.error0DateColumn = new XPTable.Models.DateTimeColumn();
            this.error1ImageColumn = new XPTable.Models.ImageColumn();
            this.error1DateColumn = new XPTable.Models.DateTimeColumn();
            this.trafficColumn = new XPTable.Models.TextColumn();
            this.trafficOutColumn = new XPTable.Models.TextColumn();
            this.simBalanceColumn = new XPTable.Models.TextColumn();
            this.simNumberColumn = new XPTable.Models.TextColumn();
            this.signalLevelColumn = new XPTable.Models.ImageColumn();
            this.simOperatorColumn = new XPTable.Models.ImageColumn();
            this.blockCheatedColumn = new XPTable.Models.ImageColumn();
            this.cheatedCounterColumn = new XPTable.Models.TextColumn();
            this.addressColumn = new XPTable.Models.TextColumn();
            this.memoColumn = new XPTable.Models.TextColumn();
            this.commandsColumn = new XPTable.Models.ImageColumn();
            this.flagsColumn = new XPTable.Models.ImageColumn();
            this.configColumn = new XPTable.Models.ImageColumn();
            this.operatorsColumn = new XPTable.Models.ImageColumn();
            this.receiptsColumn = new XPTable.Models.ImageColumn();
            this.infoColumn = new XPTable.Models.TextColumn();
            this.softVersionColumn = new XPTable.Models.TextColumn();
            this.protocolVersionColumn = new XPTable.Models.TextColumn();
            this.validatorFirmwareColumn = new XPTable.Models.TextColumn();
            this.terminalIPColumn = new XPTable.Models.TextColumn();
            this.technicianTimeColumn = new XPTable.Models.DateTimeColumn();
            this.rebootCounterColumn = new XPTable.Models.TextColumn();
            this.tcpErrorsColumn = new XPTable.Models.TextColumn();
            this.httpErrorsColumn = new XPTable.Models.TextColumn();
            this.heartbeatReplyDelayColumn = new XPTable.Models.TextColumn();
            this.lastCardTransactionTimeColumn = new XPTable.Models.DateTimeColumn();
            this.checkLimitIDColumn = new XPTable.Models.TextColumn();
            this.casseteIDColumn = new XPTable.Models.TextColumn();
            this.ICCIDColumn = new XPTable.Models.TextColumn();
            this.billRejectCountCollumn = new XPTable.Models.TextColumn();
            this.syncFolderColumn = new XPTable.Models.TextColumn();
            this.cheatedPausedColumn = new XPTable.Models.TextColumn();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cellCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewPaymentsButton = new System.Windows.Forms.ToolStripMenuItem();
            this.viewIncassationsButton = new System.Windows.Forms.ToolStripMenuItem();
            this.infoButton = new System.Windows.Forms.ToolStripMenuItem();
            this.infoMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undoDeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuLocalUpdateKeys = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUpdateKeys = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReplaceKeys = new System.Windows.Forms.ToolStripMenuItem();
            this.tasksButton = new System.Windows.Forms.ToolStripMenuItem();
            this.tasksMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.rebootMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rebootSWMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shutdownMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blockMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unblockMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRefreshConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSendProfileAndAdvert = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSendProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.advertMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.whiteListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRequestTermInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGetScreenshotMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSendMessage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.downloadConfigMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadConfigMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSendUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSendUpdate2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUploadFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRefreshFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDownloadFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuResignFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGenerateKeys = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuResetCheatedCounter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuResetCaptureCardCounter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuValidatorHighSecurity = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEnableValidatorHighSecurity = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDisableValidatorHighSecurity = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuResetEKLZCounter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRequestValidatorFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRequestPrioritiesrFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDownloadValidator = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.sendProfileLater = new System.Windows.Forms.ToolStripMenuItem();
            this.sendAdvertLater = new System.Windows.Forms.ToolStripMenuItem();
            this.sendUpdateLater = new System.Windows.Forms.ToolStripMenuItem();
            this.laterBottomSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.updateOffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateOnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blockCheatedPaymentsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unblockCheatedPaymentsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.unblockPreprocMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blockPreprocMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.manageCommandsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manageLogsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.retryAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.cancelTasksMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fillPanel = new System.Windows.Forms.Panel();
            this.administrateHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup5 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.blackListButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.terminalsWorkTimeButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.phoneWhiteListButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.serverFilesButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.applyLaterCommandsButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.serverLogsButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.statisticHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup4 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.statisticDataTable = new XPTable.Models.Table();
            this.statisticColumnModel = new XPTable.Models.ColumnModel();
            this.parameterColumn = new XPTable.Models.TextColumn();
            this.valueColumn = new XPTable.Models.TextColumn();
            this.infoHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup3 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.noteDataTextBox = new System.Windows.Forms.TextBox();
            this.TerminalInfoButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.deviceTable = new XPDataTable.XPDataTable();
            this.deviceColumnModel = new XPTable.Models.ColumnModel();
            this.deviceImageColumn = new XPTable.Models.ImageColumn();
            this.deviceMessageColumn = new XPTable.Models.TextColumn();
            this.deviceErrorColumn = new XPTable.Models.TextColumn();
            this.contextDeviceMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deviceDeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.profileNameTextBox = new System.Windows.Forms.TextBox();
            this.protocolVersionTextBox = new System.Windows.Forms.TextBox();
            this.commentDetailTextBox = new System.Windows.Forms.TextBox();
            this.commentDetailLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.addressDetailTextBox = new System.Windows.Forms.TextBox();
            this.addressDetailLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.actionsHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.viewDeviceErrorsButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.viewFiscalReportsButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.addTerminalButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.filterHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.terminalSearchTextBox = new Elvilix.PaymentProcessing.MonitoringClient.TextBoxWithClipboard();
            this.filterGoButton = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.viewProblemTerminalsCheck = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.viewDeletedTerminalsCheck = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.extendedFilterButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.firstLetterButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.terminalSearchGoButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.error2ImageColumn = new XPTable.Models.ImageColumn();
            this.error2DateColumn = new XPTable.Models.DateTimeColumn();
            this.groupMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addGroupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addErrorGroupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addFilterGroupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editGroupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteGroupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ComponentFactory.Krypton.Toolkit.KryptonLabel protocolVersionLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ComponentFactory.Krypton.Toolkit.KryptonLabel printerStateLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).BeginInit();
            this.sideBarContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).BeginInit();
            this.sideBarContainer.Panel2.SuspendLayout();
            this.sideBarContainer.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.infoMenuStrip.SuspendLayout();
            this.tasksMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.administrateHeaderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.administrateHeaderGroup.Panel)).BeginInit();
            this.administrateHeaderGroup.Panel.SuspendLayout();
            this.administrateHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statisticHeaderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statisticHeaderGroup.Panel)).BeginInit();
            this.statisticHeaderGroup.Panel.SuspendLayout();
            this.statisticHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statisticDataTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.infoHeaderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.infoHeaderGroup.Panel)).BeginInit();
            this.infoHeaderGroup.Panel.SuspendLayout();
            this.infoHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deviceTable)).BeginInit();
            this.contextDeviceMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup.Panel)).BeginInit();
            this.actionsHeaderGroup.Panel.SuspendLayout();
            this.actionsHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup.Panel)).BeginInit();
            this.filterHeaderGroup.Panel.SuspendLayout();
            this.filterHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
            this.bottomMostPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // sideBarContainer
            // 
            this.sideBarContainer.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.sideBarContainer, "sideBarContainer");
            this.sideBarContainer.Name = "sideBarContainer";
            this.sideBarContainer.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // 
            // sideBarContainer.Panel1
            // 
            this.sideBarContainer.Panel1.Controls.Add(this.tabControl);
            this.sideBarContainer.Panel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // 
            // sideBarContainer.Panel2
            // 
            resources.ApplyResources(this.sideBarContainer.Panel2, "sideBarContainer.Panel2");
            this.sideBarContainer.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            this.sideBarContainer.Panel2.Controls.Add(this.fillPanel);
            this.sideBarContainer.Panel2.Controls.Add(this.administrateHeaderGroup);
            this.sideBarContainer.Panel2.Controls.Add(this.statisticHeaderGroup);
            this.sideBarContainer.Panel2.Controls.Add(this.infoHeaderGroup);
            this.sideBarContainer.Panel2.Controls.Add(this.actionsHeaderGroup);
            this.sideBarContainer.Panel2.Controls.Add(this.filterHeaderGroup);
            this.sideBarContainer.Panel2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageAll);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            this.tabControl.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tabControl_MouseClick);
            this.tabControl.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tabControl_MouseDoubleClick);
            this.tabControl.Resize += new System.EventHandler(this.tabControl_Resize);
            // 
            // tabPageAll
            // 
            this.tabPageAll.Controls.Add(this.dataTable);
            resources.ApplyResources(this.tabPageAll, "tabPageAll");
            this.tabPageAll.Name = "tabPageAll";
            this.tabPageAll.UseVisualStyleBackColor = true;
            // 
            // dataTable
            // 
            this.dataTable.AlternatingRowColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.dataTable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataTable.BorderColor = System.Drawing.Color.Black;
            this.dataTable.ColumnModel = this.dataColumnModel;
            this.dataTable.ContextMenuStrip = this.contextMenuStrip;
            this.dataTable.DataMember = null;
            this.dataTable.DataSourceColumnBinder = dataSourceColumnBinder1;
            resources.ApplyResources(this.dataTable, "dataTable");
            dragDropRenderer1.ForeColor = System.Drawing.Color.Red;
            this.dataTable.DragDropRenderer = dragDropRenderer1;
            this.dataTable.EnableHeaderContextMenu = false;
            this.dataTable.EnableToolTips = true;
            this.dataTable.ExtraRowHeight = 4;
            this.dataTable.FileNameSettings = null;
            this.dataTable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.dataTable.FullRowSelect = true;
            this.dataTable.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.dataTable.GridLines = XPTable.Models.GridLines.Both;
            this.dataTable.GridLinesContrainedToData = false;
            this.dataTable.GridLineStyle = XPTable.Models.GridLineStyle.Dotted;
            this.dataTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dataTable.MultiSelect = true;
            this.dataTable.Name = "dataTable";
            this.dataTable.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.dataTable.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.dataTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.dataTable.TableModel = null;
            this.dataTable.ToolTipAutomaticDelay = 100;
            this.dataTable.ToolTipAutoPopDelay = 10000;
            this.dataTable.ToolTipInitialDelay = 100;
            this.dataTable.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.dataTable.UnfocusedSelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.dataTable.UnfocusedSelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.dataTable.CellGotFocus += new XPTable.Events.CellFocusEventHandler(this.dataTable_CellGotFocus);
            this.dataTable.CellClick += new XPTable.Events.CellMouseEventHandler(this.dataTable_CellClick);
            this.dataTable.CellDoubleClick += new XPTable.Events.CellMouseEventHandler(this.dataTable_CellDoubleClick);
            this.dataTable.BeginSort += new XPTable.Events.ColumnEventHandler(this.dataTable_BeginSort);
            this.dataTable.EndSort += new XPTable.Events.ColumnEventHandler(this.dataTable_EndSort);
            this.dataTable.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.dataTable_SelectionChanged);

            // 
            // dataColumnModel
            // 
            this.dataColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.number,
            this.subdealerColumn,
            this.nameColumn,
            this.terminalCode,
            this.euroIDColumn,
            this.blockColumn,
            this.modelColumn,
            this.typeColumn,
            this.lastHeartBeatColumn,
            this.lastPaymentColumn,
            this.lastPaymentCompleteColumn,
            this.noteCountColumn,
            this.moneyColumn,
            this.coinsCountColumn,
            this.coinsAmountColumn,
            this.totalAmountColumn,
            this.payAllAmtColumn,
            this.payCompleteAmtColumn,
            this.fiscalColumn,
            this.lastIncassColumn,
            this.error0ImageColumn,
            this.error0DateColumn,
            this.error1ImageColumn,
            this.error1DateColumn,
            this.trafficColumn,
            this.trafficOutColumn,
            this.simBalanceColumn,
            this.simNumberColumn,
            this.signalLevelColumn,
            this.simOperatorColumn,
            this.blockCheatedColumn,
            this.cheatedCounterColumn,
            this.addressColumn,
            this.memoColumn,
            this.commandsColumn,
            this.flagsColumn,
            this.configColumn,
            this.operatorsColumn,
            this.receiptsColumn,
            this.infoColumn,
            this.softVersionColumn,
            this.protocolVersionColumn,
            this.validatorFirmwareColumn,
            this.terminalIPColumn,
            this.technicianTimeColumn,
            this.rebootCounterColumn,
            this.tcpErrorsColumn,
            this.httpErrorsColumn,
            this.heartbeatReplyDelayColumn,
            this.lastCardTransactionTimeColumn,
            this.checkLimitIDColumn,
            this.casseteIDColumn,
            this.ICCIDColumn,
            this.billRejectCountCollumn,
            this.syncFolderColumn,
            this.cheatedPausedColumn});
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
            // terminalCode
            // 
            this.terminalCode.Editable = false;
            this.terminalCode.IsTextTrimmed = true;
            resources.ApplyResources(this.terminalCode, "terminalCode");
            // 
            // euroIDColumn
            // 
            this.euroIDColumn.Editable = false;
            this.euroIDColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.euroIDColumn, "euroIDColumn");
            // 
            // blockColumn
            // 
            this.blockColumn.Editable = false;
            this.blockColumn.IsTextTrimmed = true;
            resources.ApplyResources(this.blockColumn, "blockColumn");
            // 
            // modelColumn
            // 
            this.modelColumn.Editable = false;
            this.modelColumn.IsTextTrimmed = true;
            resources.ApplyResources(this.modelColumn, "modelColumn");
            // 
            // typeColumn
            // 
            this.typeColumn.DrawText = false;
            this.typeColumn.IsTextTrimmed = false;
            this.typeColumn.Resizable = false;
            resources.ApplyResources(this.typeColumn, "typeColumn");
            // 
            // lastHeartBeatColumn
            // 
            resources.ApplyResources(this.lastHeartBeatColumn, "lastHeartBeatColumn");
            this.lastHeartBeatColumn.Editable = false;
            this.lastHeartBeatColumn.IsTextTrimmed = true;
            this.lastHeartBeatColumn.ShowDropDownButton = false;
            // 
            // lastPaymentColumn
            // 
            resources.ApplyResources(this.lastPaymentColumn, "lastPaymentColumn");
            this.lastPaymentColumn.Editable = false;
            this.lastPaymentColumn.IsTextTrimmed = true;
            this.lastPaymentColumn.ShowDropDownButton = false;
            // 
            // lastPaymentCompleteColumn
            // 
            resources.ApplyResources(this.lastPaymentCompleteColumn, "lastPaymentCompleteColumn");
            this.lastPaymentCompleteColumn.Editable = false;
            this.lastPaymentCompleteColumn.IsTextTrimmed = true;
            this.lastPaymentCompleteColumn.ShowDropDownButton = false;
            // 
            // noteCountColumn
            // 
            resources.ApplyResources(this.noteCountColumn, "noteCountColumn");
            this.noteCountColumn.Editable = false;
            this.noteCountColumn.IsTextTrimmed = true;
            this.noteCountColumn.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            // 
            // moneyColumn
            // 
            resources.ApplyResources(this.moneyColumn, "moneyColumn");
            this.moneyColumn.Editable = false;
            this.moneyColumn.IsTextTrimmed = false;
            // 
            // coinsCountColumn
            // 
            resources.ApplyResources(this.coinsCountColumn, "coinsCountColumn");
            this.coinsCountColumn.Editable = false;
            this.coinsCountColumn.IsTextTrimmed = false;
            this.coinsCountColumn.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            // 
            // coinsAmountColumn
            // 
            resources.ApplyResources(this.coinsAmountColumn, "coinsAmountColumn");
            this.coinsAmountColumn.Editable = false;
            this.coinsAmountColumn.IsTextTrimmed = false;
            // 
            // totalAmountColumn
            // 
            resources.ApplyResources(this.totalAmountColumn, "totalAmountColumn");
            this.totalAmountColumn.Editable = false;
            this.totalAmountColumn.IsTextTrimmed = false;
            // 
            // payAllAmtColumn
            // 
            resources.ApplyResources(this.payAllAmtColumn, "payAllAmtColumn");
            this.payAllAmtColumn.Editable = false;
            this.payAllAmtColumn.IsTextTrimmed = false;
            // 
            // payCompleteAmtColumn
            // 
            resources.ApplyResources(this.payCompleteAmtColumn, "payCompleteAmtColumn");
            this.payCompleteAmtColumn.Editable = false;
            this.payCompleteAmtColumn.IsTextTrimmed = false;
            // 
            // fiscalColumn
            // 
            this.fiscalColumn.DrawText = false;
            this.fiscalColumn.IsTextTrimmed = false;
            this.fiscalColumn.Resizable = false;
            resources.ApplyResources(this.fiscalColumn, "fiscalColumn");
            // 
            // lastIncassColumn
            // 
            resources.ApplyResources(this.lastIncassColumn, "lastIncassColumn");
            this.lastIncassColumn.Editable = false;
            this.lastIncassColumn.IsTextTrimmed = false;
            this.lastIncassColumn.ShowDropDownButton = false;
            // 
            // error0ImageColumn
            // 
            this.error0ImageColumn.DrawText = false;
            this.error0ImageColumn.IsTextTrimmed = false;
            this.error0ImageColumn.Resizable = false;
            resources.ApplyResources(this.error0ImageColumn, "error0ImageColumn");
            // 
            // error0DateColumn
            // 
            resources.ApplyResources(this.error0DateColumn, "error0DateColumn");
            this.error0DateColumn.Editable = false;
            this.error0DateColumn.IsTextTrimmed = false;
            this.error0DateColumn.ShowDropDownButton = false;
            // 
            // error1ImageColumn
            // 
            this.error1ImageColumn.DrawText = false;
            this.error1ImageColumn.IsTextTrimmed = false;
            this.error1ImageColumn.Resizable = false;
            resources.ApplyResources(this.error1ImageColumn, "error1ImageColumn");
            // 
            // error1DateColumn
            // 
            resources.ApplyResources(this.error1DateColumn, "error1DateColumn");
            this.error1DateColumn.Editable = false;
            this.error1DateColumn.IsTextTrimmed = false;
            this.error1DateColumn.ShowDropDownButton = false;
            // 
            // trafficColumn
            // 
            resources.ApplyResources(this.trafficColumn, "trafficColumn");
            this.trafficColumn.Editable = false;
            this.trafficColumn.IsTextTrimmed = false;
            // 
            // trafficOutColumn
            // 
            resources.ApplyResources(this.trafficOutColumn, "trafficOutColumn");
            this.trafficOutColumn.Editable = false;
            this.trafficOutColumn.IsTextTrimmed = false;
            // 
            // simBalanceColumn
            // 
            this.simBalanceColumn.Editable = false;
            this.simBalanceColumn.IsTextTrimmed = false;
            this.simBalanceColumn.Sortable = false;
            resources.ApplyResources(this.simBalanceColumn, "simBalanceColumn");
            // 
            // simNumberColumn
            // 
            this.simNumberColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.simNumberColumn, "simNumberColumn");
            // 
            // signalLevelColumn
            // 
            this.signalLevelColumn.DrawText = false;
            this.signalLevelColumn.IsTextTrimmed = false;
            this.signalLevelColumn.Resizable = false;
            resources.ApplyResources(this.signalLevelColumn, "signalLevelColumn");
            // 
            // simOperatorColumn
            // 
            this.simOperatorColumn.DrawText = false;
            this.simOperatorColumn.IsTextTrimmed = false;
            this.simOperatorColumn.Resizable = false;
            this.simOperatorColumn.Sortable = false;
            resources.ApplyResources(this.simOperatorColumn, "simOperatorColumn");
            // 
            // blockCheatedColumn
            // 
            this.blockCheatedColumn.DrawText = false;
            this.blockCheatedColumn.IsTextTrimmed = false;
            this.blockCheatedColumn.Resizable = false;
            resources.ApplyResources(this.blockCheatedColumn, "blockCheatedColumn");
            // 
            // cheatedCounterColumn
            // 
            this.cheatedCounterColumn.Editable = false;
            this.cheatedCounterColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.cheatedCounterColumn, "cheatedCounterColumn");
            // 
            // addressColumn
            // 
            this.addressColumn.Editable = false;
            this.addressColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.addressColumn, "addressColumn");
            // 
            // memoColumn
            // 
            this.memoColumn.Editable = false;
            this.memoColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.memoColumn, "memoColumn");
            // 
            // commandsColumn
            // 
            this.commandsColumn.DrawText = false;
            this.commandsColumn.IsTextTrimmed = false;
            this.commandsColumn.Resizable = false;
            resources.ApplyResources(this.commandsColumn, "commandsColumn");
            // 
            // flagsColumn
            // 
            this.flagsColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.flagsColumn, "flagsColumn");
            // 
            // configColumn
            // 
            this.configColumn.DrawText = false;
            this.configColumn.IsTextTrimmed = false;
            this.configColumn.Resizable = false;
            resources.ApplyResources(this.configColumn, "configColumn");
            // 
            // operatorsColumn
            // 
            this.operatorsColumn.DrawText = false;
            this.operatorsColumn.IsTextTrimmed = false;
            this.operatorsColumn.Resizable = false;
            resources.ApplyResources(this.operatorsColumn, "operatorsColumn");
            // 
            // receiptsColumn
            // 
            this.receiptsColumn.DrawText = false;
            this.receiptsColumn.IsTextTrimmed = false;
            this.receiptsColumn.Resizable = false;
            resources.ApplyResources(this.receiptsColumn, "receiptsColumn");
            // 
            // infoColumn
            // 
            this.infoColumn.Editable = false;
            this.infoColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.infoColumn, "infoColumn");
            // 
            // softVersionColumn
            // 
            this.softVersionColumn.Editable = false;
            this.softVersionColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.softVersionColumn, "softVersionColumn");
            // 
            // protocolVersionColumn
            // 
            this.protocolVersionColumn.Editable = false;
            this.protocolVersionColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.protocolVersionColumn, "protocolVersionColumn");
            // 
            // validatorFirmwareColumn
            // 
            this.validatorFirmwareColumn.Editable = false;
            this.validatorFirmwareColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.validatorFirmwareColumn, "validatorFirmwareColumn");
            // 
            // terminalIPColumn
            // 
            this.terminalIPColumn.Editable = false;
            this.terminalIPColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.terminalIPColumn, "terminalIPColumn");
            // 
            // technicianTimeColumn
            // 
            resources.ApplyResources(this.technicianTimeColumn, "technicianTimeColumn");
            this.technicianTimeColumn.Editable = false;
            this.technicianTimeColumn.IsTextTrimmed = true;
            this.technicianTimeColumn.ShowDropDownButton = false;
            // 
            // rebootCounterColumn
            // 
            this.rebootCounterColumn.Editable = false;
            this.rebootCounterColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.rebootCounterColumn, "rebootCounterColumn");
            // 
            // tcpErrorsColumn
            // 
            this.tcpErrorsColumn.Editable = false;
            this.tcpErrorsColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.tcpErrorsColumn, "tcpErrorsColumn");
            // 
            // httpErrorsColumn
            // 
            this.httpErrorsColumn.Editable = false;
            this.httpErrorsColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.httpErrorsColumn, "httpErrorsColumn");
            // 
            // heartbeatReplyDelayColumn
            // 
            this.heartbeatReplyDelayColumn.Editable = false;
            this.heartbeatReplyDelayColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.heartbeatReplyDelayColumn, "heartbeatReplyDelayColumn");
            // 
            // lastCardTransactionTimeColumn
            // 
            resources.ApplyResources(this.lastCardTransactionTimeColumn, "lastCardTransactionTimeColumn");
            this.lastCardTransactionTimeColumn.Editable = false;
            this.lastCardTransactionTimeColumn.IsTextTrimmed = false;
            this.lastCardTransactionTimeColumn.ShowDropDownButton = false;
            // 
            // checkLimitIDColumn
            // 
            this.checkLimitIDColumn.Editable = false;
            this.checkLimitIDColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.checkLimitIDColumn, "checkLimitIDColumn");
            // 
            // casseteIDColumn
            // 
            this.casseteIDColumn.Editable = false;
            this.casseteIDColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.casseteIDColumn, "casseteIDColumn");
            // 
            // ICCIDColumn
            // 
            this.ICCIDColumn.Editable = false;
            this.ICCIDColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.ICCIDColumn, "ICCIDColumn");
            // 
            // billRejectCountCollumn
            // 
            this.billRejectCountCollumn.Editable = false;
            this.billRejectCountCollumn.IsTextTrimmed = false;
            resources.ApplyResources(this.billRejectCountCollumn, "billRejectCountCollumn");
            // 
            // syncFolderColumn
            // 
            this.syncFolderColumn.Editable = false;
            this.syncFolderColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.syncFolderColumn, "syncFolderColumn");
            // 
            // cheatedPausedColumn
            // 
            this.cheatedPausedColumn.Editable = false;
            this.cheatedPausedColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.cheatedPausedColumn, "cheatedPausedColumn");
            // 
            // contextMenuStrip
            // 
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.cellCopyToolStripMenuItem,
            this.columnToolStripMenuItem,
            this.viewPaymentsButton,
            this.viewIncassationsButton,
            this.infoButton,
            this.tasksButton});
            this.contextMenuStrip.Name = "contextMenuStrip1";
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
            // viewPaymentsButton
            // 
            this.viewPaymentsButton.Name = "viewPaymentsButton";
            resources.ApplyResources(this.viewPaymentsButton, "viewPaymentsButton");
            this.viewPaymentsButton.Click += new System.EventHandler(this.viewPaymentsButton_Click);
            // 
            // viewIncassationsButton
            // 
            this.viewIncassationsButton.Name = "viewIncassationsButton";
            resources.ApplyResources(this.viewIncassationsButton, "viewIncassationsButton");
            this.viewIncassationsButton.Click += new System.EventHandler(this.viewIncassationsButton_Click);
            // 
            // infoButton
            // 
            this.infoButton.DropDown = this.infoMenuStrip;
            this.infoButton.Name = "infoButton";
            resources.ApplyResources(this.infoButton, "infoButton");
            // 
            // infoMenuStrip
            // 
            resources.ApplyResources(this.infoMenuStrip, "infoMenuStrip");
            this.infoMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editMenuItem,
            this.undoDeleteMenuItem,
            this.deleteMenuItem,
            this.toolStripMenuItem1,
            this.mnuLocalUpdateKeys,
            this.mnuUpdateKeys,
            this.mnuReplaceKeys});
            this.infoMenuStrip.Name = "accountingMenuStrip";
            this.infoMenuStrip.OwnerItem = this.infoButton;
            this.infoMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.infoMenuStrip_Opening);
            // 
            // editMenuItem
            // 
            this.editMenuItem.Name = "editMenuItem";
            resources.ApplyResources(this.editMenuItem, "editMenuItem");
            this.editMenuItem.Click += new System.EventHandler(this.editMenuItem_Click);
            // 
            // undoDeleteMenuItem
            // 
            this.undoDeleteMenuItem.Name = "undoDeleteMenuItem";
            resources.ApplyResources(this.undoDeleteMenuItem, "undoDeleteMenuItem");
            this.undoDeleteMenuItem.Click += new System.EventHandler(this.undoDeleteMenuItem_Click);
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Name = "deleteMenuItem";
            resources.ApplyResources(this.deleteMenuItem, "deleteMenuItem");
            this.deleteMenuItem.Click += new System.EventHandler(this.deleteMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // mnuLocalUpdateKeys
            // 
            this.mnuLocalUpdateKeys.Name = "mnuLocalUpdateKeys";
            resources.ApplyResources(this.mnuLocalUpdateKeys, "mnuLocalUpdateKeys");
            this.mnuLocalUpdateKeys.Click += new System.EventHandler(this.mnuLocalUpdateKeys_Click);
            // 
            // mnuUpdateKeys
            // 
            resources.ApplyResources(this.mnuUpdateKeys, "mnuUpdateKeys");
            this.mnuUpdateKeys.Name = "mnuUpdateKeys";
            this.mnuUpdateKeys.Click += new System.EventHandler(this.mnuUpdateKeys_Click);
            // 
            // mnuReplaceKeys
            // 
            this.mnuReplaceKeys.Name = "mnuReplaceKeys";
            resources.ApplyResources(this.mnuReplaceKeys, "mnuReplaceKeys");
            this.mnuReplaceKeys.Click += new System.EventHandler(this.mnuReplaceKeys_Click);
            // 
            // tasksButton
            // 
            this.tasksButton.DropDown = this.tasksMenuStrip;
            this.tasksButton.Name = "tasksButton";
            resources.ApplyResources(this.tasksButton, "tasksButton");
            // 
            // tasksMenuStrip
            // 
            resources.ApplyResources(this.tasksMenuStrip, "tasksMenuStrip");
            this.tasksMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rebootMenuItem,
            this.rebootSWMenuItem,
            this.shutdownMenuItem,
            this.blockMenuItem,
            this.unblockMenuItem,
            this.mnuRefreshConfig,
            this.mnuSendProfileAndAdvert,
            this.mnuSendProfile,
            this.advertMenuItem,
            this.whiteListMenuItem,
            this.mnuRequestTermInfo,
            this.mnuGetScreenshotMenuItem,
            this.mnuSendMessage,
            this.toolStripSeparator1,
            this.downloadConfigMenuItem,
            this.uploadConfigMenuItem,
            this.mnuSendUpdate,
            this.mnuSendUpdate2,
            this.mnuUploadFiles,
            this.mnuRefreshFiles,
            this.mnuDownloadFiles,
            this.mnuResignFiles,
            this.mnuGenerateKeys,
            this.mnuResetCheatedCounter,
            this.mnuResetCaptureCardCounter,
            this.mnuValidatorHighSecurity,
            this.mnuResetEKLZCounter,
            this.mnuRequestValidatorFile,
            this.mnuRequestPrioritiesrFile,
            this.mnuDownloadValidator,
            this.toolStripSeparator5,
            this.sendProfileLater,
            this.sendAdvertLater,
            this.sendUpdateLater,
            this.laterBottomSeparator,
            this.updateOffToolStripMenuItem,
            this.updateOnToolStripMenuItem,
            this.blockCheatedPaymentsMenuItem,
            this.unblockCheatedPaymentsMenuItem,
            this.toolStripSeparator6,
            this.unblockPreprocMenuItem,
            this.blockPreprocMenuItem,
            this.toolStripSeparator3,
            this.manageCommandsMenuItem,
            this.manageLogsMenuItem,
            this.toolStripSeparator2,
            this.retryAllMenuItem,
            this.toolStripSeparator4,
            this.cancelTasksMenuItem});
            this.tasksMenuStrip.Name = "tasksMenuStrip";
            this.tasksMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.tasksMenuStrip_Opening);
            // 
            // rebootMenuItem
            // 
            this.rebootMenuItem.Name = "rebootMenuItem";
            resources.ApplyResources(this.rebootMenuItem, "rebootMenuItem");
            this.rebootMenuItem.Click += new System.EventHandler(this.rebootMenuItem_Click);
            // 
            // rebootSWMenuItem
            // 
            this.rebootSWMenuItem.Name = "rebootSWMenuItem";
            resources.ApplyResources(this.rebootSWMenuItem, "rebootSWMenuItem");
            this.rebootSWMenuItem.Click += new System.EventHandler(this.rebootSWMenuItem_Click);
            // 
            // shutdownMenuItem
            // 
            this.shutdownMenuItem.Name = "shutdownMenuItem";
            resources.ApplyResources(this.shutdownMenuItem, "shutdownMenuItem");
            this.shutdownMenuItem.Click += new System.EventHandler(this.shutdownMenuItem_Click);
            // 
            // blockMenuItem
            // 
            this.blockMenuItem.Name = "blockMenuItem";
            resources.ApplyResources(this.blockMenuItem, "blockMenuItem");
            this.blockMenuItem.Click += new System.EventHandler(this.blockMenuItem_Click);
            // 
            // unblockMenuItem
            // 
            this.unblockMenuItem.Name = "unblockMenuItem";
            resources.ApplyResources(this.unblockMenuItem, "unblockMenuItem");
            this.unblockMenuItem.Click += new System.EventHandler(this.unblockMenuItem_Click);
            // 
            // mnuRefreshConfig
            // 
            this.mnuRefreshConfig.Name = "mnuRefreshConfig";
            resources.ApplyResources(this.mnuRefreshConfig, "mnuRefreshConfig");
            this.mnuRefreshConfig.Click += new System.EventHandler(this.mnuRefreshConfig_Click);
            // 
            // mnuSendProfileAndAdvert
            // 
            this.mnuSendProfileAndAdvert.Name = "mnuSendProfileAndAdvert";
            resources.ApplyResources(this.mnuSendProfileAndAdvert, "mnuSendProfileAndAdvert");
            this.mnuSendProfileAndAdvert.Click += new System.EventHandler(this.mnuSendProfileAndAdvert_Click);
            // 
            // mnuSendProfile
            // 
            this.mnuSendProfile.Name = "mnuSendProfile";
            resources.ApplyResources(this.mnuSendProfile, "mnuSendProfile");
            this.mnuSendProfile.Click += new System.EventHandler(this.mnuSendProfile_Click);
            // 
            // advertMenuItem
            // 
            this.advertMenuItem.Name = "advertMenuItem";
            resources.ApplyResources(this.advertMenuItem, "advertMenuItem");
            this.advertMenuItem.Click += new System.EventHandler(this.advertMenuItem_Click);
            // 
            // whiteListMenuItem
            // 
            this.whiteListMenuItem.Name = "whiteListMenuItem";
            resources.ApplyResources(this.whiteListMenuItem, "whiteListMenuItem");
            this.whiteListMenuItem.Click += new System.EventHandler(this.whiteListMenuItem_Click);
            // 
            // mnuRequestTermInfo
            // 
            this.mnuRequestTermInfo.Name = "mnuRequestTermInfo";
            resources.ApplyResources(this.mnuRequestTermInfo, "mnuRequestTermInfo");
            this.mnuRequestTermInfo.Click += new System.EventHandler(this.mnuRequestTermInfo_Click);
            // 
            // mnuGetScreenshotMenuItem
            // 
            this.mnuGetScreenshotMenuItem.Name = "mnuGetScreenshotMenuItem";
            resources.ApplyResources(this.mnuGetScreenshotMenuItem, "mnuGetScreenshotMenuItem");
            this.mnuGetScreenshotMenuItem.Click += new System.EventHandler(this.requestScreenshotToolStripMenuItem_Click);
            // 
            // mnuSendMessage
            // 
            this.mnuSendMessage.Name = "mnuSendMessage";
            resources.ApplyResources(this.mnuSendMessage, "mnuSendMessage");
            this.mnuSendMessage.Click += new System.EventHandler(this.mnuSendMessage_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // downloadConfigMenuItem
            // 
            this.downloadConfigMenuItem.Name = "downloadConfigMenuItem";
            resources.ApplyResources(this.downloadConfigMenuItem, "downloadConfigMenuItem");
            this.downloadConfigMenuItem.Click += new System.EventHandler(this.downloadConfigMenuItem_Click);
            // 
            // uploadConfigMenuItem
            // 
            this.uploadConfigMenuItem.Name = "uploadConfigMenuItem";
            resources.ApplyResources(this.uploadConfigMenuItem, "uploadConfigMenuItem");
            this.uploadConfigMenuItem.Click += new System.EventHandler(this.uploadConfigMenuItem_Click);
            // 
            // mnuSendUpdate
            // 
            this.mnuSendUpdate.Name = "mnuSendUpdate";
            resources.ApplyResources(this.mnuSendUpdate, "mnuSendUpdate");
            this.mnuSendUpdate.Click += new System.EventHandler(this.mnuSendUpdate_Click);
            // 
            // mnuSendUpdate2
            // 
            this.mnuSendUpdate2.Name = "mnuSendUpdate2";
            resources.ApplyResources(this.mnuSendUpdate2, "mnuSendUpdate2");
            this.mnuSendUpdate2.Click += new System.EventHandler(this.mnuSendUpdate2_Click);
            // 
            // mnuUploadFiles
            // 
            this.mnuUploadFiles.Name = "mnuUploadFiles";
            resources.ApplyResources(this.mnuUploadFiles, "mnuUploadFiles");
            this.mnuUploadFiles.Click += new System.EventHandler(this.mnuUploadFiles_Click);
            // 
            // mnuRefreshFiles
            // 
            this.mnuRefreshFiles.Name = "mnuRefreshFiles";
            resources.ApplyResources(this.mnuRefreshFiles, "mnuRefreshFiles");
            this.mnuRefreshFiles.Click += new System.EventHandler(this.mnuRefreshFiles_Click);
            // 
            // mnuDownloadFiles
            // 
            this.mnuDownloadFiles.Name = "mnuDownloadFiles";
            resources.ApplyResources(this.mnuDownloadFiles, "mnuDownloadFiles");
            this.mnuDownloadFiles.Click += new System.EventHandler(this.mnuDownloadFiles_Click);
            // 
            // mnuResignFiles
            // 
            this.mnuResignFiles.Name = "mnuResignFiles";
            resources.ApplyResources(this.mnuResignFiles, "mnuResignFiles");
            this.mnuResignFiles.Click += new System.EventHandler(this.mnuResignFiles_Click);
            // 
            // mnuGenerateKeys
            // 
            this.mnuGenerateKeys.Name = "mnuGenerateKeys";
            resources.ApplyResources(this.mnuGenerateKeys, "mnuGenerateKeys");
            this.mnuGenerateKeys.Click += new System.EventHandler(this.mnuGenerateKeys_Click);
            // 
            // mnuResetCheatedCounter
            // 
            this.mnuResetCheatedCounter.Name = "mnuResetCheatedCounter";
            resources.ApplyResources(this.mnuResetCheatedCounter, "mnuResetCheatedCounter");
            this.mnuResetCheatedCounter.Click += new System.EventHandler(this.mnuResetCheatedCounter_Click);
            // 
            // mnuResetCaptureCardCounter
            // 
            this.mnuResetCaptureCardCounter.Name = "mnuResetCaptureCardCounter";
            resources.ApplyResources(this.mnuResetCaptureCardCounter, "mnuResetCaptureCardCounter");
            this.mnuResetCaptureCardCounter.Click += new System.EventHandler(this.mnuResetCaptureCardCounter_Click);
            // 
            // mnuValidatorHighSecurity
            // 
            this.mnuValidatorHighSecurity.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuEnableValidatorHighSecurity,
            this.mnuDisableValidatorHighSecurity});
            this.mnuValidatorHighSecurity.Name = "mnuValidatorHighSecurity";
            resources.ApplyResources(this.mnuValidatorHighSecurity, "mnuValidatorHighSecurity");
            // 
            // mnuEnableValidatorHighSecurity
            // 
            this.mnuEnableValidatorHighSecurity.Name = "mnuEnableValidatorHighSecurity";
            resources.ApplyResources(this.mnuEnableValidatorHighSecurity, "mnuEnableValidatorHighSecurity");
            this.mnuEnableValidatorHighSecurity.Click += new System.EventHandler(this.mnuEnableValidatorHighSecurity_Click);
            // 
            // mnuDisableValidatorHighSecurity
            // 
            this.mnuDisableValidatorHighSecurity.Name = "mnuDisableValidatorHighSecurity";
            resources.ApplyResources(this.mnuDisableValidatorHighSecurity, "mnuDisableValidatorHighSecurity");
            this.mnuDisableValidatorHighSecurity.Click += new System.EventHandler(this.mnuDisableValidatorHighSecurity_Click);
            // 
            // mnuResetEKLZCounter
            // 
            this.mnuResetEKLZCounter.Name = "mnuResetEKLZCounter";
            resources.ApplyResources(this.mnuResetEKLZCounter, "mnuResetEKLZCounter");
            this.mnuResetEKLZCounter.Click += new System.EventHandler(this.mnuResetEKLZCounter_Click);
            // 
            // mnuRequestValidatorFile
            // 
            this.mnuRequestValidatorFile.Name = "mnuRequestValidatorFile";
            resources.ApplyResources(this.mnuRequestValidatorFile, "mnuRequestValidatorFile");
            this.mnuRequestValidatorFile.Click += new System.EventHandler(this.requestValidatorFile_Click);
            // 
            // mnuRequestPrioritiesrFile
            // 
            this.mnuRequestPrioritiesrFile.Name = "mnuRequestPrioritiesrFile";
            resources.ApplyResources(this.mnuRequestPrioritiesrFile, "mnuRequestPrioritiesrFile");
            this.mnuRequestPrioritiesrFile.Click += new System.EventHandler(this.requestPrioritiesFile_Click);
            // 
            // mnuDownloadValidator
            // 
            this.mnuDownloadValidator.Name = "mnuDownloadValidator";
            resources.ApplyResources(this.mnuDownloadValidator, "mnuDownloadValidator");
            this.mnuDownloadValidator.Click += new System.EventHandler(this.downloadValidatorMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // sendProfileLater
            // 
            this.sendProfileLater.Name = "sendProfileLater";
            resources.ApplyResources(this.sendProfileLater, "sendProfileLater");
            this.sendProfileLater.Click += new System.EventHandler(this.sendProfileLater_Click);
            // 
            // sendAdvertLater
            // 
            this.sendAdvertLater.Name = "sendAdvertLater";
            resources.ApplyResources(this.sendAdvertLater, "sendAdvertLater");
            this.sendAdvertLater.Click += new System.EventHandler(this.sendAdvertLater_Click);
            // 
            // sendUpdateLater
            // 
            this.sendUpdateLater.Name = "sendUpdateLater";
            resources.ApplyResources(this.sendUpdateLater, "sendUpdateLater");
            this.sendUpdateLater.Click += new System.EventHandler(this.sendUpdateLater_Click);
            // 
            // laterBottomSeparator
            // 
            this.laterBottomSeparator.Name = "laterBottomSeparator";
            resources.ApplyResources(this.laterBottomSeparator, "laterBottomSeparator");
            // 
            // updateOffToolStripMenuItem
            // 
            this.updateOffToolStripMenuItem.Name = "updateOffToolStripMenuItem";
            resources.ApplyResources(this.updateOffToolStripMenuItem, "updateOffToolStripMenuItem");
            this.updateOffToolStripMenuItem.Click += new System.EventHandler(this.updateOffToolStripMenuItem_Click);
            // 
            // updateOnToolStripMenuItem
            // 
            this.updateOnToolStripMenuItem.Name = "updateOnToolStripMenuItem";
            resources.ApplyResources(this.updateOnToolStripMenuItem, "updateOnToolStripMenuItem");
            this.updateOnToolStripMenuItem.Click += new System.EventHandler(this.updateOnToolStripMenuItem_Click);
            // 
            // blockCheatedPaymentsMenuItem
            // 
            this.blockCheatedPaymentsMenuItem.Name = "blockCheatedPaymentsMenuItem";
            resources.ApplyResources(this.blockCheatedPaymentsMenuItem, "blockCheatedPaymentsMenuItem");
            this.blockCheatedPaymentsMenuItem.Click += new System.EventHandler(this.blockUnblockCheatedPaymentsMenuItem_Click);
            // 
            // unblockCheatedPaymentsMenuItem
            // 
            this.unblockCheatedPaymentsMenuItem.Name = "unblockCheatedPaymentsMenuItem";
            resources.ApplyResources(this.unblockCheatedPaymentsMenuItem, "unblockCheatedPaymentsMenuItem");
            this.unblockCheatedPaymentsMenuItem.Click += new System.EventHandler(this.blockUnblockCheatedPaymentsMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // unblockPreprocMenuItem
            // 
            this.unblockPreprocMenuItem.Name = "unblockPreprocMenuItem";
            resources.ApplyResources(this.unblockPreprocMenuItem, "unblockPreprocMenuItem");
            this.unblockPreprocMenuItem.Click += new System.EventHandler(this.blockPreprocMenuItem_Click);
            // 
            // blockPreprocMenuItem
            // 
            this.blockPreprocMenuItem.Name = "blockPreprocMenuItem";
            resources.ApplyResources(this.blockPreprocMenuItem, "blockPreprocMenuItem");
            this.blockPreprocMenuItem.Click += new System.EventHandler(this.blockPreprocMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // manageCommandsMenuItem
            // 
            this.manageCommandsMenuItem.Name = "manageCommandsMenuItem";
            resources.ApplyResources(this.manageCommandsMenuItem, "manageCommandsMenuItem");
            this.manageCommandsMenuItem.Click += new System.EventHandler(this.manageCommandsMenuItem_Click);
            // 
            // manageLogsMenuItem
            // 
            this.manageLogsMenuItem.Name = "manageLogsMenuItem";
            resources.ApplyResources(this.manageLogsMenuItem, "manageLogsMenuItem");
            this.manageLogsMenuItem.Click += new System.EventHandler(this.manageLogsMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // retryAllMenuItem
            // 
            this.retryAllMenuItem.Name = "retryAllMenuItem";
            resources.ApplyResources(this.retryAllMenuItem, "retryAllMenuItem");
            this.retryAllMenuItem.Click += new System.EventHandler(this.retryAllMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // cancelTasksMenuItem
            // 
            this.cancelTasksMenuItem.Name = "cancelTasksMenuItem";
            resources.ApplyResources(this.cancelTasksMenuItem, "cancelTasksMenuItem");
            this.cancelTasksMenuItem.Click += new System.EventHandler(this.cancelTasksMenuItem_Click);
            // 
            // fillPanel
            // 
            this.fillPanel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.fillPanel, "fillPanel");
            this.fillPanel.Name = "fillPanel";
            this.fillPanel.Click += new System.EventHandler(this.fillPanel_Click);
            // 
            // administrateHeaderGroup
            // 
            resources.ApplyResources(this.administrateHeaderGroup, "administrateHeaderGroup");
            this.administrateHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup5});
            this.administrateHeaderGroup.Collapsed = true;
            this.administrateHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ButtonAlternate;
            this.administrateHeaderGroup.HeaderVisibleSecondary = false;
            this.administrateHeaderGroup.Name = "administrateHeaderGroup";
            this.administrateHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.administrateHeaderGroup.Panel.Controls.Add(this.blackListButton);
            this.administrateHeaderGroup.Panel.Controls.Add(this.terminalsWorkTimeButton);
            this.administrateHeaderGroup.Panel.Controls.Add(this.phoneWhiteListButton);
            this.administrateHeaderGroup.Panel.Controls.Add(this.serverFilesButton);
            this.administrateHeaderGroup.Panel.Controls.Add(this.applyLaterCommandsButton);
            this.administrateHeaderGroup.Panel.Controls.Add(this.serverLogsButton);
            this.administrateHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.Black;
            this.administrateHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.Black;
            this.administrateHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Yellow;
            this.administrateHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.White;
            this.administrateHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.administrateHeaderGroup.ValuesPrimary.Heading = resources.GetString("administrateHeaderGroup.ValuesPrimary.Heading");
            this.administrateHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("administrateHeaderGroup.ValuesPrimary.Image")));
            // 
            // buttonSpecHeaderGroup5
            // 
            resources.ApplyResources(this.buttonSpecHeaderGroup5, "buttonSpecHeaderGroup5");
            this.buttonSpecHeaderGroup5.UniqueName = "1E7D1B2E87634B82BF9B6B41C7CAD708";
            // 
            // blackListButton
            // 
            resources.ApplyResources(this.blackListButton, "blackListButton");
            this.blackListButton.Name = "blackListButton";
            this.blackListButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.blackListButton.Values.Text = resources.GetString("blackListButton.Values.Text");
            this.blackListButton.Click += new System.EventHandler(this.blackListButton_Click);
            // 
            // terminalsWorkTimeButton
            // 
            resources.ApplyResources(this.terminalsWorkTimeButton, "terminalsWorkTimeButton");
            this.terminalsWorkTimeButton.Name = "terminalsWorkTimeButton";
            this.terminalsWorkTimeButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.terminalsWorkTimeButton.Values.Text = resources.GetString("terminalsWorkTimeButton.Values.Text");
            this.terminalsWorkTimeButton.Click += new System.EventHandler(this.terminalsWorkTimeButton_Click);
            // 
            // phoneWhiteListButton
            // 
            resources.ApplyResources(this.phoneWhiteListButton, "phoneWhiteListButton");
            this.phoneWhiteListButton.Name = "phoneWhiteListButton";
            this.phoneWhiteListButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.phoneWhiteListButton.Values.Text = resources.GetString("phoneWhiteListButton.Values.Text");
            this.phoneWhiteListButton.Click += new System.EventHandler(this.phoneWhiteListButton_Click);
            // 
            // serverFilesButton
            // 
            resources.ApplyResources(this.serverFilesButton, "serverFilesButton");
            this.serverFilesButton.Name = "serverFilesButton";
            this.serverFilesButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.serverFilesButton.Values.Text = resources.GetString("serverFilesButton.Values.Text");
            this.serverFilesButton.Click += new System.EventHandler(this.serverFilesButton_Click);
            // 
            // applyLaterCommandsButton
            // 
            resources.ApplyResources(this.applyLaterCommandsButton, "applyLaterCommandsButton");
            this.applyLaterCommandsButton.Name = "applyLaterCommandsButton";
            this.applyLaterCommandsButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.applyLaterCommandsButton.Values.Text = resources.GetString("applyLaterCommandsButton.Values.Text");
            this.applyLaterCommandsButton.Click += new System.EventHandler(this.applyLaterCommandsButton_Click);
            // 
            // serverLogsButton
            // 
            resources.ApplyResources(this.serverLogsButton, "serverLogsButton");
            this.serverLogsButton.Name = "serverLogsButton";
            this.serverLogsButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.serverLogsButton.Values.Text = resources.GetString("serverLogsButton.Values.Text");
            this.serverLogsButton.Click += new System.EventHandler(this.serverLogsButton_Click);
            // 
            // statisticHeaderGroup
            // 
            resources.ApplyResources(this.statisticHeaderGroup, "statisticHeaderGroup");
            this.statisticHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup4});
            this.statisticHeaderGroup.Collapsed = true;
            this.statisticHeaderGroup.HeaderVisibleSecondary = false;
            this.statisticHeaderGroup.Name = "statisticHeaderGroup";
            this.statisticHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.statisticHeaderGroup.Panel.Controls.Add(this.statisticDataTable);
            resources.ApplyResources(this.statisticHeaderGroup.Panel, "statisticHeaderGroup.Panel");
            this.statisticHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Yellow;
            this.statisticHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.White;
            this.statisticHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.statisticHeaderGroup.ValuesPrimary.Heading = resources.GetString("statisticHeaderGroup.ValuesPrimary.Heading");
            this.statisticHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("statisticHeaderGroup.ValuesPrimary.Image")));
            // 
            // buttonSpecHeaderGroup4
            // 
            resources.ApplyResources(this.buttonSpecHeaderGroup4, "buttonSpecHeaderGroup4");
            this.buttonSpecHeaderGroup4.UniqueName = "E426774C3CF0472B17A2C161120D5100";
            // 
            // statisticDataTable
            // 
            this.statisticDataTable.AllowRMBSelection = true;
            this.statisticDataTable.BorderColor = System.Drawing.Color.Black;
            this.statisticDataTable.ColumnModel = this.statisticColumnModel;
            this.statisticDataTable.DataMember = null;
            this.statisticDataTable.DataSourceColumnBinder = dataSourceColumnBinder2;
            resources.ApplyResources(this.statisticDataTable, "statisticDataTable");
            dragDropRenderer2.ForeColor = System.Drawing.Color.Red;
            this.statisticDataTable.DragDropRenderer = dragDropRenderer2;
            this.statisticDataTable.FileNameSettings = null;
            this.statisticDataTable.GridLinesContrainedToData = false;
            this.statisticDataTable.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.statisticDataTable.Name = "statisticDataTable";
            this.statisticDataTable.UnfocusedBorderColor = System.Drawing.Color.Black;
            // 
            // statisticColumnModel
            // 
            this.statisticColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.parameterColumn,
            this.valueColumn});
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
            this.valueColumn.Sortable = false;
            resources.ApplyResources(this.valueColumn, "valueColumn");
            // 
            // infoHeaderGroup
            // 
            resources.ApplyResources(this.infoHeaderGroup, "infoHeaderGroup");
            this.infoHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup3});
            this.infoHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ButtonAlternate;
            this.infoHeaderGroup.HeaderVisibleSecondary = false;
            this.infoHeaderGroup.Name = "infoHeaderGroup";
            this.infoHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.infoHeaderGroup.Panel.Controls.Add(this.noteDataTextBox);
            this.infoHeaderGroup.Panel.Controls.Add(this.TerminalInfoButton);
            this.infoHeaderGroup.Panel.Controls.Add(this.deviceTable);
            this.infoHeaderGroup.Panel.Controls.Add(this.profileNameTextBox);
            this.infoHeaderGroup.Panel.Controls.Add(kryptonLabel2);
            this.infoHeaderGroup.Panel.Controls.Add(this.protocolVersionTextBox);
            this.infoHeaderGroup.Panel.Controls.Add(protocolVersionLabel);
            this.infoHeaderGroup.Panel.Controls.Add(printerStateLabel);
            this.infoHeaderGroup.Panel.Controls.Add(this.commentDetailTextBox);
            this.infoHeaderGroup.Panel.Controls.Add(this.commentDetailLabel);
            this.infoHeaderGroup.Panel.Controls.Add(this.addressDetailTextBox);
            this.infoHeaderGroup.Panel.Controls.Add(this.addressDetailLabel);
            this.infoHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.infoHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.infoHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Yellow;
            this.infoHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.White;
            this.infoHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.infoHeaderGroup.ValuesPrimary.Heading = resources.GetString("infoHeaderGroup.ValuesPrimary.Heading");
            this.infoHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("infoHeaderGroup.ValuesPrimary.Image")));
            // 
            // buttonSpecHeaderGroup3
            // 
            resources.ApplyResources(this.buttonSpecHeaderGroup3, "buttonSpecHeaderGroup3");
            this.buttonSpecHeaderGroup3.UniqueName = "FBF3FDB6A88B4324BCB202CF1FB96526";
            // 
            // noteDataTextBox
            // 
            resources.ApplyResources(this.noteDataTextBox, "noteDataTextBox");
            this.noteDataTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.noteDataTextBox.Name = "noteDataTextBox";
            this.noteDataTextBox.ReadOnly = true;
            // 
            // TerminalInfoButton
            // 
            resources.ApplyResources(this.TerminalInfoButton, "TerminalInfoButton");
            this.TerminalInfoButton.Name = "TerminalInfoButton";
            this.TerminalInfoButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.TerminalInfoButton.Values.Text = resources.GetString("TerminalInfoButton.Values.Text");
            this.TerminalInfoButton.Click += new System.EventHandler(this.TerminalInfoButton_Click);
            // 
            // deviceTable
            // 
            resources.ApplyResources(this.deviceTable, "deviceTable");
            this.deviceTable.BorderColor = System.Drawing.Color.Black;
            this.deviceTable.ColumnModel = this.deviceColumnModel;
            this.deviceTable.ContextMenuStrip = this.contextDeviceMenuStrip;
            this.deviceTable.DataMember = null;
            this.deviceTable.DataSourceColumnBinder = dataSourceColumnBinder3;
            dragDropRenderer3.ForeColor = System.Drawing.Color.Red;
            this.deviceTable.DragDropRenderer = dragDropRenderer3;
            this.deviceTable.EnableHeaderContextMenu = false;
            this.deviceTable.EnableToolTips = true;
            this.deviceTable.ExtraRowHeight = 4;
            this.deviceTable.FileNameSettings = null;
            this.deviceTable.FullRowSelect = true;
            this.deviceTable.GridLines = XPTable.Models.GridLines.Both;
            this.deviceTable.GridLinesContrainedToData = false;
            this.deviceTable.GridLineStyle = XPTable.Models.GridLineStyle.Dotted;
            this.deviceTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.deviceTable.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.deviceTable.MultiSelect = true;
            this.deviceTable.Name = "deviceTable";
            this.deviceTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.deviceTable.TableModel = null;
            this.deviceTable.ToolTipAutomaticDelay = 100;
            this.deviceTable.ToolTipAutoPopDelay = 10000;
            this.deviceTable.ToolTipInitialDelay = 100;
            this.deviceTable.UnfocusedBorderColor = System.Drawing.Color.Black;
            // 
            // deviceColumnModel
            // 
            this.deviceColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.deviceImageColumn,
            this.deviceMessageColumn,
            this.deviceErrorColumn});
            // 
            // deviceImageColumn
            // 
            this.deviceImageColumn.DrawText = false;
            this.deviceImageColumn.IsTextTrimmed = false;
            this.deviceImageColumn.Resizable = false;
            this.deviceImageColumn.Sortable = false;
            resources.ApplyResources(this.deviceImageColumn, "deviceImageColumn");
            // 
            // deviceMessageColumn
            // 
            this.deviceMessageColumn.Editable = false;
            this.deviceMessageColumn.IsTextTrimmed = false;
            this.deviceMessageColumn.Sortable = false;
            resources.ApplyResources(this.deviceMessageColumn, "deviceMessageColumn");
            // 
            // deviceErrorColumn
            // 
            this.deviceErrorColumn.Editable = false;
            this.deviceErrorColumn.IsTextTrimmed = false;
            this.deviceErrorColumn.Sortable = false;
            resources.ApplyResources(this.deviceErrorColumn, "deviceErrorColumn");
            // 
            // contextDeviceMenuStrip
            // 
            resources.ApplyResources(this.contextDeviceMenuStrip, "contextDeviceMenuStrip");
            this.contextDeviceMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deviceDeleteMenuItem});
            this.contextDeviceMenuStrip.Name = "contextDeviceMenuStrip";
            // 
            // deviceDeleteMenuItem
            // 
            this.deviceDeleteMenuItem.Name = "deviceDeleteMenuItem";
            resources.ApplyResources(this.deviceDeleteMenuItem, "deviceDeleteMenuItem");
            this.deviceDeleteMenuItem.Click += new System.EventHandler(this.deviceDeleteMenuItem_Click);
            // 
            // profileNameTextBox
            // 
            resources.ApplyResources(this.profileNameTextBox, "profileNameTextBox");
            this.profileNameTextBox.Name = "profileNameTextBox";
            this.profileNameTextBox.ReadOnly = true;
            // 
            // kryptonLabel2
            // 
            resources.ApplyResources(kryptonLabel2, "kryptonLabel2");
            kryptonLabel2.Name = "kryptonLabel2";
            kryptonLabel2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            kryptonLabel2.TabStop = false;
            kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
            // 
            // protocolVersionTextBox
            // 
            resources.ApplyResources(this.protocolVersionTextBox, "protocolVersionTextBox");
            this.protocolVersionTextBox.Name = "protocolVersionTextBox";
            this.protocolVersionTextBox.ReadOnly = true;
            // 
            // protocolVersionLabel
            // 
            resources.ApplyResources(protocolVersionLabel, "protocolVersionLabel");
            protocolVersionLabel.Name = "protocolVersionLabel";
            protocolVersionLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            protocolVersionLabel.TabStop = false;
            protocolVersionLabel.Values.Text = resources.GetString("protocolVersionLabel.Values.Text");
            // 
            // printerStateLabel
            // 
            resources.ApplyResources(printerStateLabel, "printerStateLabel");
            printerStateLabel.Name = "printerStateLabel";
            printerStateLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            printerStateLabel.TabStop = false;
            printerStateLabel.Values.Text = resources.GetString("printerStateLabel.Values.Text");
            // 
            // commentDetailTextBox
            // 
            resources.ApplyResources(this.commentDetailTextBox, "commentDetailTextBox");
            this.commentDetailTextBox.Name = "commentDetailTextBox";
            this.commentDetailTextBox.ReadOnly = true;
            // 
            // commentDetailLabel
            // 
            resources.ApplyResources(this.commentDetailLabel, "commentDetailLabel");
            this.commentDetailLabel.Name = "commentDetailLabel";
            this.commentDetailLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.commentDetailLabel.TabStop = false;
            this.commentDetailLabel.Values.Text = resources.GetString("commentDetailLabel.Values.Text");
            // 
            // addressDetailTextBox
            // 
            resources.ApplyResources(this.addressDetailTextBox, "addressDetailTextBox");
            this.addressDetailTextBox.Name = "addressDetailTextBox";
            this.addressDetailTextBox.ReadOnly = true;
            // 
            // addressDetailLabel
            // 
            resources.ApplyResources(this.addressDetailLabel, "addressDetailLabel");
            this.addressDetailLabel.Name = "addressDetailLabel";
            this.addressDetailLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.addressDetailLabel.TabStop = false;
            this.addressDetailLabel.Values.Text = resources.GetString("addressDetailLabel.Values.Text");
            // 
            // actionsHeaderGroup
            // 
            resources.ApplyResources(this.actionsHeaderGroup, "actionsHeaderGroup");
            this.actionsHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup2});
            this.actionsHeaderGroup.HeaderVisibleSecondary = false;
            this.actionsHeaderGroup.Name = "actionsHeaderGroup";
            this.actionsHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.actionsHeaderGroup.Panel.Controls.Add(this.viewDeviceErrorsButton);
            this.actionsHeaderGroup.Panel.Controls.Add(this.viewFiscalReportsButton);
            this.actionsHeaderGroup.Panel.Controls.Add(this.addTerminalButton);
            this.actionsHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Yellow;
            this.actionsHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.White;
            this.actionsHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.actionsHeaderGroup.ValuesPrimary.Heading = resources.GetString("actionsHeaderGroup.ValuesPrimary.Heading");
            this.actionsHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("actionsHeaderGroup.ValuesPrimary.Image")));
            // 
            // buttonSpecHeaderGroup2
            // 
            resources.ApplyResources(this.buttonSpecHeaderGroup2, "buttonSpecHeaderGroup2");
            this.buttonSpecHeaderGroup2.UniqueName = "346C058ED91A42760E809874DB332513";
            // 
            // viewDeviceErrorsButton
            // 
            resources.ApplyResources(this.viewDeviceErrorsButton, "viewDeviceErrorsButton");
            this.viewDeviceErrorsButton.Name = "viewDeviceErrorsButton";
            this.viewDeviceErrorsButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.viewDeviceErrorsButton.Values.Text = resources.GetString("viewDeviceErrorsButton.Values.Text");
            this.viewDeviceErrorsButton.Click += new System.EventHandler(this.viewDeviceErrorsButton_Click);
            // 
            // viewFiscalReportsButton
            // 
            resources.ApplyResources(this.viewFiscalReportsButton, "viewFiscalReportsButton");
            this.viewFiscalReportsButton.Name = "viewFiscalReportsButton";
            this.viewFiscalReportsButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.viewFiscalReportsButton.Values.Text = resources.GetString("viewFiscalReportsButton.Values.Text");
            this.viewFiscalReportsButton.Click += new System.EventHandler(this.viewFiscalReportsButton_Click);
            // 
            // addTerminalButton
            // 
            resources.ApplyResources(this.addTerminalButton, "addTerminalButton");
            this.addTerminalButton.Name = "addTerminalButton";
            this.addTerminalButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.addTerminalButton.Values.Text = resources.GetString("addTerminalButton.Values.Text");
            this.addTerminalButton.Click += new System.EventHandler(this.addTerminalButton_Click);
            // 
            // filterHeaderGroup
            // 
            resources.ApplyResources(this.filterHeaderGroup, "filterHeaderGroup");
            this.filterHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup1});
            this.filterHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ButtonAlternate;
            this.filterHeaderGroup.HeaderVisibleSecondary = false;
            this.filterHeaderGroup.Name = "filterHeaderGroup";
            this.filterHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.filterHeaderGroup.Panel.Controls.Add(this.splitContainer3);
            this.filterHeaderGroup.Panel.Controls.Add(this.splitContainer1);
            this.filterHeaderGroup.Panel.Controls.Add(this.extendedFilterButton);
            this.filterHeaderGroup.Panel.Controls.Add(this.firstLetterButton);
            this.filterHeaderGroup.Panel.Controls.Add(this.terminalSearchGoButton);
            this.filterHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.filterHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Yellow;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.White;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.filterHeaderGroup.ValuesPrimary.Heading = resources.GetString("filterHeaderGroup.ValuesPrimary.Heading");
            this.filterHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("filterHeaderGroup.ValuesPrimary.Image")));
            // 
            // buttonSpecHeaderGroup1
            // 
            resources.ApplyResources(this.buttonSpecHeaderGroup1, "buttonSpecHeaderGroup1");
            this.buttonSpecHeaderGroup1.UniqueName = "D1AA485D4490441A16B00FDCD4B6F32E";
            // 
            // splitContainer3
            // 
            resources.ApplyResources(this.splitContainer3, "splitContainer3");
            this.splitContainer3.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.terminalSearchTextBox);
            this.splitContainer3.Panel1.Controls.Add(kryptonLabel1);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.filterGoButton);
            // 
            // terminalSearchTextBox
            // 
            resources.ApplyResources(this.terminalSearchTextBox, "terminalSearchTextBox");
            this.terminalSearchTextBox.Name = "terminalSearchTextBox";
            this.terminalSearchTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.terminalSearchTextBox_KeyUp);
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(kryptonLabel1, "kryptonLabel1");
            kryptonLabel1.Name = "kryptonLabel1";
            kryptonLabel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            kryptonLabel1.TabStop = false;
            kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // filterGoButton
            // 
            resources.ApplyResources(this.filterGoButton, "filterGoButton");
            this.filterGoButton.BackgroundImage = global::Elvilix.PaymentProcessing.MonitoringClient.Properties.Resources.Go;
            this.filterGoButton.Name = "filterGoButton";
            this.filterGoButton.UseVisualStyleBackColor = true;
            this.filterGoButton.Click += new System.EventHandler(this.filterGoButton_Click);
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.viewProblemTerminalsCheck);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.viewDeletedTerminalsCheck);
            // 
            // viewProblemTerminalsCheck
            // 
            resources.ApplyResources(this.viewProblemTerminalsCheck, "viewProblemTerminalsCheck");
            this.viewProblemTerminalsCheck.Name = "viewProblemTerminalsCheck";
            this.viewProblemTerminalsCheck.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.viewProblemTerminalsCheck.Values.Text = resources.GetString("viewProblemTerminalsCheck.Values.Text");
            this.viewProblemTerminalsCheck.Click += new System.EventHandler(this.viewProblemTerminalsCheck_Click);
            // 
            // viewDeletedTerminalsCheck
            // 
            resources.ApplyResources(this.viewDeletedTerminalsCheck, "viewDeletedTerminalsCheck");
            this.viewDeletedTerminalsCheck.Name = "viewDeletedTerminalsCheck";
            this.viewDeletedTerminalsCheck.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.viewDeletedTerminalsCheck.Values.Text = resources.GetString("viewDeletedTerminalsCheck.Values.Text");
            this.viewDeletedTerminalsCheck.Click += new System.EventHandler(this.viewDeletedTerminalsCheck_Click);
            // 
            // extendedFilterButton
            // 
            resources.ApplyResources(this.extendedFilterButton, "extendedFilterButton");
            this.extendedFilterButton.Name = "extendedFilterButton";
            this.extendedFilterButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.extendedFilterButton.Values.Text = resources.GetString("extendedFilterButton.Values.Text");
            this.extendedFilterButton.Click += new System.EventHandler(this.extendedFilterButton_Click);
            // 
            // firstLetterButton
            // 
            resources.ApplyResources(this.firstLetterButton, "firstLetterButton");
            this.firstLetterButton.Name = "firstLetterButton";
            this.firstLetterButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.firstLetterButton.Values.Text = resources.GetString("firstLetterButton.Values.Text");
            this.firstLetterButton.Click += new System.EventHandler(this.firstLetterButton_Click);
            // 
            // terminalSearchGoButton
            // 
            resources.ApplyResources(this.terminalSearchGoButton, "terminalSearchGoButton");
            this.terminalSearchGoButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.BreadCrumb;
            this.terminalSearchGoButton.Name = "terminalSearchGoButton";
            this.terminalSearchGoButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.terminalSearchGoButton.Values.Image = global::Elvilix.PaymentProcessing.MonitoringClient.Properties.Resources.Go;
            this.terminalSearchGoButton.Values.Text = resources.GetString("terminalSearchGoButton.Values.Text");
            this.terminalSearchGoButton.Click += new System.EventHandler(this.terminalSearchGoButton_Click);
            // 
            // error2ImageColumn
            // 
            this.error2ImageColumn.DrawText = false;
            this.error2ImageColumn.IsTextTrimmed = false;
            this.error2ImageColumn.Resizable = false;
            resources.ApplyResources(this.error2ImageColumn, "error2ImageColumn");
            // 
            // error2DateColumn
            // 
            resources.ApplyResources(this.error2DateColumn, "error2DateColumn");
            this.error2DateColumn.Editable = false;
            this.error2DateColumn.IsTextTrimmed = false;
            this.error2DateColumn.ShowDropDownButton = false;
            // 
            // groupMenuStrip
            // 
            resources.ApplyResources(this.groupMenuStrip, "groupMenuStrip");
            this.groupMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addGroupMenuItem,
            this.addErrorGroupMenuItem,
            this.addFilterGroupMenuItem,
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
            // addErrorGroupMenuItem
            // 
            this.addErrorGroupMenuItem.Name = "addErrorGroupMenuItem";
            resources.ApplyResources(this.addErrorGroupMenuItem, "addErrorGroupMenuItem");
            this.addErrorGroupMenuItem.Click += new System.EventHandler(this.addErrorGroupMenuItem_Click);
            // 
            // addFilterGroupMenuItem
            // 
            this.addFilterGroupMenuItem.Name = "addFilterGroupMenuItem";
            resources.ApplyResources(this.addFilterGroupMenuItem, "addFilterGroupMenuItem");
            this.addFilterGroupMenuItem.Click += new System.EventHandler(this.addFilterGroupMenuItem_Click);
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
            // bottomMostPanel
            // 
            this.bottomMostPanel.Controls.Add(this.sideBarContainer);
            resources.ApplyResources(this.bottomMostPanel, "bottomMostPanel");
            this.bottomMostPanel.Name = "bottomMostPanel";
            // 
            // TerminalsMonitoringTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "TerminalsMonitoringTab";
            this.Load += new System.EventHandler(this.TerminalsMonitoringTab_Load);
      
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).EndInit();
            this.sideBarContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).EndInit();
            this.sideBarContainer.Panel2.ResumeLayout(false);
            this.sideBarContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).EndInit();
            this.sideBarContainer.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPageAll.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.infoMenuStrip.ResumeLayout(false);
            this.tasksMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.administrateHeaderGroup.Panel)).EndInit();
            this.administrateHeaderGroup.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.administrateHeaderGroup)).EndInit();
            this.administrateHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statisticHeaderGroup.Panel)).EndInit();
            this.statisticHeaderGroup.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statisticHeaderGroup)).EndInit();
            this.statisticHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statisticDataTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.infoHeaderGroup.Panel)).EndInit();
            this.infoHeaderGroup.Panel.ResumeLayout(false);
            this.infoHeaderGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infoHeaderGroup)).EndInit();
            this.infoHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.deviceTable)).EndInit();
            this.contextDeviceMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup.Panel)).EndInit();
            this.actionsHeaderGroup.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).EndInit();
            this.actionsHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup.Panel)).EndInit();
            this.filterHeaderGroup.Panel.ResumeLayout(false);
            this.filterHeaderGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup)).EndInit();
            this.filterHeaderGroup.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
            this.bottomMostPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

}
