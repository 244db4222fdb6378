/*
 * Drives the payments tab's detail pane and action buttons from the rows selected in the XPTable,
 * and handles the overlay panels, filter combos and column setup around it. onSelectionChanged ORs
 * per-row rules over the selection, combines them with server permissions from
 * RemoteServiceProvider, fills the error box from the first selected row and stores its terminal
 * and session numbers. restoreSelection later uses those stored values to select the same row
 * again after a reload. The overlay handlers swap warningGag, proceedResurrectionGag,
 * paymentExistenceGag and resurrectPaymentControl in and out of their panels, and set transType
 * before RunTransaction or UpdateTable so the right transaction runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using XPTable.Models;
using Elvilix.PaymentProcessing.Common;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using Elvilix.PaymentProcessing.Features;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public partial class PaymentsViewTab : AsyncTransactionControl
    {
        /// <summary>
        /// Действия, необходимые в случае, когда выделение таблицы меняет своё состояние.
        /// </summary>
        private void onSelectionChanged()
        {
            // With no table bound, nothing is updated; past this check, export is enabled for any
            // selection, including an empty one.
            if (dataTable == null) return;

            btnExportAll.Enabled = true;

            // Import needs all three: the preprocessing view, at least one terminal in the filter,
            // and the PaymentControl feature.
            btnImportPayments.Enabled = (this.PaymentFilter == PaymentFilter.PreprocessingPayments)
                && filteredTerminals != null && filteredTerminals.Length > 0
                && RemoteServiceProvider.FeatureIsAllowed(Feature.PaymentControl);

            // With an empty selection, every row-dependent action is turned off, and only the
            // confirm-import button is decided, from the whole table rather than the selection.
            if (dataTable.SelectedItems.Length == 0)
            {
                paymentInfoGag.Show();

                btnDeletePayments.Enabled = false;
                btnDeletePaymentsPS.Enabled = false;
                btnRefund.Enabled = false;
                btnReturn.Enabled = false;
                btnResurrectPayment.Enabled = false;
                btnMassResurrect.Enabled = false;
                btnHandBilling.Enabled = false;
                btnClaims.Enabled = false;

                bool importableTransactionSelected = false;
                // A DBNull status is read as 0; the flag also depends on transType, so it reflects
                // the last transaction run, not only the row data.
                foreach (Row row in dataTable.TableModel.Rows)
                {
                    DataRow r = (DataRow)row.Tag;
                    int status = 0;
                    if (!(r["StatusID"] is DBNull))
                        status = (int)r["StatusID"];
                    importableTransactionSelected |= (status == (int)PaymentStatus.DelayedPayment) &&
                        (transType == transactionType.ImportPayments || transType == transactionType.ImportXlsRegistry);
                }
                btnConfirmImportedPayments.Enabled = importableTransactionSelected && (RemoteServiceProvider.FeatureIsAllowed(Feature.PaymentControl)
                    || RemoteServiceProvider.FeatureIsAllowed(Feature.EditImportedPayments));

                // Returns early, so the error box, the stored current* values and the notes keep
                // their previous contents.
                return;
            }

            paymentInfoGag.Hide();

            // Only the first selected row feeds the detail pane and the stored current* values;
            // the enable flags below come from every selected row.
            DataRow drow = (DataRow)dataTable.SelectedItems[0].Tag;

            #region payment control

            // Every flag starts false and is ORed per row, so a single qualifying row enables the
            // action for the whole selection.
            bool deletable = false;
            bool deletablePs = false;
            bool refundable = false;
            bool returnable = false;
            bool resurrectableSelection = false;
            bool massResurrectable = false;
            bool status120Selected = false;
            bool status122Selected = false;
            bool resurrectable = false;
            bool handBillable = false;
            bool importable = false;
            bool claimable = false;

            foreach (Row row in dataTable.SelectedItems)
            {
                DataRow r = (DataRow)row.Tag;

                int commandType = 0;
                // A CommandType that cannot be cast to int, such as DBNull, throws; the exception
                // is swallowed and the value stays 0.
                try { commandType = (int)r["CommandType"]; }
                catch { }
                
                // isn't order
                if (commandType != 0 && this.PaymentFilter != PaymentFilter.PreprocessingPayments)
                    continue;

                // In the Paybacks view every row is skipped, so all flags stay false and every
                // action is disabled, while the detail pane is still filled below.
                if (this.PaymentFilter == PaymentFilter.Paybacks)
                    continue;

                int status = 0;
                int gatewayId = 0;
                bool aggregatedOk = false;
                DateTime paymentDateTime = DateTime.MinValue;

                if (!(r["StatusID"] is DBNull))
                {
                    status = r.Field<int>("StatusID");
                }

                if (!(r["GatewayId"] is DBNull))
                {
                    gatewayId = r.Field<int>("GatewayId");
                }

                if (!(r["PaymentDateTime"] is DBNull))
                {
                    paymentDateTime = r.Field<DateTime>("PaymentDateTime");
                }

                // aggregatedOk is true when SessionNumber, passed through IsDbNull("") and
                // ToString, gives a non-empty string; it gates the status-0 cases of refund and
                // hand billing.
                if (r["SessionNumber"].IsDbNull("").ToString() != "")
                    aggregatedOk = true;

                // Flags is cast without a DBNull check, so this column must hold a value for every
                // selected row.
                PaymentFlags flags = (PaymentFlags)r["Flags"];
                var cardNotResurrectable = ((flags & PaymentFlags.CardNotResurrectable) == PaymentFlags.CardNotResurrectable);

                // Rows without CardNotResurrectable always qualify; rows with it qualify only when
                // the server reports CanResurrectCard.
                var isResurrectable = !cardNotResurrectable || (cardNotResurrectable && RemoteServiceProvider.CanResurrectCard);

                // For example, status 3 or 115 makes the selection deletable, and status 7 or 100
                // does not.
                deletable |= status < 7 || status == 115 || status == 116;

                // Cancelling at the payment system needs three things: one of four statuses, a
                // gateway listed in CancelPSlist, and either the preprocessing view or the
                // combined view with a row not in monitoringRowList.
                deletablePs |=
                    (status == 7 || status == 108 || status == 112 || status == 121) &&
                        InterfaceSettings.CancelPSlist.Contains(gatewayId)
                            && (this.PaymentFilter == PaymentFilter.PreprocessingPayments || //(preproc) payment is deleted/canceled manualy
                                (this.PaymentFilter == PaymentFilter.MonitoringAndPreproc && !monitoringRowList.Contains(r))); //(monitoring) delete import preproc payment of monitoring session

                // Status 0 counts only for a preprocessing row with no session number; 106, 111,
                // 200 and DelayedPayment never count. 115 and 116 already pass the first clause.
                refundable |= (status != 0 && status != 106 && status != 111 && status != (int)PaymentStatus.DelayedPayment && status != 200) ||
                    (status == 0 && !aggregatedOk && isPreprocRow(r)) || status == 115 || status == 116;

                returnable = this.PaymentFilter == PaymentFilter.PreprocessingPayments &&
                    (new List<int>() { 100, 102, 110, 115, 120 }.IndexOf(status) > -1 ||
                    (status == 111 && paymentDateTime > DateTime.Now.AddHours(-24)));

                // Hand billing accepts the same unaggregated preprocessing status-0 row as refund,
                // plus seven explicit statuses.
                handBillable |= (isPreprocRow(r) && status == 0 && !aggregatedOk) ||
                    (new List<int>() { 100, 101, 102, 110, 115, 116, 121 }.IndexOf(status) > -1);

                // Single-row resurrection needs exactly one selected row with status 100 to 102
                // that passes isResurrectable and lacks the NoResurrection flag.
                resurrectableSelection |= ((dataTable.SelectedItems.Length) == 1 &&
                    (status >= 100 && status <= 102) && isResurrectable && !((flags & PaymentFlags.NoResurrection) == PaymentFlags.NoResurrection));

                // DelayedPayment and 116 count for mass retry only when the last transaction was
                // not ImportPayments; every case also requires isResurrectable.
                massResurrectable |= ((status >= 100 && status <= 104) || status < 7 ||
                    ((status == (int)PaymentStatus.DelayedPayment || status == 116) && transType != transactionType.ImportPayments)) && isResurrectable;

                // These status markers feed both resurrect buttons, each guarded by its own
                // permission.
                status120Selected |= status == 120;

                status122Selected |= status == 122;

                resurrectable |= status == 121;

                importable |= ((status == (int)PaymentStatus.DelayedPayment) && (transType == transactionType.ImportPayments || transType == transactionType.ImportXlsRegistry));

                // Claims accept statuses below 7, 100 to 104, four single codes, and 122.
                claimable |= (status < 7) || ((status >= 100 && status <= 104) || (status == 107 || status == 108 || status == 110 || status == 120) || (status == 122));
            }

            // After an ImportPayments transaction the stored terminal id is kept from before.
            // Together with the two session numbers below, it lets restoreSelection find this row
            // again.
            if (transType != transactionType.ImportPayments)
                currentTerminalId = (int)drow["TerminalID"];
            // The as-cast leaves null when getInitialSessionNumber returns anything but a string,
            // DBNull included.
            currentInitialSessionNumber = getInitialSessionNumber(drow) as string;
            currentSessionNumber = (drow["SessionNumber"] is DBNull) ? "" : drow["SessionNumber"] as string;

            int statusId = 0;
            int errorCode = 0;
            if (!(drow["StatusID"] is DBNull)) statusId = (int)drow["StatusID"];
            if (!(drow["ErrorCode"] is DBNull)) errorCode = (int)drow["ErrorCode"];

            // The status line is empty when the row has no status description.
            string status_s = (drow["StatusDescription"] is DBNull) ? "" : string.Format(Resources.PaymentsViewTab_StatusDescription, statusId, drow["StatusDescription"] as string);
            string error_s = (drow["ErrorDescription"] is DBNull) ? Resources.PaymentsViewTab_NoDescription : drow["ErrorDescription"] as string;
            // Error code 0 gives an empty line whatever the description says. A negative code is
            // formatted with a blank number. Code 42 with a DBNull description shows the
            // NoDescription text.
            error_s = (errorCode == 0) ? "" : string.Format(Resources.PaymentsViewTab_ErrorDescription, errorCode < 0 ? "" : errorCode.ToString(), error_s);
            string gateKeyID = "";
            // A DBNull GateKeyID makes the cast throw, which is swallowed; that and the value -1
            // both leave the third line empty.
            try
            {
                if ((int)drow["GateKeyID"] != -1)
                {
                    gateKeyID = string.Format(Resources.PaymentsViewTab_GateKeyID, (int)drow["GateKeyID"]);
                }
            }
            catch { }
            // Always three lines, any of which may be empty.
            errorDescriptionTextBox.Lines = new string[] { status_s, error_s, gateKeyID };
            // Each button needs both its selection flag and the matching server permission.
            btnDeletePayments.Enabled = deletable && RemoteServiceProvider.AllowCancelPayments;
            btnDeletePaymentsPS.Enabled = deletablePs && RemoteServiceProvider.AllowPaymentsCancelPS;
            // The single and mass resurrect buttons share the status-120, 122 and 121 clauses.
            // They differ only in the first clause and its permission.
            btnResurrectPayment.Enabled = (resurrectableSelection && RemoteServiceProvider.AllowPaymentsResurrect) ||
                (status120Selected && RemoteServiceProvider.AllowPaymentsRetryStatus120) ||
                (status122Selected && RemoteServiceProvider.AllowPaymentsRetryStatus122) ||
                (resurrectable && RemoteServiceProvider.AllowClaimsPayments);
            btnMassResurrect.Enabled = (massResurrectable && RemoteServiceProvider.AllowPaymentsRetry) ||
                (status120Selected && RemoteServiceProvider.AllowPaymentsRetryStatus120) ||
                (status122Selected && RemoteServiceProvider.AllowPaymentsRetryStatus122) ||
                (resurrectable && RemoteServiceProvider.AllowClaimsPayments);
            btnHandBilling.Enabled = handBillable && RemoteServiceProvider.AllowPaymentsHandbill;
            btnRefund.Enabled = refundable && RemoteServiceProvider.AllowRefundPayment &&
                RemoteServiceProvider.FeatureIsAllowed(Feature.EditPaymentsStatus);

            // The return button is hidden as well as disabled when not allowed.
            btnReturn.Visible = btnReturn.Enabled = returnable && RemoteServiceProvider.AllowReturnPayment && RemoteServiceProvider.FeatureIsAllowed(Feature.RestorePaymentStatus);
            btnConfirmImportedPayments.Enabled = importable && (RemoteServiceProvider.FeatureIsAllowed(Feature.PaymentControl)
                || RemoteServiceProvider.FeatureIsAllowed(Feature.EditImportedPayments));
            btnClaims.Enabled = claimable && RemoteServiceProvider.AllowSetClaimsPaymentStatus
                 && RemoteServiceProvider.FeatureIsAllowed(Feature.EditClaimsPaymentStatus);

            #endregion

            getPaymentNotes();
        }

        #region Controls processing

        /// <summary>
        /// Puts dataTable back from the paymentsPanel of paymentExistenceGag, where
        /// resurrectPaymentControl_NeedConfirmation moved it, then reloads the table without
        /// proceeding.
        /// </summary>
        private void paymentExistenceGag_No(object sender, EventArgs e)
        {
            sideBarSplitContainer.Panel1.Controls.Remove(paymentExistenceGag);
            sideBarSplitContainer.Panel1.Controls.Add(dataTable);
            dataTable.BringToFront();

            transType = transactionType.TableUpdate;

            UpdateTable();
        }

        private void paymentExistenceGag_Yes(object sender, EventArgs e)
        {
            // The resurrect transaction is proceeded first. The table is then restored and
            // reloaded, and the resurrect control is shown again in the bottom panel.
            resurrectPaymentControl.ProceedTransaction();

            sideBarSplitContainer.Panel1.Controls.Remove(paymentExistenceGag);
            sideBarSplitContainer.Panel1.Controls.Add(dataTable);
            dataTable.BringToFront();

            transType = transactionType.TableUpdate;

            UpdateTable();

            bottomMostPanel.Controls.Add(resurrectPaymentControl);
            resurrectPaymentControl.BringToFront();
        }

        private void paymentFilterBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.PaymentFilter = (paymentFilterBox.SelectedItem as PaymentFilterItem).PaymentFilter;

            // Each view remaps the data names of columns 15 and 16; the preprocessing view changes
            // only 16, so 15 keeps whatever the previous view set.
            switch (this.PaymentFilter)
            {
                case PaymentFilter.MonitoringAndPreproc:
                    // These views force the first criteria and time-type entries and lock both
                    // combos.
                    paymentCriteriaBox.SelectedIndex = 0;
                    paymentCriteriaBox.Enabled = false;
                    timeTypeComboBox.SelectedIndex = 0;
                    timeTypeComboBox.Enabled = false;

                    dataTable.ColumnsNameMap[15] = "MonitoringSessionNumber";
                    dataTable.ColumnsNameMap[16] = "InitialSessionNumber";
                    break;
                case PaymentFilter.Paybacks:
                    paymentCriteriaBox.SelectedIndex = 0;
                    paymentCriteriaBox.Enabled = false;
                    timeTypeComboBox.SelectedIndex = 0;
                    timeTypeComboBox.Enabled = false;

                    dataTable.ColumnsNameMap[15] = "InitialSessionNumber";
                    dataTable.ColumnsNameMap[16] = "SessionNumber";
                    break;
                case PaymentFilter.PreprocessingPayments:
                    // Only preprocessing allows a time type other than the first, and only with
                    // the FTPPaymentsShape feature; the current choice is not reset.
                    timeTypeComboBox.Enabled = RemoteServiceProvider.FeatureIsAllowed(Feature.FTPPaymentsShape);
                    paymentCriteriaBox.Enabled = true;

                    dataTable.ColumnsNameMap[16] = "InitialSessionNumber";
                    break;
                case PaymentFilter.MonitoringPayments:
                    timeTypeComboBox.SelectedIndex = 0;
                    timeTypeComboBox.Enabled = false;
                    paymentCriteriaBox.Enabled = true;

                    dataTable.ColumnsNameMap[15] = "InitialSessionNumber";
                    dataTable.ColumnsNameMap[16] = "SessionNumber";
                    break;
            }
        }

        private void paymentSearchComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int current = paymentSearchComboBox.SelectedIndex;

            // Entry 0 disables the account text box; any other entry enables it and moves focus
            // there.
            if (current == 0)
            {
                accountSearchTextBox.Enabled = false;
            }
            else
            {
                accountSearchTextBox.Enabled = true;
                accountSearchTextBox.Focus();
            }
        }

        public void RefreshColors()
        {
            // Reapplies the colours from InterfaceSettings to the table and the four header
            // groups.
            confirmPaymentPanel.BackColor = InterfaceSettings.ColorStatus;
            InterfaceSettings.PaintXpTable(dataTable);
            InterfaceSettings.PaintHeaderGroup(paymentInfoHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(actionsHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(summaryHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(filterHeaderGroup);
        }

        private void refundButton_Click(object sender, EventArgs e)
        {
            warningGag.OK = new EventHandler(refundWarning_Yes);
            // Resource strings hold a literal backslash-r-backslash-n sequence, which is turned
            // into a real line break before display.
            warningGag.Reset(Resources.PaymentsViewTab_NotAccountedStatusTitle.Replace("\\r\\n", "\r\n"),
                Resources.PaymentsViewTab_NotAccountedStatusMessage.Replace("\\r\\n", "\r\n"),
                3);

            // warningGag covers the table. Its OK handler, refundWarning_Yes, removes it and runs
            // the Refund transaction.
            sideBarSplitContainer.Panel1.Controls.Add(warningGag);
            warningGag.BringToFront();
        }

        private void refundWarning_Yes(object sender, EventArgs e)
        {
            // The overlay is removed before the transaction starts, and transType must be set
            // first so RunTransaction performs a refund.
            sideBarSplitContainer.Panel1.Controls.Remove(warningGag);
            transType = transactionType.Refund;
            RunTransaction();
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            // Same overlay flow as refund, with returnWarning_Yes running the Return transaction.
            warningGag.OK = new EventHandler(returnWarning_Yes);
            warningGag.Reset(Resources.PaymentsViewTab_ReturnedStatusTitle.Replace("\\r\\n", "\r\n"),
                Resources.PaymentsViewTab_ReturnedStatusTitle.Replace("\\r\\n", "\r\n"),
                3);

            sideBarSplitContainer.Panel1.Controls.Add(warningGag);
            warningGag.BringToFront();
        }

        private void returnWarning_Yes(object sender, EventArgs e)
        {
            sideBarSplitContainer.Panel1.Controls.Remove(warningGag);
            transType = transactionType.Return;
            RunTransaction();
        }

        private void replacePaymentDateTimeNullsWithDummyValue(Row row)
        {
            if (row.Cells[6].Data != null)
            {
                object value = row.Cells[6].Data;
                if (value is DBNull)
                {
                }
            }
        }

        /// <summary>
        /// Selects the first row whose terminal and initial session number match the stored values.
        /// If its scroll position is outside the visible window, it is scrolled to about the
        /// middle. For example, row 120 with scroll value 0 and 20 visible rows sets the scroll
        /// value to 110.
        /// </summary>
        private void restoreSelection()
        {
            foreach (Row row in dataTable.TableModel.Rows)
            {
                DataRow r = (DataRow)row.Tag;

                if (!(r["TerminalID"] is DBNull) && ((int)r["TerminalID"] == currentTerminalId))
                    if ((getInitialSessionNumber(r) as string) == currentInitialSessionNumber)
                    {
                        string p_sn = (r["SessionNumber"] is DBNull) ? "" : r["SessionNumber"] as string;

                        // A row with no session number matches whatever session number was stored.
                        if (p_sn == "" || p_sn == currentSessionNumber)
                        {
                            dataTable.TableModel.Selections.SelectCells(row.Index, 0, row.Index, dataTable.ColumnCount - 1);

                            if (row.Index < dataTable.VScrollBar.Value
                                || row.Index > dataTable.VScrollBar.Value + dataTable.GetVisibleRowCount())
                                dataTable.VScrollBar.Value = Math.Max(0, row.Index - dataTable.GetVisibleRowCount() / 2);

                            break;
                        }
                    }
            }
        }

        private void Resurrection_No(object sender, EventArgs e)
        {
            // Declining only removes the question overlay; no transaction starts.
            sideBarSplitContainer.Panel1.Controls.Remove(proceedResurrectionGag);
        }

        private void Resurrection_Yes(object sender, EventArgs e)
        {
            sideBarSplitContainer.Panel1.Controls.Remove(proceedResurrectionGag);
            showResurrectDialog();
        }

        private void resurrectPaymentButton_Click(object sender, EventArgs e)
        {
            // Works only on a single selection and returns silently when the initial session
            // number, Params or TerminalID is DBNull.
            if (dataTable.SelectedItems.Length == 1)
            {
                DataRow r = (DataRow)dataTable.SelectedItems[0].Tag;

                if (getInitialSessionNumber(r) is DBNull) return;
                if (r["Params"] is DBNull) return;
                if (r["TerminalID"] is DBNull) return;

                // A card-flagged payment first asks via proceedResurrectionGag, whose Yes handler
                // then opens the same dialog as the unflagged path.
                if (((PaymentFlags)r["Flags"] & PaymentFlags.CardNotResurrectable) != 0)
                {
                    proceedResurrectionGag.QuestionText = Resources.PaymentsViewTab_ProceedResurrection;
                    sideBarSplitContainer.Panel1.Controls.Add(proceedResurrectionGag);
                    proceedResurrectionGag.BringToFront();
                }
                else
                {
                    showResurrectDialog();
                }
            }
        }

        private void resurrectPaymentControl_Cancel(object sender, System.EventArgs e)
        {
            // The control is marked Blocked before removal, as in the OK and NeedConfirmation
            // paths.
            resurrectPaymentControl.Blocked = true;
            bottomMostPanel.Controls.Remove(resurrectPaymentControl);
        }

        public void resurrectPaymentControl_GetOperatorsComplete(object sender, System.EventArgs e)
        {
            // Shows the resurrect control once its operator list has loaded.
            bottomMostPanel.Controls.Add(resurrectPaymentControl);
            resurrectPaymentControl.BringToFront();
        }

        private void resurrectPaymentControl_NeedConfirmation(object sender, EventArgs e)
        {
            // Hides the resurrect control and moves dataTable inside paymentExistenceGag. The
            // control's PaymentTable is cached and a PaymentConfirmation transaction runs; the
            // gag's Yes or No handler later moves the table back.
            resurrectPaymentControl.Blocked = true;
            bottomMostPanel.Controls.Remove(resurrectPaymentControl);

            sideBarSplitContainer.Panel1.Controls.Add(paymentExistenceGag);
            paymentExistenceGag.paymentsPanel.Controls.Add(dataTable);
            paymentExistenceGag.BringToFront();

            tableCache = resurrectPaymentControl.PaymentTable;
            transType = transactionType.PaymentConfirmation;
            RunTransaction();
        }

        private void resurrectPaymentControl_OK(object sender, System.EventArgs e)
        {
            // Closes the resurrect control and reloads the table.
            resurrectPaymentControl.Blocked = true;
            bottomMostPanel.Controls.Remove(resurrectPaymentControl);

            UpdateTable();
        }

        /// <summary>
        /// Открытие формы для задания критерия фильтровки клиентов
        /// </summary>
        private void selectTerminalsFilterButton_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current filter. Cancelling leaves it unchanged; otherwise
            // the text shows all terminals, the selected names, or the empty-filter text.
            using (TermSubdealerSelectionForm f = new TermSubdealerSelectionForm())
            {
                f.Selection = filteredTerminals;

                if (f.ShowDialog() != DialogResult.OK) return;

                filteredTerminals = f.Selection;

                if (f.IsAllSelected)
                    terminalFilterTextBox.Text = Strings.AllTerminalFilterText;
                else if (f.Selection != null && f.Selection.Length > 0)
                    terminalFilterTextBox.Text = string.Join(", ", f.SelectionNames);
                else terminalFilterTextBox.Text = Strings.EmptyTerminalFilterText;
            }
        }

        #endregion

        public void SetCaptions()
        {
            // Column and label captions come from InterfaceSettings.GetText, some passed
            // Padej.Rodit or true.
            terminalFilterLabel.Text = InterfaceSettings.GetText(Caption.Terminals, true) + ":";
            nameColumn.Text = InterfaceSettings.GetText(Caption.Terminal, true);
            terminalIDColumn.Text = InterfaceSettings.GetText(Caption.Id) + " " + InterfaceSettings.GetText(Caption.Terminal, Padej.Rodit);
            subdealerNameColumn.Text = InterfaceSettings.GetText(Caption.Subdealer, true);
            setupFilterGag.SetCaptions();
            terminalFilterTextBox.Text = string.Format(Properties.Resources.FilterTextBox_Select, InterfaceSettings.GetText(Caption.Terminals));
            sessionMonitoringColumn.Text = string.Format(Resources.PaymentsViewTab_SessionMonitoringColumn, InterfaceSettings.GetText(Caption.Session, true));
            sessionColumn.Text = string.Format(Resources.PaymentsViewTab_SessionColumn, InterfaceSettings.GetText(Caption.Session, true));
            sessionFinalColumn.Text = string.Format(Resources.PaymentsViewTab_SessionFinalColumn, InterfaceSettings.GetText(Caption.Session, true));
        }

        /// <summary>
        /// Chooses the preset entry matching the current date range, or 0 when none matches. The
        /// order matters: a range of today alone gives 1 even on the first day of the week.
        /// </summary>
        private void setDatePredefined()
        {
            var date_from = dateFromFilterBox.Value.Date;
            var date_to = dateToFilterBox.Value.Date;
            var current_date = DateTime.Now.Date;

            var first_day_of_week = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
            // day_of_week counts days since the culture's week start. With a Monday start on a
            // Wednesday it is 3 minus 1, which is 2. With a Monday start on a Sunday it is -1,
            // which becomes 6 below.
            var day_of_week = (int)DateTime.Now.DayOfWeek - (int)first_day_of_week;

            if (first_day_of_week == DayOfWeek.Sunday)
            {
                day_of_week = (int)DateTime.Now.DayOfWeek;
            }
            if (day_of_week < 0)
            {
                day_of_week += 7;
            }

            if (date_from == current_date && date_to == current_date) // today
            {
                datePredefinedFilterBox.SelectedIndex = 1;
            }
            else if (date_from == current_date.AddDays(-1) && date_to == current_date.AddDays(-1)) // yesterday
            {
                datePredefinedFilterBox.SelectedIndex = 2;
            }
            else if (date_from == current_date.AddDays(-2) && date_to == current_date.AddDays(-2)) // day before yesterday
            {
                datePredefinedFilterBox.SelectedIndex = 3;
            }
            else if (date_from == current_date.AddDays(-day_of_week) && date_to >= current_date) // this week
            {
                datePredefinedFilterBox.SelectedIndex = 4;
            }
            else if (date_from == current_date.AddDays(-day_of_week - 7) && // prev week
                date_to == current_date.AddDays(-day_of_week - 1))
            {
                datePredefinedFilterBox.SelectedIndex = 5;
            }
            else if (date_from == current_date.AddDays(1 - current_date.Day) && date_to >= current_date) // this month
            {
                datePredefinedFilterBox.SelectedIndex = 6;
            }
            else if (date_from == current_date.AddMonths(-1).AddDays(1 - current_date.AddMonths(-1).Day) &&
                date_to == current_date.AddDays(-current_date.Day)) // prev month
            {
                datePredefinedFilterBox.SelectedIndex = 7;
            }
            else
            {
                datePredefinedFilterBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Sets the terminal filter and its text directly, without the selection dialog.
        /// </summary>
        public void SetFilteredTerminals(int[] terminals, string boxText)
        {
            filteredTerminals = terminals;
            terminalFilterTextBox.Text = boxText;
        }

        /// <summary>
        /// A column is hidden if the server lists its numeric key, i plus 100 times tableId
        /// (tableId 2, column 5 gives 205). It is also hidden if the server lists tableId and the
        /// column's data name joined by a dot, or if it is tied to a disallowed feature. Column 31
        /// is always hidden. Every other column is made visible, undoing earlier hiding.
        /// </summary>
        public void SetVisibleColumns()
        {
            for (int i = 0; i < dataTable.ColumnModel.Columns.Count; i++)
            {
                if (RemoteServiceProvider.InvisibleColumns.Contains((i + 100 * ((int)tableId)).ToString()))
                {
                    dataTable.ColumnModel.Columns[i].Visible = false;
                }
                else if (RemoteServiceProvider.InvisibleColumns.Contains(tableId + "." + dataTable.ColumnsNameMap[i]))
                {
                    dataTable.ColumnModel.Columns[i].Visible = false;
                }
                else if (!RemoteServiceProvider.FeatureIsAllowed(Feature.BanknoteType) && i == 23)
                {
                    dataTable.ColumnModel.Columns[i].Visible = false;
                }
                else if (!RemoteServiceProvider.FeatureIsAllowed(Feature.CIOwner) && i == 10)
                {
                    dataTable.ColumnModel.Columns[i].Visible = false;
                }
                else if (!RemoteServiceProvider.FeatureIsAllowed(Feature.SettlementsOfServices) && i == 24)
                {
                    dataTable.ColumnModel.Columns[i].Visible = false;
                }
                else if (!RemoteServiceProvider.FeatureIsAllowed(Feature.System) && i == 14)
                {
                    dataTable.ColumnModel.Columns[i].Visible = false;
                }
                else if (!RemoteServiceProvider.FeatureIsAllowed(Feature.PaymentComment) && i == 22)
                {
                    dataTable.ColumnModel.Columns[i].Visible = false;
                }
                else if (!RemoteServiceProvider.FeatureIsAllowed(Feature.ExcludeFromDXP) && i == 4)
                {
                    dataTable.ColumnModel.Columns[i].Visible = false;
                }
                else if (!RemoteServiceProvider.FeatureIsAllowed(Feature.PsTaxRate) && i == 26)
                {
                    dataTable.ColumnModel.Columns[i].Visible = false;
                }
                else if (!RemoteServiceProvider.FeatureIsAllowed(Feature.PsTax) && i == 27)
                {
                    dataTable.ColumnModel.Columns[i].Visible = false;
                }
                else if (!RemoteServiceProvider.FeatureIsAllowed(Feature.HideColumns) && i == 32)
                {
                    dataTable.ColumnModel.Columns[i].Visible = false;
                }
                else if (i == 31) {
                    dataTable.ColumnModel.Columns[i].Visible = false;
                }

                else
                {
                    dataTable.ColumnModel.Columns[i].Visible = true;
                }
            }
            // After visibility changes the columns are refitted, and the extended filter is
            // cleared with its button unchecked.
            dataTable.FitColumns();

            extendedFilter = new List<ExtendedFilterNode>();
            extendedFilterButton.Checked = false;
        }
    }
}
