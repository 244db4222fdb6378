namespace Normeno.PriroNia.MonitoringClient
{
    using ComponentFactory.Krypton.Toolkit;

    partial class CommandsManagementTab : AsyncTransactionControl 
    {
        private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer sideBarContainer;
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
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.sideBarContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.dataTable = new XPDataTable.XPDataTable();
            this.dataColumnModel = new XPTable.Models.ColumnModel();
            this.number = new XPTable.Models.TextColumn();
            this.commandColumn = new XPTable.Models.TextColumn();
            this.dataColumn = new XPTable.Models.TextColumn();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cellCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.actionHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.goFilterButton = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.deleteButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
            this.bottomMostPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).BeginInit();
            this.sideBarContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).BeginInit();
            this.sideBarContainer.Panel2.SuspendLayout();
            this.sideBarContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.actionHeaderGroup)).BeginInit();
            this.actionHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deleteButton)).BeginInit();
            this.SuspendLayout();
            // 
            // bottomMostPanel
            // 
            this.bottomMostPanel.Controls.Add(this.sideBarContainer);
            this.bottomMostPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bottomMostPanel.Location = new System.Drawing.Point(0, 0);
            this.bottomMostPanel.Name = "bottomMostPanel";
            this.bottomMostPanel.Size = new System.Drawing.Size(854, 684);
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
            this.sideBarContainer.Panel2.AutoScroll = true;
            this.sideBarContainer.Panel2.Controls.Add(this.actionHeaderGroup);
            this.sideBarContainer.Size = new System.Drawing.Size(854, 684);
            this.sideBarContainer.SplitterDistance = 662;
            this.sideBarContainer.TabIndex = 0;
            // 
            // dataTable
            // 
            this.dataTable.AlternatingRowColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(237)))), ((int)(((byte)(245)))));
            this.dataTable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.dataTable.ColumnModel = this.dataColumnModel;
            this.dataTable.ContextMenuStrip = this.contextMenuStrip;
            this.dataTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataTable.EnableToolTips = true;
            this.dataTable.ExtraRowHeight = 4;
            this.dataTable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
            this.dataTable.FullRowSelect = true;
            this.dataTable.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.dataTable.GridLines = XPTable.Models.GridLines.Both;
            this.dataTable.GridLineStyle = XPTable.Models.GridLineStyle.Dotted;
            this.dataTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dataTable.Location = new System.Drawing.Point(0, 0);
            this.dataTable.MultiSelect = true;
            this.dataTable.Name = "dataTable";
            this.dataTable.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(183)))), ((int)(((byte)(201)))));
            this.dataTable.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
            this.dataTable.Size = new System.Drawing.Size(662, 684);
            this.dataTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.dataTable.TabIndex = 0;
            this.dataTable.Text = "dataTable";
            this.dataTable.ToolTipAutomaticDelay = 100;
            this.dataTable.ToolTipAutoPopDelay = 100;
            this.dataTable.ToolTipInitialDelay = 100;
            this.dataTable.UnfocusedSelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(210)))), ((int)(((byte)(221)))));
            this.dataTable.UnfocusedSelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
            this.dataTable.CellGotFocus += new XPTable.Events.CellFocusEventHandler(this.dataTable_CellGotFocus);
            this.dataTable.CellDoubleClick += new XPTable.Events.CellMouseEventHandler(this.dataTable_CellDoubleClick);
            this.dataTable.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.dataTable_SelectionChanged);
            // 
            // dataColumnModel
            // 
            this.dataColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.number,
            this.commandColumn,
            this.dataColumn});
            // 
            // number
            // 
            this.number.Alignment = XPTable.Models.ColumnAlignment.Center;
            this.number.Editable = false;
            this.number.Resizable = false;
            this.number.Selectable = false;
            this.number.Sortable = false;
            this.number.Text = "№";
            this.number.Width = 40;
            // 
            // commandColumn
            // 
            this.commandColumn.Editable = false;
            this.commandColumn.Sortable = false;
            this.commandColumn.Text = "Команда";
            this.commandColumn.Width = 150;
            // 
            // dataColumn
            // 
            this.dataColumn.Editable = false;
            this.dataColumn.Sortable = false;
            this.dataColumn.Text = "Данные";
            this.dataColumn.Width = 500;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.cellCopyToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip1";
            this.contextMenuStrip.Size = new System.Drawing.Size(186, 48);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.copyToolStripMenuItem.Text = "Копировать";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // cellCopyToolStripMenuItem
            // 
            this.cellCopyToolStripMenuItem.Name = "cellCopyToolStripMenuItem";
            this.cellCopyToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.cellCopyToolStripMenuItem.Text = "Копировать ячейку";
            this.cellCopyToolStripMenuItem.Click += new System.EventHandler(this.cellCopyToolStripMenuItem_Click);
            // 
            // actionHeaderGroup
            // 
            this.actionHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.goFilterButton});
            this.actionHeaderGroup.Controls.Add(this.deleteButton);
            this.actionHeaderGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.actionHeaderGroup.HeaderVisibleSecondary = false;
            this.actionHeaderGroup.Location = new System.Drawing.Point(0, 0);
            this.actionHeaderGroup.Name = "actionHeaderGroup";
            this.actionHeaderGroup.Size = new System.Drawing.Size(188, 85);
            this.actionHeaderGroup.TabIndex = 1;
            this.actionHeaderGroup.ValuesPrimary.Heading = "Действия";
            this.actionHeaderGroup.ValuesPrimary.Image = null;
            // 
            // goFilterButton
            // 
            this.goFilterButton.ColorMap = System.Drawing.Color.Empty;
            this.goFilterButton.Image = global::Normeno.PriroNia.MonitoringClient.Properties.Resources.Go;
            this.goFilterButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.deleteButton.Enabled = false;
            this.deleteButton.Location = new System.Drawing.Point(11, 50);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(169, 25);
            this.deleteButton.TabIndex = 0;
            this.deleteButton.Values.Text = "Удалить";
            this.deleteButton.Click += new System.EventHandler(this.openFileButton_Click);
            // 
            // CommandsManagementTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "CommandsManagementTab";
            this.Size = new System.Drawing.Size(854, 684);
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
            this.bottomMostPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).EndInit();
            this.sideBarContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).EndInit();
            this.sideBarContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).EndInit();
            this.sideBarContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.actionHeaderGroup)).EndInit();
            this.actionHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.deleteButton)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        private KryptonHeaderGroup actionHeaderGroup;
        private KryptonButton deleteButton;
        private ButtonSpecHeaderGroup goFilterButton;
        private XPDataTable.XPDataTable dataTable;
        private XPTable.Models.ColumnModel dataColumnModel;
        private XPTable.Models.TextColumn number;
        private XPTable.Models.TextColumn commandColumn;
        private XPTable.Models.TextColumn dataColumn;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cellCopyToolStripMenuItem;
    }
}
