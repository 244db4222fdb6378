namespace Elvilix.PaymentProcessing.MonitoringClient
{
  using System;
  using System.Collections.Generic;
  using System.Text;
  using System.Windows.Forms;
  using ComponentFactory.Krypton.Toolkit;
  using XPDataTable;
  using XPTable.Models;
  using XPTable.Renderers;

  partial class NewsManagementTab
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
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewsManagementTab));
        XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
        XPTable.Renderers.DragDropRenderer dragDropRenderer1 = new XPTable.Renderers.DragDropRenderer();
        this.sideBarContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
        this.tabControl = new System.Windows.Forms.TabControl();
        this.statisticsPage = new System.Windows.Forms.TabPage();
        this.infoWebBrowser = new System.Windows.Forms.WebBrowser();
        this.newsManagePage = new System.Windows.Forms.TabPage();
        this.dataTable = new global::XPDataTable.XPDataTable();
        this.dataColumnModel = new XPTable.Models.ColumnModel();
        this.dateColumn = new XPTable.Models.DateTimeColumn();
        this.newsHeaderColumn = new XPTable.Models.TextColumn();
        this.newsBodyColumn = new XPTable.Models.TextColumn();
        this.tagsColumn = new XPTable.Models.TextColumn();
        this.accountColumn = new XPTable.Models.TextColumn();
        this.actionHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
        this.addButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
        this.editButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
        this.removeButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
        this.filterHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
        this.goFilterButton = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
        this.datePredefinedFilterBox = new System.Windows.Forms.ComboBox();
        this.dateToFilterBox = new System.Windows.Forms.DateTimePicker();
        this.dateFromFilterBox = new System.Windows.Forms.DateTimePicker();
        this.archiveComboBox = new System.Windows.Forms.ComboBox();
        this.selectionControl = new SelectionControl();
        this.fillPanel = new System.Windows.Forms.Panel();
        this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
        ComponentFactory.Krypton.Toolkit.KryptonLabel dateToFilterLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
        ComponentFactory.Krypton.Toolkit.KryptonLabel dateFromFilterLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
        ComponentFactory.Krypton.Toolkit.KryptonLabel dateRangeFilterLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
        ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
        ComponentFactory.Krypton.Toolkit.KryptonLabel tagsLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
        ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).BeginInit();
        this.sideBarContainer.Panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).BeginInit();
        this.sideBarContainer.Panel2.SuspendLayout();
        this.sideBarContainer.SuspendLayout();
        this.tabControl.SuspendLayout();
        this.statisticsPage.SuspendLayout();
        this.newsManagePage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.actionHeaderGroup)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.actionHeaderGroup.Panel)).BeginInit();
        this.actionHeaderGroup.Panel.SuspendLayout();
        this.actionHeaderGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup.Panel)).BeginInit();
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
        this.sideBarContainer.Panel1.Controls.Add(this.tabControl);
        // 
        // sideBarContainer.Panel2
        // 
        resources.ApplyResources(this.sideBarContainer.Panel2, "sideBarContainer.Panel2");
        this.sideBarContainer.Panel2.Controls.Add(this.actionHeaderGroup);
        this.sideBarContainer.Panel2.Controls.Add(this.filterHeaderGroup);
        this.sideBarContainer.Panel2.Controls.Add(this.fillPanel);
        // 
        // tabControl
        // 
        this.tabControl.Controls.Add(this.statisticsPage);
        this.tabControl.Controls.Add(this.newsManagePage);
        resources.ApplyResources(this.tabControl, "tabControl");
        this.tabControl.Name = "tabControl";
        this.tabControl.SelectedIndex = 0;
        this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
        this.tabControl.Resize += new System.EventHandler(this.tabControl_Resize);
        // 
        // statisticsPage
        // 
        this.statisticsPage.Controls.Add(this.infoWebBrowser);
        resources.ApplyResources(this.statisticsPage, "statisticsPage");
        this.statisticsPage.Name = "statisticsPage";
        this.statisticsPage.UseVisualStyleBackColor = true;
        // 
        // infoWebBrowser
        // 
        this.infoWebBrowser.AllowWebBrowserDrop = false;
        resources.ApplyResources(this.infoWebBrowser, "infoWebBrowser");
        this.infoWebBrowser.IsWebBrowserContextMenuEnabled = false;
        this.infoWebBrowser.Name = "infoWebBrowser";
        this.infoWebBrowser.ScriptErrorsSuppressed = true;
        this.infoWebBrowser.TabStop = false;
        this.infoWebBrowser.WebBrowserShortcutsEnabled = false;
        this.infoWebBrowser.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.infoWebBrowser_PreviewKeyDown);
        // 
        // newsManagePage
        // 
        this.newsManagePage.Controls.Add(this.dataTable);
        resources.ApplyResources(this.newsManagePage, "newsManagePage");
        this.newsManagePage.Name = "newsManagePage";
        this.newsManagePage.UseVisualStyleBackColor = true;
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
        this.dataTable.FileNameSettings = null;
        this.dataTable.FullRowSelect = true;
        this.dataTable.GridLines = XPTable.Models.GridLines.Both;
        this.dataTable.GridLinesContrainedToData = false;
        this.dataTable.GridLineStyle = XPTable.Models.GridLineStyle.Dash;
        this.dataTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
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
            this.dateColumn,
            this.newsHeaderColumn,
            this.newsBodyColumn,
            this.tagsColumn,
            this.accountColumn});
        this.dataColumnModel.HeaderHeight = 30;
        // 
        // dateColumn
        // 
        resources.ApplyResources(this.dateColumn, "dateColumn");
        this.dateColumn.Editable = false;
        this.dateColumn.IsTextTrimmed = false;
        this.dateColumn.Resizable = false;
        this.dateColumn.ShowDropDownButton = false;
        // 
        // newsHeaderColumn
        // 
        this.newsHeaderColumn.Editable = false;
        this.newsHeaderColumn.IsTextTrimmed = false;
        this.newsHeaderColumn.Sortable = false;
        resources.ApplyResources(this.newsHeaderColumn, "newsHeaderColumn");
        // 
        // newsBodyColumn
        // 
        this.newsBodyColumn.Editable = false;
        this.newsBodyColumn.IsTextTrimmed = false;
        this.newsBodyColumn.Sortable = false;
        resources.ApplyResources(this.newsBodyColumn, "newsBodyColumn");
        // 
        // tagsColumn
        // 
        this.tagsColumn.IsTextTrimmed = false;
        resources.ApplyResources(this.tagsColumn, "tagsColumn");
        // 
        // accountColumn
        // 
        this.accountColumn.Editable = false;
        this.accountColumn.IsTextTrimmed = false;
        this.accountColumn.Sortable = false;
        resources.ApplyResources(this.accountColumn, "accountColumn");
        // 
        // actionHeaderGroup
        // 
        resources.ApplyResources(this.actionHeaderGroup, "actionHeaderGroup");
        this.actionHeaderGroup.HeaderVisibleSecondary = false;
        this.actionHeaderGroup.Name = "actionHeaderGroup";
        this.actionHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
        // 
        // actionHeaderGroup.Panel
        // 
        this.actionHeaderGroup.Panel.Controls.Add(this.addButton);
        this.actionHeaderGroup.Panel.Controls.Add(this.editButton);
        this.actionHeaderGroup.Panel.Controls.Add(this.removeButton);
        this.actionHeaderGroup.ValuesPrimary.Heading = resources.GetString("actionHeaderGroup.ValuesPrimary.Heading");
        this.actionHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("actionHeaderGroup.ValuesPrimary.Image")));
        // 
        // addButton
        // 
        resources.ApplyResources(this.addButton, "addButton");
        this.addButton.Name = "addButton";
        this.addButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
        this.addButton.Values.Text = resources.GetString("addButton.Values.Text");
        this.addButton.Click += new System.EventHandler(this.addButton_Click);
        // 
        // editButton
        // 
        resources.ApplyResources(this.editButton, "editButton");
        this.editButton.Name = "editButton";
        this.editButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
        this.editButton.Values.Text = resources.GetString("editButton.Values.Text");
        this.editButton.Click += new System.EventHandler(this.editButton_Click);
        // 
        // removeButton
        // 
        resources.ApplyResources(this.removeButton, "removeButton");
        this.removeButton.Name = "removeButton";
        this.removeButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
        this.removeButton.Values.Text = resources.GetString("removeButton.Values.Text");
        this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
        // 
        // filterHeaderGroup
        // 
        this.filterHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.goFilterButton});
        resources.ApplyResources(this.filterHeaderGroup, "filterHeaderGroup");
        this.filterHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ButtonStandalone;
        this.filterHeaderGroup.HeaderVisibleSecondary = false;
        this.filterHeaderGroup.Name = "filterHeaderGroup";
        this.filterHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
        // 
        // filterHeaderGroup.Panel
        // 
        this.filterHeaderGroup.Panel.Controls.Add(this.datePredefinedFilterBox);
        this.filterHeaderGroup.Panel.Controls.Add(this.dateToFilterBox);
        this.filterHeaderGroup.Panel.Controls.Add(this.dateFromFilterBox);
        this.filterHeaderGroup.Panel.Controls.Add(dateToFilterLabel);
        this.filterHeaderGroup.Panel.Controls.Add(dateFromFilterLabel);
        this.filterHeaderGroup.Panel.Controls.Add(dateRangeFilterLabel);
        this.filterHeaderGroup.Panel.Controls.Add(kryptonLabel1);
        this.filterHeaderGroup.Panel.Controls.Add(this.archiveComboBox);
        this.filterHeaderGroup.Panel.Controls.Add(tagsLabel);
        this.filterHeaderGroup.Panel.Controls.Add(this.selectionControl);
        this.filterHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.Black;
        this.filterHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.Black;
        this.filterHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Yellow;
        this.filterHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.White;
        this.filterHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
        this.filterHeaderGroup.ValuesPrimary.Heading = resources.GetString("filterHeaderGroup.ValuesPrimary.Heading");
        this.filterHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("filterHeaderGroup.ValuesPrimary.Image")));
        // 
        // goFilterButton
        // 
        this.goFilterButton.Image = global::Elvilix.PaymentProcessing.MonitoringClient.Properties.Resources.Go;
        this.goFilterButton.UniqueName = "07451A84429D4764CA8DC3BE895EEBEB";
        this.goFilterButton.Click += new System.EventHandler(this.refreshButton_Click);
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
        // dateToFilterBox
        // 
        resources.ApplyResources(this.dateToFilterBox, "dateToFilterBox");
        this.dateToFilterBox.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.dateToFilterBox.Name = "dateToFilterBox";
        this.dateToFilterBox.ValueChanged += new System.EventHandler(this.dateToFilterBox_ValueChanged);
        // 
        // dateFromFilterBox
        // 
        resources.ApplyResources(this.dateFromFilterBox, "dateFromFilterBox");
        this.dateFromFilterBox.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.dateFromFilterBox.Name = "dateFromFilterBox";
        this.dateFromFilterBox.ValueChanged += new System.EventHandler(this.dateFromFilterBox_ValueChanged);
        // 
        // dateToFilterLabel
        // 
        resources.ApplyResources(dateToFilterLabel, "dateToFilterLabel");
        dateToFilterLabel.Name = "dateToFilterLabel";
        dateToFilterLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
        dateToFilterLabel.TabStop = false;
        dateToFilterLabel.Values.Text = resources.GetString("dateToFilterLabel.Values.Text");
        // 
        // dateFromFilterLabel
        // 
        resources.ApplyResources(dateFromFilterLabel, "dateFromFilterLabel");
        dateFromFilterLabel.Name = "dateFromFilterLabel";
        dateFromFilterLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
        dateFromFilterLabel.TabStop = false;
        dateFromFilterLabel.Values.Text = resources.GetString("dateFromFilterLabel.Values.Text");
        // 
        // dateRangeFilterLabel
        // 
        resources.ApplyResources(dateRangeFilterLabel, "dateRangeFilterLabel");
        dateRangeFilterLabel.Name = "dateRangeFilterLabel";
        dateRangeFilterLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
        dateRangeFilterLabel.TabStop = false;
        dateRangeFilterLabel.Values.Text = resources.GetString("dateRangeFilterLabel.Values.Text");
        // 
        // kryptonLabel1
        // 
        resources.ApplyResources(kryptonLabel1, "kryptonLabel1");
        kryptonLabel1.Name = "kryptonLabel1";
        kryptonLabel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
        kryptonLabel1.TabStop = false;
        kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
        // 
        // archiveComboBox
        // 
        resources.ApplyResources(this.archiveComboBox, "archiveComboBox");
        this.archiveComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.archiveComboBox.FormattingEnabled = true;
        this.archiveComboBox.Items.AddRange(new object[] {
            resources.GetString("archiveComboBox.Items"),
            resources.GetString("archiveComboBox.Items1"),
            resources.GetString("archiveComboBox.Items2"),
            resources.GetString("archiveComboBox.Items3"),
            resources.GetString("archiveComboBox.Items4")});
        this.archiveComboBox.Name = "archiveComboBox";
        this.archiveComboBox.SelectedIndexChanged += new System.EventHandler(this.archiveComboBox_SelectedIndexChanged);
        // 
        // tagsLabel
        // 
        resources.ApplyResources(tagsLabel, "tagsLabel");
        tagsLabel.Name = "tagsLabel";
        tagsLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
        tagsLabel.TabStop = false;
        tagsLabel.Values.Text = resources.GetString("tagsLabel.Values.Text");
        // 
        // selectionControl
        // 
        resources.ApplyResources(this.selectionControl, "selectionControl");
        this.selectionControl.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
        this.selectionControl.BackTableColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
        this.selectionControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.selectionControl.IDFieldName = null;
        this.selectionControl.Name = "selectionControl";
        this.selectionControl.Selection = ((System.Collections.Generic.List<int>)(resources.GetObject("selectionControl.Selection")));
        // 
        // fillPanel
        // 
        resources.ApplyResources(this.fillPanel, "fillPanel");
        this.fillPanel.Name = "fillPanel";
        // 
        // bottomMostPanel
        // 
        this.bottomMostPanel.Controls.Add(this.sideBarContainer);
        resources.ApplyResources(this.bottomMostPanel, "bottomMostPanel");
        this.bottomMostPanel.Name = "bottomMostPanel";
        // 
        // NewsManagementTab
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.bottomMostPanel);
        this.Name = "NewsManagementTab";
        ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).EndInit();
        this.sideBarContainer.Panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).EndInit();
        this.sideBarContainer.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).EndInit();
        this.sideBarContainer.ResumeLayout(false);
        this.tabControl.ResumeLayout(false);
        this.statisticsPage.ResumeLayout(false);
        this.newsManagePage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.actionHeaderGroup.Panel)).EndInit();
        this.actionHeaderGroup.Panel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.actionHeaderGroup)).EndInit();
        this.actionHeaderGroup.ResumeLayout(false);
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

    private KryptonPanel bottomMostPanel;
    private KryptonSplitContainer sideBarContainer;
    private KryptonButton editButton;
    private KryptonButton addButton;
    private ColumnModel dataColumnModel;
    private DateTimeColumn dateColumn;
    private TextColumn newsHeaderColumn;
    private TextColumn newsBodyColumn;
    private TextColumn accountColumn;
    private KryptonButton removeButton;
    private KryptonHeaderGroup actionHeaderGroup;
        private ButtonSpecHeaderGroup goFilterButton;
    private Panel fillPanel;
    private TabControl tabControl;
    private TabPage statisticsPage;
    private TabPage newsManagePage;
    public WebBrowser infoWebBrowser;
    private global::XPDataTable.XPDataTable dataTable;
    private KryptonHeaderGroup filterHeaderGroup;
    private SelectionControl selectionControl;
    private TextColumn tagsColumn;
    private ComboBox archiveComboBox;
    private ComboBox datePredefinedFilterBox;
    public DateTimePicker dateToFilterBox;
    public DateTimePicker dateFromFilterBox;

  }
}
