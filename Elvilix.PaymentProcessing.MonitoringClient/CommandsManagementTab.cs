/*
 * Shows a filterable grid of terminal commands loaded from the remote bridge and lets the user
 * delete selected ones. The filters are a terminal set (from TerminalSelectionForm or
 * SetFilteredTerminals), a date range (from the pickers or a preset combo) and an active-only
 * toggle. DoTransaction reads those filters, optionally deletes the selected commands remotely,
 * and then always reloads the list into tableCache. CompleteTransaction binds that cache to the
 * grid, fills in command and status text and row colours, numbers the rows and sorts them by start
 * time. Until a terminal is chosen, a SetupFilterGag overlay covers the grid and nothing is
 * loaded.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Elvilix.ToolsAndExtensions;
using Tools = Elvilix.ToolsAndExtensions.Tools;
using System.Linq;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.PaymentProcessing.MyTools;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public partial class CommandsManagementTab : AsyncTransactionControl
    {
        /// <summary>
        /// The values follow the order of the columns in the designer's column model, so
        /// (int)ColumnType.X is used directly as a cell index. Reordering one without the other
        /// shifts every cell lookup.
        /// </summary>
        private enum ColumnType { Number, TerminalName, InitializeDateTime, CommandName, Status, CompleteDateTime, Login, CommandID, Data, UserIP, UserPCName, UserSystemLogin }
        /// <summary>
        /// Selects the branch DoTransaction takes. Both branches end by reloading the list.
        /// </summary>
        private enum TransactionType { TableUpdate, DeleteCommands }

        private TransactionType transactionType;
        /// <summary>
        /// Filled by DoTransaction and bound to the grid in CompleteTransaction, so it carries the
        /// fetched result from one step to the next.
        /// </summary>
        private DataTable tableCache;
        /// <summary>
        /// Starts empty, which makes UpdateTable show the overlay instead of loading anything.
        /// </summary>
        private int[] filteredTerminals = new int[0];
        private readonly SetupFilterGag setupFilterGag;
        /// <summary>
        /// Null until a cell gets focus. In that case both copy items fail inside their try blocks
        /// and copy nothing.
        /// </summary>
        private XPTable.Models.Cell lastFocusCell;
        /// <summary>
        /// Raised while the preset combo writes the pickers, so the picker handlers skip the
        /// overlap fix and the preset lookup during those writes.
        /// </summary>
        private bool predefinedChanged;
        
        public void RefreshColors()
        {    
            fillPanel.BackColor = InterfaceSettings.ColorStatus;
            InterfaceSettings.PaintXpTable(dataTable);
            InterfaceSettings.PaintHeaderGroup(filterHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(actionHeaderGroup);
        }

        public CommandsManagementTab()
        {
            transactionType = TransactionType.TableUpdate; 

            // Must run first, because RefreshColors and everything below use the controls the
            // designer creates.
            InitializeComponent();
            RefreshColors();

            // Restylen
            dataTable.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();

            // Number, CommandName and Status are left out of this map. Their text is set by hand
            // in CompleteTransaction and dataTable_EndSort.
            dataTable.ColumnsNameMap = new Dictionary<int, string>
            {
                [(int)ColumnType.TerminalName] = "TerminalName",
                [(int)ColumnType.InitializeDateTime] = "InitializeDateTime",
                [(int)ColumnType.CompleteDateTime] = "CompleteDateTime",
                [(int)ColumnType.Login] = "Login",
                [(int)ColumnType.CommandID] = "CommandID",
                [(int)ColumnType.Data] = "Data",
                [(int)ColumnType.UserIP] = "UserIP",
                [(int)ColumnType.UserPCName] = "UserPCName",
                [(int)ColumnType.UserSystemLogin] = "UserSystemLogin"
            };

            // Both date columns get the XPDataTable date renderer and comparer type. The
            // InitializeDateTime sort in CompleteTransaction goes through these.
            createColumn.Renderer = new XPDataTable.DateTimeCellRenderer();
            createColumn.Comparer = typeof(XPDataTable.DateComparer);
            completeColumn.Renderer = new XPDataTable.DateTimeCellRenderer();
            completeColumn.Comparer = typeof(XPDataTable.DateComparer);

            // The overlay starts on top of the grid, so no data appears before a filter is set and
            // Go is pressed.
            setupFilterGag = new SetupFilterGag();
            setupFilterGag.Dock = DockStyle.Fill;

            dataTable.Controls.Add(setupFilterGag);
            setupFilterGag.BringToFront();

            // The header's first button spec and the overlay's Go button both lead to UpdateTable.
            filterHeaderGroup.ButtonSpecs[0].Click += goFilterButton_Click;
            setupFilterGag.GoButtonClick += goFilterButton_Click;
        }

        public void UpdateTable()
        {
            // A null or empty terminal filter puts the overlay back on top and loads nothing.
            // Otherwise the overlay is removed and a TableUpdate transaction runs.
            if (filteredTerminals != null && filteredTerminals.Length > 0)
            {
                dataTable.Controls.Remove(setupFilterGag);
                transactionType = TransactionType.TableUpdate;
                RunTransaction();
            }
            else
            {
                dataTable.Controls.Add(setupFilterGag);
                setupFilterGag.BringToFront();
            }
        }

        /// <summary>
        /// Stores the array as given and only sets the caption. Nothing reloads until the next
        /// UpdateTable.
        /// </summary>
        public void SetFilteredTerminals(int[] terminals, string boxText)
        {
            filteredTerminals = terminals;
            terminalFilterTextBox.Text = boxText;
        }

        protected override Control GagParent { get { return dataTable; } }

        protected override void DoTransaction()
        {
            switch (transactionType)
            {
                case TransactionType.TableUpdate:
                    break;
                case TransactionType.DeleteCommands:
                    // Each selected row's DataRow supplies TerminalID, CommandID, Type and Data. A
                    // DBNull CommandID is sent as 0.
                    foreach (XPTable.Models.Row row in dataTable.SelectedItems)
                    {
                        var rData = (DataRow)row.Tag;
                        RemoteServiceProvider.Bridge.DeleteCommand(RemoteServiceProvider.ClientId, (int)rData["TerminalID"], rData["CommandID"] is DBNull ? 0 : (int)rData["CommandID"], (int)rData["Type"], rData["Data"] as string);
                    }
                    break;
                default:
                    // Any other value throws before the reload below runs.
                    throw new InvalidOperationException();
            }

            // The list is reloaded after the deletes, so the grid reflects them. fixDateTime has
            // already set the range to run from the start of the From day to the last millisecond
            // of the To day.
            string t = RemoteServiceProvider.Bridge.GetCommandsList(RemoteServiceProvider.ClientId, filteredTerminals, dateFromFilterBox.Value, dateToFilterBox.Value, viewActiveCommands.Checked);
            tableCache = Tools.DataTableFromString(t);
        }

        protected override void CompleteTransaction(bool successFlag)
        {
            base.CompleteTransaction(successFlag);

            dataTable.DataTable = tableCache;
            // If binding leaves TableModel null, no rows are formatted and no sort happens.
            if (dataTable.TableModel == null) return;

            int i = 0;
            foreach (XPTable.Models.Row row in dataTable.TableModel.Rows)
            {
                var rData = (DataRow)row.Tag;
                XPTable.Models.Cell numCell = row.Cells[(int)ColumnType.Number];
                XPTable.Models.Cell commandCell = row.Cells[(int)ColumnType.CommandName];
                XPTable.Models.Cell statusCell = row.Cells[(int)ColumnType.Status];

                // Type and Status codes become text through CommonMethods. Rows whose Status is
                // DBNull keep the default status text and row colour.
                commandCell.Text = CommonMethods.GetCommandText((CommandId)(int)rData["Type"]);
                if (!(rData["Status"] is DBNull))
                {
                    statusCell.Text = CommonMethods.GetCommandStatusText((CommandStatus)(int)rData["Status"]);
                    row.BackColor = InterfaceSettings.GetCommandStatusColor((CommandStatus)(int)rData["Status"]);
                }

                // Numbers the rows 1, 2, 3 in bound order. After a sort, dataTable_EndSort
                // renumbers them.
                numCell.Text = (++i).ToString();
            }

            // The first load calls Sort and later loads call Resort, both ascending by
            // InitializeDateTime. This flag flips after the first load.
            if (firstTimeSorting)
            {
                dataTable.Sort((int)ColumnType.InitializeDateTime, SortOrder.Ascending);
                firstTimeSorting = false;
            }
            else dataTable.Resort((int)ColumnType.InitializeDateTime, SortOrder.Ascending);
        }

        private void dataTable_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            // Enables deletion if any selected row has a status below 7 or equal to 50. A DBNull
            // status counts as 7, so it never enables deletion. Example: statuses 9 and 3 enable
            // the button, statuses 9 and 7 do not.
            bool d = false;
            foreach (XPTable.Models.Row row in dataTable.SelectedItems)
            {
                var rData = (DataRow)row.Tag;
                int status = 7;
                if (!(rData["Status"] is DBNull)) status = (int)rData["Status"];
                d |= (status < 7) || status == 50;
            }
            deleteButton.Enabled = d;
        }


        /// <summary>
        /// Read and cleared only by CompleteTransaction.
        /// </summary>
        private bool firstTimeSorting = true;

        /// <summary>
        /// After any sort, the numbers set in CompleteTransaction follow the old order, so the
        /// Number cell is rewritten top to bottom.
        /// </summary>
        private void dataTable_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            int i = 0;
            foreach (XPTable.Models.Row row in dataTable.TableModel.Rows)
            {
                XPTable.Models.Cell numCell = row.Cells[(int)ColumnType.Number];
                numCell.Text = (++i).ToString();
            }
        }

        private void dataTable_CellDoubleClick(object sender, XPTable.Events.CellMouseEventArgs e)
        {
        }

        private void goFilterButton_Click(object sender, EventArgs e)
        {
            UpdateTable();
        }

        /// <summary>
        /// Handles deleteButton's click. It does nothing with an empty selection. transactionType
        /// stays DeleteCommands until UpdateTable resets it to TableUpdate.
        /// </summary>
        private void openFileButton_Click(object sender, EventArgs e)
        {
            if (dataTable.SelectedItems.Length == 0) return;
            transactionType = TransactionType.DeleteCommands;

            RunTransaction();
        }

       
        /// <summary>
        /// Writes each selected row as one line of cells 1 to 11 separated by semicolons, leaving
        /// out the Number column. The date cells 2 and 5 copy Data instead of Text, and if reading
        /// one throws, an empty field keeps the column count. With nothing selected the text is
        /// empty, Clipboard.SetText rejects it, and the catch swallows that.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                var textForClipboard = string.Empty;
                foreach (XPTable.Models.Row tableRow in dataTable.SelectedItems)
                {
                    textForClipboard += tableRow.Cells[1].Text + ";";
                    try { textForClipboard += tableRow.Cells[2].Data + ";"; } catch { textForClipboard += ";"; }
                    textForClipboard += tableRow.Cells[3].Text + ";";
                    textForClipboard += tableRow.Cells[4].Text + ";";
                    try { textForClipboard += tableRow.Cells[5].Data + ";"; } catch { textForClipboard += ";"; }
                    textForClipboard += tableRow.Cells[6].Text + ";";
                    textForClipboard += tableRow.Cells[7].Text + ";";
                    textForClipboard += tableRow.Cells[8].Text + ";";
                    textForClipboard += tableRow.Cells[9].Text + ";";
                    textForClipboard += tableRow.Cells[10].Text + ";";
                    textForClipboard += tableRow.Cells[11].Text + ";";
                    textForClipboard += "\r\n";
                }
                Clipboard.SetText(textForClipboard);
            }
            catch
            {
                return;
            }
        }

        private void dataTable_CellGotFocus(object sender, XPTable.Events.CellFocusEventArgs e)
        {
            lastFocusCell = e.Cell;
        }
        private void cellCopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Empty text is not copied. A null lastFocusCell throws into the catch.
            try { if (lastFocusCell.Text != "") Clipboard.SetText(lastFocusCell.Text); }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Opens the dialog preloaded with the current filter. On OK it stores the new selection
        /// and sets the caption: the all-terminals text, the names joined by commas, or the
        /// empty-filter text. The table is not reloaded here.
        /// </summary>
        private void selectTerminalsFilterButton_Click(object sender, EventArgs e)
        {
            using (var selectForm = new TerminalSelectionForm())
            {
                selectForm.Selection = filteredTerminals;
                if (selectForm.ShowDialog() == DialogResult.OK)
                {
                    filteredTerminals = selectForm.Selection;
                    if (selectForm.IsAllSelected) terminalFilterTextBox.Text = Strings.AllTerminalFilterText;
                    else if (selectForm.Selection != null && selectForm.Selection.Length > 0) terminalFilterTextBox.Text = string.Join(", ", selectForm.SelectionNames);
                    else terminalFilterTextBox.Text = Strings.EmptyTerminalFilterText;
                }
            }
        }

        private void viewActiveCommands_Click(object sender, EventArgs e)
        {
            // Checking the toggle disables all three date controls and unchecking re-enables them.
            // The picker values are still passed to GetCommandsList either way.
            dateFromFilterBox.Enabled = !viewActiveCommands.Checked;
            dateToFilterBox.Enabled = !viewActiveCommands.Checked;
            datePredefinedFilterBox.Enabled = !viewActiveCommands.Checked;
        }

        public void SetCaptions()
        {
            terminalColumn.Text = InterfaceSettings.GetText(Caption.Terminal, true);
            loginColumn.Text = InterfaceSettings.GetText(Caption.Account, true);
            terminalFilterLabel.Text = InterfaceSettings.GetText(Caption.Terminals, true) + ":";
        }

        /// <summary>
        /// Runs on the From picker's CloseUp. If From moves past To, To is pushed forward to match
        /// (From on the 10th and To on the 8th makes To the 10th), then the preset is recomputed.
        /// fixDateTime always runs.
        /// </summary>
        private void dateFromFilterBox_ValueChanged(object sender, EventArgs e)
        {
            if (!predefinedChanged)
            {
                if (dateFromFilterBox.Value.Date > dateToFilterBox.Value.Date)
                    dateToFilterBox.Value = dateFromFilterBox.Value;
                setDatePredefined();
            }

            fixDateTime();
        }

        /// <summary>
        /// The mirror of the From handler: if To moves before From, From is pulled back to To.
        /// </summary>
        private void dateToFilterBox_ValueChanged(object sender, EventArgs e)
        {
            if (!predefinedChanged)
            {
                if (dateFromFilterBox.Value.Date > dateToFilterBox.Value.Date)
                    dateFromFilterBox.Value = dateToFilterBox.Value;
                setDatePredefined();
            }

            fixDateTime();
        }

        /// <summary>
        /// Example: a To value of 5 March 14:20 becomes 5 March 23:59:59.999, and From becomes
        /// midnight, so the range covers whole days.
        /// </summary>
        void fixDateTime()
        {
            dateFromFilterBox.Value = dateFromFilterBox.Value.Date;
            dateToFilterBox.Value = dateToFilterBox.Value.Date + TimeSpan.FromDays(1) - TimeSpan.FromMilliseconds(1);
        }

        /// <summary>
        /// Returns the combo index of the preset that matches the picked days, or 0 if none match.
        /// Order matters: a range of only today on the week's first day also fits "this week", but
        /// index 1 is checked first and wins.
        /// </summary>
        void setDatePredefined()
        {
            var fromDate = dateFromFilterBox.Value.Date;
            var toDate = dateToFilterBox.Value.Date;
            var currentDate = DateTime.Now.Date;
            var firstDayOfWeek = Thread.CurrentThread.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
            // Gives the number of days since the culture's first day of the week. On a Wednesday
            // in a Monday-first culture it is 3 - 1 = 2. On a Sunday it is 0 - 1 = -1, which
            // becomes 6 below.
            int curDayOfWeek = (int)(DateTime.Now.DayOfWeek - firstDayOfWeek);
            if (firstDayOfWeek == DayOfWeek.Sunday)
                curDayOfWeek = (int)DateTime.Now.DayOfWeek;
            if (curDayOfWeek < 0)
                curDayOfWeek += 7;

            if (fromDate == currentDate && toDate == currentDate)
            {
                datePredefinedFilterBox.SelectedIndex = 1;
                return;
            }
            else if (fromDate == currentDate.AddDays(-1) && toDate == currentDate.AddDays(-1))
            {
                datePredefinedFilterBox.SelectedIndex = 2;
                return;
            }
            else if (fromDate == currentDate.AddDays(-2) && toDate == currentDate.AddDays(-2))
            {
                datePredefinedFilterBox.SelectedIndex = 3;
                return;
            }
            else if (fromDate == currentDate.AddDays(-curDayOfWeek) && toDate >= currentDate)
            {
                datePredefinedFilterBox.SelectedIndex = 4;
                return;
            }
            else if (fromDate == currentDate.AddDays(-curDayOfWeek - 7) && toDate == currentDate.AddDays(-curDayOfWeek - 1))
            {
                datePredefinedFilterBox.SelectedIndex = 5;
                return;
            }
            else if (fromDate == currentDate.AddDays(1 - currentDate.Day) && toDate >= currentDate)
            {
                datePredefinedFilterBox.SelectedIndex = 6;
                return;
            }
            else if (fromDate == currentDate.AddMonths(-1).AddDays(1 - currentDate.AddMonths(-1).Day) && toDate == currentDate.AddDays(-currentDate.Day))
            {
                datePredefinedFilterBox.SelectedIndex = 7;
                return;
            }

            datePredefinedFilterBox.SelectedIndex = 0;

        }

        /// <summary>
        /// Setting SelectedIndex in setDatePredefined lands here too, and the pickers are rewritten
        /// to the same preset. Index 0 and -1 leave the dates alone and only normalise them.
        /// </summary>
        private void datePredefinedFilterBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var firstDayOfWeek = Thread.CurrentThread.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
            int curDayOfWeek = (int)(DateTime.Now.DayOfWeek - firstDayOfWeek);
            if (firstDayOfWeek == DayOfWeek.Sunday)
                curDayOfWeek = (int)DateTime.Now.DayOfWeek;
            if (curDayOfWeek < 0)
                curDayOfWeek += 7;
            // Raised around the writes so a picker handler that runs meanwhile does no overlap fix
            // or preset lookup.
            predefinedChanged = true;
            switch (datePredefinedFilterBox.SelectedIndex)
            {
                case 1:
                    dateFromFilterBox.Value = DateTime.Now;
                    dateToFilterBox.Value = DateTime.Now;
                    break;
                case 2:
                    dateFromFilterBox.Value = DateTime.Now.AddDays(-1);
                    dateToFilterBox.Value = DateTime.Now.AddDays(-1);
                    break;
                case 3:
                    dateFromFilterBox.Value = DateTime.Now.AddDays(-2);
                    dateToFilterBox.Value =  DateTime.Now.AddDays(-2);
                    break;
                case 4:
                    dateFromFilterBox.Value = DateTime.Now.AddDays(-curDayOfWeek);
                    dateToFilterBox.Value = DateTime.Now;
                    break;
                case 5:
                    dateFromFilterBox.Value = DateTime.Now.AddDays(-curDayOfWeek - 7);
                    dateToFilterBox.Value = DateTime.Now.AddDays(-curDayOfWeek - 1);
                    break;
                case 6:
                    dateFromFilterBox.Value = DateTime.Now.AddDays(1-DateTime.Now.Day);
                    dateToFilterBox.Value = DateTime.Now;
                    break;
                case 7:
                    // Uses the same last-month arithmetic as setDatePredefined. The times of day
                    // are cleared by fixDateTime below.
                    dateFromFilterBox.Value = DateTime.Now.AddMonths(-1).AddDays( 1-DateTime.Now.AddMonths(-1).Day);
                    dateToFilterBox.Value = DateTime.Now.AddDays(-DateTime.Now.Day);
                    break;
            }
            predefinedChanged = false;
            fixDateTime();
        }

        /// <summary>
        /// Copies the focused cell's column from each selected row, one value per line. A null
        /// lastFocusCell or an empty result ends in the catch with nothing copied.
        /// </summary>
        private void columnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                var textForClipboard = string.Empty;
                int column = lastFocusCell.Index;

                textForClipboard = dataTable.SelectedItems.Aggregate(textForClipboard, (current, tableRow) 
                    => current + (tableRow.Cells[column].Text + "\r\n"));
                Clipboard.SetText(textForClipboard);
            }
            catch
            {
                return;
            }
        }

        private void dataTable_Click(object sender, EventArgs e)
        {

        }

        private void dateFromFilterBox_ValueChanged_1(object sender, EventArgs e)
        {

        }

    }
}
