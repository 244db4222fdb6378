namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public partial class PaymentsViewTab
    {
        private System.Windows.Forms.ToolStripSeparator exportToolStripSeparator;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaymentsViewTab));
            XPTable.Models.DataSourceColumnBinder dataTable_DataSourceColumnBinder = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dataTable_DragDropRenderer = new XPTable.Renderers.DragDropRenderer();
            this.sideBarSplitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.dataTable = new XPDataTable.XPDataTable();
            this.dataColumnModel = new XPTable.Models.ColumnModel();
            this.numberColumn = new XPTable.Models.TextColumn();
            this.subdealerNameColumn = new XPTable.Models.TextColumn();
            this.nameColumn = new XPTable.Models.TextColumn();
            this.terminalIDColumn = new XPTable.Models.NumberColumn();
            this.euroIDColumn = new XPTable.Models.TextColumn();
            this.paymentDateTimeColumn = new XPTable.Models.DateTimeColumn();
            this.paymentDateTimeColumn2 = new XPTable.Models.DateTimeColumn();
            this.accountColumn = new XPTable.Models.TextColumn();
            this.operatorColumn = new XPTable.Models.TextColumn();
            this.amountAllColumn = new XPTable.Models.TextColumn();
            this.origAmountColumn = new XPTable.Models.TextColumn();
            this.amountColumn = new XPTable.Models.TextColumn();
            this.amountFromSubdealer = new XPTable.Models.TextColumn();
            this.paybackAmountColumn = new XPTable.Models.TextColumn();
            this.currencyColumn = new XPTable.Models.TextColumn();
            this.sessionMonitoringColumn = new XPTable.Models.TextColumn();
            this.sessionColumn = new XPTable.Models.TextColumn();
            this.sessionFinalColumn = new XPTable.Models.TextColumn();
            this.processingTypeColumn = new XPTable.Models.TextColumn();
            this.statusColumn = new XPTable.Models.TextColumn();
            this.errorColumn = new XPTable.Models.TextColumn();
            this.gateKeyIDColumn = new XPTable.Models.TextColumn();
            this.moduleColumn = new XPTable.Models.TextColumn();
            this.fiscalColumn = new XPTable.Models.ImageColumn();
            this.cardColumn = new XPTable.Models.ImageColumn();
            this.commentColumn = new XPTable.Models.ImageColumn();
            this.senderCardColumn = new XPTable.Models.TextColumn();
            this.cheatedColumn = new XPTable.Models.ImageColumn();
            this.cashBackColumn = new XPTable.Models.ImageColumn();
            this.validatorErrorsCollumn = new XPTable.Models.TextColumn();
            this.checkNumberTimeColumn = new XPTable.Models.TextColumn();
            this.paymentNotesColumn = new XPTable.Models.TextColumn();
            this.rejectedNotes = new XPTable.Models.TextColumn();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyCellToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.actionsStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.actionMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnDeletePayments = new System.Windows.Forms.ToolStripMenuItem();
            this.btnResurrectPayment = new System.Windows.Forms.ToolStripMenuItem();
            this.btnMassResurrect = new System.Windows.Forms.ToolStripMenuItem();
            this.btnNewPayment = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDeletePaymentsPS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnHandBilling = new System.Windows.Forms.ToolStripMenuItem();
            this.btnRefund = new System.Windows.Forms.ToolStripMenuItem();
            this.btnClaims = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnExportAll = new System.Windows.Forms.ToolStripMenuItem();
            this.importPaymentsSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.btnImportPayments = new System.Windows.Forms.ToolStripMenuItem();
            this.btnImportRegistry = new System.Windows.Forms.ToolStripMenuItem();
            this.btnConfirmImportedPayments = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.confirmPaymentPanel = new System.Windows.Forms.Panel();
            this.paymentInfoHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup4 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            noteDataTextBox = new System.Windows.Forms.TextBox();
            errorDescriptionTextBox = new System.Windows.Forms.TextBox();
            ComponentFactory.Krypton.Toolkit.KryptonLabel errorDescriptionLabel;
            errorDescriptionLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.actionsHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup3 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.actionButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.summaryHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.paybackTextBox = new System.Windows.Forms.TextBox();
            this.paybackAmountLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comissionAmountTextBox = new System.Windows.Forms.TextBox();
            ComponentFactory.Krypton.Toolkit.KryptonLabel comissionAmountLabel;
            comissionAmountLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.enrolledAmountSummaryTextBox = new System.Windows.Forms.TextBox();
            this.acceptedAmountSummaryTextBox = new System.Windows.Forms.TextBox();
            this.paymentsTotalSummaryTextBox = new System.Windows.Forms.TextBox();
            ComponentFactory.Krypton.Toolkit.KryptonLabel enrolledAmountSummaryLabel;
            enrolledAmountSummaryLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ComponentFactory.Krypton.Toolkit.KryptonLabel acceptedAmountSummaryLabel;
            acceptedAmountSummaryLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ComponentFactory.Krypton.Toolkit.KryptonLabel paymentsTotalSummaryLabel;
            paymentsTotalSummaryLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.filterHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.goFilterButton = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
            kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.timeTypeComboBox = new System.Windows.Forms.ComboBox();
            this.paymentSearchComboBox = new System.Windows.Forms.ComboBox();
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
            kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.datePredefinedFilterBox = new System.Windows.Forms.ComboBox();
            this.extendedFilterButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.paymentCriteriaBox = new System.Windows.Forms.ComboBox();
            this.paymentFilterBox = new System.Windows.Forms.ComboBox();
            this.accountSearchTextBox = new System.Windows.Forms.TextBox();
            this.dateToFilterBox = new System.Windows.Forms.DateTimePicker();
            this.dateFromFilterBox = new System.Windows.Forms.DateTimePicker();
            this.selectTerminalsFilterButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.terminalFilterTextBox = new System.Windows.Forms.TextBox();
            ComponentFactory.Krypton.Toolkit.KryptonLabel dateToFilterLabel;
            dateToFilterLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ComponentFactory.Krypton.Toolkit.KryptonLabel dateFromFilterLabel;
            dateFromFilterLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ComponentFactory.Krypton.Toolkit.KryptonLabel dateRangeFilterLabel;
            dateRangeFilterLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.terminalFilterLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.notesColumnModel = new XPTable.Models.ColumnModel();
            this.nominalColumn = new XPTable.Models.TextColumn();
            this.noteNumberColumn = new XPTable.Models.TextColumn();
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.btnReturn = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarSplitContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarSplitContainer.Panel1)).BeginInit();
            this.sideBarSplitContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarSplitContainer.Panel2)).BeginInit();
            this.sideBarSplitContainer.Panel2.SuspendLayout();
            this.sideBarSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.actionMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paymentInfoHeaderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paymentInfoHeaderGroup.Panel)).BeginInit();
            this.paymentInfoHeaderGroup.Panel.SuspendLayout();
            this.paymentInfoHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup.Panel)).BeginInit();
            this.actionsHeaderGroup.Panel.SuspendLayout();
            this.actionsHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.summaryHeaderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.summaryHeaderGroup.Panel)).BeginInit();
            this.summaryHeaderGroup.Panel.SuspendLayout();
            this.summaryHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup.Panel)).BeginInit();
            this.filterHeaderGroup.Panel.SuspendLayout();
            this.filterHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
            this.bottomMostPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // sideBarSplitContainer
            // 
            this.sideBarSplitContainer.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.sideBarSplitContainer, "sideBarSplitContainer");
            this.sideBarSplitContainer.Name = "sideBarSplitContainer";
            // 
            // sideBarSplitContainer.Panel1
            // 
            this.sideBarSplitContainer.Panel1.Controls.Add(this.dataTable);
            this.sideBarSplitContainer.Panel1.Controls.Add(this.dataGridView);
            // 
            // sideBarSplitContainer.Panel2
            // 
            resources.ApplyResources(this.sideBarSplitContainer.Panel2, "sideBarSplitContainer.Panel2");
            this.sideBarSplitContainer.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            this.sideBarSplitContainer.Panel2.Controls.Add(this.confirmPaymentPanel);
            this.sideBarSplitContainer.Panel2.Controls.Add(this.paymentInfoHeaderGroup);
            this.sideBarSplitContainer.Panel2.Controls.Add(this.actionsHeaderGroup);
            this.sideBarSplitContainer.Panel2.Controls.Add(this.summaryHeaderGroup);
            this.sideBarSplitContainer.Panel2.Controls.Add(this.filterHeaderGroup);
            // 
            // dataTable
            // 
            this.dataTable.BorderColor = System.Drawing.Color.Black;
            this.dataTable.ColumnModel = this.dataColumnModel;
            this.dataTable.ContextMenuStrip = this.contextMenuStrip;
            this.dataTable.DataMember = null;
            this.dataTable.DataSourceColumnBinder = dataTable_DataSourceColumnBinder;
            resources.ApplyResources(this.dataTable, "dataTable");
            dataTable_DragDropRenderer.ForeColor = System.Drawing.Color.Red;
            this.dataTable.DragDropRenderer = dataTable_DragDropRenderer;
            this.dataTable.EnableHeaderContextMenu = false;
            this.dataTable.EnableToolTips = true;
            this.dataTable.ExtraRowHeight = 4;
            this.dataTable.FileNameSettings = null;
            this.dataTable.FullRowSelect = true;
            this.dataTable.GridLines = XPTable.Models.GridLines.Both;
            this.dataTable.GridLinesContrainedToData = false;
            this.dataTable.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.dataTable.HeaderAlignWithColumn = true;
            this.dataTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dataTable.IncludeHeaderInAutoWidth = false;
            this.dataTable.MultiSelect = true;
            this.dataTable.Name = "dataTable";
            this.dataTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.dataTable.TableModel = null;
            this.dataTable.ToolTipAutomaticDelay = 100;
            this.dataTable.ToolTipAutoPopDelay = 10000;
            this.dataTable.ToolTipInitialDelay = 100;
            this.dataTable.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.dataTable.CellGotFocus += new XPTable.Events.CellFocusEventHandler(this.dataTable_CellGotFocus);
            this.dataTable.CellClick += new XPTable.Events.CellMouseEventHandler(this.dataTable_CellClick);
            this.dataTable.EndSort += new XPTable.Events.ColumnEventHandler(this.dataTable_EndSort);
            this.dataTable.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.dataTable_SelectionChanged);
            // 
            // dataColumnModel
            // 
            this.dataColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.numberColumn,
            this.subdealerNameColumn,
            this.nameColumn,
            this.terminalIDColumn,
            this.euroIDColumn,
            this.paymentDateTimeColumn,
            this.paymentDateTimeColumn2,
            this.accountColumn,
            this.operatorColumn,
            this.amountAllColumn,
            this.origAmountColumn,
            this.amountColumn,
            this.amountFromSubdealer,
            this.paybackAmountColumn,
            this.currencyColumn,
            this.sessionMonitoringColumn,
            this.sessionColumn,
            this.sessionFinalColumn,
            this.processingTypeColumn,
            this.statusColumn,
            this.errorColumn,
            this.gateKeyIDColumn,
            this.moduleColumn,
            this.fiscalColumn,
            this.cardColumn,
            this.commentColumn,
            this.senderCardColumn,
            this.cheatedColumn,
            this.cashBackColumn,
            this.validatorErrorsCollumn,
            this.checkNumberTimeColumn,
            this.paymentNotesColumn,
            this.rejectedNotes});
            this.dataColumnModel.HeaderHeight = 30;
            // 
            // numberColumn
            // 
            this.numberColumn.Editable = false;
            this.numberColumn.IsTextTrimmed = false;
            this.numberColumn.Resizable = false;
            this.numberColumn.Selectable = false;
            this.numberColumn.Sortable = false;
            resources.ApplyResources(this.numberColumn, "numberColumn");
            // 
            // subdealerNameColumn
            // 
            this.subdealerNameColumn.Editable = false;
            this.subdealerNameColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.subdealerNameColumn, "subdealerNameColumn");
            // 
            // nameColumn
            // 
            this.nameColumn.Editable = false;
            this.nameColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.nameColumn, "nameColumn");
            // 
            // terminalIDColumn
            // 
            this.terminalIDColumn.Editable = false;
            this.terminalIDColumn.IsTextTrimmed = true;
            this.terminalIDColumn.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            resources.ApplyResources(this.terminalIDColumn, "terminalIDColumn");
            // 
            // euroIDColumn
            // 
            this.euroIDColumn.Editable = false;
            this.euroIDColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.euroIDColumn, "euroIDColumn");
            // 
            // paymentDateTimeColumn
            // 
            resources.ApplyResources(this.paymentDateTimeColumn, "paymentDateTimeColumn");
            this.paymentDateTimeColumn.IsTextTrimmed = true;
            this.paymentDateTimeColumn.ShowDropDownButton = false;
            // 
            // paymentDateTimeColumn2
            // 
            resources.ApplyResources(this.paymentDateTimeColumn2, "paymentDateTimeColumn2");
            this.paymentDateTimeColumn2.IsTextTrimmed = true;
            this.paymentDateTimeColumn2.ShowDropDownButton = false;
            // 
            // accountColumn
            // 
            this.accountColumn.Editable = false;
            this.accountColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.accountColumn, "accountColumn");
            // 
            // operatorColumn
            // 
            this.operatorColumn.Editable = false;
            this.operatorColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.operatorColumn, "operatorColumn");
            // 
            // amountAllColumn
            // 
            this.amountAllColumn.Editable = false;
            this.amountAllColumn.IsTextTrimmed = true;
            resources.ApplyResources(this.amountAllColumn, "amountAllColumn");
            // 
            // origAmountColumn
            // 
            this.origAmountColumn.Editable = false;
            this.origAmountColumn.IsTextTrimmed = true;
            resources.ApplyResources(this.origAmountColumn, "origAmountColumn");
            // 
            // amountColumn
            // 
            this.amountColumn.Editable = false;
            this.amountColumn.IsTextTrimmed = true;
            resources.ApplyResources(this.amountColumn, "amountColumn");
            // 
            // amountFromSubdealer
            // 
            this.amountFromSubdealer.Editable = false;
            this.amountFromSubdealer.IsTextTrimmed = true;
            resources.ApplyResources(this.amountFromSubdealer, "amountFromSubdealer");
            // 
            // paybackAmountColumn
            // 
            this.paybackAmountColumn.Editable = false;
            this.paybackAmountColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.paybackAmountColumn, "paybackAmountColumn");
            // 
            // currencyColumn
            // 
            this.currencyColumn.Editable = false;
            this.currencyColumn.IsTextTrimmed = true;
            resources.ApplyResources(this.currencyColumn, "currencyColumn");
            // 
            // sessionMonitoringColumn
            // 
            this.sessionMonitoringColumn.Editable = false;
            this.sessionMonitoringColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.sessionMonitoringColumn, "sessionMonitoringColumn");
            // 
            // sessionColumn
            // 
            this.sessionColumn.Editable = false;
            this.sessionColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.sessionColumn, "sessionColumn");
            // 
            // sessionFinalColumn
            // 
            this.sessionFinalColumn.Editable = false;
            this.sessionFinalColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.sessionFinalColumn, "sessionFinalColumn");
            // 
            // processingTypeColumn
            // 
            this.processingTypeColumn.Editable = false;
            this.processingTypeColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.processingTypeColumn, "processingTypeColumn");
            // 
            // statusColumn
            // 
            this.statusColumn.Editable = false;
            this.statusColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.statusColumn, "statusColumn");
            // 
            // errorColumn
            // 
            this.errorColumn.Editable = false;
            this.errorColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.errorColumn, "errorColumn");
            // 
            // gateKeyIDColumn
            // 
            this.gateKeyIDColumn.Editable = false;
            this.gateKeyIDColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.gateKeyIDColumn, "gateKeyIDColumn");
            // 
            // moduleColumn
            // 
            this.moduleColumn.Editable = false;
            this.moduleColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.moduleColumn, "moduleColumn");
            // 
            // fiscalColumn
            // 
            this.fiscalColumn.DrawText = false;
            this.fiscalColumn.IsTextTrimmed = false;
            this.fiscalColumn.Resizable = false;
            resources.ApplyResources(this.fiscalColumn, "fiscalColumn");
            // 
            // cardColumn
            // 
            this.cardColumn.DrawText = false;
            this.cardColumn.IsTextTrimmed = false;
            this.cardColumn.Resizable = false;
            resources.ApplyResources(this.cardColumn, "cardColumn");
            // 
            // commentColumn
            // 
            this.commentColumn.DrawText = false;
            this.commentColumn.IsTextTrimmed = false;
            this.commentColumn.Resizable = false;
            this.commentColumn.Sortable = false;
            resources.ApplyResources(this.commentColumn, "commentColumn");
            // 
            // senderCardColumn
            // 
            this.senderCardColumn.Editable = false;
            this.senderCardColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.senderCardColumn, "senderCardColumn");
            // 
            // cheatedColumn
            // 
            this.cheatedColumn.DrawText = false;
            this.cheatedColumn.IsTextTrimmed = false;
            this.cheatedColumn.Resizable = false;
            resources.ApplyResources(this.cheatedColumn, "cheatedColumn");
            // 
            // cashBackColumn
            // 
            this.cashBackColumn.DrawText = false;
            this.cashBackColumn.IsTextTrimmed = false;
            this.cashBackColumn.Resizable = false;
            resources.ApplyResources(this.cashBackColumn, "cashBackColumn");
            // 
            // validatorErrorsCollumn
            // 
            this.validatorErrorsCollumn.Editable = false;
            this.validatorErrorsCollumn.IsTextTrimmed = false;
            resources.ApplyResources(this.validatorErrorsCollumn, "validatorErrorsCollumn");
            // 
            // checkNumberTimeColumn
            // 
            this.checkNumberTimeColumn.Editable = false;
            this.checkNumberTimeColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.checkNumberTimeColumn, "checkNumberTimeColumn");
            // 
            // paymentNotesColumn
            // 
            this.paymentNotesColumn.Editable = false;
            this.paymentNotesColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.paymentNotesColumn, "paymentNotesColumn");
            // 
            // rejectedNotes
            // 
            this.rejectedNotes.Editable = false;
            this.rejectedNotes.IsTextTrimmed = false;
            resources.ApplyResources(this.rejectedNotes, "rejectedNotes");
            // 
            // contextMenuStrip
            // 
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.copyAllToolStripMenuItem,
            this.copyCellToolStripMenuItem,
            this.columnToolStripMenuItem,
            this.toolStripSeparator1,
            this.exportToolStripMenuItem,
            this.exportAllToolStripMenuItem,
            this.actionsStrip});
            this.contextMenuStrip.Name = "contextMenuStrip1";
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // copyAllToolStripMenuItem
            // 
            this.copyAllToolStripMenuItem.Name = "copyAllToolStripMenuItem";
            resources.ApplyResources(this.copyAllToolStripMenuItem, "copyAllToolStripMenuItem");
            this.copyAllToolStripMenuItem.Click += new System.EventHandler(this.copyAllToolStripMenuItem_Click);
            // 
            // copyCellToolStripMenuItem
            // 
            this.copyCellToolStripMenuItem.Name = "copyCellToolStripMenuItem";
            resources.ApplyResources(this.copyCellToolStripMenuItem, "copyCellToolStripMenuItem");
            this.copyCellToolStripMenuItem.Click += new System.EventHandler(this.copyCellToolStripMenuItem_Click);
            // 
            // columnToolStripMenuItem
            // 
            this.columnToolStripMenuItem.Name = "columnToolStripMenuItem";
            resources.ApplyResources(this.columnToolStripMenuItem, "columnToolStripMenuItem");
            this.columnToolStripMenuItem.Click += new System.EventHandler(this.columnToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            resources.ApplyResources(this.exportToolStripMenuItem, "exportToolStripMenuItem");
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // exportAllToolStripMenuItem
            // 
            this.exportAllToolStripMenuItem.Name = "exportAllToolStripMenuItem";
            resources.ApplyResources(this.exportAllToolStripMenuItem, "exportAllToolStripMenuItem");
            this.exportAllToolStripMenuItem.Click += new System.EventHandler(this.exportAll_Click);
            // 
            // actionsStrip
            // 
            this.actionsStrip.DropDown = this.actionMenuStrip;
            this.actionsStrip.Name = "actionsStrip";
            resources.ApplyResources(this.actionsStrip, "actionsStrip");
            // 
            // actionMenuStrip
            // 
            resources.ApplyResources(this.actionMenuStrip, "actionMenuStrip");
            this.actionMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnDeletePayments,
            this.btnResurrectPayment,
            this.btnMassResurrect,
            this.btnNewPayment,
            this.btnDeletePaymentsPS,
            this.toolStripSeparator2,
            this.btnHandBilling,
            this.btnRefund,
            this.btnReturn,
            this.btnClaims,
            this.toolStripSeparator3,
            this.btnExportAll,
            this.importPaymentsSeparator,
            this.btnImportPayments,
            this.btnImportRegistry,
            this.btnConfirmImportedPayments});
            this.actionMenuStrip.Name = "accountingMenuStrip";
            this.actionMenuStrip.OwnerItem = this.actionsStrip;
            // 
            // btnDeletePayments
            // 
            this.btnDeletePayments.Name = "btnDeletePayments";
            resources.ApplyResources(this.btnDeletePayments, "btnDeletePayments");
            this.btnDeletePayments.Click += new System.EventHandler(this.deletePaymentsButton_Click);
            // 
            // btnResurrectPayment
            // 
            this.btnResurrectPayment.Name = "btnResurrectPayment";
            resources.ApplyResources(this.btnResurrectPayment, "btnResurrectPayment");
            this.btnResurrectPayment.Click += new System.EventHandler(this.resurrectPaymentButton_Click);
            // 
            // btnMassResurrect
            // 
            this.btnMassResurrect.Name = "btnMassResurrect";
            resources.ApplyResources(this.btnMassResurrect, "btnMassResurrect");
            this.btnMassResurrect.Click += new System.EventHandler(this.massResurrectButton_Click);
            // 
            // btnNewPayment
            // 
            this.btnNewPayment.Name = "btnNewPayment";
            resources.ApplyResources(this.btnNewPayment, "btnNewPayment");
            this.btnNewPayment.Click += new System.EventHandler(this.newPaymentButton_Click);
            // 
            // btnDeletePaymentsPS
            // 
            this.btnDeletePaymentsPS.Name = "btnDeletePaymentsPS";
            resources.ApplyResources(this.btnDeletePaymentsPS, "btnDeletePaymentsPS");
            this.btnDeletePaymentsPS.Click += new System.EventHandler(this.deletePaymentsPSButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // btnHandBilling
            // 
            this.btnHandBilling.Name = "btnHandBilling";
            resources.ApplyResources(this.btnHandBilling, "btnHandBilling");
            this.btnHandBilling.Click += new System.EventHandler(this.handBillingButton_Click);
            // 
            // btnRefund
            // 
            this.btnRefund.Name = "btnRefund";
            resources.ApplyResources(this.btnRefund, "btnRefund");
            this.btnRefund.Click += new System.EventHandler(this.refundButton_Click);
            // 
            // btnClaims
            // 
            this.btnClaims.Name = "btnClaims";
            resources.ApplyResources(this.btnClaims, "btnClaims");
            this.btnClaims.Click += new System.EventHandler(this.btnClaims_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // btnExportAll
            // 
            this.btnExportAll.Name = "btnExportAll";
            resources.ApplyResources(this.btnExportAll, "btnExportAll");
            this.btnExportAll.Click += new System.EventHandler(this.exportAll_Click);
            // 
            // importPaymentsSeparator
            // 
            this.importPaymentsSeparator.Name = "importPaymentsSeparator";
            resources.ApplyResources(this.importPaymentsSeparator, "importPaymentsSeparator");
            // 
            // btnImportPayments
            // 
            this.btnImportPayments.Name = "btnImportPayments";
            resources.ApplyResources(this.btnImportPayments, "btnImportPayments");
            this.btnImportPayments.Click += new System.EventHandler(this.btnImportPayments_Click);
            // 
            // btnImportRegistry
            // 
            this.btnImportRegistry.Name = "btnImportRegistry";
            resources.ApplyResources(this.btnImportRegistry, "btnImportRegistry");
            this.btnImportRegistry.Click += new System.EventHandler(this.btnImportRegistry_Click);
            // 
            // btnConfirmImportedPayments
            // 
            this.btnConfirmImportedPayments.Name = "btnConfirmImportedPayments";
            resources.ApplyResources(this.btnConfirmImportedPayments, "btnConfirmImportedPayments");
            this.btnConfirmImportedPayments.Click += new System.EventHandler(this.btnConfirmImportedPayments_Click);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dataGridView, "dataGridView");
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            // 
            // confirmPaymentPanel
            // 
            resources.ApplyResources(this.confirmPaymentPanel, "confirmPaymentPanel");
            this.confirmPaymentPanel.Name = "confirmPaymentPanel";
            // 
            // paymentInfoHeaderGroup
            // 
            this.paymentInfoHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup4});
            resources.ApplyResources(this.paymentInfoHeaderGroup, "paymentInfoHeaderGroup");
            this.paymentInfoHeaderGroup.HeaderVisibleSecondary = false;
            this.paymentInfoHeaderGroup.Name = "paymentInfoHeaderGroup";
            this.paymentInfoHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // paymentInfoHeaderGroup.Panel
            // 
            this.paymentInfoHeaderGroup.Panel.Controls.Add(noteDataTextBox);
            this.paymentInfoHeaderGroup.Panel.Controls.Add(errorDescriptionTextBox);
            this.paymentInfoHeaderGroup.Panel.Controls.Add(errorDescriptionLabel);
            this.paymentInfoHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(202)))), ((int)(((byte)(45)))));
            this.paymentInfoHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.paymentInfoHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Black;
            this.paymentInfoHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.Black;
            this.paymentInfoHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.paymentInfoHeaderGroup.ValuesPrimary.Heading = resources.GetString("paymentInfoHeaderGroup.ValuesPrimary.Heading");
            this.paymentInfoHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("paymentInfoHeaderGroup.ValuesPrimary.Image")));
            // 
            // buttonSpecHeaderGroup4
            // 
            this.buttonSpecHeaderGroup4.UniqueName = "E8F1FCE10B58483EF8B8FA76D98B6918";
            // 
            // noteDataTextBox
            // 
            resources.ApplyResources(noteDataTextBox, "noteDataTextBox");
            noteDataTextBox.BackColor = System.Drawing.SystemColors.Window;
            noteDataTextBox.Name = "noteDataTextBox";
            noteDataTextBox.ReadOnly = true;
            // 
            // errorDescriptionTextBox
            // 
            resources.ApplyResources(errorDescriptionTextBox, "errorDescriptionTextBox");
            errorDescriptionTextBox.Name = "errorDescriptionTextBox";
            errorDescriptionTextBox.ReadOnly = true;
            // 
            // errorDescriptionLabel
            // 
            resources.ApplyResources(errorDescriptionLabel, "errorDescriptionLabel");
            errorDescriptionLabel.Name = "errorDescriptionLabel";
            errorDescriptionLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            errorDescriptionLabel.TabStop = false;
            errorDescriptionLabel.Values.Text = resources.GetString("errorDescriptionLabel.Values.Text");
            // 
            // actionsHeaderGroup
            // 
            resources.ApplyResources(this.actionsHeaderGroup, "actionsHeaderGroup");
            this.actionsHeaderGroup.BackColor = System.Drawing.SystemColors.Control;
            this.actionsHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup3});
            this.actionsHeaderGroup.Collapsed = true;
            this.actionsHeaderGroup.HeaderVisibleSecondary = false;
            this.actionsHeaderGroup.Name = "actionsHeaderGroup";
            this.actionsHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // actionsHeaderGroup.Panel
            // 
            this.actionsHeaderGroup.Panel.Controls.Add(this.actionButton);
            this.actionsHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Black;
            this.actionsHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.Black;
            this.actionsHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.actionsHeaderGroup.ValuesPrimary.Heading = resources.GetString("actionsHeaderGroup.ValuesPrimary.Heading");
            this.actionsHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("actionsHeaderGroup.ValuesPrimary.Image")));
            // 
            // buttonSpecHeaderGroup3
            // 
            resources.ApplyResources(this.buttonSpecHeaderGroup3, "buttonSpecHeaderGroup3");
            this.buttonSpecHeaderGroup3.UniqueName = "74B42BDB10E8446DC7A14638AAE13214";
            // 
            // actionButton
            // 
            resources.ApplyResources(this.actionButton, "actionButton");
            this.actionButton.Name = "actionButton";
            this.actionButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.actionButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.actionButton.Values.Image = global::Elvilix.PaymentProcessing.MonitoringClient.Properties.Resources.ButtonRight;
            this.actionButton.Values.Text = resources.GetString("actionButton.Values.Text");
            this.actionButton.Click += new System.EventHandler(this.actionButton_Click);
            // 
            // summaryHeaderGroup
            // 
            resources.ApplyResources(this.summaryHeaderGroup, "summaryHeaderGroup");
            this.summaryHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup2});
            this.summaryHeaderGroup.Collapsed = true;
            this.summaryHeaderGroup.HeaderVisibleSecondary = false;
            this.summaryHeaderGroup.Name = "summaryHeaderGroup";
            this.summaryHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // summaryHeaderGroup.Panel
            // 
            this.summaryHeaderGroup.Panel.Controls.Add(this.paybackTextBox);
            this.summaryHeaderGroup.Panel.Controls.Add(this.paybackAmountLabel);
            this.summaryHeaderGroup.Panel.Controls.Add(this.comissionAmountTextBox);
            this.summaryHeaderGroup.Panel.Controls.Add(comissionAmountLabel);
            this.summaryHeaderGroup.Panel.Controls.Add(this.enrolledAmountSummaryTextBox);
            this.summaryHeaderGroup.Panel.Controls.Add(this.acceptedAmountSummaryTextBox);
            this.summaryHeaderGroup.Panel.Controls.Add(this.paymentsTotalSummaryTextBox);
            this.summaryHeaderGroup.Panel.Controls.Add(enrolledAmountSummaryLabel);
            this.summaryHeaderGroup.Panel.Controls.Add(acceptedAmountSummaryLabel);
            this.summaryHeaderGroup.Panel.Controls.Add(paymentsTotalSummaryLabel);
            this.summaryHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(202)))), ((int)(((byte)(45)))));
            this.summaryHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.summaryHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Black;
            this.summaryHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.Black;
            this.summaryHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.summaryHeaderGroup.ValuesPrimary.Heading = resources.GetString("summaryHeaderGroup.ValuesPrimary.Heading");
            this.summaryHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("summaryHeaderGroup.ValuesPrimary.Image")));
            // 
            // buttonSpecHeaderGroup2
            // 
            resources.ApplyResources(this.buttonSpecHeaderGroup2, "buttonSpecHeaderGroup2");
            this.buttonSpecHeaderGroup2.UniqueName = "B8ED030A89CF46C710B8CA996C9D62A3";
            // 
            // paybackTextBox
            // 
            resources.ApplyResources(this.paybackTextBox, "paybackTextBox");
            this.paybackTextBox.Name = "paybackTextBox";
            this.paybackTextBox.ReadOnly = true;
            // 
            // paybackAmountLabel
            // 
            resources.ApplyResources(this.paybackAmountLabel, "paybackAmountLabel");
            this.paybackAmountLabel.Name = "paybackAmountLabel";
            this.paybackAmountLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.paybackAmountLabel.TabStop = false;
            this.paybackAmountLabel.Values.Text = resources.GetString("paybackAmountLabel.Values.Text");
            // 
            // comissionAmountTextBox
            // 
            resources.ApplyResources(this.comissionAmountTextBox, "comissionAmountTextBox");
            this.comissionAmountTextBox.Name = "comissionAmountTextBox";
            this.comissionAmountTextBox.ReadOnly = true;
            // 
            // comissionAmountLabel
            // 
            resources.ApplyResources(comissionAmountLabel, "comissionAmountLabel");
            comissionAmountLabel.Name = "comissionAmountLabel";
            comissionAmountLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            comissionAmountLabel.TabStop = false;
            comissionAmountLabel.Values.Text = resources.GetString("comissionAmountLabel.Values.Text");
            // 
            // enrolledAmountSummaryTextBox
            // 
            resources.ApplyResources(this.enrolledAmountSummaryTextBox, "enrolledAmountSummaryTextBox");
            this.enrolledAmountSummaryTextBox.Name = "enrolledAmountSummaryTextBox";
            this.enrolledAmountSummaryTextBox.ReadOnly = true;
            // 
            // acceptedAmountSummaryTextBox
            // 
            resources.ApplyResources(this.acceptedAmountSummaryTextBox, "acceptedAmountSummaryTextBox");
            this.acceptedAmountSummaryTextBox.Name = "acceptedAmountSummaryTextBox";
            this.acceptedAmountSummaryTextBox.ReadOnly = true;
            // 
            // paymentsTotalSummaryTextBox
            // 
            resources.ApplyResources(this.paymentsTotalSummaryTextBox, "paymentsTotalSummaryTextBox");
            this.paymentsTotalSummaryTextBox.Name = "paymentsTotalSummaryTextBox";
            this.paymentsTotalSummaryTextBox.ReadOnly = true;
            // 
            // enrolledAmountSummaryLabel
            // 
            resources.ApplyResources(enrolledAmountSummaryLabel, "enrolledAmountSummaryLabel");
            enrolledAmountSummaryLabel.Name = "enrolledAmountSummaryLabel";
            enrolledAmountSummaryLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            enrolledAmountSummaryLabel.TabStop = false;
            enrolledAmountSummaryLabel.Values.Text = resources.GetString("enrolledAmountSummaryLabel.Values.Text");
            // 
            // acceptedAmountSummaryLabel
            // 
            resources.ApplyResources(acceptedAmountSummaryLabel, "acceptedAmountSummaryLabel");
            acceptedAmountSummaryLabel.Name = "acceptedAmountSummaryLabel";
            acceptedAmountSummaryLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            acceptedAmountSummaryLabel.TabStop = false;
            acceptedAmountSummaryLabel.Values.Text = resources.GetString("acceptedAmountSummaryLabel.Values.Text");
            // 
            // paymentsTotalSummaryLabel
            // 
            resources.ApplyResources(paymentsTotalSummaryLabel, "paymentsTotalSummaryLabel");
            paymentsTotalSummaryLabel.Name = "paymentsTotalSummaryLabel";
            paymentsTotalSummaryLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            paymentsTotalSummaryLabel.TabStop = false;
            paymentsTotalSummaryLabel.Values.Text = resources.GetString("paymentsTotalSummaryLabel.Values.Text");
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
            this.filterHeaderGroup.Panel.Controls.Add(kryptonLabel2);
            this.filterHeaderGroup.Panel.Controls.Add(this.timeTypeComboBox);
            this.filterHeaderGroup.Panel.Controls.Add(this.paymentSearchComboBox);
            this.filterHeaderGroup.Panel.Controls.Add(kryptonLabel1);
            this.filterHeaderGroup.Panel.Controls.Add(this.datePredefinedFilterBox);
            this.filterHeaderGroup.Panel.Controls.Add(this.extendedFilterButton);
            this.filterHeaderGroup.Panel.Controls.Add(this.paymentCriteriaBox);
            this.filterHeaderGroup.Panel.Controls.Add(this.paymentFilterBox);
            this.filterHeaderGroup.Panel.Controls.Add(this.accountSearchTextBox);
            this.filterHeaderGroup.Panel.Controls.Add(this.dateToFilterBox);
            this.filterHeaderGroup.Panel.Controls.Add(this.dateFromFilterBox);
            this.filterHeaderGroup.Panel.Controls.Add(this.selectTerminalsFilterButton);
            this.filterHeaderGroup.Panel.Controls.Add(this.terminalFilterTextBox);
            this.filterHeaderGroup.Panel.Controls.Add(dateToFilterLabel);
            this.filterHeaderGroup.Panel.Controls.Add(dateFromFilterLabel);
            this.filterHeaderGroup.Panel.Controls.Add(dateRangeFilterLabel);
            this.filterHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(202)))), ((int)(((byte)(45)))));
            this.filterHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Black;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.Black;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.filterHeaderGroup.ValuesPrimary.Heading = resources.GetString("filterHeaderGroup.ValuesPrimary.Heading");
            this.filterHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("filterHeaderGroup.ValuesPrimary.Image")));
            // 
            // goFilterButton
            // 
            this.goFilterButton.Image = global::Elvilix.PaymentProcessing.MonitoringClient.Properties.Resources.Go;
            this.goFilterButton.UniqueName = "91D9BBF819CD4F69ADA1C50085D5CBE9";
            // 
            // kryptonLabel2
            // 
            resources.ApplyResources(kryptonLabel2, "kryptonLabel2");
            kryptonLabel2.Name = "kryptonLabel2";
            kryptonLabel2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            kryptonLabel2.TabStop = false;
            kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
            // 
            // timeTypeComboBox
            // 
            resources.ApplyResources(this.timeTypeComboBox, "timeTypeComboBox");
            this.timeTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.timeTypeComboBox.FormattingEnabled = true;
            this.timeTypeComboBox.Items.AddRange(new object[] {
            resources.GetString("timeTypeComboBox.Items"),
            resources.GetString("timeTypeComboBox.Items1")});
            this.timeTypeComboBox.Name = "timeTypeComboBox";
            // 
            // paymentSearchComboBox
            // 
            resources.ApplyResources(this.paymentSearchComboBox, "paymentSearchComboBox");
            this.paymentSearchComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.paymentSearchComboBox.FormattingEnabled = true;
            this.paymentSearchComboBox.Items.AddRange(new object[] {
            resources.GetString("paymentSearchComboBox.Items"),
            resources.GetString("paymentSearchComboBox.Items1"),
            resources.GetString("paymentSearchComboBox.Items2"),
            resources.GetString("paymentSearchComboBox.Items3")});
            this.paymentSearchComboBox.Name = "paymentSearchComboBox";
            this.paymentSearchComboBox.SelectedIndexChanged += new System.EventHandler(this.paymentSearchComboBox_SelectedIndexChanged);
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(kryptonLabel1, "kryptonLabel1");
            kryptonLabel1.Name = "kryptonLabel1";
            kryptonLabel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            kryptonLabel1.TabStop = false;
            kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // datePredefinedFilterBox
            // 
            resources.ApplyResources(this.datePredefinedFilterBox, "datePredefinedFilterBox");
            this.datePredefinedFilterBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.datePredefinedFilterBox.FormattingEnabled = true;
            this.datePredefinedFilterBox.Items.AddRange(new object[] {
            resources.GetString("datePredefinedFilterBox.Items"),
            resources.GetString("datePredefinedFilterBox.Items1"),
            resources.GetString("datePredefinedFilterBox.Items2"),
            resources.GetString("datePredefinedFilterBox.Items3"),
            resources.GetString("datePredefinedFilterBox.Items4"),
            resources.GetString("datePredefinedFilterBox.Items5"),
            resources.GetString("datePredefinedFilterBox.Items6"),
            resources.GetString("datePredefinedFilterBox.Items7")});
            this.datePredefinedFilterBox.Name = "datePredefinedFilterBox";
            this.datePredefinedFilterBox.SelectedIndexChanged += new System.EventHandler(this.datePredefinedFilterBox_SelectedIndexChanged);
            // 
            // extendedFilterButton
            // 
            resources.ApplyResources(this.extendedFilterButton, "extendedFilterButton");
            this.extendedFilterButton.Name = "extendedFilterButton";
            this.extendedFilterButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.extendedFilterButton.Values.Text = resources.GetString("extendedFilterButton.Values.Text");
            this.extendedFilterButton.Click += new System.EventHandler(this.extendedFilterButton_Click);
            // 
            // paymentCriteriaBox
            // 
            resources.ApplyResources(this.paymentCriteriaBox, "paymentCriteriaBox");
            this.paymentCriteriaBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.paymentCriteriaBox.FormattingEnabled = true;
            this.paymentCriteriaBox.Name = "paymentCriteriaBox";
            // 
            // paymentFilterBox
            // 
            resources.ApplyResources(this.paymentFilterBox, "paymentFilterBox");
            this.paymentFilterBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.paymentFilterBox.FormattingEnabled = true;
            this.paymentFilterBox.Name = "paymentFilterBox";
            this.paymentFilterBox.SelectedIndexChanged += new System.EventHandler(this.paymentFilterBox_SelectedIndexChanged);
            // 
            // accountSearchTextBox
            // 
            resources.ApplyResources(this.accountSearchTextBox, "accountSearchTextBox");
            this.accountSearchTextBox.Name = "accountSearchTextBox";
            this.accountSearchTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.accountSearchTextBox_KeyUp);
            // 
            // dateToFilterBox
            // 
            resources.ApplyResources(this.dateToFilterBox, "dateToFilterBox");
            this.dateToFilterBox.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateToFilterBox.Name = "dateToFilterBox";
            this.dateToFilterBox.CloseUp += new System.EventHandler(this.dateToFilterBox_ValueChanged);
            // 
            // dateFromFilterBox
            // 
            resources.ApplyResources(this.dateFromFilterBox, "dateFromFilterBox");
            this.dateFromFilterBox.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateFromFilterBox.Name = "dateFromFilterBox";
            this.dateFromFilterBox.CloseUp += new System.EventHandler(this.dateFromFilterBox_ValueChanged);
            // 
            // selectTerminalsFilterButton
            // 
            resources.ApplyResources(this.selectTerminalsFilterButton, "selectTerminalsFilterButton");
            this.selectTerminalsFilterButton.Name = "selectTerminalsFilterButton";
            this.selectTerminalsFilterButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.selectTerminalsFilterButton.Values.Text = resources.GetString("selectTerminalsFilterButton.Values.Text");
            this.selectTerminalsFilterButton.Click += new System.EventHandler(this.selectTerminalsFilterButton_Click);
            // 
            // terminalFilterTextBox
            // 
            resources.ApplyResources(this.terminalFilterTextBox, "terminalFilterTextBox");
            this.terminalFilterTextBox.Name = "terminalFilterTextBox";
            this.terminalFilterTextBox.ReadOnly = true;
            this.terminalFilterTextBox.TabStop = false;
            this.terminalFilterTextBox.TextChanged += new System.EventHandler(this.terminalFilterTextBox_TextChanged);
            // 
            // dateToFilterLabel
            // 
            resources.ApplyResources(dateToFilterLabel, "dateToFilterLabel");
            dateToFilterLabel.Name = "dateToFilterLabel";
            dateToFilterLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            dateToFilterLabel.TabStop = false;
            dateToFilterLabel.Values.Text = resources.GetString("dateToFilterLabel.Values.Text");
            // 
            // dateFromFilterLabel
            // 
            resources.ApplyResources(dateFromFilterLabel, "dateFromFilterLabel");
            dateFromFilterLabel.Name = "dateFromFilterLabel";
            dateFromFilterLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            dateFromFilterLabel.TabStop = false;
            dateFromFilterLabel.Values.Text = resources.GetString("dateFromFilterLabel.Values.Text");
            // 
            // dateRangeFilterLabel
            // 
            resources.ApplyResources(dateRangeFilterLabel, "dateRangeFilterLabel");
            dateRangeFilterLabel.Name = "dateRangeFilterLabel";
            dateRangeFilterLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            dateRangeFilterLabel.TabStop = false;
            dateRangeFilterLabel.Values.Text = resources.GetString("dateRangeFilterLabel.Values.Text");
            // 
            // terminalFilterLabel
            // 
            resources.ApplyResources(this.terminalFilterLabel, "terminalFilterLabel");
            this.terminalFilterLabel.Name = "terminalFilterLabel";
            this.terminalFilterLabel.TabStop = false;
            this.terminalFilterLabel.Values.Text = resources.GetString("terminalFilterLabel.Values.Text");
            // 
            // notesColumnModel
            // 
            this.notesColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.nominalColumn,
            this.noteNumberColumn});
            // 
            // nominalColumn
            // 
            this.nominalColumn.Editable = false;
            this.nominalColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.nominalColumn, "nominalColumn");
            // 
            // noteNumberColumn
            // 
            this.noteNumberColumn.Editable = false;
            this.noteNumberColumn.IsTextTrimmed = false;
            this.noteNumberColumn.Resizable = false;
            this.noteNumberColumn.Selectable = false;
            this.noteNumberColumn.Sortable = false;
            resources.ApplyResources(this.noteNumberColumn, "noteNumberColumn");
            // 
            // bottomMostPanel
            // 
            this.bottomMostPanel.Controls.Add(this.sideBarSplitContainer);
            resources.ApplyResources(this.bottomMostPanel, "bottomMostPanel");
            this.bottomMostPanel.Name = "bottomMostPanel";
            // 
            // btnReturn
            // 
            this.btnReturn.Name = "btnReturn";
            resources.ApplyResources(this.btnReturn, "btnReturn");
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "PaymentsViewTab";
            ((System.ComponentModel.ISupportInitialize)(this.sideBarSplitContainer.Panel1)).EndInit();
            this.sideBarSplitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarSplitContainer.Panel2)).EndInit();
            this.sideBarSplitContainer.Panel2.ResumeLayout(false);
            this.sideBarSplitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarSplitContainer)).EndInit();
            this.sideBarSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.actionMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paymentInfoHeaderGroup.Panel)).EndInit();
            this.paymentInfoHeaderGroup.Panel.ResumeLayout(false);
            this.paymentInfoHeaderGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paymentInfoHeaderGroup)).EndInit();
            this.paymentInfoHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup.Panel)).EndInit();
            this.actionsHeaderGroup.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).EndInit();
            this.actionsHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.summaryHeaderGroup.Panel)).EndInit();
            this.summaryHeaderGroup.Panel.ResumeLayout(false);
            this.summaryHeaderGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.summaryHeaderGroup)).EndInit();
            this.summaryHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup.Panel)).EndInit();
            this.filterHeaderGroup.Panel.ResumeLayout(false);
            this.filterHeaderGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup)).EndInit();
            this.filterHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
            this.bottomMostPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
