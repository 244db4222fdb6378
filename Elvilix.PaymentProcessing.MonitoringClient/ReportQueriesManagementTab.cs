/*
 * Shows report queries for a date range in a grid and lets the user delete, reprioritize, restart
 * or open them, or jump to scheduler tasks for one. Each action sets transactionType (and, for
 * priority changes, the priority field) and then calls RunTransaction. DoTransaction makes the
 * remote calls; for every kind except GetReport it then switches to TableUpdate and reloads the
 * list into tableCache. CompleteTransaction then either hands the fetched report to the main form
 * or binds tableCache to the grid and turns raw values into display text. The selection handler
 * enables each button only when the selected rows' statuses allow that action.
 */
namespace Elvilix.PaymentProcessing.MonitoringClient
{
    using Elvilix.PaymentProcessing.Common;
    using Elvilix.PaymentProcessing.MonitoringClientRemoting;
    using Elvilix.PaymentProcessing.MyTools;
    using Elvilix.ToolsAndExtensions;
    using Tools = Elvilix.ToolsAndExtensions.Tools;
    using SevenZip = Elvilix.ToolsAndExtensions.SevenZip;
    using ComponentFactory.Krypton.Toolkit;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using XPDataTable;
    using XPTable.Events;
    using XPTable.Models;

    public partial class ReportQueriesManagementTab : AsyncTransactionControl
    {
        /// <summary>
        /// Set by dataTable_CellGotFocus and read by both copy menu items. It is null until some
        /// cell gets focus, and then those handlers end in their empty catch.
        /// </summary>
        private Cell lastFocusCell;
        /// <summary>
        /// Holds +1 or -1, set by the priority buttons. It is sent as the change to
        /// UpdateReportQueryPriority, and a negative value also widens which rows are included.
        /// </summary>
        private int priority;
        /// <summary>
        /// Filled by the GetReport case of DoTransaction and passed to SwitchToReports when the
        /// transaction succeeds.
        /// </summary>
        private DataSet report;
        /// <summary>
        /// The last list parsed from the service. It stays null until the first load, which is how
        /// UpdateIfNeeded tells that nothing has been loaded yet.
        /// </summary>
        private DataTable tableCache;
        /// <summary>
        /// Selects the work in both DoTransaction and CompleteTransaction. Action kinds are reset
        /// to TableUpdate inside DoTransaction, so CompleteTransaction then rebinds the grid for
        /// them.
        /// </summary>
        private TransactionType transactionType;

        /// <summary>
        /// Maps each column index to its columnType name. The enum order must stay the same as the
        /// column order in dataColumnModel, because cells throughout this class are found by
        /// casting columnType values to indices.
        /// </summary>
        public ReportQueriesManagementTab()
        {
            transactionType = TransactionType.TableUpdate;
            this.InitializeComponent();
            this.RefreshColors();
            this.dataTable.ColumnsNameMap = new Dictionary<int, string>();

            // Инициализация массива имен колонок
            for (int i = 0; i < (int)columnType.Last; i++)
                dataTable.ColumnsNameMap.Add(i, ((columnType)i).ToString());

            // The three date/time columns get a date renderer and DateComparer, so sorting on them
            // follows date order.
            createColumn.Renderer = new DateTimeCellRenderer();
            createColumn.Comparer = typeof(DateComparer);

            executeColumn.Renderer = new DateTimeCellRenderer();
            executeColumn.Comparer = typeof(DateComparer);

            completeColumn.Renderer = new DateTimeCellRenderer();
            completeColumn.Comparer = typeof(DateComparer);

            // Обновление при нажатии кнопки в заголовке фильтра
            filterHeaderGroup.ButtonSpecs[0].Click += goFilterButton_Click;

            // Установка значений в фильтре
            dateFromFilterBox.Value = DateTime.Now.Date;
            // The default range is the whole current day, from midnight to 23:59:59.999.
            dateToFilterBox.Value = DateTime.Now.Date.AddDays(1).AddMilliseconds(-1);
        }

