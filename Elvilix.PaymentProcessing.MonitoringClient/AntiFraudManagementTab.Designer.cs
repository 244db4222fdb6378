using System;
using System.Data;
using ComponentFactory.Krypton.Toolkit;
using XPDataTable;
using XPTable.Models;

// ReSharper disable once CheckNamespace
namespace Elvilix.PaymentProcessing.MonitoringClient
{
    partial class AntiFraudManagementTab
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AntiFraudManagementTab));
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer1 = new XPTable.Renderers.DragDropRenderer();
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder2 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer2 = new XPTable.Renderers.DragDropRenderer();
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder3 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer3 = new XPTable.Renderers.DragDropRenderer();
            this.sideBarContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.filterTabPage = new System.Windows.Forms.TabPage();
            this.smsDataTable = new XPDataTable.XPDataTable();
            this.dataColumnModel = new XPTable.Models.ColumnModel();
            this.ruleNumber = new XPTable.Models.TextColumn();
            this.minAmountColumn = new XPTable.Models.TextColumn();
            this.maxAmountColumn = new XPTable.Models.TextColumn();
            this.terminalsColumn = new XPTable.Models.TextColumn();
            this.operatorsColumn = new XPTable.Models.TextColumn();
            this.timesColumn = new XPTable.Models.TextColumn();
            this.weekdaysColumn = new XPTable.Models.TextColumn();
            this.daysColumn = new XPTable.Models.TextColumn();
            this.paymentFlagsColumn = new XPTable.Models.TextColumn();
            this.actionColumn = new XPTable.Models.TextColumn();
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
            this.pcapMessageTemplateColumn = new XPTable.Models.TextColumn();
            this.pcapPriorityColumn = new XPTable.Models.TextColumn();
            this.pcapOperationsColumn = new XPTable.Models.TextColumn();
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
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).BeginInit();
            this.sideBarContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).BeginInit();
            this.sideBarContainer.Panel2.SuspendLayout();
            this.sideBarContainer.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.filterTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.smsDataTable)).BeginInit();
            this.reklamaTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flashDataTable)).BeginInit();
            this.smsAdvertPCTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.smsAdvertPCDataTable)).BeginInit();
            this.fillPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.blackListHeaderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.blackListHeaderGroup.Panel)).BeginInit();
            this.blackListHeaderGroup.Panel.SuspendLayout();
            this.blackListHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.smsActionHeaderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsActionHeaderGroup.Panel)).BeginInit();
            this.smsActionHeaderGroup.Panel.SuspendLayout();
            this.smsActionHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup.Panel)).BeginInit();
            this.filterHeaderGroup.Panel.SuspendLayout();
            this.filterHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flashActionHeaderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flashActionHeaderGroup.Panel)).BeginInit();
            this.flashActionHeaderGroup.Panel.SuspendLayout();
            this.flashActionHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
            this.bottomMostPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // sideBarContainer
            // 
            resources.ApplyResources(this.sideBarContainer, "sideBarContainer");
            this.sideBarContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.sideBarContainer.Name = "sideBarContainer";
            // 
            // sideBarContainer.Panel1
            // 
            this.sideBarContainer.Panel1.Controls.Add(this.tabControl);
            // 
            // sideBarContainer.Panel2
            // 
            resources.ApplyResources(this.sideBarContainer.Panel2, "sideBarContainer.Panel2");
            this.sideBarContainer.Panel2.Controls.Add(this.fillPanel);
            this.sideBarContainer.Panel2.Controls.Add(this.flashActionHeaderGroup);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.filterTabPage);
            this.tabControl.Controls.Add(this.reklamaTabPage);
            this.tabControl.Controls.Add(this.smsAdvertPCTabPage);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            this.tabControl.Resize += new System.EventHandler(this.tabControl_Resize);
            // 
            // filterTabPage
            // 
            this.filterTabPage.Controls.Add(this.smsDataTable);
            resources.ApplyResources(this.filterTabPage, "filterTabPage");
            this.filterTabPage.Name = "filterTabPage";
            this.filterTabPage.UseVisualStyleBackColor = true;
            // 
            // smsDataTable
            // 
            this.smsDataTable.AlternatingRowColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.smsDataTable.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.smsDataTable.BorderColor = System.Drawing.Color.Black;
            this.smsDataTable.ColumnModel = this.dataColumnModel;
            this.smsDataTable.DataMember = null;
            this.smsDataTable.DataSourceColumnBinder = dataSourceColumnBinder1;
            resources.ApplyResources(this.smsDataTable, "smsDataTable");
            dragDropRenderer1.ForeColor = System.Drawing.Color.Red;
            this.smsDataTable.DragDropRenderer = dragDropRenderer1;
            this.smsDataTable.EnableHeaderContextMenu = false;
            this.smsDataTable.EnableToolTips = true;
            this.smsDataTable.ExtraRowHeight = 4;
            this.smsDataTable.FileNameSettings = null;
            this.smsDataTable.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.smsDataTable.FullRowSelect = true;
            this.smsDataTable.GridColor = System.Drawing.Color.FromArgb(210, 210, 210);
            this.smsDataTable.GridLines = XPTable.Models.GridLines.Both;
            this.smsDataTable.GridLinesContrainedToData = false;
            this.smsDataTable.GridLineStyle = XPTable.Models.GridLineStyle.DotMatrix;
            this.smsDataTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.smsDataTable.Name = "smsDataTable";
            this.smsDataTable.SelectionBackColor = System.Drawing.Color.FromArgb(190, 190, 190);
            this.smsDataTable.SelectionForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.smsDataTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.smsDataTable.TableModel = null;
            this.smsDataTable.ToolTipAutomaticDelay = 100;
            this.smsDataTable.ToolTipAutoPopDelay = 10000;
            this.smsDataTable.ToolTipInitialDelay = 100;
            this.smsDataTable.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.smsDataTable.UnfocusedSelectionBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.smsDataTable.UnfocusedSelectionForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.smsDataTable.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.smsDataTable_SelectionChanged);
            // 
            // dataColumnModel
            // 
            this.dataColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.ruleNumber,
            this.minAmountColumn,
            this.maxAmountColumn,
            this.terminalsColumn,
            this.operatorsColumn,
            this.timesColumn,
            this.weekdaysColumn,
            this.daysColumn,
            this.paymentFlagsColumn,
            this.actionColumn,
            this.beginTimeColumn,
            this.endTimeColumn});
            this.dataColumnModel.HeaderHeight = 30;
            // 
            // ruleNumber
            // 
            this.ruleNumber.Editable = false;
            this.ruleNumber.IsTextTrimmed = false;
            resources.ApplyResources(this.ruleNumber, "ruleNumber");
            this.ruleNumber.Resizable = false;
            this.ruleNumber.Selectable = false;
            this.ruleNumber.Sortable = false;
            // 
            // minAmountColumn
            // 
            this.minAmountColumn.Editable = false;
            this.minAmountColumn.IsTextTrimmed = true;
            resources.ApplyResources(this.minAmountColumn, "minAmountColumn");
            // 
            // maxAmountColumn
            // 
            this.maxAmountColumn.Editable = false;
            this.maxAmountColumn.IsTextTrimmed = true;
            resources.ApplyResources(this.maxAmountColumn, "maxAmountColumn");
            // 
            // terminalsColumn
            // 
            this.terminalsColumn.Editable = false;
            this.terminalsColumn.IsTextTrimmed = true;
            resources.ApplyResources(this.terminalsColumn, "terminalsColumn");
            // 
            // operatorsColumn
            // 
            this.operatorsColumn.Editable = false;
            this.operatorsColumn.IsTextTrimmed = true;
            resources.ApplyResources(this.operatorsColumn, "operatorsColumn");
            // 
            // timesColumn
            // 
            this.timesColumn.Editable = false;
            this.timesColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.timesColumn, "timesColumn");
            // 
            // weekdaysColumn
            // 
            this.weekdaysColumn.Editable = false;
            this.weekdaysColumn.IsTextTrimmed = true;
            resources.ApplyResources(this.weekdaysColumn, "weekdaysColumn");
            // 
            // daysColumn
            // 
            this.daysColumn.Editable = false;
            this.daysColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.daysColumn, "daysColumn");
            // 
            // paymentFlagsColumn
            // 
            this.paymentFlagsColumn.Editable = false;
            this.paymentFlagsColumn.IsTextTrimmed = true;
            resources.ApplyResources(this.paymentFlagsColumn, "paymentFlagsColumn");
            // 
            // actionColumn
            // 
            this.actionColumn.Editable = false;
            this.actionColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.actionColumn, "actionColumn");
            // 
            // beginTimeColumn
            // 
            this.beginTimeColumn.Editable = false;
            this.beginTimeColumn.IsTextTrimmed = true;
            resources.ApplyResources(this.beginTimeColumn, "beginTimeColumn");
            this.beginTimeColumn.ShowDropDownButton = false;
            // 
            // endTimeColumn
            // 
            this.endTimeColumn.Editable = false;
            this.endTimeColumn.IsTextTrimmed = true;
            resources.ApplyResources(this.endTimeColumn, "endTimeColumn");
            this.endTimeColumn.ShowDropDownButton = false;
            // 
            // reklamaTabPage
            // 
            this.reklamaTabPage.Controls.Add(this.flashDataTable);
            resources.ApplyResources(this.reklamaTabPage, "reklamaTabPage");
            this.reklamaTabPage.Name = "reklamaTabPage";
            this.reklamaTabPage.UseVisualStyleBackColor = true;
            // 
            // flashDataTable
            // 
            this.flashDataTable.BorderColor = System.Drawing.Color.Black;
            this.flashDataTable.ColumnModel = this.flashDataColumnModel;
            this.flashDataTable.DataMember = null;
            this.flashDataTable.DataSourceColumnBinder = dataSourceColumnBinder2;
            resources.ApplyResources(this.flashDataTable, "flashDataTable");
            dragDropRenderer2.ForeColor = System.Drawing.Color.Red;
            this.flashDataTable.DragDropRenderer = dragDropRenderer2;
            this.flashDataTable.EnableHeaderContextMenu = false;
            this.flashDataTable.EnableToolTips = true;
            this.flashDataTable.ExtraRowHeight = 4;
            this.flashDataTable.FileNameSettings = null;
            this.flashDataTable.FullRowSelect = true;
            this.flashDataTable.GridLines = XPTable.Models.GridLines.Both;
            this.flashDataTable.GridLinesContrainedToData = false;
            this.flashDataTable.GridLineStyle = XPTable.Models.GridLineStyle.DotMatrix;
            this.flashDataTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.flashDataTable.MultiSelect = true;
            this.flashDataTable.Name = "flashDataTable";
            this.flashDataTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.flashDataTable.TableModel = null;
            this.flashDataTable.ToolTipAutomaticDelay = 100;
            this.flashDataTable.ToolTipAutoPopDelay = 100;
            this.flashDataTable.ToolTipInitialDelay = 100;
            this.flashDataTable.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.flashDataTable.EndSort += new XPTable.Events.ColumnEventHandler(this.dataTable_EndSort);
            this.flashDataTable.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.dataTable_SelectionChanged);
            // 
            // flashDataColumnModel
            // 
            this.flashDataColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.number,
            this.fileColumn,
            this.pathColumn,
            this.sizeColumn,
            this.downloadingImageColumn});
            this.flashDataColumnModel.HeaderHeight = 30;
            // 
            // number
            // 
            this.number.Editable = false;
            this.number.IsTextTrimmed = false;
            resources.ApplyResources(this.number, "number");
            this.number.Resizable = false;
            this.number.Selectable = false;
            this.number.Sortable = false;
            // 
            // fileColumn
            // 
            this.fileColumn.Editable = false;
            this.fileColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.fileColumn, "fileColumn");
            // 
            // pathColumn
            // 
            this.pathColumn.Editable = false;
            this.pathColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.pathColumn, "pathColumn");
            // 
            // sizeColumn
            // 
            this.sizeColumn.Editable = false;
            this.sizeColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.sizeColumn, "sizeColumn");
            this.sizeColumn.Resizable = false;
            this.sizeColumn.Selectable = false;
            this.sizeColumn.Sortable = false;
            // 
            // downloadingImageColumn
            // 
            this.downloadingImageColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.downloadingImageColumn, "downloadingImageColumn");
            this.downloadingImageColumn.Resizable = false;
            this.downloadingImageColumn.Selectable = false;
            this.downloadingImageColumn.Sortable = false;
            // 
            // smsAdvertPCTabPage
            // 
            this.smsAdvertPCTabPage.Controls.Add(this.smsAdvertPCDataTable);
            resources.ApplyResources(this.smsAdvertPCTabPage, "smsAdvertPCTabPage");
            this.smsAdvertPCTabPage.Name = "smsAdvertPCTabPage";
            this.smsAdvertPCTabPage.UseVisualStyleBackColor = true;
            // 
            // smsAdvertPCDataTable
            // 
            this.smsAdvertPCDataTable.AlternatingRowColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.smsAdvertPCDataTable.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.smsAdvertPCDataTable.BorderColor = System.Drawing.Color.Black;
            this.smsAdvertPCDataTable.ColumnModel = this.smsAdvertProfileColumnModel;
            this.smsAdvertPCDataTable.DataMember = null;
            this.smsAdvertPCDataTable.DataSourceColumnBinder = dataSourceColumnBinder3;
            resources.ApplyResources(this.smsAdvertPCDataTable, "smsAdvertPCDataTable");
            dragDropRenderer3.ForeColor = System.Drawing.Color.Red;
            this.smsAdvertPCDataTable.DragDropRenderer = dragDropRenderer3;
            this.smsAdvertPCDataTable.EnableHeaderContextMenu = false;
            this.smsAdvertPCDataTable.EnableToolTips = true;
            this.smsAdvertPCDataTable.ExtraRowHeight = 4;
            this.smsAdvertPCDataTable.FileNameSettings = null;
            this.smsAdvertPCDataTable.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.smsAdvertPCDataTable.FullRowSelect = true;
            this.smsAdvertPCDataTable.GridColor = System.Drawing.Color.FromArgb(210, 210, 210);
            this.smsAdvertPCDataTable.GridLines = XPTable.Models.GridLines.Both;
            this.smsAdvertPCDataTable.GridLinesContrainedToData = false;
            this.smsAdvertPCDataTable.GridLineStyle = XPTable.Models.GridLineStyle.DotMatrix;
            this.smsAdvertPCDataTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.smsAdvertPCDataTable.Name = "smsAdvertPCDataTable";
            this.smsAdvertPCDataTable.SelectionBackColor = System.Drawing.Color.FromArgb(190, 190, 190);
            this.smsAdvertPCDataTable.SelectionForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.smsAdvertPCDataTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.smsAdvertPCDataTable.TableModel = null;
            this.smsAdvertPCDataTable.ToolTipAutomaticDelay = 100;
            this.smsAdvertPCDataTable.ToolTipAutoPopDelay = 10000;
            this.smsAdvertPCDataTable.ToolTipInitialDelay = 100;
            this.smsAdvertPCDataTable.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.smsAdvertPCDataTable.UnfocusedSelectionBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.smsAdvertPCDataTable.UnfocusedSelectionForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.smsAdvertPCDataTable.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.smsAdvertPCDataTable_SelectionChanged);
            // 
            // smsAdvertProfileColumnModel
            // 
            this.smsAdvertProfileColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.pcapIdColumn,
            this.pcapСreationTimeColumn,
            this.pcapUpdateTimeColumn,
            this.pcapNameColumn,
            this.pcapBalanceColumn,
            this.pcapInterfacesColumn,
            this.pcapEventsColumn,
            this.pcapOperationsColumn,
            this.pcapMessageTemplateColumn,
            this.pcapPriorityColumn});
            this.smsAdvertProfileColumnModel.HeaderHeight = 30;
            // 
            // pcapIdColumn
            // 
            this.pcapIdColumn.Editable = false;
            this.pcapIdColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.pcapIdColumn, "pcapIdColumn");
            this.pcapIdColumn.Resizable = false;
            this.pcapIdColumn.Selectable = false;
            this.pcapIdColumn.Sortable = false;
            // 
            // pcapСreationTimeColumn
            // 
            this.pcapСreationTimeColumn.Editable = false;
            this.pcapСreationTimeColumn.IsTextTrimmed = true;
            resources.ApplyResources(this.pcapСreationTimeColumn, "pcapСreationTimeColumn");
            this.pcapСreationTimeColumn.ShowDropDownButton = false;
            // 
            // pcapUpdateTimeColumn
            // 
            this.pcapUpdateTimeColumn.Editable = false;
            this.pcapUpdateTimeColumn.IsTextTrimmed = true;
            resources.ApplyResources(this.pcapUpdateTimeColumn, "pcapUpdateTimeColumn");
            this.pcapUpdateTimeColumn.ShowDropDownButton = false;
            // 
            // pcapNameColumn
            // 
            this.pcapNameColumn.Editable = false;
            this.pcapNameColumn.IsTextTrimmed = true;
            resources.ApplyResources(this.pcapNameColumn, "pcapNameColumn");
            // 
            // pcapBalanceColumn
            // 
            this.pcapBalanceColumn.Editable = false;
            this.pcapBalanceColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.pcapBalanceColumn, "pcapBalanceColumn");
            // 
            // pcapInterfacesColumn
            // 
            this.pcapInterfacesColumn.Editable = false;
            this.pcapInterfacesColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.pcapInterfacesColumn, "pcapInterfacesColumn");
            // 
            // pcapEventsColumn
            // 
            this.pcapEventsColumn.Editable = false;
            this.pcapEventsColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.pcapEventsColumn, "pcapEventsColumn");
            // 
            // pcapOperationsColumn
            // 
            resources.ApplyResources(this.pcapOperationsColumn, "pcapOperationsColumn");
            this.pcapOperationsColumn.Editable = false;
            this.pcapOperationsColumn.IsTextTrimmed = false;
            // 
            // pcapMessageTemplateColumn
            // 
            this.pcapMessageTemplateColumn.Editable = false;
            this.pcapMessageTemplateColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.pcapMessageTemplateColumn, "pcapMessageTemplateColumn");
            // 
            // pcapPriorityColumn
            // 
            resources.ApplyResources(this.pcapPriorityColumn, "pcapPriorityColumn");
            this.pcapPriorityColumn.IsTextTrimmed = false;
            // 
            // fillPanel
            // 
            this.fillPanel.Controls.Add(this.blackListHeaderGroup);
            this.fillPanel.Controls.Add(this.smsActionHeaderGroup);
            this.fillPanel.Controls.Add(this.filterHeaderGroup);
            resources.ApplyResources(this.fillPanel, "fillPanel");
            this.fillPanel.Name = "fillPanel";
            // 
            // blackListHeaderGroup
            // 
            this.blackListHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.TabSelected;
            resources.ApplyResources(this.blackListHeaderGroup, "blackListHeaderGroup");
            this.blackListHeaderGroup.HeaderVisibleSecondary = false;
            this.blackListHeaderGroup.Name = "blackListHeaderGroup";
            this.blackListHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // blackListHeaderGroup.Panel
            // 
            this.blackListHeaderGroup.Panel.Controls.Add(this.blackNumberTextBox);
            this.blackListHeaderGroup.Panel.Controls.Add(this.blackListTotalRecords);
            this.blackListHeaderGroup.Panel.Controls.Add(this.addBlackNumberButton);
            this.blackListHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(202)))), ((int)(((byte)(45)))));
            this.blackListHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.blackListHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.blackListHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.blackListHeaderGroup.ValuesPrimary.Heading = resources.GetString("blackListHeaderGroup.ValuesPrimary.Heading");
            this.blackListHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("blackListHeaderGroup.ValuesPrimary.Image")));
            // 
            // blackNumberTextBox
            // 
            resources.ApplyResources(this.blackNumberTextBox, "blackNumberTextBox");
            this.blackNumberTextBox.Name = "blackNumberTextBox";
            this.blackNumberTextBox.TextChanged += new System.EventHandler(this.blackNumberTextBox_TextChanged);
            // 
            // blackListTotalRecords
            // 
            this.blackListTotalRecords.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.blackListTotalRecords, "blackListTotalRecords");
            this.blackListTotalRecords.Name = "blackListTotalRecords";
            // 
            // addBlackNumberButton
            // 
            resources.ApplyResources(this.addBlackNumberButton, "addBlackNumberButton");
            this.addBlackNumberButton.Name = "addBlackNumberButton";
            this.addBlackNumberButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.addBlackNumberButton.Values.Text = resources.GetString("addBlackNumberButton.Values.Text");
            this.addBlackNumberButton.Click += new System.EventHandler(this.addBlackNumberButton_Click);
            // 
            // smsActionHeaderGroup
            // 
            this.smsActionHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.TabSelected;
            resources.ApplyResources(this.smsActionHeaderGroup, "smsActionHeaderGroup");
            this.smsActionHeaderGroup.HeaderVisibleSecondary = false;
            this.smsActionHeaderGroup.Name = "smsActionHeaderGroup";
            this.smsActionHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // smsActionHeaderGroup.Panel
            // 
            this.smsActionHeaderGroup.Panel.Controls.Add(this.stopLaterButton);
            this.smsActionHeaderGroup.Panel.Controls.Add(this.runLaterButton);
            this.smsActionHeaderGroup.Panel.Controls.Add(this.priorityUpButton);
            this.smsActionHeaderGroup.Panel.Controls.Add(this.priorityDownButton);
            this.smsActionHeaderGroup.Panel.Controls.Add(this.cancelButton);
            this.smsActionHeaderGroup.Panel.Controls.Add(this.addSmsAdvertButton);
            this.smsActionHeaderGroup.Panel.Controls.Add(this.deleteSmsAdvertButton);
            this.smsActionHeaderGroup.Panel.Controls.Add(this.editSmsAdvertButton);
            this.smsActionHeaderGroup.Panel.Controls.Add(this.stopRunButton);
            this.smsActionHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(202)))), ((int)(((byte)(45)))));
            this.smsActionHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.smsActionHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.smsActionHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.smsActionHeaderGroup.ValuesPrimary.Heading = resources.GetString("smsActionHeaderGroup.ValuesPrimary.Heading");
            this.smsActionHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("smsActionHeaderGroup.ValuesPrimary.Image")));
            // 
            // stopLaterButton
            // 
            resources.ApplyResources(this.stopLaterButton, "stopLaterButton");
            this.stopLaterButton.Name = "stopLaterButton";
            this.stopLaterButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.stopLaterButton.Values.Text = resources.GetString("stopLaterButton.Values.Text");
            this.stopLaterButton.Click += new System.EventHandler(this.stopLaterButton_Click);
            // 
            // runLaterButton
            // 
            resources.ApplyResources(this.runLaterButton, "runLaterButton");
            this.runLaterButton.Name = "runLaterButton";
            this.runLaterButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.runLaterButton.Values.Text = resources.GetString("runLaterButton.Values.Text");
            this.runLaterButton.Click += new System.EventHandler(this.runLaterButton_Click);
            // 
            // priorityUpButton
            // 
            resources.ApplyResources(this.priorityUpButton, "priorityUpButton");
            this.priorityUpButton.Name = "priorityUpButton";
            this.priorityUpButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.priorityUpButton.Values.Text = resources.GetString("priorityUpButton.Values.Text");
            this.priorityUpButton.Click += new System.EventHandler(this.priorityUpButton_Click);
            // 
            // priorityDownButton
            // 
            resources.ApplyResources(this.priorityDownButton, "priorityDownButton");
            this.priorityDownButton.Name = "priorityDownButton";
            this.priorityDownButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.priorityDownButton.Values.Text = resources.GetString("priorityDownButton.Values.Text");
            this.priorityDownButton.Click += new System.EventHandler(this.priorityDownButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.cancelButton.Values.Text = resources.GetString("cancelButton.Values.Text");
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // addSmsAdvertButton
            // 
            resources.ApplyResources(this.addSmsAdvertButton, "addSmsAdvertButton");
            this.addSmsAdvertButton.Name = "addSmsAdvertButton";
            this.addSmsAdvertButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.addSmsAdvertButton.Values.Text = resources.GetString("addSmsAdvertButton.Values.Text");
            this.addSmsAdvertButton.Click += new System.EventHandler(this.addSmsAdvertButton_Click);
            // 
            // deleteSmsAdvertButton
            // 
            resources.ApplyResources(this.deleteSmsAdvertButton, "deleteSmsAdvertButton");
            this.deleteSmsAdvertButton.Name = "deleteSmsAdvertButton";
            this.deleteSmsAdvertButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.deleteSmsAdvertButton.Values.Text = resources.GetString("deleteSmsAdvertButton.Values.Text");
            this.deleteSmsAdvertButton.Click += new System.EventHandler(this.deleteSmsAdvertButton_Click);
            // 
            // editSmsAdvertButton
            // 
            resources.ApplyResources(this.editSmsAdvertButton, "editSmsAdvertButton");
            this.editSmsAdvertButton.Name = "editSmsAdvertButton";
            this.editSmsAdvertButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.editSmsAdvertButton.Values.Text = resources.GetString("editSmsAdvertButton.Values.Text");
            this.editSmsAdvertButton.Click += new System.EventHandler(this.editSmsAdvertButton_Click);
            // 
            // stopRunButton
            // 
            resources.ApplyResources(this.stopRunButton, "stopRunButton");
            this.stopRunButton.Name = "stopRunButton";
            this.stopRunButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.stopRunButton.Values.Text = resources.GetString("stopRunButton.Values.Text");
            this.stopRunButton.Click += new System.EventHandler(this.stopRunButton_Click);
            // 
            // filterHeaderGroup
            // 
            this.filterHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.goFilterButton});
            this.filterHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.TabSelected;
            resources.ApplyResources(this.filterHeaderGroup, "filterHeaderGroup");
            this.filterHeaderGroup.HeaderVisibleSecondary = false;
            this.filterHeaderGroup.Name = "filterHeaderGroup";
            this.filterHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // filterHeaderGroup.Panel
            // 
            this.filterHeaderGroup.Panel.Controls.Add(this.viewActiveCommands);
            this.filterHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(202)))), ((int)(((byte)(45)))));
            this.filterHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Black;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.Black;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Haettenschweiler", 14.25F);
            this.filterHeaderGroup.ValuesPrimary.Heading = resources.GetString("filterHeaderGroup.ValuesPrimary.Heading");
            this.filterHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("filterHeaderGroup.ValuesPrimary.Image")));
            // 
            // goFilterButton
            // 
            this.goFilterButton.Image = global::Elvilix.PaymentProcessing.MonitoringClient.Properties.Resources.Go;
            this.goFilterButton.UniqueName = "3344E5C6459749A951A11D7FF8359D0B";
            this.goFilterButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // viewActiveCommands
            // 
            resources.ApplyResources(this.viewActiveCommands, "viewActiveCommands");
            this.viewActiveCommands.Name = "viewActiveCommands";
            this.viewActiveCommands.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.viewActiveCommands.Values.Text = resources.GetString("viewActiveCommands.Values.Text");
            this.viewActiveCommands.Click += new System.EventHandler(this.viewActiveCommands_Click);
            // 
            // flashActionHeaderGroup
            // 
            this.flashActionHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.goFilterButton});
            resources.ApplyResources(this.flashActionHeaderGroup, "flashActionHeaderGroup");
            this.flashActionHeaderGroup.HeaderVisibleSecondary = false;
            this.flashActionHeaderGroup.Name = "flashActionHeaderGroup";
            this.flashActionHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // flashActionHeaderGroup.Panel
            // 
            this.flashActionHeaderGroup.Panel.Controls.Add(this.addFileButton);
            this.flashActionHeaderGroup.Panel.Controls.Add(this.sendUpdateButton);
            this.flashActionHeaderGroup.Panel.Controls.Add(this.removeFileButton);
            this.flashActionHeaderGroup.ValuesPrimary.Heading = resources.GetString("flashActionHeaderGroup.ValuesPrimary.Heading");
            this.flashActionHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("flashActionHeaderGroup.ValuesPrimary.Image")));
            // 
            // addFileButton
            // 
            resources.ApplyResources(this.addFileButton, "addFileButton");
            this.addFileButton.Name = "addFileButton";
            this.addFileButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.addFileButton.Values.Text = resources.GetString("addFileButton.Values.Text");
            this.addFileButton.Click += new System.EventHandler(this.addFileButton_Click);
            // 
            // sendUpdateButton
            // 
            resources.ApplyResources(this.sendUpdateButton, "sendUpdateButton");
            this.sendUpdateButton.Name = "sendUpdateButton";
            this.sendUpdateButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.sendUpdateButton.Values.Text = resources.GetString("sendUpdateButton.Values.Text");
            this.sendUpdateButton.Click += new System.EventHandler(this.sendUpdateButton_Click);
            // 
            // removeFileButton
            // 
            resources.ApplyResources(this.removeFileButton, "removeFileButton");
            this.removeFileButton.Name = "removeFileButton";
            this.removeFileButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.removeFileButton.Values.Text = resources.GetString("removeFileButton.Values.Text");
            this.removeFileButton.Click += new System.EventHandler(this.removeFileButton_Click);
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
            resources.ApplyResources(this.parameterColumn, "parameterColumn");
            this.parameterColumn.Resizable = false;
            this.parameterColumn.Selectable = false;
            this.parameterColumn.Sortable = false;
            // 
            // valueColumn
            // 
            this.valueColumn.Editable = false;
            this.valueColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.valueColumn, "valueColumn");
            this.valueColumn.Resizable = false;
            this.valueColumn.Selectable = false;
            this.valueColumn.Sortable = false;
            // 
            // AntiFraudManagementTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "AntiFraudManagementTab";
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).EndInit();
            this.sideBarContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).EndInit();
            this.sideBarContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).EndInit();
            this.sideBarContainer.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.filterTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.smsDataTable)).EndInit();
            this.reklamaTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flashDataTable)).EndInit();
            this.smsAdvertPCTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.smsAdvertPCDataTable)).EndInit();
            this.fillPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.blackListHeaderGroup.Panel)).EndInit();
            this.blackListHeaderGroup.Panel.ResumeLayout(false);
            this.blackListHeaderGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.blackListHeaderGroup)).EndInit();
            this.blackListHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.smsActionHeaderGroup.Panel)).EndInit();
            this.smsActionHeaderGroup.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.smsActionHeaderGroup)).EndInit();
            this.smsActionHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup.Panel)).EndInit();
            this.filterHeaderGroup.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup)).EndInit();
            this.filterHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flashActionHeaderGroup.Panel)).EndInit();
            this.flashActionHeaderGroup.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flashActionHeaderGroup)).EndInit();
            this.flashActionHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
            this.bottomMostPanel.ResumeLayout(false);
            this.ResumeLayout(false);

	    }

        #endregion

        private KryptonPanel bottomMostPanel;
        private KryptonSplitContainer sideBarContainer;
        private KryptonButton sendUpdateButton;
        private KryptonButton addFileButton;
        private ColumnModel flashDataColumnModel;
        private ColumnModel dataColumnModel;
        private TextColumn number;
        private TextColumn ruleNumber;
        private TextColumn parameterColumn;
        private TextColumn valueColumn;
        private TextColumn fileColumn;
        private ImageColumn downloadingImageColumn;
        private KryptonButton removeFileButton;
        private TextColumn sizeColumn;
        private KryptonHeaderGroup flashActionHeaderGroup;
        private ButtonSpecHeaderGroup goFilterButton;
        private System.Windows.Forms.Panel fillPanel;
        private TextColumn pathColumn;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage filterTabPage;
        private System.Windows.Forms.TabPage reklamaTabPage;
        private XPTable.Models.TextColumn minAmountColumn;
        private XPTable.Models.TextColumn maxAmountColumn;
        private XPTable.Models.TextColumn terminalsColumn;
        private XPTable.Models.TextColumn operatorsColumn;
        private XPTable.Models.TextColumn timesColumn;
        private XPTable.Models.TextColumn weekdaysColumn;
        private XPTable.Models.TextColumn daysColumn;
        private XPTable.Models.TextColumn paymentFlagsColumn;
        private XPTable.Models.TextColumn actionColumn;
        private KryptonHeaderGroup smsActionHeaderGroup;
        private KryptonButton addSmsAdvertButton;
        private KryptonButton editSmsAdvertButton;
        private KryptonButton stopRunButton;
        private KryptonButton cancelButton;
        private KryptonButton priorityUpButton;
        private KryptonButton priorityDownButton;
        private KryptonHeaderGroup filterHeaderGroup;
        private KryptonCheckButton viewActiveCommands;
        private KryptonHeaderGroup blackListHeaderGroup;
        private KryptonButton addBlackNumberButton;
        private System.Windows.Forms.Label blackListTotalRecords;
        private System.Windows.Forms.TextBox blackNumberTextBox;
        private KryptonButton runLaterButton;
        private KryptonButton stopLaterButton;
        private KryptonButton deleteSmsAdvertButton;
        private XPTable.Models.DateTimeColumn beginTimeColumn;
        private XPTable.Models.DateTimeColumn endTimeColumn;
        private System.Windows.Forms.TabPage smsAdvertPCTabPage;
        private ColumnModel smsAdvertProfileColumnModel;
        private NumberColumn pcapIdColumn;
        private DateTimeColumn pcapСreationTimeColumn;
        private DateTimeColumn pcapUpdateTimeColumn;
        private TextColumn pcapNameColumn;
        private TextColumn pcapBalanceColumn;
        private TextColumn pcapInterfacesColumn;
        private TextColumn pcapEventsColumn;
        private TextColumn pcapMessageTemplateColumn;
        private TextColumn pcapPriorityColumn;
        private TextColumn pcapOperationsColumn;
        private XPDataTable.XPDataTable flashDataTable;
        private XPDataTable.XPDataTable smsDataTable;
        private XPDataTable.XPDataTable smsAdvertPCDataTable;
    }
}
