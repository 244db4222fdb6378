/*
 * Shows each terminal's weekly open and close times in an editable table and sends additions,
 * deletions and edited schedules to the remote bridge. Button handlers set transactionType and
 * then start a transaction, directly or after the shared confirmation panel. The overrides of the
 * base class's DoTransaction and CompleteTransaction make the remote call, reload the table into
 * tableCache and rebind it. The cells' display text is the shared state: CompleteTableUpdate
 * records it as a baseline in changesProcessing, and GetDataTable turns it back into a table when
 * Save is clicked. A restartable timer filters rows once typing in the search box pauses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using XPTable.Models;
using XPTable.Events;
using Elvilix.ToolsAndExtensions;
using XPTable.Editors;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;
using System.Globalization;
using Elvilix.PaymentProcessing.Features;
using System.Data;
using XPDataTable;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// Holds one pending action in transactionType. Each handler sets it before running a
    /// transaction or showing the confirmation panel, so the later transaction acts on the last
    /// value set.
    /// </summary>
    public class TerminalsWorkTimeTab : AsyncTransactionControl
    {
        /// <summary>
        /// The order must match the column order added to dataColumnModel, because every member is
        /// cast to a cell or column index. From MondayOpenTime on, open and close times alternate,
        /// so an even offset from MondayOpenTime is an open time. LAST is the column count (17) and
        /// is used as the loop bound.
        /// </summary>
        enum ColumnType
        {
            TerminalID = 0,
            TerminalName,
            Subdealer,
            MondayOpenTime,
            MondayCloseTime,
            TuesdayOpenTime,
            TuesdayCloseTime,
            WednesdayOpenTime,
            WednesdayCloseTime,
            ThursdayOpenTime,
            ThursdayCloseTime,
            FridayOpenTime,
            FridayCloseTime,
            SaturdayOpenTime,
            SaturdayCloseTime,
            SundayOpenTime,
            SundayCloseTime,
            LAST
        }

        /// <summary>
        /// Add, Delete and Save each become TableUpdate once their remote call returns. If the
        /// remote call throws, the type keeps the value the button set.
        /// </summary>
        enum TransactionType
        {
            Add,
            Delete,
            Update,
            Save,
            TableUpdate
        }

        /// <summary>
        /// Shared by the button handlers and the confirmation panel's Yes handler, which reads it
        /// only when the user confirms.
        /// </summary>
        private TransactionType transactionType;
        /// <summary>
        /// Used twice: the constructor skips these columns when making columns editable, and
        /// CompleteTableUpdate records no baseline entry for them.
        /// </summary>
        private static List<ColumnType> notEditableColumns = new List<ColumnType>()
        {
            ColumnType.TerminalID,
            ColumnType.TerminalName,
            ColumnType.Subdealer
        };
        /// <summary>
        /// Copied onto every day column and onto the visibility of the panel that holds the Save
        /// button.
        /// </summary>
        private bool Editable { get; set; }
        /// <summary>
        /// One panel serves both delete and save questions. It is added to bottomMostPanel when
        /// shown and removed by either answer.
        /// </summary>
        QuestionGag deleteQuestionGag;
        /// <summary>
        /// PreviousValues holds the display text of each editable cell when it was first loaded.
        /// Changes goes out with each save and is reset to null afterwards.
        /// </summary>
        ChangesProcessing changesProcessing;
        /// <summary>
        /// Snapshot from GetDataTable, taken when Save is clicked. DoTransaction sends it only
        /// after the user confirms.
        /// </summary>
        System.Data.DataTable savingData;
        /// <summary>
        /// Filled by the reload in DoTransaction and bound in CompleteTableUpdate. It stays null
        /// until the first reload finishes.
        /// </summary>
        System.Data.DataTable tableCache;

        /// <summary>
        /// An open time of StartOfDay paired with a close time of EndOfDay is displayed as
        /// around-the-clock.
        /// </summary>
        private static readonly string StartOfDay = "00:00";
        private static readonly string EndOfDay = "23:59";

        /// <summary>
        /// Delays searching: each text change restarts it, and its tick hides the non-matching
        /// rows.
        /// </summary>
        private readonly Timer searchTimer = new Timer();

        public TerminalsWorkTimeTab()
        {
            // Must be set before the column loop below, which copies it onto every day column. The
            // designer leaves those columns non-editable.
            Editable = true;
            // InitializeComponent creates the 17 columns in enum order. The loop below indexes
            // them by position, so it has to run after this call.
            InitializeComponent();
            // Paints controls that InitializeComponent has just created.
            RefreshColors();

            workTimeTable.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            // Filled below with each column index and its enum name, for example 3 and
            // "MondayOpenTime".
            workTimeTable.ColumnsNameMap = new Dictionary<int, string>();

            for (int i = 0; i < (int)ColumnType.LAST; i++)
            {
                ColumnType df = (ColumnType)i;
                workTimeTable.ColumnsNameMap.Add(i, df.ToString());
                // Identifier, name and subdealer stay read-only. They are also left out of the
                // previous-value baseline.
                if (!notEditableColumns.Contains(df))
                {
                    workTimeTable.ColumnModel.Columns[i].Editable = Editable;
                }
            }
            buttonPanel.Visible = Editable;
            // Checked from the start, so the first reload passes true as its filter flag.
            onlyActiveButton.Checked = true;
            // Stays disabled until an edit changes some cell's text.
            saveButton.Enabled = false;

            // Set again on every search text change, so a new SearchTimeout takes effect without
            // rebuilding the tab.
            searchTimer.Interval = Program.SearchTimeout;
            searchTimer.Tick += new EventHandler(searchTimer_Tick);

            deleteQuestionGag = new QuestionGag();
            deleteQuestionGag.Dock = DockStyle.Fill;
            deleteQuestionGag.YesButtonClick += new EventHandler(deleteQuestionGag_YesButtonClick);
            deleteQuestionGag.NoButtonClick += new EventHandler(deleteQuestionGag_NoButtonClick);
            // Shares one PreviousValues dictionary across reloads until a save replaces it.
            changesProcessing = new ChangesProcessing();
            // This must exist before the first table update, which adds entries to it.
            changesProcessing.PreviousValues = new Dictionary<string, string>();
            // Changes starts empty and returns to null after each save.
            changesProcessing.Changes = null;
        }

        public void RefreshColors()
        {
            this.fillPanel.BackColor = InterfaceSettings.ColorStatus;
            InterfaceSettings.PaintXpTable(workTimeTable);
            InterfaceSettings.PaintHeaderGroup(filterHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(actionHeaderGroup);
        }

        /// <summary>
        /// Supplies the table as the control the base class uses as its gag parent.
        /// </summary>
        protected override Control GagParent
        {
            get { return workTimeTable; }
        }

        /// <summary>
        /// Each action switches transactionType to TableUpdate, so the same pass reloads the table
        /// and CompleteTransaction then rebinds it.
        /// </summary>
        protected override void DoTransaction()
        {
            switch (transactionType)
            {
                case TransactionType.Add:
                    // Sends an empty id array. The reload that follows shows whatever the service
                    // created.
                    RemoteServiceProvider.Bridge.AddTerminalWorkTime(RemoteServiceProvider.ClientId, new int[] {} );
                    transactionType = TransactionType.TableUpdate;
                    break;
                case TransactionType.Delete:
                    List<int> terminalIds = new List<int>();
                    // With nothing selected the array sent is empty. The selection handler keeps
                    // Delete disabled in that case once the selection has changed.
                    foreach (Row row in workTimeTable.SelectedItems)
                    {
                        // TerminalID cell data must be an int, or this cast throws.
                        terminalIds.Add((int)row.Cells[(int)ColumnType.TerminalID].Data);
                    }
                    RemoteServiceProvider.Bridge.DeleteTerminalWorkTime(RemoteServiceProvider.ClientId, terminalIds.ToArray());
                    transactionType = TransactionType.TableUpdate;
                    break;
                case TransactionType.Save:
                    // Sends the snapshot serialized by Tools.DataTableToString together with the
                    // collected changes.
                    RemoteServiceProvider.Bridge.SaveTerminalsWorkTime(RemoteServiceProvider.ClientId, Tools.DataTableToString(this.savingData), this.changesProcessing.Changes);
                    // The baseline is cleared after saving, so the next reload records the saved
                    // values as the new previous values.
                    this.changesProcessing.PreviousValues = new Dictionary<string, string>();
                    this.changesProcessing.Changes = null;
                    transactionType = TransactionType.TableUpdate;
                    break;
            }

            // Reached straight away for plain reloads, and after every successful Add, Delete or
            // Save.
            if (transactionType == TransactionType.TableUpdate)
            {
                    // The only-active toggle is read at call time, so clicking it and reloading
                    // applies the new filter.
                    string tableString = RemoteServiceProvider.Bridge.GetTerminalsWorkTime(RemoteServiceProvider.ClientId, -RemoteServiceProvider.SubdealerId, onlyActiveButton.Checked);
                    // Only the cache is replaced here. Binding to the table waits for
                    // CompleteTransaction.
                    this.tableCache = Tools.DataTableFromString(tableString);
            }
        }

        protected override void CompleteTransaction(bool successFlag)
        {
            // The base class runs first, then the table is rebound.
            base.CompleteTransaction(successFlag);

            switch (transactionType)
            {
                // Save reaches this switch only when DoTransaction did not switch the type, so
                // nothing is rebound.
                case TransactionType.Save:
                    break;
                case TransactionType.TableUpdate:
                    this.CompleteTableUpdate();
                    // Every reload leaves Save disabled until the next cell change.
                    saveButton.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Rebinds the cached table and formats every cell. It also records the first display text
        /// seen for each editable cell under the key "terminalId:ColumnName", for example
        /// "17:MondayOpenTime". Keys that already exist are left alone, so the baseline survives
        /// reloads until a save clears it.
        /// </summary>
        protected void CompleteTableUpdate()
        {
            // Null until a reload finishes, in which case the current rows stay as they are.
            if (tableCache != null)
            {
                // Assigning DataTable rebuilds the rows. FormatCell then reads each row's Tag as
                // its DataRow.
                this.workTimeTable.DataTable = tableCache;
                foreach (Row row in this.workTimeTable.TableModel.AllRows)
                {
                    // The key for every cell of this row is built from the TerminalID cell.
                    Cell cell = row.Cells[(int)ColumnType.TerminalID];
                    foreach (Cell rcell in row.Cells)
                    {
                        // Formatting comes before the baseline step, so the baseline stores
                        // display text such as the day-off or around-the-clock text, not a raw
                        // TimeSpan.
                        this.FormatCell(rcell);

                        // The cell's position is read as a ColumnType, which holds only while the
                        // columns follow the enum order.
                        ColumnType columnType = (ColumnType)rcell.Index;
                        string key = string.Format("{0}:{1}", cell.Data, columnType.ToString());
                        if ((!notEditableColumns.Contains(columnType)) && (!this.changesProcessing.PreviousValues.ContainsKey(key)))
                        {
                            this.changesProcessing.PreviousValues.Add(key, rcell.Text);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Works only on the day columns and reads the raw value from the DataRow in the row's Tag,
        /// not from the cell text. DBNull shows as the day-off text.
        /// </summary>
        private void FormatCell(Cell cell)
        {
            // Indexes 3 to 16 are the 14 day columns. The identifier, name and subdealer cells
            // keep their bound text.
            if (cell.Index >= (int)ColumnType.MondayOpenTime && cell.Index <= (int)ColumnType.SundayCloseTime)
            {
                DataRow dr = (DataRow)cell.Row.Tag;
                if (dr[cell.Index] is DBNull)
                {
                    cell.Text = Resources.CellTextDayOff;
                }
                else
                {
                    // A TimeSpan of 9:30 becomes "09:30". Converting through ticks drops whole
                    // days, so 25:30 would show as "01:30", and a negative span would throw.
                    DateTime time = new DateTime(((TimeSpan)dr[cell.Index]).Ticks);
                    // Uses a 24-hour clock with two digits, so 7:05 in the afternoon shows as
                    // "19:05".
                    string timeString = time.ToString("HH:mm");

                    if (timeString == StartOfDay)
                    {
                        // For TuesdayOpenTime, 5 - 3 = 2, which is even, so this is an open time.
                        // TuesdayCloseTime gives 6 - 3 = 3, which is odd.
                        int columnNumber = cell.Index - (int)ColumnType.MondayOpenTime;
                        if (columnNumber % 2 == 0) //Is Open Time
                        {
                            // Assumes the paired close value is not DBNull, since it is cast
                            // straight to TimeSpan.
                            Cell closeCell = cell.Row.Cells[cell.Index + 1];
                            DataRow closeRow = (DataRow)closeCell.Row.Tag;
                            DateTime closeTime = new DateTime(((TimeSpan)closeRow[closeCell.Index]).Ticks);
                            if (closeTime.ToString("HH:mm") == EndOfDay)
                            {
                                // The close branch below mirrors this check, so a 00:00 to 23:59
                                // pair shows the around-the-clock text in both cells.
                                timeString = Resources.CellTextAroundTheClock;
                            }
                        }
                    }
                    else if (timeString == EndOfDay)
                    {
                        // For MondayCloseTime, 4 - 3 = 1, which is odd, so the open time sits one
                        // column to the left.
                        int columnNumber = cell.Index - (int)ColumnType.MondayOpenTime;
                        if (columnNumber % 2 == 1) // Is Close Time
                        {
                            Cell openCell = cell.Row.Cells[cell.Index - 1];
                            DataRow openRow = (DataRow)openCell.Row.Tag;
                            DateTime openTime = new DateTime(((TimeSpan)openRow[openCell.Index]).Ticks);
                            if (openTime.ToString("HH:mm") == StartOfDay)
                            {
                                timeString = Resources.CellTextAroundTheClock;
                            }
                        }
                    }
                    // Holds either the "HH:mm" text or the around-the-clock text chosen above.
                    cell.Text = timeString;
                }
            }
        }

        /// <summary>
        /// Builds the table sent on save. It clones the schema without rows and drops the name and
        /// subdealer columns, so the remaining columns line up with rowArray: TerminalID followed
        /// by the 14 day columns.
        /// </summary>
        private System.Data.DataTable GetDataTable()
        {
            // Clone copies the columns and types without any rows.
            System.Data.DataTable workTime = workTimeTable.DataTable.Clone();
            // The names must match the column names of the bound DataTable, or Remove throws
            // before any row is built.
            workTime.Columns.Remove("TerminalName");
            workTime.Columns.Remove("Subdealer");

            foreach (Row row in this.workTimeTable.TableModel.AllRows)
            {
                DataRow dr = (DataRow)row.Tag;

                // An exception skips only this row. ConstructChanges calls already made for its
                // earlier cells still stand.
                try
                {
                    // The TerminalID value comes first, in the position of the first remaining
                    // column.
                    Cell tiCell = row.Cells[(int)ColumnType.TerminalID];
                    List<object> rowArray = new List<object>();
                    rowArray.Add(tiCell.Data);
                    // Loops over indexes 3 to 16, so each row gets 15 values in column order.
                    for (int index = (int)ColumnType.MondayOpenTime; index < (int)ColumnType.LAST; index++)
                    {
                        string key = string.Format("{0}:{1}", tiCell.Data, ((ColumnType)index).ToString());
                        // Passes every day cell's key and current text to ConstructChanges, using
                        // the key format the baseline was recorded with.
                        this.changesProcessing.ConstructChanges(key, row.Cells[index].Text);
                        // Day-off text is stored as null, so those days go out as empty values.
                        // Around-the-clock text goes out as its 00:00 and 23:59 pair, which the
                        // time columns accept.
                        string text = row.Cells[index].Text == Resources.CellTextAroundTheClock
                            ? ((index - (int)ColumnType.MondayOpenTime) % 2 == 0 ? StartOfDay : EndOfDay) : row.Cells[index].Text;
                        rowArray.Add((text == Resources.CellTextDayOff) ? null : text);
                    }
                    // Rows.Add assigns the array in column order, so its length and order must
                    // match the columns left after the two removals.
                    workTime.Rows.Add(rowArray.ToArray());
                }
                catch { }
            }
            // Rows that failed are missing from the returned table, while the others are still
            // sent.
            return workTime;
        }

        /// <summary>
        /// Always reloads and returns this tab.
        /// </summary>
        public TerminalsWorkTimeTab UpdateIfNeeded()
        {
            // Calls UpdateTable without checking whether a reload is needed.
            UpdateTable();
            return this;
        }

        public void UpdateTable()
        {
            // A plain reload goes straight to the TableUpdate step of DoTransaction.
            transactionType = TransactionType.TableUpdate;
            RunTransaction();
        }

        private void onlyActiveButton_Click(Object sender, EventArgs e)
        {
            // Reloads so that the server applies the new state of the toggle.
            UpdateTable();
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            // Add runs at once, without the confirmation panel.
            transactionType = TransactionType.Add;
            RunTransaction();
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            // The type is set before asking. The shared Yes handler runs whatever transactionType
            // holds at that moment.
            transactionType = TransactionType.Delete;
            // The resource text stores literal "\r\n" sequences, which become real line breaks
            // here. The count of selected rows fills placeholder {0}.
            ShowQuestionGag(String.Format(Resources.TerminalsWorkTime_DeleteQuestionMessage.Replace("\\r\\n", "\r\n"), workTimeTable.SelectedItems.Length));
        }

        /// <summary>
        /// Handles No for both the delete and the save question.
        /// </summary>
        private void deleteQuestionGag_NoButtonClick(object sender, EventArgs e)
        {
            // Declining only removes the panel. transactionType and savingData stay as they were.
            bottomMostPanel.Controls.Remove(deleteQuestionGag);
        }

        /// <summary>
        /// This question panel serves both delete and save. Yes runs the transaction chosen by the
        /// button that opened it.
        /// </summary>
        private void deleteQuestionGag_YesButtonClick(object sender, EventArgs e)
        {
            // The panel is removed before the transaction starts, so the question closes whatever
            // the outcome.
            bottomMostPanel.Controls.Remove(deleteQuestionGag);
            // Runs Delete or Save, whichever type the opening button set.
            RunTransaction();
        }
        private void ShowQuestionGag(string message)
        {
            // Turns literal "\r\n" sequences in the title resource into line breaks, as is done
            // for the delete message.
            deleteQuestionGag.TitleText = Resources.TerminalsWorkTime_DeleteQuestionTitle.Replace("\\r\\n", "\r\n");
            deleteQuestionGag.QuestionText = message;
            // Docked to fill, so once it is brought to the front it covers the table area in
            // bottomMostPanel.
            bottomMostPanel.Controls.Add(deleteQuestionGag);
            deleteQuestionGag.BringToFront();
        }


        private void workTimeTable_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            // Delete is available only while at least one row is selected.
            deleteButton.Enabled = (workTimeTable.SelectedItems.Length != 0);
        }

        /// <summary>
        /// Comparing the cell texts at confirm time would not help: the rows are read here, while
        /// the transaction runs only on Yes.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            transactionType = TransactionType.Save;
            // The data to save is captured when Save is clicked, not when the user confirms.
            savingData = this.GetDataTable();
            ShowQuestionGag(Resources.TerminalsWorkTime_SaveQuestionMessage);
        }

        /// <summary>
        /// Turning the timer off and on restarts the countdown, so filtering runs only once typing
        /// pauses for SearchTimeout. The interval is reread on every change.
        /// </summary>
        private void searchStringTextBox_TextChanged(object sender, EventArgs e)
        {
            // Without the search feature the timer is never restarted, so typing has no effect.
            bool isSearchAloowed = false;
            searchTimer.Interval = Program.SearchTimeout;
            if (RemoteServiceProvider.FeatureIsAllowed(Feature.Payment_Processing_Allow_Search_In_Terminal_Tables))
            {
                isSearchAloowed = true;
            }

            if (isSearchAloowed)
            {
                // Disabling and then enabling again restarts the countdown from zero.
                searchTimer.Enabled = false;
                searchTimer.Enabled = true;
            }
        }

        private void searchTimer_Tick(object sender, EventArgs e)
        {

            // The feature is checked again here, since the permission can change after the timer
            // was started.
            if (RemoteServiceProvider.FeatureIsAllowed(Feature.Payment_Processing_Allow_Search_In_Terminal_Tables))
            {
                // Disabling the timer here makes each pause trigger a single filtering pass.
                searchTimer.Enabled = false;
                HideRows(workTimeTable.TableModel);
            }
        }

        private void HideRows(XPDataTable.XPTableModel tableModel)
        {
            // A null model skips filtering.
            if (RemoteServiceProvider.FeatureIsAllowed(Feature.Payment_Processing_Allow_Search_In_Terminal_Tables) && tableModel != null)
            {
                // Rows are collected first and then passed to HideRows together.
                List<Row> rowsWillBeHided = new List<Row>();
                foreach (Row row in tableModel.AllRows)
                {
                    if (this.Hide(row))
                    {
                        rowsWillBeHided.Add(row);
                    }
                }
                // Matching rows are collected first and then hidden in a single call.
                tableModel.HideRows(rowsWillBeHided);
            }
        }

        /// <summary>
        /// A row is hidden when its terminal id does not contain the search text and no day cell
        /// text contains it either; the day cells are matched ignoring case. An empty search hides
        /// nothing. An exception returns whatever hide value was set so far.
        /// </summary>
        private bool Hide(Row row)
        {
            // An empty search string leaves hide false for every row.
            bool hide = false;
            if (RemoteServiceProvider.FeatureIsAllowed(Feature.Payment_Processing_Allow_Search_In_Terminal_Tables) && !string.IsNullOrEmpty(searchStringTextBox.Text))
            {
                try
                {
                    // Passes false for isText, so the identifier is compared by its formatted
                    // number, not by its cell text.
                    if (!this.IsCellContainsSearchString(this.workTimeTable, row, (int)ColumnType.TerminalID, false, false))
                    {
                        hide = true;
                    }
                    // Any match in a day cell overrides the identifier result. For example,
                    // searching "09" on terminal 17 first sets hide to true, but a cell showing
                    // "09:00" sets it back to false.
                    for (int index = (int)ColumnType.MondayOpenTime; index < (int)ColumnType.LAST; index++)
                    {
                        if (this.IsCellContainsSearchString(this.workTimeTable, row, index, false, true))
                        {
                            hide = false;
                            break;
                        }
                    }
                }
                catch { }
            }
            return hide;
        }

        /// <summary>
        /// Both callers pass false for checkVisible, so hidden columns still take part in matching.
        /// </summary>
        private bool IsCellContainsSearchString(XPDataTable.XPDataTable dataTable, Row row, int columnIndex, bool checkVisible, bool isText)
        {
            bool result = false;
            if (checkVisible && dataTable != null && !dataTable.ColumnModel.Columns[columnIndex].Visible)
            {
                return result;
            }

            if (isText)
            {
                // Matches the displayed text, so the day-off and around-the-clock texts can be
                // found too.
                result = row.Cells[columnIndex].Text.Contains(searchStringTextBox.Text, StringComparison.OrdinalIgnoreCase);
            }
            else
            {
                // The id is formatted with Tools.FtoS and dots are turned into commas. The search
                // text loses its spaces, and the match is case-sensitive.
                result = Tools.FtoS((int)row.Cells[columnIndex].Data).Replace(".", ",").Contains(searchStringTextBox.Text.Replace(" ", ""));
            }
            return result;
        }

        /// <summary>
        /// Empty input marks a day off. Text that is unchanged is left as is. Otherwise only an
        /// exact "HH:mm" time or the day-off text is accepted, and anything else sets Cancel. For
        /// example, "09:05" passes but "9:05" does not.
        /// </summary>
        private void workTimeTable_EditingStopped(object sender, XPTable.Events.CellEditEventArgs e)
        {
            // Expects the column to use a text editor. Any other editor type makes this cast
            // throw.
            TextBox textBox = ((TextCellEditor)(e.Editor)).TextBox;
            // Input is lower-cased before any comparison.
            string newText = textBox.Text.ToLower();
            // Marks the edit as handled, because this handler writes the cell text itself.
            e.Handled = true;

            // Captured before any assignment, so the check at the end sees whether this edit
            // changed the text.
            string previousText = e.Cell.Text;

            DateTime time;
            // Clearing the box stores the day-off text.
            if (string.IsNullOrEmpty(newText))
            {
                e.Cell.Text = Resources.CellTextDayOff;
            }
            else if (e.Cell.Text != newText)
            {
                // "HH:mm" requires two digits on each side. "24:00" fails because hours run from
                // 00 to 23.
                if (DateTime.TryParseExact(newText, "HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.NoCurrentDateDefault, out time))
                {
                    e.Cell.Text = newText;
                }
                else if (newText == Resources.CellTextDayOff)
                {
                    e.Cell.Text = newText;
                }
                else
                {
                    // This handler leaves the cell text as it was.
                    e.Cancel = true;
                }
            }


            string openTime = string.Empty, closeTime = string.Empty;
            // Reads the other time of the edited day. Editing WednesdayCloseTime (index 8, offset
            // 5, odd) takes its open text from index 7.
            if ((e.Cell.Index - (int)ColumnType.MondayOpenTime)%2 == 0)
            {
                openTime = e.Cell.Text;
                closeTime = e.Table.TableModel.Rows[e.Row].Cells[e.Cell.Index + 1].Text;
            }
            else
            {
                openTime = e.Table.TableModel.Rows[e.Row].Cells[e.Cell.Index - 1].Text;
                closeTime = e.Cell.Text;
            }

            // This only enables saving and never disables it. Saving is disabled again only after
            // a table reload.
            if (e.Cell.Text != previousText)
            {
                saveButton.Enabled = true;
            }
        }

        /// <summary>
        /// Returns false only when the open text is the day-off text and the close text differs.
        /// For example, day-off with "18:00" gives false, and "09:00" with day-off gives true.
        /// </summary>
        private bool CheckDayOff(string openTime, string closeTime)
        {
            bool result = true;
            if (openTime == Resources.CellTextDayOff && closeTime != openTime)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// ParseExact throws on anything other than "HH:mm", including the day-off text. Equal
        /// times, or a close time earlier than the open time such as "18:00" to "09:00", return
        /// false.
        /// </summary>
        private bool CheckOpenCloseDate(string openTime, string closeTime)
        {
            bool result = true;
            DateTime tOpenTime = DateTime.ParseExact(openTime, "HH:mm", CultureInfo.InvariantCulture);
            DateTime tCloseTime = DateTime.ParseExact(closeTime, "HH:mm", CultureInfo.InvariantCulture);

            if (tOpenTime.TimeOfDay >= tCloseTime.TimeOfDay)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer sideBarContainer;
        private System.Windows.Forms.Panel fillPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup actionHeaderGroup;
        private ComponentFactory.Krypton.Toolkit.KryptonButton addButton;
        /// <summary>
        /// The one table that every handler, formatter and search method in this class works on.
        /// </summary>
        private XPDataTable.XPDataTable workTimeTable;
        /// <summary>
        /// Its column order must follow ColumnType, because all the code indexes cells by enum
        /// value.
        /// </summary>
        private XPTable.Models.ColumnModel dataColumnModel;
        private XPTable.Models.TextColumn mondayOpenTime;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel buttonPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel workTimeTablePanel;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup filterHeaderGroup;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup filterGoButton;
        private TextBoxWithClipboard searchStringTextBox;
        private XPTable.Models.NumberColumn terminalIdColumn;
        private XPTable.Models.TextColumn mondayCloseTime;
        private XPTable.Models.TextColumn tuesdayOpenTime;
        private XPTable.Models.TextColumn tuesdayCloseTime;
        private XPTable.Models.TextColumn wednesdayOpenTime;
        private XPTable.Models.TextColumn wednesdayCloseTime;
        private XPTable.Models.TextColumn thursdayOpenTime;
        private XPTable.Models.TextColumn thursdayCloseTime;
        private XPTable.Models.TextColumn fridayOpenTime;
        private XPTable.Models.TextColumn fridayCloseTime;
        private XPTable.Models.TextColumn saturdayOpenTime;
        private XPTable.Models.TextColumn saturdayCloseTime;
        private XPTable.Models.TextColumn sundayOpenTime;
        private XPTable.Models.TextColumn sundayCloseTime;
        private ComponentFactory.Krypton.Toolkit.KryptonButton deleteButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton saveButton;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton onlyActiveButton;
        private XPTable.Models.TextColumn terminalNameColumn;
        private XPTable.Models.TextColumn subdealerColumn;

        /// <summary>
        /// Frees the designer components first, then lets the base class release the rest.
        /// </summary>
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
        /// Builds the layout: the table and Save panel sit in the split container's first panel,
        /// and the action and filter groups sit in its second panel. It adds the 17 columns in enum
        /// order with every day column non-editable, leaving the constructor to change that. It
        /// also wires the edit, selection, button and search-text handlers that the rest of the
        /// class depends on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TerminalsWorkTimeTab));
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer = new XPTable.Renderers.DragDropRenderer();
            this.sideBarContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.buttonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.saveButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.workTimeTablePanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.workTimeTable = new XPDataTable.XPDataTable();
            this.dataColumnModel = new XPTable.Models.ColumnModel();
            this.terminalIdColumn = new XPTable.Models.NumberColumn();
            this.terminalNameColumn = new XPTable.Models.TextColumn();
            this.subdealerColumn = new XPTable.Models.TextColumn();
            this.mondayOpenTime = new XPTable.Models.TextColumn();
            this.mondayCloseTime = new XPTable.Models.TextColumn();
            this.tuesdayOpenTime = new XPTable.Models.TextColumn();
            this.tuesdayCloseTime = new XPTable.Models.TextColumn();
            this.wednesdayOpenTime = new XPTable.Models.TextColumn();
            this.wednesdayCloseTime = new XPTable.Models.TextColumn();
            this.thursdayOpenTime = new XPTable.Models.TextColumn();
            this.thursdayCloseTime = new XPTable.Models.TextColumn();
            this.fridayOpenTime = new XPTable.Models.TextColumn();
            this.fridayCloseTime = new XPTable.Models.TextColumn();
            this.saturdayOpenTime = new XPTable.Models.TextColumn();
            this.saturdayCloseTime = new XPTable.Models.TextColumn();
            this.sundayOpenTime = new XPTable.Models.TextColumn();
            this.sundayCloseTime = new XPTable.Models.TextColumn();
            this.fillPanel = new System.Windows.Forms.Panel();
            this.actionHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.deleteButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.addButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.filterHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.filterGoButton = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.onlyActiveButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.searchStringTextBox = new TextBoxWithClipboard();
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            ComponentFactory.Krypton.Toolkit.KryptonLabel searchStringLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).BeginInit();
            this.sideBarContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).BeginInit();
            this.sideBarContainer.Panel2.SuspendLayout();
            this.sideBarContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
            this.buttonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.workTimeTablePanel)).BeginInit();
            this.workTimeTablePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.workTimeTable)).BeginInit();
            this.fillPanel.SuspendLayout();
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
            this.sideBarContainer.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // 
            // sideBarContainer.Panel1
            // 
            this.sideBarContainer.Panel1.Controls.Add(this.buttonPanel);
            this.sideBarContainer.Panel1.Controls.Add(this.workTimeTablePanel);
            resources.ApplyResources(this.sideBarContainer.Panel1, "sideBarContainer.Panel1");
            this.sideBarContainer.Panel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // 
            // sideBarContainer.Panel2
            // 
            resources.ApplyResources(this.sideBarContainer.Panel2, "sideBarContainer.Panel2");
            this.sideBarContainer.Panel2.Controls.Add(this.fillPanel);
            this.sideBarContainer.Panel2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.saveButton);
            resources.ApplyResources(this.buttonPanel, "buttonPanel");
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // 
            // saveButton
            // 
            resources.ApplyResources(this.saveButton, "saveButton");
            this.saveButton.Name = "saveButton";
            this.saveButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.saveButton.Values.Text = resources.GetString("saveButton.Values.Text");
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // workTimeTablePanel
            // 
            this.workTimeTablePanel.Controls.Add(this.workTimeTable);
            resources.ApplyResources(this.workTimeTablePanel, "workTimeTablePanel");
            this.workTimeTablePanel.Name = "workTimeTablePanel";
            this.workTimeTablePanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // 
            // workTimeTable
            // 
            this.workTimeTable.AlternatingRowColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.workTimeTable.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.workTimeTable.BorderColor = System.Drawing.Color.Black;
            this.workTimeTable.ColumnModel = this.dataColumnModel;
            this.workTimeTable.DataMember = null;
            this.workTimeTable.DataSourceColumnBinder = dataSourceColumnBinder;
            resources.ApplyResources(this.workTimeTable, "workTimeTable");
            dragDropRenderer.ForeColor = System.Drawing.Color.Red;
            this.workTimeTable.DragDropRenderer = dragDropRenderer;
            this.workTimeTable.EnableHeaderContextMenu = false;
            this.workTimeTable.EnableToolTips = true;
            this.workTimeTable.ExtraRowHeight = 4;
            this.workTimeTable.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.workTimeTable.FullRowSelect = true;
            this.workTimeTable.GridColor = System.Drawing.Color.FromArgb(210, 210, 210);
            this.workTimeTable.GridLines = XPTable.Models.GridLines.Both;
            this.workTimeTable.GridLinesContrainedToData = false;
            this.workTimeTable.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.workTimeTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.workTimeTable.MultiSelect = true;
            this.workTimeTable.Name = "workTimeTable";
            this.workTimeTable.SelectionBackColor = System.Drawing.Color.FromArgb(190, 190, 190);
            this.workTimeTable.SelectionForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.workTimeTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.workTimeTable.TableModel = null;
            this.workTimeTable.ToolTipAutomaticDelay = 100;
            this.workTimeTable.ToolTipAutoPopDelay = 10000;
            this.workTimeTable.ToolTipInitialDelay = 100;
            this.workTimeTable.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.workTimeTable.UnfocusedSelectionBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.workTimeTable.UnfocusedSelectionForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.workTimeTable.EditingStopped += new XPTable.Events.CellEditEventHandler(this.workTimeTable_EditingStopped);
            this.workTimeTable.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.workTimeTable_SelectionChanged);
            // 
            // dataColumnModel
            // 
            this.dataColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.terminalIdColumn,
            this.terminalNameColumn,
            this.subdealerColumn,
            this.mondayOpenTime,
            this.mondayCloseTime,
            this.tuesdayOpenTime,
            this.tuesdayCloseTime,
            this.wednesdayOpenTime,
            this.wednesdayCloseTime,
            this.thursdayOpenTime,
            this.thursdayCloseTime,
            this.fridayOpenTime,
            this.fridayCloseTime,
            this.saturdayOpenTime,
            this.saturdayCloseTime,
            this.sundayOpenTime,
            this.sundayCloseTime});
            this.dataColumnModel.HeaderHeight = 30;
            // 
            // terminalIdColumn
            // 
            this.terminalIdColumn.Editable = false;
            this.terminalIdColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.terminalIdColumn, "terminalIdColumn");
            // 
            // terminalNameColumn
            // 
            this.terminalNameColumn.Editable = false;
            this.terminalNameColumn.IsTextTrimmed = true;
            resources.ApplyResources(this.terminalNameColumn, "terminalNameColumn");
            // 
            // subdealerColumn
            // 
            this.subdealerColumn.Editable = false;
            this.subdealerColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.subdealerColumn, "subdealerColumn");
            // 
            // mondayOpenTime
            // 
            this.mondayOpenTime.Editable = false;
            this.mondayOpenTime.IsTextTrimmed = true;
            resources.ApplyResources(this.mondayOpenTime, "mondayOpenTime");
            // 
            // mondayCloseTime
            // 
            this.mondayCloseTime.Editable = false;
            this.mondayCloseTime.IsTextTrimmed = true;
            resources.ApplyResources(this.mondayCloseTime, "mondayCloseTime");
            // 
            // tuesdayOpenTime
            // 
            this.tuesdayOpenTime.Editable = false;
            this.tuesdayOpenTime.IsTextTrimmed = true;
            resources.ApplyResources(this.tuesdayOpenTime, "tuesdayOpenTime");
            // 
            // tuesdayCloseTime
            // 
            this.tuesdayCloseTime.Editable = false;
            this.tuesdayCloseTime.IsTextTrimmed = true;
            resources.ApplyResources(this.tuesdayCloseTime, "tuesdayCloseTime");
            // 
            // wednesdayOpenTime
            // 
            this.wednesdayOpenTime.Editable = false;
            this.wednesdayOpenTime.IsTextTrimmed = true;
            resources.ApplyResources(this.wednesdayOpenTime, "wednesdayOpenTime");
            // 
            // wednesdayCloseTime
            // 
            this.wednesdayCloseTime.Editable = false;
            this.wednesdayCloseTime.IsTextTrimmed = true;
            resources.ApplyResources(this.wednesdayCloseTime, "wednesdayCloseTime");
            // 
            // thursdayOpenTime
            // 
            this.thursdayOpenTime.Editable = false;
            this.thursdayOpenTime.IsTextTrimmed = true;
            resources.ApplyResources(this.thursdayOpenTime, "thursdayOpenTime");
            // 
            // thursdayCloseTime
            // 
            this.thursdayCloseTime.Editable = false;
            this.thursdayCloseTime.IsTextTrimmed = false;
            resources.ApplyResources(this.thursdayCloseTime, "thursdayCloseTime");
            // 
            // fridayOpenTime
            // 
            this.fridayOpenTime.Editable = false;
            this.fridayOpenTime.IsTextTrimmed = false;
            resources.ApplyResources(this.fridayOpenTime, "fridayOpenTime");
            // 
            // fridayCloseTime
            // 
            this.fridayCloseTime.Editable = false;
            this.fridayCloseTime.IsTextTrimmed = false;
            resources.ApplyResources(this.fridayCloseTime, "fridayCloseTime");
            // 
            // saturdayOpenTime
            // 
            this.saturdayOpenTime.Editable = false;
            this.saturdayOpenTime.IsTextTrimmed = false;
            resources.ApplyResources(this.saturdayOpenTime, "saturdayOpenTime");
            // 
            // saturdayCloseTime
            // 
            this.saturdayCloseTime.Editable = false;
            this.saturdayCloseTime.IsTextTrimmed = false;
            resources.ApplyResources(this.saturdayCloseTime, "saturdayCloseTime");
            // 
            // sundayOpenTime
            // 
            this.sundayOpenTime.Editable = false;
            this.sundayOpenTime.IsTextTrimmed = false;
            resources.ApplyResources(this.sundayOpenTime, "sundayOpenTime");
            // 
            // sundayCloseTime
            // 
            this.sundayCloseTime.Editable = false;
            this.sundayCloseTime.IsTextTrimmed = false;
            resources.ApplyResources(this.sundayCloseTime, "sundayCloseTime");
            // 
            // fillPanel
            // 
            this.fillPanel.Controls.Add(this.actionHeaderGroup);
            this.fillPanel.Controls.Add(this.filterHeaderGroup);
            resources.ApplyResources(this.fillPanel, "fillPanel");
            this.fillPanel.Name = "fillPanel";
            // 
            // actionHeaderGroup
            // 
            resources.ApplyResources(this.actionHeaderGroup, "actionHeaderGroup");
            this.actionHeaderGroup.GroupBackStyle = (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)50;
            this.actionHeaderGroup.HeaderVisibleSecondary = false;
            this.actionHeaderGroup.Name = "actionHeaderGroup";
            this.actionHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // 
            // actionHeaderGroup.Panel
            // 
            this.actionHeaderGroup.Panel.Controls.Add(this.deleteButton);
            this.actionHeaderGroup.Panel.Controls.Add(this.addButton);
            this.actionHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(255, 202, 45);
            this.actionHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.actionHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.FromArgb(0, 0, 0);
            this.actionHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.FromArgb(0, 0, 0);
            this.actionHeaderGroup.ValuesPrimary.Heading = resources.GetString("actionHeaderGroup.ValuesPrimary.Heading");
            this.actionHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("actionHeaderGroup.ValuesPrimary.Image")));
            // 
            // deleteButton
            // 
            resources.ApplyResources(this.deleteButton, "deleteButton");
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.deleteButton.Values.Text = resources.GetString("deleteButton.Values.Text");
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // addButton
            // 
            resources.ApplyResources(this.addButton, "addButton");
            this.addButton.Name = "addButton";
            this.addButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.addButton.Values.Text = resources.GetString("addButton.Values.Text");
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // filterHeaderGroup
            // 
            this.filterHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.filterGoButton});
            resources.ApplyResources(this.filterHeaderGroup, "filterHeaderGroup");
            this.filterHeaderGroup.GroupBackStyle = (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)50;
            this.filterHeaderGroup.HeaderVisibleSecondary = false;
            this.filterHeaderGroup.Name = "filterHeaderGroup";
            this.filterHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // 
            // filterHeaderGroup.Panel
            // 
            this.filterHeaderGroup.Panel.Controls.Add(this.onlyActiveButton);
            this.filterHeaderGroup.Panel.Controls.Add(this.searchStringTextBox);
            this.filterHeaderGroup.Panel.Controls.Add(searchStringLabel);
            this.filterHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(255, 202, 45);
            this.filterHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Black;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.Black;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.filterHeaderGroup.ValuesPrimary.Heading = resources.GetString("filterHeaderGroup.ValuesPrimary.Heading");
            this.filterHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("filterHeaderGroup.ValuesPrimary.Image")));
            // 
            // filterGoButton
            // 
            this.filterGoButton.Image = Resources.Go;
            this.filterGoButton.UniqueName = "98EF05ACF6F64C553D8932AE16703DC5";
            // 
            // onlyActiveButton
            // 
            resources.ApplyResources(this.onlyActiveButton, "onlyActiveButton");
            this.onlyActiveButton.Name = "onlyActiveButton";
            this.onlyActiveButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.onlyActiveButton.Values.Text = resources.GetString("onlyActiveButton.Values.Text");
            this.onlyActiveButton.Click += new System.EventHandler(this.onlyActiveButton_Click);
            // 
            // searchStringTextBox
            // 
            resources.ApplyResources(this.searchStringTextBox, "searchStringTextBox");
            this.searchStringTextBox.Name = "searchStringTextBox";
            this.searchStringTextBox.TextChanged += new System.EventHandler(this.searchStringTextBox_TextChanged);
            // 
            // searchStringLabel
            // 
            resources.ApplyResources(searchStringLabel, "searchStringLabel");
            searchStringLabel.Name = "searchStringLabel";
            searchStringLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            searchStringLabel.TabStop = false;
            searchStringLabel.Values.Text = resources.GetString("searchStringLabel.Values.Text");
            // 
            // bottomMostPanel
            // 
            this.bottomMostPanel.Controls.Add(this.sideBarContainer);
            resources.ApplyResources(this.bottomMostPanel, "bottomMostPanel");
            this.bottomMostPanel.Name = "bottomMostPanel";
            this.bottomMostPanel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            // 
            // TerminalsWorkTimeTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "TerminalsWorkTimeTab";
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).EndInit();
            this.sideBarContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).EndInit();
            this.sideBarContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).EndInit();
            this.sideBarContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
            this.buttonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.workTimeTablePanel)).EndInit();
            this.workTimeTablePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.workTimeTable)).EndInit();
            this.fillPanel.ResumeLayout(false);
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
    }
}
