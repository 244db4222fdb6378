/*
 * Shows device error records in a grid, filtered by terminals, error codes, a date range and a
 * view mode, and lets the user mark selected records with a new status or copy them as text. Each
 * action sets transactionType and calls RunTransaction. The DoTransaction override reads
 * transactionType, sends any status change for the selected rows, then requests the filtered table
 * into tableCache. The CompleteTransaction override binds tableCache to the grid, fills device
 * names, icons and row colours, and can play a one-time alert. The date pickers and the preset
 * combo keep each other in step through predefinedChanged and fixDateTime.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Media;
using System.Threading;
using System.Windows.Forms;

using Elvilix.PaymentProcessing.MonitoringClient.Properties;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;

using ComponentFactory.Krypton.Toolkit;
using XPDataTable;
using XPTable;
using XPTable.Events;
using XPTable.Models;
using XPTable.Renderers;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public partial class DeviceErrorsTab : AsyncTransactionControl
    {
        /// <summary>
        /// Column indexes of the grid. The order must match the order of the columns added to
        /// dataColumnModel, because cells are read by these values. Last is not a column; it is the
        /// count of columns.
        /// </summary>
        private enum columnType
        {
            Number,
            TerminalName,
            TerminalId,
            DeviceImage,
            DeviceName,
            ErrorCode,
            Description,
            EventDateTime,
            LastHeartbeat,
            Last,
        }

        /// <summary>
        /// Selects what DoTransaction does on its next run.
        /// </summary>
        private enum transType
        {
            TableUpdate,
            MarkProcessed,
            MarkNotProcessed,
        }
        
        /// <summary>
        /// Set by dataTable_CellGotFocus and null until a cell first gets focus; the copy-cell and
        /// copy-column actions read it.
        /// </summary>
        private XPTable.Models.Cell lastFocusCell;
        /// <summary>
        /// True only while the preset combo is writing the pickers, so their ValueChanged handlers
        /// skip range correction and preset matching.
        /// </summary>
        private bool predefinedChanged;
        /// <summary>
        /// Armed by UpdateTableWithSound and cleared only once the alert plays, so a refresh that
        /// finds no Status 0 row leaves it armed for the next one.
        /// </summary>
        private bool sound;
        /// <summary>
        /// Written by DoTransaction, then bound to the grid by CompleteTransaction.
        /// </summary>
        private DataTable tableCache;

        private transType transactionType;
        /// <summary>
        /// Both filters start empty and are sent to the server as they stand.
        /// </summary>
        private int[] filteredErrors = new int[0];
        private int[] filteredTerminals = new int[0];

        public DeviceErrorsTab()
        {
            InitializeComponent();
            RefreshColors();
            dataTable.HeaderRenderer = new GradientHeaderRenderer();
            // Maps each column index to its columnType name, for example 5 to "ErrorCode"; the
            // loop stops before Last, giving nine entries.
            dataTable.ColumnsNameMap = new Dictionary<int, string>();
            for (int i = 0; i < (int)columnType.Last; i++)
                dataTable.ColumnsNameMap.Add(i, ((columnType)i).ToString());

            // The event time column uses DateComparer when sorting; both date columns use
            // DateTimeCellRenderer.
            eventDateTimeColumn.Comparer = typeof(DateComparer);
            eventDateTimeColumn.Renderer = new DateTimeCellRenderer();
            lastHeartbeatColumn.Renderer = new DateTimeCellRenderer();
        }

        protected override Control GagParent
        {
            get { return dataTable; }
        }

        /// <summary>
        /// Copies the focused cell's column from each selected row, one value per line. If no cell
        /// has had focus yet, lastFocusCell.Index throws and the empty catch drops the copy.
        /// </summary>
        private void columnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string paymentsText = string.Empty;
                int selectedColumnIndex = lastFocusCell.Index;
                foreach (XPTable.Models.Row row in dataTable.SelectedItems)
                {
                    paymentsText += row.Cells[selectedColumnIndex].Text + "\r\n";
                }
                Clipboard.SetText(paymentsText);
            }
            catch
            {
            }
        }

        protected override void CompleteTransaction(bool successFlag)
        {
            base.CompleteTransaction(successFlag);
            dataTable.DataTable = tableCache;

            // Nothing more to decorate when the bound table produced no model.
            if (dataTable.TableModel == null)
                return;

            bool hasErrors = false;
            foreach (XPTable.Models.Row row in dataTable.TableModel.Rows)
            {
                // Each grid row's Tag holds its source DataRow, which supplies fields not shown as
                // columns.
                DataRow dataRow = (DataRow)row.Tag;

                Cell deviceNameCell = row.Cells[(int)columnType.DeviceName];
                Cell deviceImageCell = row.Cells[(int)columnType.DeviceImage];
                int deviceType = (int)dataRow["DeviceType"];
                int errorCode = (int)dataRow["ErrorCode"];
                Image image;
                string deviceName;
                TerminalsMonitoringTab.GetDeviceDescription(
                    (EventDevice)deviceType, errorCode, out image, out deviceName);
                deviceNameCell.Text = deviceName;
                deviceImageCell.Image = image;

                int status = (int)dataRow["Status"];
                // The alert condition is set once any row has Status 0 and stays set for the rest
                // of the loop.
                if (!hasErrors)
                    hasErrors = status == 0;
                row.BackColor = InterfaceSettings.GetCommandStatusColor((CommandStatus)status);
            }

            if (hasErrors && sound)
            {
                sound = false;
                // Plays error.wav from the application folder and disarms the flag so later plain
                // refreshes stay silent.
                new SoundPlayer() { SoundLocation = Path.Combine(Application.StartupPath, "error.wav") }.Play();
            }
            // Sorting by terminal name also lets dataTable_EndSort renumber the Number column when
            // XPTable raises EndSort.
            dataTable.Sort((int)columnType.TerminalName, SortOrder.Ascending);

            // Re-evaluates the mark buttons against the new selection after the rebind.
            dataTable_SelectionChanged(null, null);
        }

        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            bool selectedItems = dataTable.SelectedItems.Length > 0;
            bool nonEmpty = dataTable.TableModel.Rows.Count > 0;
            copyToolStripMenuItem.Enabled = selectedItems;
            copyAllToolStripMenuItem.Enabled = nonEmpty;
            // Copy cell needs a focused cell with non-empty text and at least one row.
            copyCellToolStripMenuItem.Enabled = lastFocusCell != null && lastFocusCell.Text != string.Empty && nonEmpty;
        }

        private void copyAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copies every row in the model's current order as semicolon-separated lines.
            XPTable.Models.Row[] rows = new XPTable.Models.Row[dataTable.TableModel.Rows.Count];
            for (int i = 0; i < rows.Length; i++)
                rows[i] = dataTable.TableModel.Rows[i];
            Clipboard.SetText(getPaymentsText(rows, ";"));
        }

        private void copyCellToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (lastFocusCell.Text != "")
                {
                    Clipboard.SetText(lastFocusCell.Text);
                }
            }
            catch
            {
            }
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(getPaymentsText(dataTable.SelectedItems, ";"));
        }

        private void dataTable_CellGotFocus(object sender, CellFocusEventArgs e)
        {
            lastFocusCell = e.Cell;
        }

        /// <summary>
        /// Writes 1, 2, 3 and so on into the Number column in display order after each sort, so
        /// numbers follow the sorted rows.
        /// </summary>
        private void dataTable_EndSort(object sender, ColumnEventArgs e)
        {
            int count = 0;
            foreach (XPTable.Models.Row row in dataTable.TableModel.Rows)
            {
                Cell cell = row.Cells[(int)columnType.Number];
                cell.Text = (++count).ToString();
            }
        }

        private void dataTable_SelectionChanged(object sender, SelectionEventArgs e)
        {
            // No selection, or view index 2, disables both mark buttons.
            if (dataTable.SelectedItems.Length == 0 || viewNewComboBox.SelectedIndex == 2)
            {
                markProcessedButton.Enabled = false;
                markNotProcessedButton.Enabled = false;
                return;
            }
            markProcessedButton.Enabled = true;
            markNotProcessedButton.Enabled = true;
        }

        private void dateFromFilterBox_ValueChanged(object sender, EventArgs e)
        {
            if (!predefinedChanged)
            {
                // A manual change that puts From after To pulls To up to From, then the preset
                // combo is matched to the new range.
                if (dateFromFilterBox.Value.Date > dateToFilterBox.Value.Date)
                {
                    dateToFilterBox.Value = dateFromFilterBox.Value;
                }
                setDatePredefined();
            }

            // Normalizes the range; the nested ValueChanged events this raises settle because a
            // second pass leaves the values unchanged.
            fixDateTime();
        }

        private void datePredefinedFilterBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var firstDayOfWeek = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
            // Days since the culture's first day of the week. With Monday first on a Wednesday: (3
            // - 1 + 7) % 7 = 2, so this week starts two days back.
            int dayOfWeek = ((int)DateTime.Now.DayOfWeek - (int)firstDayOfWeek + 7) % 7;
            if ((int)firstDayOfWeek == (int)DayOfWeek.Sunday)
                dayOfWeek = (int)DateTime.Now.DayOfWeek;

            // Blocks the picker handlers from re-matching the preset while this switch writes both
            // pickers; index 0 leaves the dates as they are.
            predefinedChanged = true;
            switch (datePredefinedFilterBox.SelectedIndex)
            {
                case 1: // today
                    dateFromFilterBox.Value = DateTime.Now;
                    dateToFilterBox.Value = DateTime.Now;
                    break;
                case 2: // yesterday
                    dateFromFilterBox.Value = DateTime.Now.AddDays(-1);
                    dateToFilterBox.Value = DateTime.Now.AddDays(-1);
                    break;
                case 3: // the day before yesterday
                    dateFromFilterBox.Value = DateTime.Now.AddDays(-2);
                    dateToFilterBox.Value = DateTime.Now.AddDays(-2);
                    break;
                case 4: // this week
                    dateFromFilterBox.Value = DateTime.Now.AddDays(-dayOfWeek);
                    dateToFilterBox.Value = DateTime.Now;
                    break;
                case 5: // last week
                    // From the Wednesday example: From is 9 days back, the previous Monday, and To
                    // is 3 days back, the Sunday before this week.
                    dateFromFilterBox.Value = DateTime.Now.AddDays(-dayOfWeek - 7);
                    dateToFilterBox.Value = DateTime.Now.AddDays(-dayOfWeek - 1);
                    break;
                case 6: // this month
                    dateFromFilterBox.Value = DateTime.Now.AddDays(1 - DateTime.Now.Day);
                    dateToFilterBox.Value = DateTime.Now;
                    break;
                case 7: // last month
                    // First day of last month to the last day of last month; on day 15, To is
                    // today minus 15 days.
                    dateFromFilterBox.Value = DateTime.Now.AddMonths(-1).AddDays(1 - DateTime.Now.AddMonths(-1).Day);
                    dateToFilterBox.Value = DateTime.Now.AddDays(-DateTime.Now.Day);
                    break;
            }
            predefinedChanged = false;

            fixDateTime();
        }

        private void dateToFilterBox_ValueChanged(object sender, EventArgs e)
        {
            if (!predefinedChanged)
            {
                // A manual To earlier than From pulls From back to To.
                if (dateFromFilterBox.Value.Date > dateToFilterBox.Value.Date)
                {
                    dateFromFilterBox.Value = dateToFilterBox.Value;
                }
                setDatePredefined();
            }

            fixDateTime();
        }

        private void DeviceErrorsTab_Load(object sender, EventArgs e)
        {
            // Raises viewNewComboBox_SelectedIndexChanged, which sets the date controls and loads
            // the table for the first time.
            viewNewComboBox.SelectedIndex = 0;
        }

        protected override void DoTransaction()
        {
            // Collects the ErrorID of each selected row and sends the status update, 7 for
            // processed and 0 for not processed. The mode then switches to TableUpdate so the same
            // run reloads the grid.
            if (transactionType == transType.MarkProcessed || transactionType == transType.MarkNotProcessed)
            {
                List<int> idCollection = new List<int>();
                foreach (XPTable.Models.Row row in dataTable.SelectedItems)
                {
                    DataRow dataRow = (DataRow)row.Tag;
                    idCollection.Add((int)dataRow["ErrorID"]);
                    int state = transactionType == transType.MarkProcessed ? 7 : 0;
                    RemoteServiceProvider.Bridge.UpdateDeviceErrorStatus(
                        RemoteServiceProvider.ClientId, idCollection.ToArray(), state);
                }

                transactionType = transType.TableUpdate;
            }

            if (transactionType != transType.TableUpdate)
                return;

            // The request and the read of its result share TableFromCacheLock, so another holder
            // of that lock cannot replace the cache in between.
            lock (RemoteServiceProvider.TableFromCacheLock)
            {
                RemoteServiceProvider.Bridge.RequestDeviceErrorsTable(RemoteServiceProvider.ClientId,
                    filteredTerminals, filteredErrors,
                    dateFromFilterBox.Value, dateToFilterBox.Value,
                    viewNewComboBox.SelectedIndex, Program.AppSettings.HeartBeatThreshold,
                    ZeroErrorCode.Checked);

                // The first table of the cached set becomes the next grid content.
                tableCache = RemoteServiceProvider.GetTableFromCache().Tables[0];
            }
        }

        /// <summary>
        /// From becomes the start of its day and To the last millisecond of its day, so a 14:30
        /// From becomes 00:00:00.000 and To becomes 23:59:59.999.
        /// </summary>
        private void fixDateTime()
        {
            dateFromFilterBox.Value = dateFromFilterBox.Value.Date;
            dateToFilterBox.Value = dateToFilterBox.Value.Date + TimeSpan.FromDays(1) - TimeSpan.FromMilliseconds(1);
        }

        /// <summary>
        /// Builds one line per row with eight fields; the device image is skipped. Fields are
        /// joined by the delimiter and each line ends in CRLF. On an error the text built so far is
        /// returned.
        /// </summary>
        private string getPaymentsText(XPTable.Models.Row[] rows, string delimiter)
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            try
            {
                foreach (XPTable.Models.Row row in rows)
                {
                    builder.Append(row.Cells[(int)columnType.Number].Text + delimiter);
                    builder.Append(row.Cells[(int)columnType.TerminalName].Text + delimiter);
                    builder.Append(row.Cells[(int)columnType.TerminalId].Text + delimiter);
                    builder.Append(row.Cells[(int)columnType.DeviceName].Text + delimiter);
                    builder.Append(row.Cells[(int)columnType.ErrorCode].Text + delimiter);
                    builder.Append(row.Cells[(int)columnType.Description].Text + delimiter);
                    builder.Append(row.Cells[(int)columnType.EventDateTime].Text + delimiter);
                    builder.Append(row.Cells[(int)columnType.LastHeartbeat].Text + "\r\n");
                }
            }
            catch
            {
            }
            return builder.ToString();
        }

        private void markNotProcessedButton_Click(object sender, EventArgs e)
        {
            transactionType = transType.MarkNotProcessed;
            RunTransaction();
        }

        private void markProcessedButton_Click(object sender, EventArgs e)
        {
            transactionType = transType.MarkProcessed;
            RunTransaction();
        }

        private void refreshButton_Click(object sender, EventArgs e)
        {
            UpdateTable();
        }

        public void RefreshColors()
        {
            // Called from the constructor after InitializeComponent, since it paints controls that
            // method creates.
            fillPanel.BackColor = InterfaceSettings.ColorStatus;
            InterfaceSettings.PaintXpTable(dataTable);
            InterfaceSettings.PaintHeaderGroup(actionHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(filterHeaderGroup);
        }
        private void selectTerminalsFilterButton_Click(object sender, EventArgs e)
        {
            using (var selectionForm = new TermSubdealerSelectionForm())
            {
                // The dialog starts from the current terminal filter. On OK the box shows the
                // all-terminals text, the selected names, or the empty-filter text. The table is
                // not reloaded here; the next UpdateTable uses the new filter.
                selectionForm.Selection = filteredTerminals;
                if (selectionForm.ShowDialog() == DialogResult.OK)
                {
                    filteredTerminals = selectionForm.Selection;
                    if (selectionForm.IsAllSelected)
                        terminalFilterTextBox.Text = Strings.AllTerminalFilterText;
                    else if (selectionForm.Selection != null && selectionForm.Selection.Length > 0)
                        terminalFilterTextBox.Text = string.Join(", ", selectionForm.SelectionNames);
                    else 
                        terminalFilterTextBox.Text = Strings.EmptyTerminalFilterText;
                }
            }
        }

        public void SetCaptions()
        {
            terminalFilterTextBox.Text = Strings.EmptyTerminalFilterText;
        }
        /// <summary>
        /// Matches the current picker dates to a preset index, checked in the same order as the
        /// switch above, with 0 when none fits. This week and this month accept any To from today
        /// on. A changed index raises SelectedIndexChanged, which writes that preset's range back
        /// into the pickers.
        /// </summary>
        private void setDatePredefined()
        {
            DateTime from = dateFromFilterBox.Value.Date;
            DateTime to = dateToFilterBox.Value.Date;
            DateTime today = DateTime.Now.Date;
            var firstDayOfWeek = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
            int dayOfWeek = ((int)DateTime.Now.DayOfWeek - (int)firstDayOfWeek + 7) % 7;
            if ((int)firstDayOfWeek == (int)DayOfWeek.Sunday)
                dayOfWeek = (int)DateTime.Now.DayOfWeek;

            if (from == today && to == today)
            {
                datePredefinedFilterBox.SelectedIndex = 1;
            }
            else if (from == today.AddDays(-1) && to == today.AddDays(-1))
            {
                datePredefinedFilterBox.SelectedIndex = 2;
            }
            else if (from == today.AddDays(-2) && to == today.AddDays(-2))
            {
                datePredefinedFilterBox.SelectedIndex = 3;
            }
            else if (from == today.AddDays(-dayOfWeek) && to >= today)
            {
                datePredefinedFilterBox.SelectedIndex = 4;
            }
            else if (from == today.AddDays(-dayOfWeek - 7) && to == today.AddDays(-dayOfWeek - 1))
            {
                datePredefinedFilterBox.SelectedIndex = 5;
            }
            else if (from == today.AddDays(1 - today.Day) && to >= today)
            {
                datePredefinedFilterBox.SelectedIndex = 6;
            }
            else if (from == today.AddMonths(-1).AddDays(1 - today.AddMonths(-1).Day) && to == today.AddDays(-today.Day))
            {
                datePredefinedFilterBox.SelectedIndex = 7;
            }
            else
            {
                datePredefinedFilterBox.SelectedIndex = 0;
            }
        }

        public void SetFilteredTerminals(int[] terminals, string boxText)
        {
            filteredTerminals = terminals;
            // An empty terminal array shows a prompt naming terminals instead of boxText.
            terminalFilterTextBox.Text = terminals.Length > 0 ? boxText : string.Format(
                Resources.FilterTextBox_Select, InterfaceSettings.GetText(Caption.Terminals));
        }

        /// <summary>
        /// Reloads without any condition and returns this tab so a caller can chain on it.
        /// </summary>
        public DeviceErrorsTab UpdateIfNeeded()
        {
            UpdateTable();
            return this;
        }

        public void UpdateTable()
        {
            transactionType = transType.TableUpdate;
            RunTransaction();
        }

        /// <summary>
        /// Same as UpdateTable but arms the alert for the next CompleteTransaction.
        /// </summary>
        public void UpdateTableWithSound()
        {
            sound = true;
            transactionType = transType.TableUpdate;
            RunTransaction();
        }

        private void viewDeviceErrorCheck_Click(object sender, EventArgs e)
        {
            using (var selectionForm = new DeviceErrorSelectionForm())
            {
                selectionForm.Selection = filteredErrors;
                // The dialog starts from the current error filter; on OK the filter is stored and
                // the table reloads at once.
                selectionForm.ExcludeResponse();

                if (selectionForm.ShowDialog() == DialogResult.OK)
                {
                    filteredErrors = selectionForm.Selection;
                    UpdateTable();
                }
            }
            // The check state shows whether any error filter is set, replacing whatever state the
            // click gave it.
            viewDeviceErrorCheck.Checked = filteredErrors.Length > 0;
        }

        private void viewNewComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Date pickers and presets are enabled only for view index 2, and every view change
            // reloads the table.
            dateFromFilterBox.Enabled = dateToFilterBox.Enabled = datePredefinedFilterBox.Enabled =
                viewNewComboBox.SelectedIndex == 2;
            UpdateTable();
        }
    }
}
