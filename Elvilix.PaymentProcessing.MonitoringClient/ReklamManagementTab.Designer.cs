namespace Elvilix.PaymentProcessing.MonitoringClient
{
    partial class ReklamManagementTab
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReklamManagementTab));
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer1 = new XPTable.Renderers.DragDropRenderer();
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder2 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer2 = new XPTable.Renderers.DragDropRenderer();
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder3 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer3 = new XPTable.Renderers.DragDropRenderer();
            this.sideBarContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.smsTabPage = new System.Windows.Forms.TabPage();
            this.smsDataTable = new XPDataTable.XPDataTable();
            this.smsDataColumnModel = new XPTable.Models.ColumnModel();
            this.smsNumber = new XPTable.Models.TextColumn();
            this.creationDateTimeColumn = new XPTable.Models.DateTimeColumn();
            this.updateDateTimeColumn = new XPTable.Models.DateTimeColumn();
            this.executeDateTimeColumn = new XPTable.Models.DateTimeColumn();
            this.closeDateTimeColumn = new XPTable.Models.DateTimeColumn();
            this.minAmountColumn = new XPTable.Models.TextColumn();
            this.maxAmountColumn = new XPTable.Models.TextColumn();
            this.terminalsColumn = new XPTable.Models.TextColumn();
            this.operatorsColumn = new XPTable.Models.TextColumn();
            this.codesColumn = new XPTable.Models.TextColumn();
            this.smsCountColumn = new XPTable.Models.NumberColumn();
            this.smsCountRestColumn = new XPTable.Models.NumberColumn();
            this.senderColumn = new XPTable.Models.TextColumn();
            this.smsTextColumn = new XPTable.Models.TextColumn();
            this.smsPartsColumn = new XPTable.Models.TextColumn();
            this.statusColumn = new XPTable.Models.TextColumn();
            this.priorityColumn = new XPTable.Models.TextColumn();
            this.commentColumn = new XPTable.Models.TextColumn();
            this.beginTimeColumn = new XPTable.Models.DateTimeColumn();
            this.endTimeColumn = new XPTable.Models.DateTimeColumn();
            this.reklamaTabPage = new System.Windows.Forms.TabPage();
            this.flashDataTable = new XPDataTable.XPDataTable();
            this.flashDataColumnModel = new XPTable.Models.ColumnModel();
            this.number = new XPTable.Models.TextColumn();
            this.fileColumn = new XPTable.Models.TextColumn();
            this.pathColumn = new XPTable.Models.TextColumn();
            this.sizeColumn = new XPTable.Models.TextColumn();
            this.downloadingImageColumn = new XPTable.Models.ImageColumn();
            this.smsAdvertPCTabPage = new System.Windows.Forms.TabPage();
            this.smsAdvertPCDataTable = new XPDataTable.XPDataTable();
            this.smsAdvertProfileColumnModel = new XPTable.Models.ColumnModel();
            this.pcapIdColumn = new XPTable.Models.NumberColumn();
            this.pcapСreationTimeColumn = new XPTable.Models.DateTimeColumn();
            this.pcapUpdateTimeColumn = new XPTable.Models.DateTimeColumn();
            this.pcapNameColumn = new XPTable.Models.TextColumn();
            this.pcapBalanceColumn = new XPTable.Models.TextColumn();
            this.pcapInterfacesColumn = new XPTable.Models.TextColumn();
            this.pcapEventsColumn = new XPTable.Models.TextColumn();
            this.pcapOperationsColumn = new XPTable.Models.TextColumn();
            this.pcapMessageTemplateColumn = new XPTable.Models.TextColumn();
            this.pcapPriorityColumn = new XPTable.Models.TextColumn();
            this.fillPanel = new System.Windows.Forms.Panel();
            this.blackListHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.blackNumberTextBox = new System.Windows.Forms.TextBox();
            this.blackListTotalRecords = new System.Windows.Forms.Label();
            this.addBlackNumberButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.smsActionHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.stopLaterButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.runLaterButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.priorityUpButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.priorityDownButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.cancelButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.addSmsAdvertButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.deleteSmsAdvertButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.editSmsAdvertButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.stopRunButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.filterHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.goFilterButton = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.viewActiveCommands = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.flashActionHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.addFileButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.sendUpdateButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.removeFileButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.parameterColumn = new XPTable.Models.TextColumn();
            this.valueColumn = new XPTable.Models.TextColumn();
            this.buttonSpecHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.buttonSpecHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            (( System.ComponentModel.ISupportInitialize )( this.sideBarContainer )).BeginInit();
            (( System.ComponentModel.ISupportInitialize )( this.sideBarContainer.Panel1 )).BeginInit();
            this.sideBarContainer.Panel1.SuspendLayout();
            (( System.ComponentModel.ISupportInitialize )( this.sideBarContainer.Panel2 )).BeginInit();
            this.sideBarContainer.Panel2.SuspendLayout();
            this.sideBarContainer.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.smsTabPage.SuspendLayout();
            (( System.ComponentModel.ISupportInitialize )( this.smsDataTable )).BeginInit();
            this.reklamaTabPage.SuspendLayout();
            (( System.ComponentModel.ISupportInitialize )( this.flashDataTable )).BeginInit();
            this.smsAdvertPCTabPage.SuspendLayout();
            (( System.ComponentModel.ISupportInitialize )( this.smsAdvertPCDataTable )).BeginInit();
            this.fillPanel.SuspendLayout();
            (( System.ComponentModel.ISupportInitialize )( this.blackListHeaderGroup )).BeginInit();
            (( System.ComponentModel.ISupportInitialize )( this.blackListHeaderGroup.Panel )).BeginInit();
            this.blackListHeaderGroup.Panel.SuspendLayout();
            this.blackListHeaderGroup.SuspendLayout();
            (( System.ComponentModel.ISupportInitialize )( this.smsActionHeaderGroup )).BeginInit();
            (( System.ComponentModel.ISupportInitialize )( this.smsActionHeaderGroup.Panel )).BeginInit();
            this.smsActionHeaderGroup.Panel.SuspendLayout();
            this.smsActionHeaderGroup.SuspendLayout();
            (( System.ComponentModel.ISupportInitialize )( this.filterHeaderGroup )).BeginInit();
            (( System.ComponentModel.ISupportInitialize )( this.filterHeaderGroup.Panel )).BeginInit();
            this.filterHeaderGroup.Panel.SuspendLayout();
            this.filterHeaderGroup.SuspendLayout();
            (( System.ComponentModel.ISupportInitialize )( this.flashActionHeaderGroup )).BeginInit();
            (( System.ComponentModel.ISupportInitialize )( this.flashActionHeaderGroup.Panel )).BeginInit();
            this.flashActionHeaderGroup.Panel.SuspendLayout();
            this.flashActionHeaderGroup.SuspendLayout();
            (( System.ComponentModel.ISupportInitialize )( this.bottomMostPanel )).BeginInit();
            this.bottomMostPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // sideBarContainer
            // 
            this.sideBarContainer.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources( this.sideBarContainer, "sideBarContainer" );
            this.sideBarContainer.Name = "sideBarContainer";
            // 
            // sideBarContainer.Panel1
            // 
            this.sideBarContainer.Panel1.Controls.Add( this.tabControl );
            // 
            // sideBarContainer.Panel2
            // 
            resources.ApplyResources( this.sideBarContainer.Panel2, "sideBarContainer.Panel2" );
            this.sideBarContainer.Panel2.Controls.Add( this.fillPanel );
            this.sideBarContainer.Panel2.Controls.Add( this.flashActionHeaderGroup );
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add( this.smsTabPage );
            this.tabControl.Controls.Add( this.reklamaTabPage );
            this.tabControl.Controls.Add( this.smsAdvertPCTabPage );
            resources.ApplyResources( this.tabControl, "tabControl" );
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler( this.tabControl_SelectedIndexChanged );
            this.tabControl.Resize += new System.EventHandler( this.tabControl_Resize );
            // 
            // smsTabPage
            // 
            this.smsTabPage.Controls.Add( this.smsDataTable );
            resources.ApplyResources( this.smsTabPage, "smsTabPage" );
            this.smsTabPage.Name = "smsTabPage";
            this.smsTabPage.UseVisualStyleBackColor = true;
            // 
            // smsDataTable
            // 
            this.smsDataTable.AlternatingRowColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.smsDataTable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.smsDataTable.BorderColor = System.Drawing.Color.Black;
            this.smsDataTable.ColumnModel = this.smsDataColumnModel;
            this.smsDataTable.DataMember = null;
            this.smsDataTable.DataSourceColumnBinder = dataSourceColumnBinder1;
            resources.ApplyResources( this.smsDataTable, "smsDataTable" );
            dragDropRenderer1.ForeColor = System.Drawing.Color.Red;
            this.smsDataTable.DragDropRenderer = dragDropRenderer1;
            this.smsDataTable.EnableHeaderContextMenu = false;
            this.smsDataTable.EnableToolTips = true;
            this.smsDataTable.ExtraRowHeight = 4;
            this.smsDataTable.FileNameSettings = null;
            this.smsDataTable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.smsDataTable.FullRowSelect = true;
            this.smsDataTable.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.smsDataTable.GridLines = XPTable.Models.GridLines.Both;
            this.smsDataTable.GridLinesContrainedToData = false;
            this.smsDataTable.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.smsDataTable.HeaderFont = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)) );
            this.smsDataTable.Name = "smsDataTable";
            this.smsDataTable.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.smsDataTable.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.smsDataTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.smsDataTable.TableModel = null;
            this.smsDataTable.ToolTipAutomaticDelay = 100;
            this.smsDataTable.ToolTipAutoPopDelay = 10000;
            this.smsDataTable.ToolTipInitialDelay = 100;
            this.smsDataTable.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.smsDataTable.UnfocusedSelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.smsDataTable.UnfocusedSelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.smsDataTable.SelectionChanged += new XPTable.Events.SelectionEventHandler( this.smsDataTable_SelectionChanged );
            // 
            // smsDataColumnModel
            // 
            this.smsDataColumnModel.Columns.AddRange( new XPTable.Models.Column[] {
            this.smsNumber,
            this.creationDateTimeColumn,
            this.updateDateTimeColumn,
            this.executeDateTimeColumn,
            this.closeDateTimeColumn,
            this.minAmountColumn,
            this.maxAmountColumn,
            this.terminalsColumn,
            this.operatorsColumn,
            this.codesColumn,
            this.smsCountColumn,
            this.smsCountRestColumn,
            this.senderColumn,
            this.smsTextColumn,
            this.smsPartsColumn,
            this.statusColumn,
            this.priorityColumn,
            this.commentColumn,
            this.beginTimeColumn,
            this.endTimeColumn} );
            this.smsDataColumnModel.HeaderHeight = 30;
            // 
            // smsNumber
            // 
            resources.ApplyResources( this.smsNumber, "smsNumber" );
            this.smsNumber.Editable = false;
            this.smsNumber.IsTextTrimmed = false;
            this.smsNumber.Resizable = false;
            this.smsNumber.Selectable = false;
            this.smsNumber.Sortable = false;
            // 
            // creationDateTimeColumn
            // 
            resources.ApplyResources( this.creationDateTimeColumn, "creationDateTimeColumn" );
            this.creationDateTimeColumn.Editable = false;
            this.creationDateTimeColumn.IsTextTrimmed = true;
            this.creationDateTimeColumn.ShowDropDownButton = false;
            // 
            // updateDateTimeColumn
            // 
            resources.ApplyResources( this.updateDateTimeColumn, "updateDateTimeColumn" );
            this.updateDateTimeColumn.Editable = false;
            this.updateDateTimeColumn.IsTextTrimmed = true;
            this.updateDateTimeColumn.ShowDropDownButton = false;
            // 
            // executeDateTimeColumn
            // 
            resources.ApplyResources( this.executeDateTimeColumn, "executeDateTimeColumn" );
            this.executeDateTimeColumn.Editable = false;
            this.executeDateTimeColumn.IsTextTrimmed = true;
            this.executeDateTimeColumn.ShowDropDownButton = false;
            // 
            // closeDateTimeColumn
            // 
            resources.ApplyResources( this.closeDateTimeColumn, "closeDateTimeColumn" );
            this.closeDateTimeColumn.Editable = false;
            this.closeDateTimeColumn.IsTextTrimmed = true;
            this.closeDateTimeColumn.ShowDropDownButton = false;
            // 
            // minAmountColumn
            // 
            resources.ApplyResources( this.minAmountColumn, "minAmountColumn" );
            this.minAmountColumn.Editable = false;
            this.minAmountColumn.IsTextTrimmed = true;
            // 
            // maxAmountColumn
            // 
            resources.ApplyResources( this.maxAmountColumn, "maxAmountColumn" );
            this.maxAmountColumn.Editable = false;
            this.maxAmountColumn.IsTextTrimmed = true;
            // 
            // terminalsColumn
            // 
            this.terminalsColumn.Editable = false;
            this.terminalsColumn.IsTextTrimmed = true;
            resources.ApplyResources( this.terminalsColumn, "terminalsColumn" );
            // 
            // operatorsColumn
            // 
            this.operatorsColumn.Editable = false;
            this.operatorsColumn.IsTextTrimmed = true;
            resources.ApplyResources( this.operatorsColumn, "operatorsColumn" );
            // 
            // codesColumn
            // 
            this.codesColumn.Editable = false;
            this.codesColumn.IsTextTrimmed = false;
            resources.ApplyResources( this.codesColumn, "codesColumn" );
            // 
            // smsCountColumn
            // 
            resources.ApplyResources( this.smsCountColumn, "smsCountColumn" );
            this.smsCountColumn.Editable = false;
            this.smsCountColumn.IsTextTrimmed = true;
            // 
            // smsCountRestColumn
            // 
            resources.ApplyResources( this.smsCountRestColumn, "smsCountRestColumn" );
            this.smsCountRestColumn.Editable = false;
            this.smsCountRestColumn.IsTextTrimmed = false;
            // 
            // senderColumn
            // 
            this.senderColumn.Editable = false;
            this.senderColumn.IsTextTrimmed = false;
            resources.ApplyResources( this.senderColumn, "senderColumn" );
            // 
            // smsTextColumn
            // 
            this.smsTextColumn.Editable = false;
            this.smsTextColumn.IsTextTrimmed = false;
            resources.ApplyResources( this.smsTextColumn, "smsTextColumn" );
            // 
            // smsPartsColumn
            // 
            resources.ApplyResources( this.smsPartsColumn, "smsPartsColumn" );
            this.smsPartsColumn.Editable = false;
            this.smsPartsColumn.IsTextTrimmed = false;
            // 
            // statusColumn
            // 
            this.statusColumn.Editable = false;
            this.statusColumn.IsTextTrimmed = false;
            resources.ApplyResources( this.statusColumn, "statusColumn" );
            // 
            // priorityColumn
            // 
            this.priorityColumn.Editable = false;
            this.priorityColumn.IsTextTrimmed = false;
            resources.ApplyResources( this.priorityColumn, "priorityColumn" );
            // 
            // commentColumn
            // 
            this.commentColumn.Editable = false;
            this.commentColumn.IsTextTrimmed = false;
            resources.ApplyResources( this.commentColumn, "commentColumn" );
            // 
            // beginTimeColumn
            // 
            resources.ApplyResources( this.beginTimeColumn, "beginTimeColumn" );
            this.beginTimeColumn.Editable = false;
            this.beginTimeColumn.IsTextTrimmed = true;
            this.beginTimeColumn.ShowDropDownButton = false;
            // 
            // endTimeColumn
            // 
            resources.ApplyResources( this.endTimeColumn, "endTimeColumn" );
            this.endTimeColumn.Editable = false;
            this.endTimeColumn.IsTextTrimmed = true;
            this.endTimeColumn.ShowDropDownButton = false;
            // 
            // reklamaTabPage
            // 
            this.reklamaTabPage.Controls.Add( this.flashDataTable );
            resources.ApplyResources( this.reklamaTabPage, "reklamaTabPage" );
            this.reklamaTabPage.Name = "reklamaTabPage";
            this.reklamaTabPage.UseVisualStyleBackColor = true;
            // 
            // flashDataTable
            // 
            this.flashDataTable.BorderColor = System.Drawing.Color.Black;
            this.flashDataTable.ColumnModel = this.flashDataColumnModel;
            this.flashDataTable.DataMember = null;
            this.flashDataTable.DataSourceColumnBinder = dataSourceColumnBinder2;
            resources.ApplyResources( this.flashDataTable, "flashDataTable" );
            dragDropRenderer2.ForeColor = System.Drawing.Color.Red;
            this.flashDataTable.DragDropRenderer = dragDropRenderer2;
            this.flashDataTable.EnableHeaderContextMenu = false;
            this.flashDataTable.EnableToolTips = true;
            this.flashDataTable.ExtraRowHeight = 4;
            this.flashDataTable.FileNameSettings = null;
            this.flashDataTable.FullRowSelect = true;
            this.flashDataTable.GridLines = XPTable.Models.GridLines.Both;
            this.flashDataTable.GridLinesContrainedToData = false;
            this.flashDataTable.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.flashDataTable.HeaderFont = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)) );
            this.flashDataTable.MultiSelect = true;
            this.flashDataTable.Name = "flashDataTable";
            this.flashDataTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.flashDataTable.TableModel = null;
            this.flashDataTable.ToolTipAutomaticDelay = 100;
            this.flashDataTable.ToolTipAutoPopDelay = 100;
            this.flashDataTable.ToolTipInitialDelay = 100;
            this.flashDataTable.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.flashDataTable.EndSort += new XPTable.Events.ColumnEventHandler( this.dataTable_EndSort );
            this.flashDataTable.SelectionChanged += new XPTable.Events.SelectionEventHandler( this.dataTable_SelectionChanged );
            // 
            // flashDataColumnModel
            // 
            this.flashDataColumnModel.Columns.AddRange( new XPTable.Models.Column[] {
            this.number,
            this.fileColumn,
            this.pathColumn,
            this.sizeColumn,
            this.downloadingImageColumn} );
            this.flashDataColumnModel.HeaderHeight = 30;
            // 
            // number
            // 
            resources.ApplyResources( this.number, "number" );
            this.number.Editable = false;
            this.number.IsTextTrimmed = false;
            this.number.Resizable = false;
            this.number.Selectable = false;
            this.number.Sortable = false;
            // 
            // fileColumn
            // 
            this.fileColumn.Editable = false;
            this.fileColumn.IsTextTrimmed = false;
            resources.ApplyResources( this.fileColumn, "fileColumn" );
            // 
            // pathColumn
            // 
            this.pathColumn.Editable = false;
            this.pathColumn.IsTextTrimmed = false;
            resources.ApplyResources( this.pathColumn, "pathColumn" );
            // 
            // sizeColumn
            // 
            resources.ApplyResources( this.sizeColumn, "sizeColumn" );
            this.sizeColumn.Editable = false;
            this.sizeColumn.IsTextTrimmed = false;
            this.sizeColumn.Resizable = false;
            this.sizeColumn.Selectable = false;
            this.sizeColumn.Sortable = false;
            // 
            // downloadingImageColumn
            // 
            resources.ApplyResources( this.downloadingImageColumn, "downloadingImageColumn" );
            this.downloadingImageColumn.IsTextTrimmed = false;
            this.downloadingImageColumn.Resizable = false;
            this.downloadingImageColumn.Selectable = false;
            this.downloadingImageColumn.Sortable = false;
            // 
            // smsAdvertPCTabPage
            // 
            this.smsAdvertPCTabPage.Controls.Add( this.smsAdvertPCDataTable );
            resources.ApplyResources( this.smsAdvertPCTabPage, "smsAdvertPCTabPage" );
            this.smsAdvertPCTabPage.Name = "smsAdvertPCTabPage";
            this.smsAdvertPCTabPage.UseVisualStyleBackColor = true;
            // 
            // smsAdvertPCDataTable
            // 
            this.smsAdvertPCDataTable.AlternatingRowColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.smsAdvertPCDataTable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.smsAdvertPCDataTable.BorderColor = System.Drawing.Color.Black;
            this.smsAdvertPCDataTable.ColumnModel = this.smsAdvertProfileColumnModel;
            this.smsAdvertPCDataTable.DataMember = null;
            this.smsAdvertPCDataTable.DataSourceColumnBinder = dataSourceColumnBinder3;
            resources.ApplyResources( this.smsAdvertPCDataTable, "smsAdvertPCDataTable" );
            dragDropRenderer3.ForeColor = System.Drawing.Color.Red;
            this.smsAdvertPCDataTable.DragDropRenderer = dragDropRenderer3;
            this.smsAdvertPCDataTable.EnableHeaderContextMenu = false;
            this.smsAdvertPCDataTable.EnableToolTips = true;
            this.smsAdvertPCDataTable.ExtraRowHeight = 4;
            this.smsAdvertPCDataTable.FileNameSettings = null;
            this.smsAdvertPCDataTable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.smsAdvertPCDataTable.FullRowSelect = true;
            this.smsAdvertPCDataTable.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.smsAdvertPCDataTable.GridLines = XPTable.Models.GridLines.Both;
            this.smsAdvertPCDataTable.GridLinesContrainedToData = false;
            this.smsAdvertPCDataTable.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.smsAdvertPCDataTable.HeaderFont = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)) );
            this.smsAdvertPCDataTable.Name = "smsAdvertPCDataTable";
            this.smsAdvertPCDataTable.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.smsAdvertPCDataTable.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.smsAdvertPCDataTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.smsAdvertPCDataTable.TableModel = null;
            this.smsAdvertPCDataTable.ToolTipAutomaticDelay = 100;
            this.smsAdvertPCDataTable.ToolTipAutoPopDelay = 10000;
            this.smsAdvertPCDataTable.ToolTipInitialDelay = 100;
            this.smsAdvertPCDataTable.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.smsAdvertPCDataTable.UnfocusedSelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.smsAdvertPCDataTable.UnfocusedSelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.smsAdvertPCDataTable.SelectionChanged += new XPTable.Events.SelectionEventHandler( this.smsAdvertPCDataTable_SelectionChanged );
            // 
            // smsAdvertProfileColumnModel
            // 
            this.smsAdvertProfileColumnModel.Columns.AddRange( new XPTable.Models.Column[] {
            this.pcapIdColumn,
            this.pcapСreationTimeColumn,
            this.pcapUpdateTimeColumn,
            this.pcapNameColumn,
            this.pcapBalanceColumn,
            this.pcapInterfacesColumn,
            this.pcapEventsColumn,
            this.pcapOperationsColumn,
            this.pcapMessageTemplateColumn,
            this.pcapPriorityColumn} );
            this.smsAdvertProfileColumnModel.HeaderHeight = 30;
            // 
            // pcapIdColumn
            // 
            this.pcapIdColumn.Editable = false;
            this.pcapIdColumn.IsTextTrimmed = false;
            this.pcapIdColumn.Resizable = false;
            this.pcapIdColumn.Selectable = false;
            this.pcapIdColumn.Sortable = false;
            resources.ApplyResources( this.pcapIdColumn, "pcapIdColumn" );
            // 
            // pcapСreationTimeColumn
            // 
            resources.ApplyResources( this.pcapСreationTimeColumn, "pcapСreationTimeColumn" );
            this.pcapСreationTimeColumn.Editable = false;
            this.pcapСreationTimeColumn.IsTextTrimmed = true;
            this.pcapСreationTimeColumn.ShowDropDownButton = false;
            // 
            // pcapUpdateTimeColumn
            // 
            resources.ApplyResources( this.pcapUpdateTimeColumn, "pcapUpdateTimeColumn" );
            this.pcapUpdateTimeColumn.Editable = false;
            this.pcapUpdateTimeColumn.IsTextTrimmed = true;
            this.pcapUpdateTimeColumn.ShowDropDownButton = false;
            // 
            // pcapNameColumn
            // 
            this.pcapNameColumn.Editable = false;
            this.pcapNameColumn.IsTextTrimmed = true;
            resources.ApplyResources( this.pcapNameColumn, "pcapNameColumn" );
            // 
            // pcapBalanceColumn
            // 
            resources.ApplyResources( this.pcapBalanceColumn, "pcapBalanceColumn" );
            this.pcapBalanceColumn.Editable = false;
            this.pcapBalanceColumn.IsTextTrimmed = false;
            // 
            // pcapInterfacesColumn
            // 
            this.pcapInterfacesColumn.Editable = false;
            this.pcapInterfacesColumn.IsTextTrimmed = false;
            resources.ApplyResources( this.pcapInterfacesColumn, "pcapInterfacesColumn" );
            // 
            // pcapEventsColumn
            // 
            this.pcapEventsColumn.Editable = false;
            this.pcapEventsColumn.IsTextTrimmed = false;
            resources.ApplyResources( this.pcapEventsColumn, "pcapEventsColumn" );
            // 
            // pcapOperationsColumn
            // 
            this.pcapOperationsColumn.Editable = false;
            this.pcapOperationsColumn.IsTextTrimmed = false;
            resources.ApplyResources( this.pcapOperationsColumn, "pcapOperationsColumn" );
            // 
            // pcapMessageTemplateColumn
            // 
            this.pcapMessageTemplateColumn.Editable = false;
            this.pcapMessageTemplateColumn.IsTextTrimmed = false;
            resources.ApplyResources( this.pcapMessageTemplateColumn, "pcapMessageTemplateColumn" );
            // 
            // pcapPriorityColumn
            // 
            this.pcapPriorityColumn.IsTextTrimmed = false;
            resources.ApplyResources( this.pcapPriorityColumn, "pcapPriorityColumn" );
            // 
            // fillPanel
            // 
            this.fillPanel.Controls.Add( this.blackListHeaderGroup );
            this.fillPanel.Controls.Add( this.smsActionHeaderGroup );
            this.fillPanel.Controls.Add( this.filterHeaderGroup );
            resources.ApplyResources( this.fillPanel, "fillPanel" );
            this.fillPanel.Name = "fillPanel";
            // 
            // blackListHeaderGroup
            // 
            resources.ApplyResources( this.blackListHeaderGroup, "blackListHeaderGroup" );
            this.blackListHeaderGroup.ButtonSpecs.AddRange( new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup2} );
            this.blackListHeaderGroup.Collapsed = true;
            this.blackListHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.blackListHeaderGroup.HeaderVisibleSecondary = false;
            this.blackListHeaderGroup.Name = "blackListHeaderGroup";
            this.blackListHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // blackListHeaderGroup.Panel
            // 
            this.blackListHeaderGroup.Panel.Controls.Add( this.blackNumberTextBox );
            this.blackListHeaderGroup.Panel.Controls.Add( this.blackListTotalRecords );
            this.blackListHeaderGroup.Panel.Controls.Add( this.addBlackNumberButton );
            this.blackListHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(202)))), ((int)(((byte)(45)))));
            this.blackListHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.blackListHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.blackListHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.blackListHeaderGroup.ValuesPrimary.Heading = resources.GetString( "blackListHeaderGroup.ValuesPrimary.Heading" );
            this.blackListHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject( "blackListHeaderGroup.ValuesPrimary.Image" )));
            // 
            // blackNumberTextBox
            // 
            resources.ApplyResources( this.blackNumberTextBox, "blackNumberTextBox" );
            this.blackNumberTextBox.Name = "blackNumberTextBox";
            this.blackNumberTextBox.TextChanged += new System.EventHandler( this.blackNumberTextBox_TextChanged );
            // 
            // blackListTotalRecords
            // 
            resources.ApplyResources( this.blackListTotalRecords, "blackListTotalRecords" );
            this.blackListTotalRecords.BackColor = System.Drawing.Color.Transparent;
            this.blackListTotalRecords.Name = "blackListTotalRecords";
            // 
            // addBlackNumberButton
            // 
            resources.ApplyResources( this.addBlackNumberButton, "addBlackNumberButton" );
            this.addBlackNumberButton.Name = "addBlackNumberButton";
            this.addBlackNumberButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.addBlackNumberButton.Values.Text = resources.GetString( "addBlackNumberButton.Values.Text" );
            this.addBlackNumberButton.Click += new System.EventHandler( this.addBlackNumberButton_Click );
            // 
            // smsActionHeaderGroup
            // 
            resources.ApplyResources( this.smsActionHeaderGroup, "smsActionHeaderGroup" );
            this.smsActionHeaderGroup.ButtonSpecs.AddRange( new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup1} );
            this.smsActionHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.smsActionHeaderGroup.HeaderVisibleSecondary = false;
            this.smsActionHeaderGroup.Name = "smsActionHeaderGroup";
            this.smsActionHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // smsActionHeaderGroup.Panel
            // 
            this.smsActionHeaderGroup.Panel.Controls.Add( this.stopLaterButton );
            this.smsActionHeaderGroup.Panel.Controls.Add( this.runLaterButton );
            this.smsActionHeaderGroup.Panel.Controls.Add( this.priorityUpButton );
            this.smsActionHeaderGroup.Panel.Controls.Add( this.priorityDownButton );
            this.smsActionHeaderGroup.Panel.Controls.Add( this.cancelButton );
            this.smsActionHeaderGroup.Panel.Controls.Add( this.addSmsAdvertButton );
            this.smsActionHeaderGroup.Panel.Controls.Add( this.deleteSmsAdvertButton );
            this.smsActionHeaderGroup.Panel.Controls.Add( this.editSmsAdvertButton );
            this.smsActionHeaderGroup.Panel.Controls.Add( this.stopRunButton );
            this.smsActionHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(202)))), ((int)(((byte)(45)))));
            this.smsActionHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.smsActionHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.smsActionHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.smsActionHeaderGroup.ValuesPrimary.Heading = resources.GetString( "smsActionHeaderGroup.ValuesPrimary.Heading" );
            this.smsActionHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject( "smsActionHeaderGroup.ValuesPrimary.Image" )));
            // 
            // stopLaterButton
            // 
            resources.ApplyResources( this.stopLaterButton, "stopLaterButton" );
            this.stopLaterButton.Name = "stopLaterButton";
            this.stopLaterButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.stopLaterButton.Values.Text = resources.GetString( "stopLaterButton.Values.Text" );
            this.stopLaterButton.Click += new System.EventHandler( this.stopLaterButton_Click );
            // 
            // runLaterButton
            // 
            resources.ApplyResources( this.runLaterButton, "runLaterButton" );
            this.runLaterButton.Name = "runLaterButton";
            this.runLaterButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.runLaterButton.Values.Text = resources.GetString( "runLaterButton.Values.Text" );
            this.runLaterButton.Click += new System.EventHandler( this.runLaterButton_Click );
            // 
            // priorityUpButton
            // 
            resources.ApplyResources( this.priorityUpButton, "priorityUpButton" );
            this.priorityUpButton.Name = "priorityUpButton";
            this.priorityUpButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.priorityUpButton.Values.Text = resources.GetString( "priorityUpButton.Values.Text" );
            this.priorityUpButton.Click += new System.EventHandler( this.priorityUpButton_Click );
            // 
            // priorityDownButton
            // 
            resources.ApplyResources( this.priorityDownButton, "priorityDownButton" );
            this.priorityDownButton.Name = "priorityDownButton";
            this.priorityDownButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.priorityDownButton.Values.Text = resources.GetString( "priorityDownButton.Values.Text" );
            this.priorityDownButton.Click += new System.EventHandler( this.priorityDownButton_Click );
            // 
            // cancelButton
            // 
            resources.ApplyResources( this.cancelButton, "cancelButton" );
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.cancelButton.Values.Text = resources.GetString( "cancelButton.Values.Text" );
            this.cancelButton.Click += new System.EventHandler( this.cancelButton_Click );
            // 
            // addSmsAdvertButton
            // 
            resources.ApplyResources( this.addSmsAdvertButton, "addSmsAdvertButton" );
            this.addSmsAdvertButton.Name = "addSmsAdvertButton";
            this.addSmsAdvertButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.addSmsAdvertButton.Values.Text = resources.GetString( "addSmsAdvertButton.Values.Text" );
            this.addSmsAdvertButton.Click += new System.EventHandler( this.addSmsAdvertButton_Click );
            // 
            // deleteSmsAdvertButton
            // 
            resources.ApplyResources( this.deleteSmsAdvertButton, "deleteSmsAdvertButton" );
            this.deleteSmsAdvertButton.Name = "deleteSmsAdvertButton";
            this.deleteSmsAdvertButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.deleteSmsAdvertButton.Values.Text = resources.GetString( "deleteSmsAdvertButton.Values.Text" );
            this.deleteSmsAdvertButton.Click += new System.EventHandler( this.deleteSmsAdvertButton_Click );
            // 
            // editSmsAdvertButton
            // 
            resources.ApplyResources( this.editSmsAdvertButton, "editSmsAdvertButton" );
            this.editSmsAdvertButton.Name = "editSmsAdvertButton";
            this.editSmsAdvertButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.editSmsAdvertButton.Values.Text = resources.GetString( "editSmsAdvertButton.Values.Text" );
            this.editSmsAdvertButton.Click += new System.EventHandler( this.editSmsAdvertButton_Click );
            // 
            // stopRunButton
            // 
            resources.ApplyResources( this.stopRunButton, "stopRunButton" );
            this.stopRunButton.Name = "stopRunButton";
            this.stopRunButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.stopRunButton.Values.Text = resources.GetString( "stopRunButton.Values.Text" );
            this.stopRunButton.Click += new System.EventHandler( this.stopRunButton_Click );
            // 
            // filterHeaderGroup
            // 
            this.filterHeaderGroup.ButtonSpecs.AddRange( new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.goFilterButton} );
            resources.ApplyResources( this.filterHeaderGroup, "filterHeaderGroup" );
            this.filterHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.filterHeaderGroup.HeaderVisibleSecondary = false;
            this.filterHeaderGroup.Name = "filterHeaderGroup";
            this.filterHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // filterHeaderGroup.Panel
            // 
            this.filterHeaderGroup.Panel.Controls.Add( this.viewActiveCommands );
            this.filterHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(202)))), ((int)(((byte)(45)))));
            this.filterHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Black;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.Black;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Haettenschweiler", 14.25F);
            this.filterHeaderGroup.ValuesPrimary.Heading = resources.GetString( "filterHeaderGroup.ValuesPrimary.Heading" );
            this.filterHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject( "filterHeaderGroup.ValuesPrimary.Image" )));
            // 
            // goFilterButton
            // 
            this.goFilterButton.Image = global::Elvilix.PaymentProcessing.MonitoringClient.Properties.Resources.Go;
            this.goFilterButton.UniqueName = "3344E5C6459749A951A11D7FF8359D0B";
            this.goFilterButton.Click += new System.EventHandler( this.refreshButton_Click );
            // 
            // viewActiveCommands
            // 
            resources.ApplyResources( this.viewActiveCommands, "viewActiveCommands" );
            this.viewActiveCommands.Name = "viewActiveCommands";
            this.viewActiveCommands.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.viewActiveCommands.Values.Text = resources.GetString( "viewActiveCommands.Values.Text" );
            this.viewActiveCommands.Click += new System.EventHandler( this.viewActiveCommands_Click );
            // 
            // flashActionHeaderGroup
            // 
            this.flashActionHeaderGroup.ButtonSpecs.AddRange( new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.goFilterButton} );
            resources.ApplyResources( this.flashActionHeaderGroup, "flashActionHeaderGroup" );
            this.flashActionHeaderGroup.HeaderVisibleSecondary = false;
            this.flashActionHeaderGroup.Name = "flashActionHeaderGroup";
            this.flashActionHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // flashActionHeaderGroup.Panel
            // 
            this.flashActionHeaderGroup.Panel.Controls.Add( this.addFileButton );
            this.flashActionHeaderGroup.Panel.Controls.Add( this.sendUpdateButton );
            this.flashActionHeaderGroup.Panel.Controls.Add( this.removeFileButton );
            this.flashActionHeaderGroup.ValuesPrimary.Heading = resources.GetString( "flashActionHeaderGroup.ValuesPrimary.Heading" );
            this.flashActionHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject( "flashActionHeaderGroup.ValuesPrimary.Image" )));
            // 
            // addFileButton
            // 
            resources.ApplyResources( this.addFileButton, "addFileButton" );
            this.addFileButton.Name = "addFileButton";
            this.addFileButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.addFileButton.Values.Text = resources.GetString( "addFileButton.Values.Text" );
            this.addFileButton.Click += new System.EventHandler( this.addFileButton_Click );
            // 
            // sendUpdateButton
            // 
            resources.ApplyResources( this.sendUpdateButton, "sendUpdateButton" );
            this.sendUpdateButton.Name = "sendUpdateButton";
            this.sendUpdateButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.sendUpdateButton.Values.Text = resources.GetString( "sendUpdateButton.Values.Text" );
            this.sendUpdateButton.Click += new System.EventHandler( this.sendUpdateButton_Click );
            // 
            // removeFileButton
            // 
            resources.ApplyResources( this.removeFileButton, "removeFileButton" );
            this.removeFileButton.Name = "removeFileButton";
            this.removeFileButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.removeFileButton.Values.Text = resources.GetString( "removeFileButton.Values.Text" );
            this.removeFileButton.Click += new System.EventHandler( this.removeFileButton_Click );
            // 
            // bottomMostPanel
            // 
            this.bottomMostPanel.Controls.Add( this.sideBarContainer );
            resources.ApplyResources( this.bottomMostPanel, "bottomMostPanel" );
            this.bottomMostPanel.Name = "bottomMostPanel";
            // 
            // parameterColumn
            // 
            this.parameterColumn.Editable = false;
            this.parameterColumn.IsTextTrimmed = false;
            this.parameterColumn.Resizable = false;
            this.parameterColumn.Selectable = false;
            this.parameterColumn.Sortable = false;
            resources.ApplyResources( this.parameterColumn, "parameterColumn" );
            // 
            // valueColumn
            // 
            this.valueColumn.Editable = false;
            this.valueColumn.IsTextTrimmed = false;
            this.valueColumn.Resizable = false;
            this.valueColumn.Selectable = false;
            this.valueColumn.Sortable = false;
            resources.ApplyResources( this.valueColumn, "valueColumn" );
            // 
            // buttonSpecHeaderGroup1
            // 
            resources.ApplyResources( this.buttonSpecHeaderGroup1, "buttonSpecHeaderGroup1" );
            this.buttonSpecHeaderGroup1.UniqueName = "D0ACAA5FCCE5422F25B3C7EA21C52F40";
            // 
            // buttonSpecHeaderGroup2
            // 
            resources.ApplyResources( this.buttonSpecHeaderGroup2, "buttonSpecHeaderGroup2" );
            this.buttonSpecHeaderGroup2.UniqueName = "C960CEE7ED624DE62295ED28DA50BCC5";
            // 
            // ReklamManagementTab
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.bottomMostPanel );
            this.Name = "ReklamManagementTab";
            (( System.ComponentModel.ISupportInitialize )( this.sideBarContainer.Panel1 )).EndInit();
            this.sideBarContainer.Panel1.ResumeLayout( false );
            (( System.ComponentModel.ISupportInitialize )( this.sideBarContainer.Panel2 )).EndInit();
            this.sideBarContainer.Panel2.ResumeLayout( false );
            (( System.ComponentModel.ISupportInitialize )( this.sideBarContainer )).EndInit();
            this.sideBarContainer.ResumeLayout( false );
            this.tabControl.ResumeLayout( false );
            this.smsTabPage.ResumeLayout( false );
            (( System.ComponentModel.ISupportInitialize )( this.smsDataTable )).EndInit();
            this.reklamaTabPage.ResumeLayout( false );
            (( System.ComponentModel.ISupportInitialize )( this.flashDataTable )).EndInit();
            this.smsAdvertPCTabPage.ResumeLayout( false );
            (( System.ComponentModel.ISupportInitialize )( this.smsAdvertPCDataTable )).EndInit();
            this.fillPanel.ResumeLayout( false );
            this.fillPanel.PerformLayout();
            (( System.ComponentModel.ISupportInitialize )( this.blackListHeaderGroup.Panel )).EndInit();
            this.blackListHeaderGroup.Panel.ResumeLayout( false );
            this.blackListHeaderGroup.Panel.PerformLayout();
            (( System.ComponentModel.ISupportInitialize )( this.blackListHeaderGroup )).EndInit();
            this.blackListHeaderGroup.ResumeLayout( false );
            (( System.ComponentModel.ISupportInitialize )( this.smsActionHeaderGroup.Panel )).EndInit();
            this.smsActionHeaderGroup.Panel.ResumeLayout( false );
            (( System.ComponentModel.ISupportInitialize )( this.smsActionHeaderGroup )).EndInit();
            this.smsActionHeaderGroup.ResumeLayout( false );
            (( System.ComponentModel.ISupportInitialize )( this.filterHeaderGroup.Panel )).EndInit();
            this.filterHeaderGroup.Panel.ResumeLayout( false );
            (( System.ComponentModel.ISupportInitialize )( this.filterHeaderGroup )).EndInit();
            this.filterHeaderGroup.ResumeLayout( false );
            (( System.ComponentModel.ISupportInitialize )( this.flashActionHeaderGroup.Panel )).EndInit();
            this.flashActionHeaderGroup.Panel.ResumeLayout( false );
            (( System.ComponentModel.ISupportInitialize )( this.flashActionHeaderGroup )).EndInit();
            this.flashActionHeaderGroup.ResumeLayout( false );
            (( System.ComponentModel.ISupportInitialize )( this.bottomMostPanel )).EndInit();
            this.bottomMostPanel.ResumeLayout( false );
            this.ResumeLayout( false );
        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer sideBarContainer;
        private ComponentFactory.Krypton.Toolkit.KryptonButton sendUpdateButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton addFileButton;
        private XPDataTable.XPDataTable flashDataTable;
        private XPTable.Models.ColumnModel flashDataColumnModel;
        private XPTable.Models.ColumnModel smsDataColumnModel;
        private XPTable.Models.TextColumn number;
        private XPTable.Models.TextColumn smsNumber;
        private XPTable.Models.TextColumn parameterColumn;
        private XPTable.Models.TextColumn valueColumn;
        private XPTable.Models.TextColumn fileColumn;
        private XPTable.Models.ImageColumn downloadingImageColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonButton removeFileButton;
        private XPTable.Models.TextColumn sizeColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup flashActionHeaderGroup;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup goFilterButton;
        private System.Windows.Forms.Panel fillPanel;
        private XPTable.Models.TextColumn pathColumn;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage smsTabPage;
        private System.Windows.Forms.TabPage reklamaTabPage;
        private XPDataTable.XPDataTable smsDataTable;
        private XPTable.Models.DateTimeColumn creationDateTimeColumn;
        private XPTable.Models.DateTimeColumn updateDateTimeColumn;
        private XPTable.Models.DateTimeColumn executeDateTimeColumn;
        private XPTable.Models.DateTimeColumn closeDateTimeColumn;
        private XPTable.Models.TextColumn minAmountColumn;
        private XPTable.Models.TextColumn maxAmountColumn;
        private XPTable.Models.TextColumn terminalsColumn;
        private XPTable.Models.TextColumn operatorsColumn;
        private XPTable.Models.TextColumn codesColumn;
        private XPTable.Models.NumberColumn smsCountColumn;
        private XPTable.Models.NumberColumn smsCountRestColumn;
        private XPTable.Models.TextColumn senderColumn;
        private XPTable.Models.TextColumn smsTextColumn;
        private XPTable.Models.TextColumn smsPartsColumn;
        private XPTable.Models.TextColumn statusColumn;
        private XPTable.Models.TextColumn priorityColumn;
        private XPTable.Models.TextColumn commentColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup smsActionHeaderGroup;
        private ComponentFactory.Krypton.Toolkit.KryptonButton addSmsAdvertButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton editSmsAdvertButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton stopRunButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton cancelButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton priorityUpButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton priorityDownButton;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup filterHeaderGroup;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton viewActiveCommands;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup blackListHeaderGroup;
        private ComponentFactory.Krypton.Toolkit.KryptonButton addBlackNumberButton;
        private System.Windows.Forms.Label blackListTotalRecords;
        private System.Windows.Forms.TextBox blackNumberTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonButton runLaterButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton stopLaterButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton deleteSmsAdvertButton;
        private XPTable.Models.DateTimeColumn beginTimeColumn;
        private XPTable.Models.DateTimeColumn endTimeColumn;
        private System.Windows.Forms.TabPage smsAdvertPCTabPage;
        private XPDataTable.XPDataTable smsAdvertPCDataTable;
        private XPTable.Models.ColumnModel smsAdvertProfileColumnModel;
        private XPTable.Models.NumberColumn pcapIdColumn;
        private XPTable.Models.DateTimeColumn pcapСreationTimeColumn;
        private XPTable.Models.DateTimeColumn pcapUpdateTimeColumn;
        private XPTable.Models.TextColumn pcapNameColumn;
        private XPTable.Models.TextColumn pcapBalanceColumn;
        private XPTable.Models.TextColumn pcapInterfacesColumn;
        private XPTable.Models.TextColumn pcapEventsColumn;
        private XPTable.Models.TextColumn pcapMessageTemplateColumn;
        private XPTable.Models.TextColumn pcapPriorityColumn;
        private XPTable.Models.TextColumn pcapOperationsColumn;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup2;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
    }
}
