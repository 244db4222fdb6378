namespace Normeno.PriroNia.MonitoringClient
{
    partial class AccountsManagementTab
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
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.sideBarContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.dataTable = new XPDataTable.XPDataTable();
            this.dataColumnModel = new XPTable.Models.ColumnModel();
            this.numberColumn = new XPTable.Models.TextColumn();
            this.nameColumn = new XPTable.Models.TextColumn();
            this.loginColumn = new XPTable.Models.TextColumn();
            this.subdealerIdColumn = new XPTable.Models.TextColumn();
            this.terminalCountColumn = new XPTable.Models.TextColumn();
            this.accessHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.selectProvidersAccessButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.operatorsAccessTextBox = new System.Windows.Forms.TextBox();
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.selectTerminalsAccessButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.terminalsAccessTextBox = new System.Windows.Forms.TextBox();
            ComponentFactory.Krypton.Toolkit.KryptonLabel terminalAccessLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.actionsHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.actionsPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.editSubdealerButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.deleteSubdealerButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.addSubdealerButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(terminalAccessLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel1)).BeginInit();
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
            this.accessHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectProvidersAccessButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectTerminalsAccessButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).BeginInit();
            this.actionsHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.actionsPanel)).BeginInit();
            this.actionsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editSubdealerButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteSubdealerButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addSubdealerButton)).BeginInit();
            this.SuspendLayout();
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
            this.dataTable.AlternatingRowColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(237)))), ((int)(((byte)(245)))));
            this.dataTable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.dataTable.ColumnModel = this.dataColumnModel;
            this.dataTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataTable.EnableToolTips = true;
            this.dataTable.ExtraRowHeight = 4;
            this.dataTable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
            this.dataTable.FullRowSelect = true;
            this.dataTable.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(222)))), ((int)(((byte)(239)))));
            this.dataTable.GridLines = XPTable.Models.GridLines.Both;
            this.dataTable.GridLineStyle = XPTable.Models.GridLineStyle.Dash;
            this.dataTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dataTable.Location = new System.Drawing.Point(0, 0);
            this.dataTable.Name = "dataTable";
            this.dataTable.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(183)))), ((int)(((byte)(201)))));
            this.dataTable.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
            this.dataTable.Size = new System.Drawing.Size(400, 460);
            this.dataTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.dataTable.TabIndex = 0;
            this.dataTable.Text = "dataTable";
            this.dataTable.UnfocusedSelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(210)))), ((int)(((byte)(221)))));
            this.dataTable.UnfocusedSelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
            this.dataTable.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.dataTable_SelectionChanged);
            this.dataTable.EndSort += new XPTable.Events.ColumnEventHandler(this.dataTable_EndSort);
            // 
            // dataColumnModel
            // 
            this.dataColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.numberColumn,
            this.nameColumn,
            this.loginColumn,
            this.subdealerIdColumn,
            this.terminalCountColumn});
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
            // loginColumn
            // 
            this.loginColumn.Editable = false;
            this.loginColumn.Text = "Логин";
            this.loginColumn.Width = 60;
            // 
            // subdealerIdColumn
            // 
            this.subdealerIdColumn.Editable = false;
            this.subdealerIdColumn.Text = "Субдилер";
            // 
            // terminalCountColumn
            // 
            this.terminalCountColumn.Editable = false;
            this.terminalCountColumn.Text = "Доступно терминалов";
            // 
            // accessHeaderGroup
            // 
            this.accessHeaderGroup.Controls.Add(this.selectProvidersAccessButton);
            this.accessHeaderGroup.Controls.Add(this.operatorsAccessTextBox);
            this.accessHeaderGroup.Controls.Add(kryptonLabel1);
            this.accessHeaderGroup.Controls.Add(this.selectTerminalsAccessButton);
            this.accessHeaderGroup.Controls.Add(this.terminalsAccessTextBox);
            this.accessHeaderGroup.Controls.Add(terminalAccessLabel);
            this.accessHeaderGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.accessHeaderGroup.HeaderVisibleSecondary = false;
            this.accessHeaderGroup.Location = new System.Drawing.Point(0, 144);
            this.accessHeaderGroup.Name = "accessHeaderGroup";
            this.accessHeaderGroup.Size = new System.Drawing.Size(188, 129);
            this.accessHeaderGroup.TabIndex = 2;
            this.accessHeaderGroup.ValuesPrimary.Heading = "Права доступа";
            this.accessHeaderGroup.ValuesPrimary.Image = null;
            // 
            // selectProvidersAccessButton
            // 
            this.selectProvidersAccessButton.Location = new System.Drawing.Point(156, 99);
            this.selectProvidersAccessButton.Name = "selectProvidersAccessButton";
            this.selectProvidersAccessButton.Size = new System.Drawing.Size(28, 22);
            this.selectProvidersAccessButton.TabIndex = 11;
            this.selectProvidersAccessButton.Values.Text = "...";
            this.selectProvidersAccessButton.Click += new System.EventHandler(this.selectProvidersAccessButton_Click);
            // 
            // operatorsAccessTextBox
            // 
            this.operatorsAccessTextBox.Location = new System.Drawing.Point(4, 100);
            this.operatorsAccessTextBox.Name = "operatorsAccessTextBox";
            this.operatorsAccessTextBox.ReadOnly = true;
            this.operatorsAccessTextBox.Size = new System.Drawing.Size(150, 20);
            this.operatorsAccessTextBox.TabIndex = 10;
            // 
            // kryptonLabel1
            // 
            kryptonLabel1.AutoSize = true;
            kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            kryptonLabel1.Location = new System.Drawing.Point(4, 82);
            kryptonLabel1.Name = "kryptonLabel1";
            kryptonLabel1.Size = new System.Drawing.Size(72, 19);
            kryptonLabel1.TabIndex = 12;
            kryptonLabel1.TabStop = false;
            kryptonLabel1.Values.Text = "Операторы:";
            // 
            // selectTerminalsAccessButton
            // 
            this.selectTerminalsAccessButton.Location = new System.Drawing.Point(156, 55);
            this.selectTerminalsAccessButton.Name = "selectTerminalsAccessButton";
            this.selectTerminalsAccessButton.Size = new System.Drawing.Size(28, 22);
            this.selectTerminalsAccessButton.TabIndex = 1;
            this.selectTerminalsAccessButton.Values.Text = "...";
            this.selectTerminalsAccessButton.Click += new System.EventHandler(this.selectTerminalsAccessButton_Click);
            // 
            // terminalsAccessTextBox
            // 
            this.terminalsAccessTextBox.Location = new System.Drawing.Point(4, 56);
            this.terminalsAccessTextBox.Name = "terminalsAccessTextBox";
            this.terminalsAccessTextBox.ReadOnly = true;
            this.terminalsAccessTextBox.Size = new System.Drawing.Size(150, 20);
            this.terminalsAccessTextBox.TabIndex = 0;
            // 
            // terminalAccessLabel
            // 
            terminalAccessLabel.AutoSize = true;
            terminalAccessLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            terminalAccessLabel.Location = new System.Drawing.Point(4, 38);
            terminalAccessLabel.Name = "terminalAccessLabel";
            terminalAccessLabel.Size = new System.Drawing.Size(73, 19);
            terminalAccessLabel.TabIndex = 9;
            terminalAccessLabel.TabStop = false;
            terminalAccessLabel.Values.Text = "Терминалы:";
            // 
            // actionsHeaderGroup
            // 
            this.actionsHeaderGroup.Controls.Add(this.actionsPanel);
            this.actionsHeaderGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.actionsHeaderGroup.HeaderVisibleSecondary = false;
            this.actionsHeaderGroup.Location = new System.Drawing.Point(0, 0);
            this.actionsHeaderGroup.Name = "actionsHeaderGroup";
            this.actionsHeaderGroup.Size = new System.Drawing.Size(188, 144);
            this.actionsHeaderGroup.TabIndex = 1;
            this.actionsHeaderGroup.ValuesPrimary.Heading = "Действия";
            this.actionsHeaderGroup.ValuesPrimary.Image = null;
            // 
            // actionsPanel
            // 
            this.actionsPanel.Controls.Add(this.editSubdealerButton);
            this.actionsPanel.Controls.Add(this.deleteSubdealerButton);
            this.actionsPanel.Controls.Add(this.addSubdealerButton);
            this.actionsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.actionsPanel.Location = new System.Drawing.Point(1, 28);
            this.actionsPanel.Name = "actionsPanel";
            this.actionsPanel.Size = new System.Drawing.Size(186, 115);
            this.actionsPanel.TabIndex = 0;
            // 
            // editSubdealerButton
            // 
            this.editSubdealerButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.editSubdealerButton.Enabled = false;
            this.editSubdealerButton.Location = new System.Drawing.Point(10, 72);
            this.editSubdealerButton.Name = "editSubdealerButton";
            this.editSubdealerButton.Size = new System.Drawing.Size(169, 25);
            this.editSubdealerButton.TabIndex = 2;
            this.editSubdealerButton.Values.Text = "Редактировать";
            this.editSubdealerButton.Click += new System.EventHandler(this.editAccountButton_Click);
            // 
            // deleteSubdealerButton
            // 
            this.deleteSubdealerButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.deleteSubdealerButton.Enabled = false;
            this.deleteSubdealerButton.Location = new System.Drawing.Point(10, 41);
            this.deleteSubdealerButton.Name = "deleteSubdealerButton";
            this.deleteSubdealerButton.Size = new System.Drawing.Size(169, 25);
            this.deleteSubdealerButton.TabIndex = 1;
            this.deleteSubdealerButton.Values.Text = "Удалить";
            this.deleteSubdealerButton.Click += new System.EventHandler(this.deleteAccountButton_Click);
            // 
            // addSubdealerButton
            // 
            this.addSubdealerButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addSubdealerButton.Enabled = false;
            this.addSubdealerButton.Location = new System.Drawing.Point(10, 10);
            this.addSubdealerButton.Name = "addSubdealerButton";
            this.addSubdealerButton.Size = new System.Drawing.Size(169, 25);
            this.addSubdealerButton.TabIndex = 0;
            this.addSubdealerButton.Values.Text = "Добавить";
            this.addSubdealerButton.Click += new System.EventHandler(this.addAccountButton_Click);
            // 
            // AccountsManagementTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "AccountsManagementTab";
            this.Size = new System.Drawing.Size(592, 460);
            this.Load += new System.EventHandler(this.SubdealersManagementTab_Load);
            ((System.ComponentModel.ISupportInitialize)(terminalAccessLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel1)).EndInit();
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
            this.accessHeaderGroup.ResumeLayout(false);
            this.accessHeaderGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectProvidersAccessButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectTerminalsAccessButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).EndInit();
            this.actionsHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.actionsPanel)).EndInit();
            this.actionsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.editSubdealerButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteSubdealerButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addSubdealerButton)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer sideBarContainer;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup actionsHeaderGroup;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel actionsPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton deleteSubdealerButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton addSubdealerButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton editSubdealerButton;
        private XPDataTable.XPDataTable dataTable;
        private XPTable.Models.ColumnModel dataColumnModel;
        private XPTable.Models.TextColumn nameColumn;
        private XPTable.Models.TextColumn loginColumn;
        private XPTable.Models.TextColumn subdealerIdColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup accessHeaderGroup;
        private ComponentFactory.Krypton.Toolkit.KryptonButton selectTerminalsAccessButton;
        private System.Windows.Forms.TextBox terminalsAccessTextBox;
        private XPTable.Models.TextColumn terminalCountColumn;
        private XPTable.Models.TextColumn numberColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonButton selectProvidersAccessButton;
        private System.Windows.Forms.TextBox operatorsAccessTextBox;

    }
}
