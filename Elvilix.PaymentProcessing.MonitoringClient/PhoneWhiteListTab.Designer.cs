namespace Elvilix.PaymentProcessing.MonitoringClient
{
    partial class PhoneWhiteListTab
    {
        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer sideBarContainer;
        private System.Windows.Forms.Panel fillPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup smsActionHeaderGroup;
        private ComponentFactory.Krypton.Toolkit.KryptonButton addButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton deleteButton;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private XPDataTable.XPDataTable dataTable;
        private System.Windows.Forms.TextBox paramNumber;
        private XPTable.Models.ColumnModel dataColumnModel;
        private XPTable.Models.NumberColumn operatorId;
        private XPTable.Models.TextColumn number;
        private XPTable.Models.DateTimeColumn addDate;
        private XPTable.Models.TextColumn addClientName;
        private System.Windows.Forms.TextBox paramOperatorId;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private System.Windows.Forms.TextBox filterTextBox;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PhoneWhiteListTab));
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer1 = new XPTable.Renderers.DragDropRenderer();
            this.sideBarContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dataTable = new XPDataTable.XPDataTable();
            this.dataColumnModel = new XPTable.Models.ColumnModel();
            this.operatorId = new XPTable.Models.NumberColumn();
            this.number = new XPTable.Models.TextColumn();
            this.addClientName = new XPTable.Models.TextColumn();
            this.addDate = new XPTable.Models.DateTimeColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.paramOperatorId = new System.Windows.Forms.TextBox();
            this.paramNumber = new System.Windows.Forms.TextBox();
            this.fillPanel = new System.Windows.Forms.Panel();
            this.smsActionHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.filterTextBox = new System.Windows.Forms.TextBox();
            this.addButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.deleteButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).BeginInit();
            this.sideBarContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).BeginInit();
            this.sideBarContainer.Panel2.SuspendLayout();
            this.sideBarContainer.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
            this.panel1.SuspendLayout();
            this.fillPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.smsActionHeaderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsActionHeaderGroup.Panel)).BeginInit();
            this.smsActionHeaderGroup.Panel.SuspendLayout();
            this.smsActionHeaderGroup.SuspendLayout();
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
            this.sideBarContainer.Panel1.Controls.Add(this.panel2);
            this.sideBarContainer.Panel1.Controls.Add(this.panel1);
            // 
            // sideBarContainer.Panel2
            // 
            resources.ApplyResources(this.sideBarContainer.Panel2, "sideBarContainer.Panel2");
            this.sideBarContainer.Panel2.Controls.Add(this.fillPanel);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.dataTable);
            this.panel2.Name = "panel2";
            // 
            // dataTable
            // 
            this.dataTable.AlternatingRowColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.dataTable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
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
            this.dataTable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.dataTable.FullRowSelect = true;
            this.dataTable.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.dataTable.GridLines = XPTable.Models.GridLines.Both;
            this.dataTable.GridLinesContrainedToData = false;
            this.dataTable.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.dataTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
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
            this.dataTable.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.phoneWhiteListTable_SelectionChanged);
            this.dataTable.Click += new System.EventHandler(this.dataTable_Click);
            this.dataTable.Leave += new System.EventHandler(this.phoneWhiteListTable_Leave);
            // 
            // dataColumnModel
            // 
            this.dataColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.operatorId,
            this.number,
            this.addClientName,
            this.addDate});
            this.dataColumnModel.HeaderHeight = 30;
            // 
            // operatorId
            // 
            this.operatorId.Editable = false;
            this.operatorId.IsTextTrimmed = false;
            this.operatorId.Resizable = false;
            resources.ApplyResources(this.operatorId, "operatorId");
            // 
            // number
            // 
            this.number.Editable = false;
            this.number.IsTextTrimmed = false;
            resources.ApplyResources(this.number, "number");
            // 
            // addClientName
            // 
            this.addClientName.Editable = false;
            this.addClientName.IsTextTrimmed = false;
            resources.ApplyResources(this.addClientName, "addClientName");
            // 
            // addDate
            // 
            resources.ApplyResources(this.addDate, "addDate");
            this.addDate.Editable = false;
            this.addDate.IsTextTrimmed = false;
            this.addDate.ShowDropDownButton = false;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.paramOperatorId);
            this.panel1.Controls.Add(this.paramNumber);
            this.panel1.Name = "panel1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // paramOperatorId
            // 
            resources.ApplyResources(this.paramOperatorId, "paramOperatorId");
            this.paramOperatorId.Name = "paramOperatorId";
            // 
            // paramNumber
            // 
            resources.ApplyResources(this.paramNumber, "paramNumber");
            this.paramNumber.Name = "paramNumber";
            this.paramNumber.TextChanged += new System.EventHandler(this.paramText_TextChanged);
            // 
            // fillPanel
            // 
            this.fillPanel.Controls.Add(this.smsActionHeaderGroup);
            resources.ApplyResources(this.fillPanel, "fillPanel");
            this.fillPanel.Name = "fillPanel";
            // 
            // smsActionHeaderGroup
            // 
            resources.ApplyResources(this.smsActionHeaderGroup, "smsActionHeaderGroup");
            this.smsActionHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlLight;
            this.smsActionHeaderGroup.HeaderVisibleSecondary = false;
            this.smsActionHeaderGroup.Name = "smsActionHeaderGroup";
            this.smsActionHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // smsActionHeaderGroup.Panel
            // 
            this.smsActionHeaderGroup.Panel.Controls.Add(this.kryptonLabel1);
            this.smsActionHeaderGroup.Panel.Controls.Add(this.filterTextBox);
            this.smsActionHeaderGroup.Panel.Controls.Add(this.addButton);
            this.smsActionHeaderGroup.Panel.Controls.Add(this.deleteButton);
            this.smsActionHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(202)))), ((int)(((byte)(45)))));
            this.smsActionHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.smsActionHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.smsActionHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.smsActionHeaderGroup.ValuesPrimary.Heading = resources.GetString("smsActionHeaderGroup.ValuesPrimary.Heading");
            this.smsActionHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("smsActionHeaderGroup.ValuesPrimary.Image")));
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.kryptonLabel1.TabStop = false;
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // filterTextBox
            // 
            resources.ApplyResources(this.filterTextBox, "filterTextBox");
            this.filterTextBox.Name = "filterTextBox";
            this.filterTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.filterTextBox_KeyUp);
            // 
            // addButton
            // 
            resources.ApplyResources(this.addButton, "addButton");
            this.addButton.Name = "addButton";
            this.addButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.addButton.Values.Text = resources.GetString("addButton.Values.Text");
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // deleteButton
            // 
            resources.ApplyResources(this.deleteButton, "deleteButton");
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.deleteButton.Values.Text = resources.GetString("deleteButton.Values.Text");
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // PhoneWhiteListTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sideBarContainer);
            this.Name = "PhoneWhiteListTab";
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).EndInit();
            this.sideBarContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).EndInit();
            this.sideBarContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).EndInit();
            this.sideBarContainer.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.fillPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.smsActionHeaderGroup.Panel)).EndInit();
            this.smsActionHeaderGroup.Panel.ResumeLayout(false);
            this.smsActionHeaderGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.smsActionHeaderGroup)).EndInit();
            this.smsActionHeaderGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
