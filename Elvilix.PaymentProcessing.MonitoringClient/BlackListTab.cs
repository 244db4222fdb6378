/*
 * Shows a blacklist of identifiers and card numbers kept on a remote server, lets the operator add
 * and delete entries, and exports the list with its access history to an Excel XML workbook. Every
 * server change goes the same way: a click handler or UpdateTable stores the action in
 * transactionType and calls the base class's RunTransaction, and the DoTransaction override reads
 * that field, makes the server call and reloads the table. The CompleteTransaction override
 * re-sorts the table and resets the edit fields from the selection. The export talks to the server
 * directly from its click handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Elvilix.ToolsAndExtensions;
using CarlosAg.ExcelXmlWriter;
using ComponentFactory.Krypton.Toolkit;
using XPDataTable;
using XPTable.Models;
using XPTable.Renderers;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// Server work is split between the DoTransaction and CompleteTransaction overrides, and the
    /// table is handed to the base class through GagParent.
    /// </summary>
    public class BlackListTab : AsyncTransactionControl
    {
        /// <summary>
        /// The chosen action waits in transactionType between a click and DoTransaction.
        /// </summary>
        private enum TransactionType
        {
            Update,
            Delete,
            Modify,
            Add
        }

        private enum ColumnType
        {
            Id,
            ItemName,
            LastEditTime,
            LastTerminalId,
            LastAccessTime,
            UserLogin
        }

        private IContainer components;
        private KryptonSplitContainer sideBarContainer;
        private Panel fillPanel;
        private KryptonHeaderGroup smsActionHeaderGroup;
        private KryptonButton addButton;
        private KryptonButton deleteButton;
        /// <summary>
        /// Only applies while the card checkbox is ticked: a 14-digit entry leaves Add disabled,
        /// and a 16-digit one enables it.
        /// </summary>
        private const int cardMinLength = 15;
        private Panel panel2;
        private Panel panel1;
        private XPDataTable.XPDataTable dataTable;
        private TextBox paramText;
        private CheckBox cardCheckBox;
        private ColumnModel dataColumnModel;
        private NumberColumn idColumn;
        private TextColumn nameColumn;
        private TextColumn terminalColumn;
        private DateTimeColumn lastBlockDateTime;
        private DateTimeColumn lastEditDateTime;
        private TextBox paramsTextBox;
        private TextColumn UserLogin;
        private KryptonButton btnExportToXls;
        private KryptonLabel kryptonLabel1;
        private TextBox filterTextBox;
        /// <summary>
        /// Cleared by the first CompleteTransaction, so only the first load forces an ascending
        /// sort by name.
        /// </summary>
        private bool firstTimeSorting = true;
        /// <summary>
        /// The click handlers and UpdateTable write this field just before RunTransaction, and
        /// DoTransaction reads it. Each new call replaces the previous value.
        /// </summary>
        private TransactionType transactionType;

        public BlackListTab()
        {
            InitializeComponent();
            // Needs InitializeComponent to have run first, because it paints fillPanel and
            // dataTable.
            RefreshColors();
            dataTable.HeaderRenderer = new GradientHeaderRenderer();
            // A fresh map is built for each instance and filled below with index-to-field pairs.
            dataTable.ColumnsNameMap = new Dictionary<int, string>();
            
            // Each ColumnType value is the column's index in dataColumnModel, and its name is the
            // data field shown there, so the enum order must match the column order set up in
            // InitializeComponent.
            foreach (var columnType in Enum.GetValues(typeof(ColumnType)))
            {
                dataTable.ColumnsNameMap.Add((int)columnType, ((ColumnType)columnType).ToString());
            }

            lastBlockDateTime.Renderer = new XPDataTable.DateTimeCellRenderer();
            // Dates are compared as values, not as rendered text.
            lastBlockDateTime.Comparer = typeof (DateComparer);

            lastEditDateTime.Renderer = new XPDataTable.DateTimeCellRenderer();
            lastEditDateTime.Comparer = typeof (DateComparer);

            dataTable.VScrollBar.Visible = true;

            // The input box starts empty, so length 0 is below the minimum of 1 and Add starts
            // disabled.
            updateButtonState();
        }

        protected override Control GagParent
        {
            get { return dataTable; }
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            transactionType = TransactionType.Add;
            RunTransaction();
        }

        private void blackListTable_Leave(object sender, EventArgs e)
        {
        }

        private void blackListTable_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            // With nothing selected, Delete is disabled, so DoTransaction's Delete case always has
            // a selected row to read.
            if (dataTable.SelectedItems.Length == 0)
            {
                deleteButton.Enabled = false;
                paramsTextBox.Text = "";
                return;
            }

            if (deleteButton.Enabled == false) deleteButton.Enabled = true;

            // The selected entry is copied back into the edit fields. For a card this is the
            // masked name, which contains '*', so updateButtonState keeps Add disabled and a
            // masked value cannot be re-added.
            string itemName = (dataTable.SelectedItems[0].Tag as DataRow)["ItemName"] as string;
            paramText.Text = itemName;

            int flags = (int) (dataTable.SelectedItems[0].Tag as DataRow)["Flags"];
            // Bit 0 of Flags is the card marker that generateItemRecord sets.
            cardCheckBox.Checked = (flags & 1) == 1;

            // The last access details go into paramsTextBox, which is read-only and used only for
            // display.
            paramsTextBox.Text = (dataTable.SelectedItems[0].Tag as DataRow)["AccessInfo"] as string;
        }

        private void btnExportToXls_Click(object sender, EventArgs e)
        {
// Выгружаем данные с сервера
            CarlosAg.ExcelXmlWriter.Workbook workbook = new Workbook();
            // Any failure while fetching or building the sheets aborts here, before the save
            // dialog is shown.
            try
            {
            //Переменная  blacklist_Data  содержит всю активность ЧС

            DataTable blacklist_data = Tools.DataTableFromString(RemoteServiceProvider.Bridge.GetAllBlackListAccessHistory(RemoteServiceProvider.ClientId));
            
            Worksheet xlsSheet = workbook.Worksheets.Add("Активность");
            
            WorksheetRow xlsRow = xlsSheet.Table.Rows.Add();
            // The same heading row is placed at the top of both sheets. The month name comes from
            // the current culture.
            string currDate = String.Format("От {0:dd MMMM yyyy} г.", DateTime.Now);
            xlsRow.Cells.Add(currDate);

            xlsRow = xlsSheet.Table.Rows.Add();
            xlsRow.Cells.Add("Время");
            xlsRow.Cells.Add("Номер терминала");
            xlsRow.Cells.Add("Инфо");
            xlsRow.Cells.Add("Идентификатор"); // item data

            // Each history row becomes one sheet row, with its four cells in header order.
            // ToString turns DBNull fields into empty cells.
            foreach (DataRow dataRow in blacklist_data.Rows)
            {
                xlsRow = xlsSheet.Table.Rows.Add();
                xlsRow.Cells.Add(dataRow["AccessTime"].ToString());
                xlsRow.Cells.Add(dataRow["TerminalId"].ToString());
                xlsRow.Cells.Add(dataRow["AccessInfo"].ToString());
                xlsRow.Cells.Add(dataRow["Data"].ToString());
            }

//Переменная chs_info содержит саму ЧС

            DataTable chs_info = Tools.DataTableFromString(RemoteServiceProvider.Bridge.GetBlackList(RemoteServiceProvider.ClientId, filterTextBox.Text));
            //GetBlackList() - получить список данных из ЧС

            //Добавляем новый лист
            xlsSheet = workbook.Worksheets.Add("Черный список");
            xlsRow = xlsSheet.Table.Rows.Add();
            xlsRow.Cells.Add(currDate);

            xlsRow = xlsSheet.Table.Rows.Add();
            xlsRow.Cells.Add("id");
            xlsRow.Cells.Add("Идентификатор");
            xlsRow.Cells.Add("Имя");
            xlsRow.Cells.Add("Флаги");
            xlsRow.Cells.Add("Номер терминала");
            xlsRow.Cells.Add("Время последнего доступа");
            xlsRow.Cells.Add("Информация по последнему доступу");
            xlsRow.Cells.Add("Время редактирования");
            xlsRow.Cells.Add("Пользователь");

            // Nine cells in header order. For card entries ItemData holds the hash that
            // generateItemRecord produced, not the number.
            foreach(DataRow dataRow in chs_info.Rows)
            {
                xlsRow = xlsSheet.Table.Rows.Add();
                xlsRow.Cells.Add(dataRow["Id"].ToString());
                xlsRow.Cells.Add(dataRow["ItemData"].ToString());
                xlsRow.Cells.Add(dataRow["ItemName"].ToString());
                xlsRow.Cells.Add(dataRow["Flags"].ToString());
                xlsRow.Cells.Add(dataRow["LastTerminalID"].ToString());
                xlsRow.Cells.Add(dataRow["LastAccessTime"].ToString());
                xlsRow.Cells.Add(dataRow["AccessInfo"].ToString());
                xlsRow.Cells.Add(dataRow["LastEditTime"].ToString());
                xlsRow.Cells.Add(dataRow["UserLogin"].ToString());
            }

            }
            catch(Exception ex)
            {
                MessageBox.Show("Не могу извлечь данные для отчета " + ex);
                return;
            }

            try
            {
                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.DefaultExt = "xls";
                    dlg.Filter = "Exel book|*.xls";
                    dlg.FileName = string.Format("BlackList_{0}", DateTime.Now.ToString(" yyyy-MM-dd"));
                    // With AddExtension and DefaultExt set, .xls is appended when the user types a
                    // name without an extension.
                    dlg.AddExtension = true;

                    // If the dialog is cancelled, the built workbook is dropped and no message is
                    // shown.
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        workbook.Save(dlg.FileName);   
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Не могу сохранить файл: " + ex.Message);
                return;
            }
        }

        private void cardCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            updateButtonState();
        }

        protected override void CompleteTransaction(bool successFlag)
        {
            // The sorting and selection refresh below run whether successFlag is true or false.
            base.CompleteTransaction(successFlag);
            
            // The first load sorts by column 1 (the name) ascending. Later reloads reapply the
            // direction of the column that is currently sorted.
            if (firstTimeSorting)
            {
                // Column 1 is ItemName under the ColumnType mapping.
                dataTable.Sort(1, SortOrder.Ascending);
                firstTimeSorting = false;    
            }
            else
            {
                SortOrder sortOrder = dataTable.ColumnModel.Columns[dataTable.SortingColumn].SortOrder;
                dataTable.Resort(1, sortOrder);
            }
            // Re-evaluates Delete for the reloaded rows, so it is off while nothing is selected.
            blackListTable_SelectionChanged(null, null);
        }

        private void dataTable_Click(object sender, EventArgs e)
        {
            
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            transactionType = TransactionType.Delete;
            RunTransaction();
        }

        /// <summary>
        /// Runs the action chosen in transactionType, which the click handlers set just before
        /// RunTransaction. Update has no case of its own and only reloads.
        /// </summary>
        protected override void DoTransaction()
        {
            switch (transactionType)
            {
                // The record is rebuilt from the current input box and checkbox, so it replaces
                // the selected row's name, data and flags with what is typed now.
                case TransactionType.Modify:
                {
                    string name, data;
                    int flags;
                    generateItemRecord(out data, out name, out flags);

                    // The update is keyed by the ID of the first selected row.
                    RemoteServiceProvider.Bridge.UpdateBlackList(
                        RemoteServiceProvider.ClientId,
                        (int)(dataTable.SelectedItems[0].Tag as DataRow)["ID"],
                        name,
                        data,
                        flags);
                }
                    break;

                case TransactionType.Add:
                {
                    string name, data;
                    int flags;
                    generateItemRecord(out data, out name, out flags);

                    // Unlike Modify, Add also sends the current user, which the server can record
                    // as the editor.
                    RemoteServiceProvider.Bridge.AddBlackListItem(
                        RemoteServiceProvider.ClientId,
                        name,
                        data,
                        flags,
                        RemoteServiceProvider.User);
                }
                break;

                case TransactionType.Delete:
                    // Reached only through deleteButton, which blackListTable_SelectionChanged
                    // enables only while a row is selected. The ID comes from the first selected
                    // row.
                    RemoteServiceProvider.Bridge.DeleteBlackListItem(
                        RemoteServiceProvider.ClientId, 
                        (int)(dataTable.SelectedItems[0].Tag as DataRow)["ID"]);
                    break;
            }
            // Every action ends by reloading the list with the current filter, so the table
            // reflects the server after an add or delete.
            string blackList = RemoteServiceProvider.Bridge.GetBlackList(RemoteServiceProvider.ClientId, filterTextBox.Text);
            // The server's string is parsed into a DataTable, which becomes the table's data
            // source and replaces the previous rows.
            dataTable.DataTable = Tools.DataTableFromString(blackList);
        }

        private void filterTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            // The filter is applied only when Return is pressed, not on every key.
            if (e.KeyCode == Keys.Return)
            {
                UpdateTable();
            }
        }

        /// <summary>
        /// Builds the name, data and flags sent to the server from the input box and the card
        /// checkbox.
        /// </summary>
        private void generateItemRecord(out string data, out string name, out int flags)
        {
            // Example: with the box ticked, a 16-digit number gives a masked name, its hash as
            // data and flags 1. Unticked, the same text goes unchanged into both name and data
            // with flags 0.
            if (cardCheckBox.Checked)
            {
                // Only the masked form of a card number is stored as its name, and its MD5 hash is
                // stored as the data, so the full number is never sent. flags = 1 marks the entry
                // as a card.
                name = paramText.Text.HideByMask(6, 6, '*');
                data = paramText.Text.GetMd5();
                flags = 1;
            }
            else
            {
                // Other identifiers are stored as typed, in both name and data.
                name = paramText.Text;
                data = paramText.Text;
                flags = 0;
            }
        }

        private void modifyButton_Click(object sender, EventArgs e)
        {
            transactionType = TransactionType.Modify;
            RunTransaction();
        }

        private void paramText_TextChanged(object sender, EventArgs e)
        {
            updateButtonState();
        }

        public void RefreshColors()
        {
            // Colors are read from InterfaceSettings on every call, so calling this again applies
            // the current values.
            fillPanel.BackColor = InterfaceSettings.ColorStatus;

            InterfaceSettings.PaintXpTable(dataTable);
        }

        private void updateButtonState()
        {
            // A card number needs at least cardMinLength (15) characters, and any other identifier
            // needs at least one. Text containing '*' is refused because it is already masked.
            int minLength = cardCheckBox.Checked ? cardMinLength : 1;
            // Example: "12345" with the box unticked gives length 5 ≥ 1 and no '*', so Add is
            // enabled. Ticking the box raises the minimum to 15, and Add is disabled.
            bool enabled = paramText.Text.Length >= minLength && !paramText.Text.Contains('*');
            addButton.Enabled = enabled;
        }

        /// <summary>
        /// Always reloads, whatever the current state, and returns this instance so the call can be
        /// chained.
        /// </summary>
        public BlackListTab UpdateIfNeeded()
        {
            UpdateTable();

            return this;
        }

        /// <summary>
        /// Used by the filter box on Return and by UpdateIfNeeded.
        /// </summary>
        internal void UpdateTable()
        {
            // Update only reloads the table through DoTransaction.
            transactionType = TransactionType.Update;
            RunTransaction();
        }

        /// <summary>
        /// Disposes the designer component container when disposing is true, then lets the base
        /// class release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the table with its input box and checkbox on one side, and the action
        /// panel with the filter, info box and buttons on the other. Columns are added in the order
        /// Id, name, edit time, terminal, access time, user, which is indexes 0 to 5 and the
        /// ColumnType order the constructor relies on. All event handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BlackListTab));
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer1 = new XPTable.Renderers.DragDropRenderer();
            this.sideBarContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dataTable = new XPDataTable.XPDataTable();
            this.dataColumnModel = new XPTable.Models.ColumnModel();
            this.idColumn = new XPTable.Models.NumberColumn();
            this.nameColumn = new XPTable.Models.TextColumn();
            this.lastEditDateTime = new XPTable.Models.DateTimeColumn();
            this.terminalColumn = new XPTable.Models.TextColumn();
            this.lastBlockDateTime = new XPTable.Models.DateTimeColumn();
            this.UserLogin = new XPTable.Models.TextColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.paramText = new System.Windows.Forms.TextBox();
            this.cardCheckBox = new System.Windows.Forms.CheckBox();
            this.fillPanel = new System.Windows.Forms.Panel();
            this.smsActionHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.filterTextBox = new System.Windows.Forms.TextBox();
            this.paramsTextBox = new System.Windows.Forms.TextBox();
            this.addButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnExportToXls = new ComponentFactory.Krypton.Toolkit.KryptonButton();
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
            this.dataTable.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.blackListTable_SelectionChanged);
            this.dataTable.Click += new System.EventHandler(this.dataTable_Click);
            this.dataTable.Leave += new System.EventHandler(this.blackListTable_Leave);
            // 
            // dataColumnModel
            // 
            this.dataColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.idColumn,
            this.nameColumn,
            this.lastEditDateTime,
            this.terminalColumn,
            this.lastBlockDateTime,
            this.UserLogin});
            this.dataColumnModel.HeaderHeight = 30;
            // 
            // idColumn
            // 
            this.idColumn.Editable = false;
            this.idColumn.IsTextTrimmed = false;
            this.idColumn.Resizable = false;
            resources.ApplyResources(this.idColumn, "idColumn");
            // 
            // nameColumn
            // 
            this.nameColumn.Editable = false;
            this.nameColumn.IsTextTrimmed = true;
            resources.ApplyResources(this.nameColumn, "nameColumn");
            // 
            // lastEditDateTime
            // 
            resources.ApplyResources(this.lastEditDateTime, "lastEditDateTime");
            this.lastEditDateTime.Editable = false;
            this.lastEditDateTime.IsTextTrimmed = true;
            this.lastEditDateTime.ShowDropDownButton = false;
            // 
            // terminalColumn
            // 
            this.terminalColumn.Editable = false;
            this.terminalColumn.IsTextTrimmed = true;
            resources.ApplyResources(this.terminalColumn, "terminalColumn");
            // 
            // lastBlockDateTime
            // 
            resources.ApplyResources(this.lastBlockDateTime, "lastBlockDateTime");
            this.lastBlockDateTime.Editable = false;
            this.lastBlockDateTime.IsTextTrimmed = true;
            this.lastBlockDateTime.ShowDropDownButton = false;
            // 
            // UserLogin
            // 
            this.UserLogin.Editable = false;
            this.UserLogin.IsTextTrimmed = true;
            resources.ApplyResources(this.UserLogin, "UserLogin");
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.paramText);
            this.panel1.Controls.Add(this.cardCheckBox);
            this.panel1.Name = "panel1";
            // 
            // paramText
            // 
            resources.ApplyResources(this.paramText, "paramText");
            this.paramText.Name = "paramText";
            this.paramText.TextChanged += new System.EventHandler(this.paramText_TextChanged);
            // 
            // cardCheckBox
            // 
            resources.ApplyResources(this.cardCheckBox, "cardCheckBox");
            this.cardCheckBox.Name = "cardCheckBox";
            this.cardCheckBox.UseVisualStyleBackColor = true;
            this.cardCheckBox.CheckedChanged += new System.EventHandler(this.cardCheckBox_CheckedChanged);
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
            this.smsActionHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.smsActionHeaderGroup.HeaderVisibleSecondary = false;
            this.smsActionHeaderGroup.Name = "smsActionHeaderGroup";
            this.smsActionHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // smsActionHeaderGroup.Panel
            // 
            this.smsActionHeaderGroup.Panel.Controls.Add(this.kryptonLabel1);
            this.smsActionHeaderGroup.Panel.Controls.Add(this.filterTextBox);
            this.smsActionHeaderGroup.Panel.Controls.Add(this.paramsTextBox);
            this.smsActionHeaderGroup.Panel.Controls.Add(this.addButton);
            this.smsActionHeaderGroup.Panel.Controls.Add(this.btnExportToXls);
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
            // paramsTextBox
            // 
            resources.ApplyResources(this.paramsTextBox, "paramsTextBox");
            this.paramsTextBox.Name = "paramsTextBox";
            this.paramsTextBox.ReadOnly = true;
            // 
            // addButton
            // 
            resources.ApplyResources(this.addButton, "addButton");
            this.addButton.Name = "addButton";
            this.addButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.addButton.Values.Text = resources.GetString("addButton.Values.Text");
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // btnExportToXls
            // 
            resources.ApplyResources(this.btnExportToXls, "btnExportToXls");
            this.btnExportToXls.Name = "btnExportToXls";
            this.btnExportToXls.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.btnExportToXls.Values.Text = resources.GetString("btnExportToXls.Values.Text");
            this.btnExportToXls.Click += new System.EventHandler(this.btnExportToXls_Click);
            // 
            // deleteButton
            // 
            resources.ApplyResources(this.deleteButton, "deleteButton");
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.deleteButton.Values.Text = resources.GetString("deleteButton.Values.Text");
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // BlackListTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sideBarContainer);
            this.Name = "BlackListTab";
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
    }
}
