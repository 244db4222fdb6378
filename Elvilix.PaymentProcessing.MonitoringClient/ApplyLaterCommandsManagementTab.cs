/*
 * Shows a grid of deferred commands fetched from the remote bridge and lets the user delete or
 * restart selected ones, reload with date or active-only filters, and copy rows or cells to the
 * clipboard. Each action stores its kind in transactionType and then calls RunTransaction, so the
 * field must be set first. DoTransaction reads the field, makes the remote calls and leaves the
 * parsed list in tableCache. CompleteTransaction binds that table to the grid, fills the number,
 * name and status cells, colours rows, sorts and updates the buttons. Copy handlers rely on
 * lastFocusCell, which cell focus events keep current.
 */
namespace Elvilix.PaymentProcessing.MonitoringClient
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;

    using Elvilix.PaymentProcessing.MonitoringClientRemoting;
    using Elvilix.PaymentProcessing.MyTools;
    using Elvilix.ToolsAndExtensions;
    using Tools = Elvilix.ToolsAndExtensions.Tools;
    using XPDataTable;
    using XPTable.Models;
    using XPTable.Renderers;
    using XPTable.Events;
    using ComponentFactory.Krypton.Toolkit;

    public partial class ApplyLaterCommandsManagementTab : AsyncTransactionControl
    {
        /// <summary>
        /// Selects the branch DoTransaction runs; delete and restart both fall through to a table
        /// reload.
        /// </summary>
        private enum TransactionType
        {
            TableUpdate = 0,
            DeleteCommands = 1,
            RestartCommands = 2
        }

        /// <summary>
        /// Values are cell indices into each grid row and must follow the order columns are added
        /// to dataColumnModel in InitializeComponent, 13 columns at indices 0 to 12.
        /// </summary>
        private enum ColumnType
        {
            Number = 0,
            CommandName = 1,
            Status = 2,
            InitializeDateTime = 3,
            ExecuteDateTime = 4,
            CompleteDateTime = 5,
            Login = 6,
            CommandID = 7,
            Object = 8,
            Data = 9,
            UserIP = 10,
            UserPCName = 11,
            UserSystemLogin = 12
        }

        /// <summary>
        /// Written by UpdateTable and the button handlers just before RunTransaction, and read by
        /// DoTransaction.
        /// </summary>
        private TransactionType transactionType;
        /// <summary>
        /// If DoTransaction throws before the parse, this keeps the previous list, and
        /// CompleteTransaction binds that again.
        /// </summary>
        private DataTable tableCache;
        /// <summary>
        /// Stays null until a cell first gets focus; the copy handlers touch it inside try blocks,
        /// so copying before that does nothing.
        /// </summary>
        private Cell lastFocusCell;

        /// <summary>
        /// Public so shared interface colours can be applied again after they change, not only at
        /// construction.
        /// </summary>
        public void RefreshColors()
        {
            this.fillPanel.BackColor = InterfaceSettings.ColorStatus;
            InterfaceSettings.PaintXpTable(this.dataTable);
            InterfaceSettings.PaintHeaderGroup(this.filterHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(this.actionHeaderGroup);
        }

        /// <summary>
        /// The first completed load calls Sort; every later one calls Resort.
        /// </summary>
        private bool firstTimeSorting = true;

        public ApplyLaterCommandsManagementTab()
        {
            transactionType = TransactionType.TableUpdate;

            InitializeComponent();

            this.RefreshColors();

            this.dataTable.HeaderRenderer = new GradientHeaderRenderer();
            // Number, CommandName and Status have no entry here; their text is written per row in
            // CompleteTransaction from the Type and Status fields.
            this.dataTable.ColumnsNameMap = new Dictionary<int, string>
                                                         	{
                                                         		{(int) ColumnType.InitializeDateTime, "InitializeDateTime"},
                                                         		{(int) ColumnType.ExecuteDateTime, "ExecuteDateTime"},
                                                         		{(int) ColumnType.CompleteDateTime, "CompleteDateTime"},
                                                         		{(int) ColumnType.Login, "Login"},
                                                         		{(int) ColumnType.CommandID, "CommandID"},
                                                         		{(int) ColumnType.Object, "Object"},
                                                         		{(int) ColumnType.Data, "Data"},
                                                                 {(int) ColumnType.UserIP, "UserIP"},
                                                                 {(int) ColumnType.UserPCName, "UserPCName"},
                                                                 {(int) ColumnType.UserSystemLogin, "UserSystemLogin"}
                                                         	};

            // Date columns get a date renderer and DateComparer so they sort by date.
            this.createColumn.Renderer = new DateTimeCellRenderer();
            this.createColumn.Comparer = typeof(DateComparer);
            this.executeColumn.Renderer = new DateTimeCellRenderer();
            this.executeColumn.Comparer = typeof(DateComparer);
            this.completeColumn.Renderer = new DateTimeCellRenderer();
            this.completeColumn.Comparer = typeof(DateComparer);

            // ButtonSpecs[0] is goFilterButton, the only spec InitializeComponent adds, and its
            // click is wired here.
            this.filterHeaderGroup.ButtonSpecs[0].Click += this.goFilterButton_Click;
        }

        public void UpdateTable()
        {
            this.transactionType = TransactionType.TableUpdate;
            RunTransaction();
        }

        /// <summary>
        /// Hands the base class the split panel that holds the grid.
        /// </summary>
        protected override Control GagParent
        {
            get
            {
                return this.sideBarContainer.Panel1;
            }
        }

        protected override void DoTransaction()
        {
            switch (this.transactionType)
            {
                // Only selected rows whose status passes CanDelete are sent; the rest are skipped
                // without notice.
                case TransactionType.DeleteCommands:
                    foreach (Row selectedRow in this.dataTable.SelectedItems)
                    {
                        var rowData = (DataRow)selectedRow.Tag;

                        if (CanDelete(GetStatus(rowData)))
                        {
                            // A DBNull CommandID is sent as 0.
                            RemoteServiceProvider.Bridge.UpdateApplyLaterCommand(
                                RemoteServiceProvider.ClientId,
                                (rowData["CommandID"] is DBNull) ? 0 : (int) rowData["CommandID"],
                                CommandStatus.Delete);
                        }
                    }
                    // Reloads the list so the grid shows the statuses the server now holds.
                    goto case TransactionType.TableUpdate;

                // Only rows with a status that CanRestart accepts are sent; sending New puts the
                // command back to that status.
                case TransactionType.RestartCommands:
                    foreach (Row selectedRow in this.dataTable.SelectedItems)
                    {
                        var rowData = (DataRow)selectedRow.Tag;

                        if (CanRestart(GetStatus(rowData)))
                        {
                            RemoteServiceProvider.Bridge.UpdateApplyLaterCommand(
                                RemoteServiceProvider.ClientId,
                                (rowData["CommandID"] is DBNull) ? 0 : (int)rowData["CommandID"],
                                CommandStatus.New);
                        }
                    }
                    goto case TransactionType.TableUpdate;

                case TransactionType.TableUpdate:
                    // When viewActiveCommands is checked, the date pickers are disabled but their
                    // values are still sent.
                    string commandsListString = RemoteServiceProvider.Bridge.GetApplyLaterCommandsList(
                        RemoteServiceProvider.ClientId,
                        this.dateFromFilterBox.Value,
                        this.dateToFilterBox.Value,
                        this.viewActiveCommands.Checked);

                    this.tableCache = Tools.DataTableFromString(commandsListString);
                    break;
                default:
                    throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Binds before checking TableModel, so an empty or unparsed result leaves the grid without
        /// rows and skips the button refresh.
        /// </summary>
        protected override void CompleteTransaction(bool successFlag)
        {
            base.CompleteTransaction(successFlag);
            this.dataTable.DataTable = this.tableCache;

            if (this.dataTable.TableModel == null)
            {
                return;
            }
            int index = 0;

            foreach (Row row in this.dataTable.TableModel.Rows)
            {
                var rowData = (DataRow)row.Tag;

                Cell numberCell = row.Cells[(int)ColumnType.Number];
                Cell nameCell = row.Cells[(int)ColumnType.CommandName];
                Cell statusCell = row.Cells[(int)ColumnType.Status];

                // The command name comes from the row's Type field, not from any visible column.
                nameCell.Text = CommonMethods.GetApplyLaterCommandText((ApplyLaterCommandId)(int)rowData["Type"]);
                statusCell.Text = CommonMethods.GetCommandStatusText((CommandStatus)GetStatus(rowData));

                // Row colour follows the same status GetStatus returns, so a null status is
                // coloured as Complete.
                row.BackColor = InterfaceSettings.GetCommandStatusColor((CommandStatus)GetStatus(rowData));

                // Rows are numbered 1, 2, 3 in the order they arrive; dataTable_EndSort rewrites
                // the numbers after a sort.
                numberCell.Text = (++index).ToString();
            }

            if (firstTimeSorting)
            {
                this.dataTable.Sort((int)ColumnType.InitializeDateTime, System.Windows.Forms.SortOrder.Ascending);
                firstTimeSorting = false;
            }
            else
            {
                this.dataTable.Resort((int)ColumnType.InitializeDateTime, System.Windows.Forms.SortOrder.Ascending);
            }

            RefreshButtonStates();
        }

        private void dataTable_SelectionChanged(object sender, SelectionEventArgs e)
        {
            RefreshButtonStates();
        }

        /// <summary>
        /// A button is enabled if at least one selected row qualifies; with no selection both are
        /// disabled, and a mixed selection enables both.
        /// </summary>
        private void RefreshButtonStates()
        {
            bool allowDelete = false;
            bool allowRestart = false;

            foreach (Row selectedRow in this.dataTable.SelectedItems)
            {
                int status = GetStatus((DataRow) selectedRow.Tag);

                allowDelete |= CanDelete(status);
                allowRestart |= CanRestart(status);
            }
            this.deleteButton.Enabled = allowDelete;
            this.restartButton.Enabled = allowRestart;
        }

        /// <summary>
        /// A DBNull status is treated as Complete, so such rows are judged as completed commands.
        /// </summary>
        private int GetStatus(DataRow dataRow)
        {
            int status = (int) CommandStatus.Complete;

            if (!(dataRow["Status"] is DBNull))
            {
                status = (int) dataRow["Status"];
            }
            return status;
        }

        /// <summary>
        /// Relies on the numeric order of CommandStatus: any value below Complete, plus
        /// CompleteLock alone, may be deleted.
        /// </summary>
        private bool CanDelete(int status)
        {
            return status < (int) CommandStatus.Complete || status == (int) CommandStatus.CompleteLock;
        }

        /// <summary>
        /// Only failed commands may be restarted.
        /// </summary>
        private bool CanRestart(int status)
        {
            return status == (int) CommandStatus.Failed;
        }

        /// <summary>
        /// Renumbers rows 1 to n in their new display order; it reads TableModel without a null
        /// check.
        /// </summary>
        private void dataTable_EndSort(object sender, ColumnEventArgs e)
        {
            int index = 0;

            foreach (Row row in this.dataTable.TableModel.Rows)
            {
                Cell numberCell = row.Cells[(int)ColumnType.Number];
                numberCell.Text = (++index).ToString();
            }
        }

        private void dataTable_CellDoubleClick(object sender, CellMouseEventArgs e)
        {

        }

        private void goFilterButton_Click(object sender, EventArgs e)
        {
            UpdateTable();
        }

        /// <summary>
        /// An empty selection returns without starting a transaction or a reload.
        /// </summary>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            if (this.dataTable.SelectedItems.Length == 0)
            {
                return;
            }
            this.transactionType = TransactionType.DeleteCommands;
            RunTransaction();
        }

        private void restartButton_Click(object sender, EventArgs e)
        {
            if (this.dataTable.SelectedItems.Length == 0)
            {
                return;
            }
            this.transactionType = TransactionType.RestartCommands;
            RunTransaction();
        }

        /// <summary>
        /// Builds one line per selected row, fields joined by semicolons with a trailing semicolon
        /// and CRLF, for example Name;Status;date;;;login;42;data;ip;pc;syslogin; when two dates
        /// are empty. The Number and Object columns are left out.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string result = String.Empty;
                foreach (Row row in this.dataTable.SelectedItems)
                {
                    var rowData = (DataRow)row.Tag;

                    result = result + row.Cells[(int)ColumnType.CommandName].Text + ";";
                    result = result + row.Cells[(int)ColumnType.Status].Text + ";";

                    try
                    {
                        // Date cells are read through Data; a null Data makes ToString throw, and
                        // the catch writes an empty field so the columns stay aligned.
                        result = result + row.Cells[(int)ColumnType.InitializeDateTime].Data.ToString() + ";";
                    }
                    catch
                    {
                        result += ";";
                    }

                    try
                    {
                        result = result + row.Cells[(int)ColumnType.ExecuteDateTime].Data.ToString() + ";";
                    }
                    catch
                    {
                        result += ";";
                    }

                    try
                    {
                        result = result + row.Cells[(int)ColumnType.CompleteDateTime].Data.ToString() + ";";
                    }
                    catch
                    {
                        result += ";";
                    }

                    result = result + row.Cells[(int)ColumnType.Login].Text + ";";
                    result = result + row.Cells[(int)ColumnType.CommandID].Text + ";";
                    result = result + row.Cells[(int)ColumnType.Data].Text + ";";
                    result = result + row.Cells[(int)ColumnType.UserIP].Text + ";";
                    result = result + row.Cells[(int)ColumnType.UserPCName].Text + ";";
                    result = result + row.Cells[(int)ColumnType.UserSystemLogin].Text + ";";

                    result += "\r\n";
                }

                // Clipboard.SetText throws on an empty string, so with no selection the outer
                // catch swallows it and the clipboard is unchanged.
                Clipboard.SetText(result);
            }
            catch(Exception)
            {
            }
        }

        private void dataTable_CellGotFocus(object sender, CellFocusEventArgs e)
        {
            this.lastFocusCell = e.Cell;
        }

        private void cellCopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Skipping empty text avoids the Clipboard.SetText exception for empty strings.
                if (this.lastFocusCell.Text != "")
                {
                    Clipboard.SetText(this.lastFocusCell.Text);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Wired to CloseUp rather than ValueChanged; it drops the time so the range starts at
        /// midnight.
        /// </summary>
        private void dateFromFilterBox_ValueChanged(object sender, EventArgs e)
        {
            this.dateFromFilterBox.Value = this.dateFromFilterBox.Value.Date;
        }

        private void dateToFilterBox_ValueChanged(object sender, EventArgs e)
        {
            // Moves the value to the last millisecond of its day, so 14:30 becomes 23:59:59.999 on
            // the same date and the range covers the whole day.
            this.dateToFilterBox.Value = this.dateToFilterBox.Value.Date +
                TimeSpan.FromDays(1) - TimeSpan.FromMilliseconds(1);
        }

        /// <summary>
        /// In active-only mode the date range is disabled because the list does not filter by date.
        /// </summary>
        private void viewActiveCommands_Click(object sender, EventArgs e)
        {
            this.dateFromFilterBox.Enabled = !this.viewActiveCommands.Checked;
            this.dateToFilterBox.Enabled = !this.viewActiveCommands.Checked;
        }

        /// <summary>
        /// Only the terminal and login captions come from InterfaceSettings; the other headers keep
        /// their resource text.
        /// </summary>
        public void SetCaptions()
        {
            this.terminalColumn.Text = InterfaceSettings.GetText(Caption.Terminal, true);
            this.loginColumn.Text = InterfaceSettings.GetText(Caption.Account, true);
        }

        /// <summary>
        /// Copies, from every selected row, the cell in the same column as the last focused cell,
        /// one value per line.
        /// </summary>
        private void columnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string result = String.Empty;

                int i = this.lastFocusCell.Index;

                foreach (Row row in this.dataTable.SelectedItems)
                {
                    result = result + row.Cells[i].Text + "\r\n";
                }
                Clipboard.SetText(result);
            }
            catch (Exception)
            {
            }
        }

        private void dataTable_Click(object sender, EventArgs e)
        {

        }
    }
}
