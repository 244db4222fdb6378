using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using XPTable.Events;
using XPTable.Models;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public partial class PaymentsViewTab : AsyncTransactionControl
    {
        /// <summary>
        /// Shows tableCache in the grid. It is also called directly with true after the extended
        /// filter or the local search changes, which filters the loaded rows again without asking
        /// the server. After a validator errors request it only shows the details window.
        /// </summary>
        protected override void CompleteTransaction(bool successFlag)
        {
            base.CompleteTransaction(successFlag);

            if (transType == transactionType.UpdateValidatorErrors)
            {
                if (successFlag)
                    showErrorInformation();
                return;
            }
            // A failed request leaves the error overlay up and the previous rows in place.
            if (!successFlag || tableCache == null)
                return;

            dataTable.DataTable = tableCache;
            if (dataTable.TableModel == null)
                return;

            // Search mode 1 searches the loaded rows; modes 2 and 3 were sent to the server.
            string searchText = (accountSearchTextBox.Enabled && paymentSearchComboBox.SelectedIndex == 1)
                ? accountSearchTextBox.Text.Trim() : "";
            var rowsToHide = new List<Row>();
            int count = 0;
            double accepted = 0, enrolled = 0, payback = 0;

            foreach (Row row in dataTable.TableModel.Rows)
            {
                var dataRow = (DataRow)row.Tag;
                int status = dataRow["StatusID"] is DBNull ? 0 : (int)dataRow["StatusID"];
                int errorCode = dataRow["ErrorCode"] is DBNull ? 0 : (int)dataRow["ErrorCode"];
                row.Cells[(int)columnType.StatusId].BackColor = getStatusColor(status, errorCode);

                if (!(dataRow["GatewayId"] is DBNull) && gatewayList.ContainsKey((int)dataRow["GatewayId"]))
                    row.Cells[(int)columnType.PaySystem].Text = gatewayList[(int)dataRow["GatewayId"]];

                // The flag columns show an icon from the main image list; the tooltip carries the
                // value, which is what their comparers sort by.
                var flags = (PaymentFlags)dataRow["Flags"];
                setFlagCell(row.Cells[(int)columnType.Fiscal], (flags & PaymentFlags.Fiscal) != 0, (int)ImageIndex.Fiscal, "Fiscal");
                setFlagCell(row.Cells[(int)columnType.Card], (flags & PaymentFlags.Card) != 0, (int)ImageIndex.Card, "Card");
                setFlagCell(row.Cells[(int)columnType.Cheated], (flags & PaymentFlags.CheatedPayment) != 0, (int)ImageIndex.Cheated, "Cheated");
                setFlagCell(row.Cells[(int)columnType.CashBack], (flags & PaymentFlags.CashBack) != 0, (int)ImageIndex.CashBack, "Cash back");
                Cell commentCell = row.Cells[(int)columnType.Comment];
                setFlagCell(commentCell, commentCell.Text != "", (int)ImageIndex.Comment, commentCell.Text);

                fillCellNotes(row);

                bool hide = searchText != ""
                    && row.Cells[(int)columnType.Params].Text.IndexOf(searchText, StringComparison.OrdinalIgnoreCase) < 0;
                if (!hide && extendedFilter != null)
                {
                    foreach (var node in extendedFilter)
                    {
                        if (ExtendedFilterControl.HideRow(row, dataRow, node))
                        {
                            hide = true;
                            break;
                        }
                    }
                }
                if (hide)
                {
                    rowsToHide.Add(row);
                    continue;
                }

                count++;
                if (!(dataRow["AmountAll"] is DBNull))
                    accepted += dataRow["AmountAll"].OtoF();
                if (!(dataRow["Amount"] is DBNull))
                    enrolled += dataRow["Amount"].OtoF();
                if (!(dataRow["PaybackAmount"] is DBNull))
                    payback += dataRow["PaybackAmount"].OtoF();
            }
            dataTable.TableModel.HideRows(rowsToHide);
            dataTable_EndSort(null, null);

            paymentsTotalSummaryTextBox.Text = count.ToString();
            acceptedAmountSummaryTextBox.Text = accepted.CurrencyToS();
            enrolledAmountSummaryTextBox.Text = enrolled.CurrencyToS();
            comissionAmountTextBox.Text = (accepted - enrolled).CurrencyToS();
            paybackTextBox.Text = payback.CurrencyToS();

            restoreSelection();
            onSelectionChanged();
        }

        private static void setFlagCell(Cell cell, bool set, int imageIndex, string toolTip)
        {
            cell.Text = "";
            cell.Image = set ? MainForm.Imagelist.Images[imageIndex] : null;
            cell.ToolTipText = set ? toolTip : "";
        }

        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            bool nonEmpty = dataTable.TableModel != null && dataTable.TableModel.Rows.Count > 0;
            bool selectedItems = dataTable.SelectedItems.Length > 0;
            // Clipboard.SetText rejects empty text, so the items are enabled only when there is
            // something to copy or export.
            copyToolStripMenuItem.Enabled = selectedItems;
            exportToolStripMenuItem.Enabled = selectedItems;
            columnToolStripMenuItem.Enabled = selectedItems && lastFocusCell != null;
            copyAllToolStripMenuItem.Enabled = nonEmpty;
            exportAllToolStripMenuItem.Enabled = nonEmpty;
            copyCellToolStripMenuItem.Enabled = lastFocusCell != null && lastFocusCell.Text != "";
        }

        /// <summary>
        /// Turns banknote rows (Note holds the nominal, one row per note) into note data entries
        /// "v[0,CUR]=(nominal:count)", one per nominal, and sums their amount. Three notes of 100
        /// and one of 500 give "v[0,RUB]=(100:3)", "v[0,RUB]=(500:1)" and 800.
        /// </summary>
        private static List<string> ConvertNotesToString(DataTable notes, string currency, out double amount)
        {
            var counts = new SortedDictionary<int, int>();
            amount = 0;
            foreach (DataRow row in notes.Rows)
            {
                var nominal = (int)Math.Round(row["Note"].OtoF());
                int count;
                counts.TryGetValue(nominal, out count);
                counts[nominal] = count + 1;
                amount += nominal;
            }

            var result = new List<string>();
            foreach (KeyValuePair<int, int> pair in counts)
            {
                result.Add(string.Format("v[0,{0}]=({1}:{2})", currency, pair.Key, pair.Value));
            }
            return result;
        }

        private void copyAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var rows = new Row[dataTable.TableModel.Rows.Count];
            for (int i = 0; i < rows.Length; i++)
                rows[i] = dataTable.TableModel.Rows[i];
            Clipboard.SetText(getPaymentsText(rows, ";"));
        }

        private void copyCellToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (lastFocusCell.Text != "")
                    Clipboard.SetText(lastFocusCell.Text);
            }
            catch
            {
            }
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(getPaymentsText(dataTable.SelectedItems, ";"));
        }

        /// <summary>
        /// An empty table with the preprocessing payment columns, for payments read from a file.
        /// </summary>
        private static DataTable CreateTableForPaymentImport()
        {
            var table = new DataTable();
            foreach (KeyValuePair<string, Type> column in preprocessingColumnNames)
            {
                table.Columns.Add(column.Key, column.Value);
            }
            return table;
        }

        /// <summary>
        /// A click on the validator errors count asks the server for the details, which
        /// CompleteTransaction shows under the cell. A click on the comment cell opens the comment
        /// for editing; its OK adds the new comment.
        /// </summary>
        private void dataTable_CellClick(object sender, CellMouseEventArgs e)
        {
            if (e.Column == (int)columnType.ValidatorErrors)
            {
                // An empty cell or "0" has no details to list.
                if (string.IsNullOrEmpty(e.Cell.Text) || e.Cell.Text == "0")
                    return;
                cellMouseEventArgs = e;
                transType = transactionType.UpdateValidatorErrors;
                RunTransaction();
            }
            else if (e.Column == (int)columnType.Comment)
            {
                commentRow = (DataRow)e.Cell.Row.Tag;
                var form = new InformationForm
                {
                    Readonly = false,
                    Title = "Comment",
                    Info = e.Cell.ToolTipText
                };
                form.OK += addComment_OK;
                form.Show();
                Point p = dataTable.PointToScreen(e.CellRect.Location);
                form.Location = new Point(p.X + e.CellRect.Width - form.Width, p.Y + e.CellRect.Height);
            }
        }

        private void dataTable_CellGotFocus(object sender, CellFocusEventArgs e)
        {
            lastFocusCell = e.Cell;
        }

        /// <summary>
        /// Number shows the position in the grid; it is rewritten as 1..n after every sort.
        /// </summary>
        private void dataTable_EndSort(object sender, ColumnEventArgs e)
        {
            int number = 0;
            foreach (Row row in dataTable.TableModel.Rows)
            {
                row.Cells[(int)columnType.Number].Text = (++number).ToString();
            }
        }

        private void dataTable_SelectionChanged(object sender, SelectionEventArgs e)
        {
            onSelectionChanged();
        }

        private void dateFromFilterBox_ValueChanged(object sender, EventArgs e)
        {
            // While a preset writes both pickers nothing is corrected here, so the preset stays.
            if (!predefinedChanged)
            {
                // Moves To so that the range is never inverted.
                if (dateFromFilterBox.Value.Date > dateToFilterBox.Value.Date)
                    dateToFilterBox.Value = dateFromFilterBox.Value;
                setDatePredefined();
            }
            fixDateTime();
        }

        /// <summary>
        /// Index 0 is a range set by hand and changes nothing; the other indexes are the presets
        /// that setDatePredefined recognises.
        /// </summary>
        private void datePredefinedFilterBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var today = DateTime.Now.Date;
            var firstDayOfWeek = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
            // Days since the week started, counted the same way as in setDatePredefined.
            var dayOfWeek = (int)DateTime.Now.DayOfWeek - (int)firstDayOfWeek;
            if (firstDayOfWeek == DayOfWeek.Sunday)
                dayOfWeek = (int)DateTime.Now.DayOfWeek;
            if (dayOfWeek < 0)
                dayOfWeek += 7;

            predefinedChanged = true;
            switch (datePredefinedFilterBox.SelectedIndex)
            {
                case 1: // today
                    dateFromFilterBox.Value = today;
                    dateToFilterBox.Value = today;
                    break;
                case 2: // yesterday
                    dateFromFilterBox.Value = today.AddDays(-1);
                    dateToFilterBox.Value = today.AddDays(-1);
                    break;
                case 3: // the day before yesterday
                    dateFromFilterBox.Value = today.AddDays(-2);
                    dateToFilterBox.Value = today.AddDays(-2);
                    break;
                case 4: // this week
                    dateFromFilterBox.Value = today.AddDays(-dayOfWeek);
                    dateToFilterBox.Value = today;
                    break;
                case 5: // last week
                    dateFromFilterBox.Value = today.AddDays(-dayOfWeek - 7);
                    dateToFilterBox.Value = today.AddDays(-dayOfWeek - 1);
                    break;
                case 6: // this month
                    dateFromFilterBox.Value = today.AddDays(1 - today.Day);
                    dateToFilterBox.Value = today;
                    break;
                case 7: // last month
                    dateFromFilterBox.Value = today.AddMonths(-1).AddDays(1 - today.AddMonths(-1).Day);
                    dateToFilterBox.Value = today.AddDays(-today.Day);
                    break;
            }
            predefinedChanged = false;
            fixDateTime();
        }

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
        /// Cancels the selected payments that are not finished yet (status below 7, 115 or 116);
        /// DoTransaction picks those rows and sends them to the monitoring or the error routine.
        /// </summary>
        private void deletePaymentsButton_Click(object sender, EventArgs e)
        {
            transType = transactionType.CancelPayment;
            RunTransaction();
        }

        /// <summary>
        /// A cancel at the payment system cannot be undone, so it is confirmed on the warning
        /// overlay first; its OK runs cancelpaymentWarningGag_Yes.
        /// </summary>
        private void deletePaymentsPSButton_Click(object sender, EventArgs e)
        {
            warningGag.OK = cancelpaymentWarningGag_Yes;
            warningGag.Reset("Cancel the payments at the payment system",
                "The selected payments will be cancelled at the payment system.\r\nThis cannot be undone.", 3);
            sideBarSplitContainer.Panel1.Controls.Add(warningGag);
            warningGag.BringToFront();
        }
    }
}