        /// <summary>
        /// Widens the range to whole days. From is cut back to midnight, and To becomes the next
        /// midnight minus one millisecond, so a To of 14:30 on day D turns into 23:59:59.999 on day
        /// D.
        /// </summary>
        void fixDateTime()
        {
            dateFromFilterBox.Value = dateFromFilterBox.Value.Date;
            dateToFilterBox.Value = dateToFilterBox.Value.Date + TimeSpan.FromDays(1) - TimeSpan.FromMilliseconds(1);
        }

        protected override Control GagParent
        {
            // The base class gets this tab itself as GagParent.
            get { return this; }
        }

        private void addToTasksButton_Click(object sender, EventArgs e)
        {
            // Runs only for a single selection. The ReportID is read from the DataRow that each
            // grid row carries in its Tag.
            if (dataTable.SelectedItems.Length == 1)
            {
                DataRow dr = (DataRow)dataTable.SelectedItems[0].Tag;
                Program.MainForm.SwitchToScheduerTasksView(dr["ReportID"].ToString());
            }
        }

        private void cellCopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Empty text is not copied. Errors, such as no cell having focus yet, are
                // swallowed.
                if (this.lastFocusCell.Text != "")
                    Clipboard.SetText(this.lastFocusCell.Text);
            }
            catch
            {
            }
        }

        private void columnToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Takes the focused cell's column from every selected row, one value per
                // CRLF-ended line. Two rows holding "A" and "B" give "A\r\nB\r\n".
                string buffer = string.Empty;
                int columnIndex = this.lastFocusCell.Index;

                foreach (Row row in this.dataTable.SelectedItems)
                    buffer += row.Cells[columnIndex].Text + "\r\n";

                Clipboard.SetText(buffer);
            }
            catch
            {
            }
        }

        protected override void CompleteTransaction(bool successFlag)
        {
            // The base handling runs before the grid or report work below.
            base.CompleteTransaction(successFlag);

            if (this.transactionType == TransactionType.GetReport)
            {
                // The grid is left unchanged for a report fetch, and the report opens only on
                // success.
                if (successFlag)
                    Program.MainForm.SwitchToReports(report);
            }
            else
            {
                // After a failed reload, tableCache still holds the previous list, so the old data
                // is bound again.
                this.dataTable.DataTable = tableCache;

                // TableModel is null when nothing has been bound, for example before any
                // successful load.
                if (this.dataTable.TableModel == null)
                    return;

                int i = 0;

                foreach (Row row in this.dataTable.TableModel.Rows)
                {
                    DataRow dataRow = (DataRow)row.Tag;
                    Cell numberCell = row.Cells[(int)columnType.Number];
                    Cell statusCell = row.Cells[(int)columnType.Status];
                    Cell dateFromCell = row.Cells[(int)columnType.DateFrom];
                    Cell dateToCell = row.Cells[(int)columnType.DateTo];
                    Cell priorityCell = row.Cells[(int)columnType.Priority];
                    Cell replicaCell = row.Cells[(int)columnType.Replica];
                    Cell emailsCell = row.Cells[(int)columnType.Emails];
                    Cell emailFormatCell = row.Cells[(int)columnType.EmailFormat];
                    Cell percentCell = row.Cells[(int)columnType.ProgressPercent];

                    // Status, dates, priority and replica arrive as raw values in the DataRow and
                    // are replaced with display text. The row color also follows the status.
                    statusCell.Text = CommonMethods.GetCommandStatusText((CommandStatus)dataRow["Status"]);
                    row.BackColor = InterfaceSettings.GetCommandStatusColor((CommandStatus)dataRow["Status"]);
                    // Shown as day, month and four-digit year separated by dots. The time part is
                    // dropped.
                    dateFromCell.Text = ((DateTime)dataRow["DateFrom"]).ToString("dd.MM.yyyy");
                    dateToCell.Text = ((DateTime)dataRow["DateTo"]).ToString("dd.MM.yyyy");
                    priorityCell.Text = CommonMethods.GetPriorityText((Priority)dataRow["Priority"]);
                    // A value of 1 shows the localized "yes"; any other value shows "no".
                    replicaCell.Text = ((int)dataRow["Replica"] == 1) ? Properties.Resources.CellTextYes : Properties.Resources.CellTextNo;
                    // Numbers start at 1 in the bound order. dataTable_EndSort numbers the rows
                    // again after a sort.
                    numberCell.Text = (++i).ToString();
                    emailsCell.ToolTipText = emailsCell.Text;
                    emailFormatCell.ToolTipText = emailFormatCell.Text;
                    // A value of 45 is shown as "45%".
                    percentCell.Text = dataRow["ProgressPercent"] + "%";
                }

                // The first load uses Sort and later loads use Resort; both order rows with the
                // newest creation time first.
                if (firstTimeSorting)
                {
                    dataTable.Sort((int)columnType.InitializeDateTime, SortOrder.Descending);
                    firstTimeSorting = false;
                }
                else
                    dataTable.Resort((int)columnType.InitializeDateTime, SortOrder.Descending);
            }
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Builds one semicolon-separated line per selected row from cells 1, 3, 4, 5, 6, 9
                // and 13: ReportID, Name, the three date/time values, Login and Status. Each line
                // ends with CRLF.
                string tableString = string.Empty;

                foreach (Row row in this.dataTable.SelectedItems)
                {
                    tableString += row.Cells[1].Text + ";";
                    tableString += row.Cells[3].Text + ";";

                    // Each date/time cell has its own try, so if reading it fails the field is
                    // left empty and the column count stays the same.
                    try { tableString += row.Cells[4].Data + ";"; }
                    catch { tableString += ";"; }

                    try { tableString += row.Cells[5].Data + ";"; }
                    catch { tableString += ";"; }

                    try { tableString += row.Cells[6].Data + ";"; }
                    catch { tableString += ";"; }

                    tableString += row.Cells[9].Text + ";";
                    tableString += row.Cells[13].Text + ";";
                    tableString += "\r\n";
                } // end of foreach Row...

                Clipboard.SetText(tableString);
            }
            catch
            {
            }
        }

        private void dataTable_CellDoubleClick(object sender, CellMouseEventArgs e)
        {
            // Uses the report button's enabled state as its guard, so double-click follows the
            // same rule as the button: exactly one finished row.
            if (this.reportButton.Enabled)
            {
                transactionType = TransactionType.GetReport;
                this.RunTransaction();
            }
        }

        private void dataTable_CellGotFocus(object sender, CellFocusEventArgs e)
        {
            // Remembered so the copy menu items know which cell and column to use.
            this.lastFocusCell = e.Cell;
        }

        private void dataTable_Click(object sender, EventArgs e)
        {

        }

        private void dataTable_EndSort(object sender, ColumnEventArgs e)
        {
            // Renumbers the first column 1..n in the new display order after each sort.
            int i = 0;

            foreach (Row row in this.dataTable.TableModel.Rows)
                row.Cells[0].Text = (++i).ToString();
        }

        private void dataTable_SelectionChanged(object sender, SelectionEventArgs e)
        {
            // Flags are merged over the selection. Most use OR, so one qualifying row is enough to
            // enable the button; report uses AND and also needs exactly one row. With one
            // Undefined row and one Finish row selected, delete, priority-down and restart are on
            // and report is off. With nothing selected, every flag stays false.
            bool deleteEnable = false;
            bool reportEnable = (dataTable.SelectedItems.Length == 1);
            bool priorityUpEnable = false;
            bool priorityDownEnable = false;
            bool restartEnable = false;

            foreach (Row row in dataTable.SelectedItems)
            {
                DataRow dataRow = (DataRow)row.Tag;
                int status = (int)dataRow["Status"];
                int priority = (int)dataRow["Priority"];

                deleteEnable |= ((status == (int)CommandStatus.Undefined) || (status == (int)CommandStatus.WaitingLockList));
                reportEnable &= ((status == (int)CommandStatus.Finish));
                // Raising needs an Undefined row whose own priority is below 1, unless the user
                // may view all reports. This local priority is the row's value, not the field.
                priorityUpEnable |= (status == (int)CommandStatus.Undefined) && ((priority < 1) || RemoteServiceProvider.AllowViewAllReports);
                priorityDownEnable |= (status == (int)CommandStatus.Undefined);
                restartEnable |= ((status == (int)CommandStatus.Unknown) || (status == (int)CommandStatus.Finish) || (status == (int)CommandStatus.Critical));
            }

            deleteButton.Enabled = deleteEnable;
            reportButton.Enabled = reportEnable;
            priorityUpButton.Enabled = priorityUpEnable;
            priorityDownButton.Enabled = priorityDownEnable;
            restartButton.Enabled = restartEnable;
            // Needs the same single finished row as report, plus the manage-tasks right.
            addToTasksButton.Enabled = reportEnable && RemoteServiceProvider.AllowManageTasks;
        }

        private void dateFromFilterBox_ValueChanged(object sender, EventArgs e)
        {

        }

        private void datePredefinedFilterBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // days is how many days today is past the start of the week. For a Monday-first
            // culture on a Wednesday it is 3-1=2, and on a Sunday -1 wraps to 6. For Sunday-first
            // cultures it is simply the DayOfWeek value.
            DayOfWeek firstDayOfWeek = Thread.CurrentThread.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
            int days = (int)DateTime.Now.DayOfWeek - (int)firstDayOfWeek;

            if (firstDayOfWeek == DayOfWeek.Sunday)
                days = (int)DateTime.Now.DayOfWeek;

            if (days < 0)
                days += 7;

            // Each case sets raw current-time values, and fixDateTime below widens them to whole
            // days. Other indexes, including 0, leave the values as they are but still pass
            // through fixDateTime.
            switch (datePredefinedFilterBox.SelectedIndex)
            {
                case 1: // Сегодня
                    dateFromFilterBox.Value = DateTime.Now;
                    dateToFilterBox.Value = DateTime.Now;
                    break;

                case 2: // Вчера
                    dateFromFilterBox.Value = DateTime.Now.AddDays(-1);
                    dateToFilterBox.Value = DateTime.Now.AddDays(-1);
                    break;

                case 3: // Позавчера
                    dateFromFilterBox.Value = DateTime.Now.AddDays(-2);
                    dateToFilterBox.Value = DateTime.Now.AddDays(-2);
                    break;

                case 4: // Эта неделя
                    dateFromFilterBox.Value = DateTime.Now.AddDays(-days);
                    dateToFilterBox.Value = DateTime.Now;
                    break;

                case 5: // Прошлая неделя
                    // With days=2, this runs from 9 days ago to 3 days ago, which is the full
                    // previous week.
                    dateFromFilterBox.Value = DateTime.Now.AddDays(-days - 7);
                    dateToFilterBox.Value = DateTime.Now.AddDays(-days - 1);
                    break;

                case 6: // Этот месяц
                    dateFromFilterBox.Value = DateTime.Now.AddDays(1 - DateTime.Now.Day);
                    dateToFilterBox.Value = DateTime.Now;
                    break;

                case 7: // Прошлый месяц
                    // From the first day of the previous month to the last day of it. Subtracting
                    // today's day number, say 15, lands on the previous month's last day.
                    dateFromFilterBox.Value = DateTime.Now.AddMonths(-1).AddDays(1 - DateTime.Now.AddMonths(-1).Day);
                    dateToFilterBox.Value = DateTime.Now.AddDays(-DateTime.Now.Day);
                    break;
            }

            fixDateTime();
        }

        protected override void DoTransaction()
        {
            switch (this.transactionType)
            {
                case TransactionType.DeleteCommands:
                    foreach (Row row in this.dataTable.SelectedItems)
                    {
                        DataRow dataRow = (DataRow)row.Tag;
                        int status = (int)dataRow["Status"];
                        // The same statuses enable deleteButton. Each qualifying row is sent with one call per row.
                        if ((status == (int)CommandStatus.Undefined) || (status == (int)CommandStatus.WaitingLockList))
                            RemoteServiceProvider.Bridge.CancelReportQuery(RemoteServiceProvider.ClientId, (int)dataRow["ReportID"]);
                    }

                    // Switching here makes the reload below run and makes CompleteTransaction
                    // rebind the grid.
                    transactionType = TransactionType.TableUpdate;
                    break;

                case TransactionType.GetReport:
                    // Reads the first selected row. Both callers require a single selection before
                    // starting.
                    int id = (int)((DataRow)this.dataTable.SelectedItems[0].Tag)["ReportID"];

                    this.report = ReportQueriesManagementTab.SaveReportQuery(id);

                    // SaveReportQuery returns an empty DataSet when the service gives no row, so
                    // this throws with a localized message instead of opening an empty report.
                    if (this.report.Tables.Count == 0)
                        throw new Exception(Properties.Resources.ReportQueriesManagementTab_ReportUnavailable);
                    break;

                case TransactionType.UpdatePriority:
                    {
                        // Builds space-separated IDs such as "12 15 ". A row is included only if
                        // it is Undefined and either its priority is below 1, the change is a
                        // decrease, or the user may view all reports. The call is made even when
                        // the list is empty.
                        string guidList = "";

                        foreach (Row row in this.dataTable.SelectedItems)
                        {
                            DataRow dataRow = (DataRow)row.Tag;
                            int status = (int)dataRow["Status"];
                            int priority = (int)dataRow["Priority"];

                            if (status == (int)CommandStatus.Undefined)
                                if ((priority < 1) || this.priority < 0 || RemoteServiceProvider.AllowViewAllReports)
                                    guidList += dataRow["ReportID"] + " ";
                        }

                        RemoteServiceProvider.Bridge.UpdateReportQueryPriority(RemoteServiceProvider.ClientId, guidList, this.priority);
                        transactionType = TransactionType.TableUpdate;
                        break;
                    }

                case TransactionType.RestartQuery:
                    {
                        // Collects the IDs of rows with the same statuses that enable the restart
                        // button.
                        List<int> queryIdList = new List<int>();

                        foreach (Row row in this.dataTable.SelectedItems)
                        {
                            DataRow dataRow = (DataRow)row.Tag;

                            int status = (int)dataRow["Status"];

                            if ((status == (int)CommandStatus.Unknown) || (status == (int)CommandStatus.Finish) || (status == (int)CommandStatus.Critical))
                                queryIdList.Add((int)dataRow["ReportID"]);
                        }

                        RemoteServiceProvider.Bridge.RestartReportQuery(RemoteServiceProvider.ClientId, queryIdList.ToArray());
                        transactionType = TransactionType.TableUpdate;
                        break;
                    }
            }

            if (this.transactionType == TransactionType.TableUpdate)
            {
                // The query uses the date range, the active-only flag and the inverse of the "my"
                // filter. The parsed result is stored for CompleteTransaction to bind.
                string dataString = RemoteServiceProvider.Bridge.GetReportQueries(RemoteServiceProvider.ClientId, this.dateFromFilterBox.Value, this.dateToFilterBox.Value, this.viewActiveCommands.Checked, !this.viewMyFilterButton.Checked);
                this.tableCache = Tools.DataTableFromString(dataString);
            }
        }

        private void goFilterButton_Click(object sender, System.EventArgs e)
        {
            this.UpdateTable();
        }

        /// <summary>
        /// Wired to the delete button in the designer. It does nothing when no row is selected.
        /// </summary>
        private void openFileButton_Click(object sender, EventArgs e)
        {
            if (this.dataTable.SelectedItems.Length == 0)
                return;

            transactionType = TransactionType.DeleteCommands;
            this.RunTransaction();
        }

        private void priorityDownButton_Click(object sender, EventArgs e)
        {
            // A value of -1 lowers the priority. UpdatePriority then also accepts rows whose
            // priority is 1 or above.
            priority = -1;
            transactionType = TransactionType.UpdatePriority;
            this.RunTransaction();
        }

        private void priorityUpButton_Click(object sender, EventArgs e)
        {
            priority = 1;
            transactionType = TransactionType.UpdatePriority;
            this.RunTransaction();
        }

        /// <summary>
        /// Восстанавливает цвета согласно настройкам интерфейса.
        /// </summary>
        public void RefreshColors()
        {
            // Called from the constructor after InitializeComponent, so these settings replace the
            // designer colors.
            this.fillPanel.BackColor = InterfaceSettings.ColorStatus;
            InterfaceSettings.PaintXpTable(this.dataTable);
            InterfaceSettings.PaintHeaderGroup(this.filterHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(this.actionHeaderGroup);
        }

        private void reportButton_Click(object sender, EventArgs e)
        {
            if (this.dataTable.SelectedItems.Length != 1)
                return;

            transactionType = TransactionType.GetReport;
            RunTransaction();
        }

        private void restartButton_Click(object sender, EventArgs e)
        {
            transactionType = TransactionType.RestartQuery;
            this.RunTransaction();
        }

        /// <summary>
        /// Fetches the stored report row and parses its Data bytes as DataSet XML. It returns an
        /// empty DataSet when the service gives null or no rows.
        /// </summary>
        public static DataSet SaveReportQuery(int reportId)
        {
            DataSet report = new DataSet();
            DataTable dataTable = Tools.DataTableFromString(RemoteServiceProvider.Bridge.GetQueryReport(RemoteServiceProvider.ClientId, reportId));

            if (dataTable == null)
                return report;

            if (dataTable.Rows.Count == 0)
                return report;

            DataRow dataRow = dataTable.Rows[0];
            Byte[] data = dataRow.Field<Byte[]>("Data");

            // Data that starts with these two bytes is unpacked with SevenZip before the XML is
            // read.
            if ((data[0] == 0x37) && (data[1] == 0x7a))
            {
                MemoryStream memstream = new MemoryStream();

                SevenZip.Unzip(new MemoryStream(data), memstream, null);

                data = memstream.ToArray();
            }

            report.ReadXml(new MemoryStream(data));

            // Сохранить название шаблона

            try
            {
                // Each extra table has its own try, so a missing or null column drops only that
                // table and the parsed report is still returned.
                DataTable reportTemplate = new DataTable("Template");
                reportTemplate.Columns.Add("Template", typeof(string));
                reportTemplate.Rows.Add(dataRow.Field<string>("Template"));

                report.Tables.Add(reportTemplate);
            }
            catch
            {
            }

            // Сохранить дату запроса

            try
            {
                DataTable reportQuery = new DataTable("ReportQuery");
                reportQuery.Columns.Add("QueryId", typeof(int));
                reportQuery.Columns.Add("DateFrom", typeof(DateTime));
                reportQuery.Columns.Add("DateTo", typeof(DateTime));
                reportQuery.Rows.Add(
                    dataRow.Field<int>("QueryId"),
                    dataRow.Field<DateTime>("DateFrom"),
                    dataRow.Field<DateTime>("DateTo")
                    );

                report.Tables.Add(reportQuery);
            }
            catch
            {
            }

            return report;
        }

        public void SetCaptions()
        {
            // Replaces the terminal and login headers with captions from InterfaceSettings.
            this.terminalColumn.Text = InterfaceSettings.GetText(Caption.Terminal, true);
            this.loginColumn.Text = InterfaceSettings.GetText(Caption.Account, true);
        }

        public ReportQueriesManagementTab UpdateIfNeeded()
        {
            // Loads only when nothing has been loaded yet, and returns the tab so calls can be
            // chained.
            if (this.tableCache == null)
                UpdateTable();

            return this;
        }

        public void UpdateTable()
        {
            // Always a full reload using the current filter values.
            transactionType = TransactionType.TableUpdate;
            RunTransaction();
        }

        private void viewActiveCommands_Click(object sender, EventArgs e)
        {
            // While active-only is checked, the date controls are disabled, but their values are
            // still sent with the query.
            this.dateFromFilterBox.Enabled =
            this.dateToFilterBox.Enabled =
            this.datePredefinedFilterBox.Enabled = !this.viewActiveCommands.Checked;

            UpdateTable();
        }

        private void viewMyFilterButton_Click(object sender, EventArgs e)
        {
            // The button's new checked state is read by the reload in DoTransaction.
            UpdateTable();
        }
    }
}
