namespace Normeno.PriroNia.MonitoringClient {
    partial class SubdealersManagementTab {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer sideBarContainer;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup actionsHeaderGroup;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel actionsPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnShowAccounts;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnShowTerminals;
        private XPDataTable.XPDataTable dataTable;
        private XPTable.Models.ColumnModel dataColumnModel;
        private XPTable.Models.TextColumn nameColumn;
        private XPTable.Models.TextColumn terminalsCount;
        private XPTable.Models.TextColumn accountsCount;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnAddSubdealer;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnDeleteSubdealer;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup accessHeaderGroup;
        private ComponentFactory.Krypton.Toolkit.KryptonButton selectTerminalsAccessButton;
        private System.Windows.Forms.TextBox terminalsAccessTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnEdit;
        private XPTable.Models.TextColumn numberColumn;
        private XPTable.Models.TextColumn StatKeyColumn;
        private XPTable.Models.TextColumn PredKeyColumn;
        private XPTable.Models.TextColumn moneyColumn;
        private XPTable.Models.TextColumn minMoneyColumn;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.actionsHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.actionsPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.btnEdit = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnDeleteSubdealer = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnAddSubdealer = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnShowAccounts = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnShowTerminals = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.sideBarContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.dataTable = new XPDataTable.XPDataTable();
            this.dataColumnModel = new XPTable.Models.ColumnModel();
            this.numberColumn = new XPTable.Models.TextColumn();
            this.nameColumn = new XPTable.Models.TextColumn();
            this.terminalsCount = new XPTable.Models.TextColumn();
            this.accountsCount = new XPTable.Models.TextColumn();
            this.StatKeyColumn = new XPTable.Models.TextColumn();
            this.PredKeyColumn = new XPTable.Models.TextColumn();
            this.moneyColumn = new XPTable.Models.TextColumn();
            this.minMoneyColumn = new XPTable.Models.TextColumn();
            this.accessHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.selectTerminalsAccessButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.terminalsAccessTextBox = new System.Windows.Forms.TextBox();
            ComponentFactory.Krypton.Toolkit.KryptonLabel terminalsAccessLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(terminalsAccessLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).BeginInit();
            this.actionsHeaderGroup.Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.actionsPanel)).BeginInit();
            this.actionsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteSubdealer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddSubdealer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShowAccounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShowTerminals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
            this.bottomMostPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).BeginInit();
            this.sideBarContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).BeginInit();
            this.sideBarContainer.Panel2.SuspendLayout();
            this.sideBarContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accessHeaderGroup)).BeginInit();
            this.accessHeaderGroup.Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectTerminalsAccessButton)).BeginInit();
            this.SuspendLayout();
            // 
            // terminalAccessLabel
            // 
            terminalsAccessLabel.AutoSize = true;
            terminalsAccessLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            terminalsAccessLabel.Location = new System.Drawing.Point(4, 41);
            terminalsAccessLabel.Name = "terminalAccessLabel";
            terminalsAccessLabel.Size = new System.Drawing.Size(73, 19);
            terminalsAccessLabel.TabIndex = 12;
            terminalsAccessLabel.TabStop = false;
            terminalsAccessLabel.Values.Text = "Терминалы:";
            // 
            // actionsHeaderGroup
            // 
            this.actionsHeaderGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.actionsHeaderGroup.HeaderVisibleSecondary = false;
            this.actionsHeaderGroup.Location = new System.Drawing.Point(0, 0);
            this.actionsHeaderGroup.Name = "actionsHeaderGroup";
            // 
            // actionsHeaderGroup.Panel
            // 
            this.actionsHeaderGroup.Panel.Controls.Add(this.actionsPanel);
            this.actionsHeaderGroup.Size = new System.Drawing.Size(188, 194);
            this.actionsHeaderGroup.TabIndex = 1;
            this.actionsHeaderGroup.ValuesPrimary.Heading = "Действия";
            this.actionsHeaderGroup.ValuesPrimary.Image = null;
            // 
            // actionsPanel
            // 
            this.actionsPanel.Controls.Add(this.btnEdit);
            this.actionsPanel.Controls.Add(this.btnDeleteSubdealer);
            this.actionsPanel.Controls.Add(this.btnAddSubdealer);
            this.actionsPanel.Controls.Add(this.btnShowAccounts);
            this.actionsPanel.Controls.Add(this.btnShowTerminals);
            this.actionsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.actionsPanel.Location = new System.Drawing.Point(1, 28);
            this.actionsPanel.Name = "actionsPanel";
            this.actionsPanel.Size = new System.Drawing.Size(186, 165);
            this.actionsPanel.TabIndex = 0;
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.btnEdit.Enabled = false;
            this.btnEdit.Location = new System.Drawing.Point(9, 72);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(169, 25);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Values.Text = "Редактировать";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDeleteSubdealer
            // 
            this.btnDeleteSubdealer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.btnDeleteSubdealer.Enabled = false;
            this.btnDeleteSubdealer.Location = new System.Drawing.Point(9, 41);
            this.btnDeleteSubdealer.Name = "btnDeleteSubdealer";
            this.btnDeleteSubdealer.Size = new System.Drawing.Size(169, 25);
            this.btnDeleteSubdealer.TabIndex = 1;
            this.btnDeleteSubdealer.Values.Text = "Удалить";
            this.btnDeleteSubdealer.Click += new System.EventHandler(this.btnDeleteSubdealer_Click);
            // 
            // btnAddSubdealer
            // 
            this.btnAddSubdealer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.btnAddSubdealer.Location = new System.Drawing.Point(8, 10);
            this.btnAddSubdealer.Name = "btnAddSubdealer";
            this.btnAddSubdealer.Size = new System.Drawing.Size(169, 25);
            this.btnAddSubdealer.TabIndex = 0;
            this.btnAddSubdealer.Values.Text = "Добавить";
            this.btnAddSubdealer.Click += new System.EventHandler(this.btnAddSubdealer_Click);
            // 
            // btnShowAccounts
            // 
            this.btnShowAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.btnShowAccounts.Enabled = false;
            this.btnShowAccounts.Location = new System.Drawing.Point(9, 134);
            this.btnShowAccounts.Name = "btnShowAccounts";
            this.btnShowAccounts.Size = new System.Drawing.Size(169, 25);
            this.btnShowAccounts.TabIndex = 4;
            this.btnShowAccounts.Values.Text = "Просмотреть аккаунты";
            this.btnShowAccounts.Click += new System.EventHandler(this.btnShowAccounts_Click);
            // 
            // btnShowTerminals
            // 
            this.btnShowTerminals.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.btnShowTerminals.Enabled = false;
            this.btnShowTerminals.Location = new System.Drawing.Point(9, 103);
            this.btnShowTerminals.Name = "btnShowTerminals";
            this.btnShowTerminals.Size = new System.Drawing.Size(169, 25);
            this.btnShowTerminals.TabIndex = 3;
            this.btnShowTerminals.Values.Text = "Просмотреть терминалы";
            this.btnShowTerminals.Click += new System.EventHandler(this.btnShowTerminals_Click);
            // 
            // bottomMostPanel
            // 
            this.bottomMostPanel.Controls.Add(this.sideBarContainer);
            this.bottomMostPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bottomMostPanel.Location = new System.Drawing.Point(0, 0);
            this.bottomMostPanel.Name = "bottomMostPanel";
            this.bottomMostPanel.Size = new System.Drawing.Size(592, 460);
            this.bottomMostPanel.TabIndex = 1;
            // 
            // sideBarContainer
            // 
            this.sideBarContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.sideBarContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sideBarContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.sideBarContainer.IsSplitterFixed = true;
            this.sideBarContainer.Location = new System.Drawing.Point(0, 0);
            this.sideBarContainer.Name = "sideBarContainer";
            // 
            // sideBarContainer.Panel1
            // 
            this.sideBarContainer.Panel1.Controls.Add(this.dataTable);
            // 
            // sideBarContainer.Panel2
            // 
            this.sideBarContainer.Panel2.Controls.Add(this.accessHeaderGroup);
            this.sideBarContainer.Panel2.Controls.Add(this.actionsHeaderGroup);
            this.sideBarContainer.Size = new System.Drawing.Size(592, 460);
            this.sideBarContainer.SplitterDistance = 400;
            this.sideBarContainer.TabIndex = 0;
            // 
            // dataTable
            // 
            this.dataTable.AlternatingRowColor = System.Drawing.Color.FromArgb(230, 237, 245);
            this.dataTable.BackColor = System.Drawing.Color.FromArgb(237, 242, 249);
            this.dataTable.ColumnModel = this.dataColumnModel;
            this.dataTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataTable.EnableToolTips = true;
            this.dataTable.ExtraRowHeight = 4;
            this.dataTable.ForeColor = System.Drawing.Color.FromArgb(14, 66, 121);
            this.dataTable.FullRowSelect = true;
            this.dataTable.GridColor = System.Drawing.Color.FromArgb(210, 222, 239);
            this.dataTable.GridLines = XPTable.Models.GridLines.Both;
            this.dataTable.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.dataTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dataTable.Location = new System.Drawing.Point(0, 0);
            this.dataTable.Name = "dataTable";
            this.dataTable.SelectionBackColor = System.Drawing.Color.FromArgb(169, 183, 201);
            this.dataTable.SelectionForeColor = System.Drawing.Color.FromArgb(14, 66, 121);
            this.dataTable.Size = new System.Drawing.Size(400, 460);
            this.dataTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.dataTable.TabIndex = 0;
            this.dataTable.Text = "dataTable";
            this.dataTable.UnfocusedSelectionBackColor = System.Drawing.Color.FromArgb(201, 210, 221);
            this.dataTable.UnfocusedSelectionForeColor = System.Drawing.Color.FromArgb(14, 66, 121);
            this.dataTable.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.dataTable_SelectionChanged);
            this.dataTable.DoubleClick += new System.EventHandler(this.dataTable_DoubleClick);
            this.dataTable.EndSort += new XPTable.Events.ColumnEventHandler(this.dataTable_EndSort);
            // 
            // dataColumnModel
            // 
            this.dataColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.numberColumn,
            this.nameColumn,
            this.terminalsCount,
            this.accountsCount,
            this.StatKeyColumn,
            this.PredKeyColumn,
            this.moneyColumn,
            this.minMoneyColumn});
            // 
            // numberColumn
            // 
            this.numberColumn.Alignment = XPTable.Models.ColumnAlignment.Center;
            this.numberColumn.Editable = false;
            this.numberColumn.Resizable = false;
            this.numberColumn.Selectable = false;
            this.numberColumn.Sortable = false;
            this.numberColumn.Text = "№";
            this.numberColumn.Width = 40;
            // 
            // nameColumn
            // 
            this.nameColumn.Editable = false;
            this.nameColumn.Text = "Имя";
            this.nameColumn.Width = 80;
            // 
            // terminalsCount
            // 
            this.terminalsCount.Editable = false;
            this.terminalsCount.Text = "Терминалов";
            this.terminalsCount.Width = 40;
            // 
            // accountsCount
            // 
            this.accountsCount.Editable = false;
            this.accountsCount.Text = "Аккаунтов";
            this.accountsCount.Width = 40;
            // 
            // StatKeyColumn
            // 
            this.StatKeyColumn.Editable = false;
            this.StatKeyColumn.Text = "Ключ статистики";
            // 
            // PredKeyColumn
            // 
            this.PredKeyColumn.Text = "Ключ предпроцессинга";
            // 
            // moneyColumn
            // 
            this.moneyColumn.Editable = false;
            this.moneyColumn.Text = "Виртуальный счет";
            // 
            // minMoneyColumn
            // 
            this.minMoneyColumn.Editable = false;
            this.minMoneyColumn.Text = "Лимит";
            // 
            // accessHeaderGroup
            // 
            this.accessHeaderGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.accessHeaderGroup.HeaderVisibleSecondary = false;
            this.accessHeaderGroup.Location = new System.Drawing.Point(0, 194);
            this.accessHeaderGroup.Name = "accessHeaderGroup";
            // 
            // accessHeaderGroup.Panel
            // 
            this.accessHeaderGroup.Panel.Controls.Add(this.selectTerminalsAccessButton);
            this.accessHeaderGroup.Panel.Controls.Add(this.terminalsAccessTextBox);
            this.accessHeaderGroup.Panel.Controls.Add(terminalsAccessLabel);
            this.accessHeaderGroup.Size = new System.Drawing.Size(188, 92);
            this.accessHeaderGroup.TabIndex = 2;
            this.accessHeaderGroup.ValuesPrimary.Heading = "Собственность";
            this.accessHeaderGroup.ValuesPrimary.Image = null;
            // 
            // selectTerminalsAccessButton
            // 
            this.selectTerminalsAccessButton.Location = new System.Drawing.Point(156, 58);
            this.selectTerminalsAccessButton.Name = "selectTerminalsAccessButton";
            this.selectTerminalsAccessButton.Size = new System.Drawing.Size(28, 22);
            this.selectTerminalsAccessButton.TabIndex = 0;
            this.selectTerminalsAccessButton.Values.Text = "...";
            this.selectTerminalsAccessButton.Click += new System.EventHandler(this.selectTerminalsAccessButton_Click);
            // 
            // terminalsAccessTextBox
            // 
            this.terminalsAccessTextBox.Location = new System.Drawing.Point(4, 59);
            this.terminalsAccessTextBox.Name = "terminalsAccessTextBox";
            this.terminalsAccessTextBox.ReadOnly = true;
            this.terminalsAccessTextBox.Size = new System.Drawing.Size(150, 20);
            this.terminalsAccessTextBox.TabIndex = 13;
            this.terminalsAccessTextBox.TabStop = false;
            this.terminalsAccessTextBox.Text = "[Выберите терминалы]";
            // 
            // SubdealersManagementTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "SubdealersManagementTab";
            this.Size = new System.Drawing.Size(592, 460);
            this.Load += new System.EventHandler(this.SubdealersManagementTab_Load);
            ((System.ComponentModel.ISupportInitialize)(terminalsAccessLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).EndInit();
            this.actionsHeaderGroup.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.actionsPanel)).EndInit();
            this.actionsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteSubdealer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddSubdealer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShowAccounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShowTerminals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
            this.bottomMostPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).EndInit();
            this.sideBarContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).EndInit();
            this.sideBarContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).EndInit();
            this.sideBarContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accessHeaderGroup)).EndInit();
            this.accessHeaderGroup.Panel.ResumeLayout(false);
            this.accessHeaderGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectTerminalsAccessButton)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
