/*
 * Builds the payment tab's side-panel text, row colors and confirmation flows for the selected
 * rows of dataTable, whose rows each carry their DataRow in Tag. Note details come from the cached
 * dtNotes table for one selected row, or from one server call covering all selected rows.
 * Confirmation panels are added to sideBarSplitContainer.Panel1 and brought to front; their OK
 * handlers remove the panel, set transType and then call RunTransaction. OnLoad fixes the initial
 * enabled state of the action buttons and shows buttons according to the features
 * RemoteServiceProvider allows.
 */
using System;
using System.Collections.Generic;
using ComponentFactory.Krypton.Toolkit;
using XPTable.Models;
using XPTable.Editors;
using XPTable.Renderers;
using System.Windows.Forms;
using System.Data;
using System.Text;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using System.Drawing;
using ScintillaNET;

using Elvilix.ToolsAndExtensions;

using System.Globalization;
using System.Runtime.Remoting.Channels;
using System.Linq;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// Класс-панелька для отображения транзакций
    /// </summary>
    public partial class PaymentsViewTab : AsyncTransactionControl
    {
        /// <summary>
        /// Expects at least one selected row, since index 0 is read directly below.
        /// </summary>
        private void getPaymentNotes()
        {
            // With several rows selected, the totals come from the server instead of the local
            // dtNotes cache.
            if (dataTable.SelectedItems.Length > 1)
            {
                getPaymentStatistic();
                return;
            }

            Row row = dataTable.SelectedItems[0];
            DataRow dataRow = (DataRow)row.Tag;

            // A DBNull or other non-string initial session number becomes null through the as-cast
            // and then "".
            string sessionNumber = getInitialSessionNumber(dataRow) as string ?? "";
            string terminalSessionNumber = dataRow["SessionNumber"] is DBNull ? "" : (dataRow["SessionNumber"] as string);
            // Under the MonitoringPayments filter the terminal's own session number is matched;
            // otherwise the initial session number is used.
            string sessionNum = PaymentFilter == PaymentFilter.MonitoringPayments ? terminalSessionNumber : sessionNumber;
            string terminalId = dataRow["TerminalID"].ToString();

            // Gives the filtered notes the two columns, Note and Number, that are copied from
            // dtNotes and handed to ConvertNotesToString.
            DataTable dtAllNotesAllPayment = new DataTable();

            dtAllNotesAllPayment.Columns.Add("Note", typeof(string));
            dtAllNotesAllPayment.Columns.Add("Number", typeof(string));

            foreach (DataRow row1 in dtNotes.Select())
            {
                string sNum = row1["InitialSessionNumber"].ToString();

                // Both keys are compared as exact, case-sensitive strings, so a note row matches
                // only when its TerminalID and InitialSessionNumber text equal the payment's.
                if (row1["TerminalID"].ToString().Equals(terminalId) && sNum.Equals(sessionNum))
                {
                    dtAllNotesAllPayment.Rows.Add(new object[] { row1["Note"], row1["Number"]});
                }
            }

            List<string> notesAllList;
            double amount;

            // The currency is fixed to RUB here; amount receives the total that ConvertNoteData
            // formats next to the notes list.
            notesAllList = ConvertNotesToString(dtAllNotesAllPayment, "RUB", out amount);

            // The formatted resource text is split on ';' so that each part becomes a separate
            // line of the text box.
            noteDataTextBox.Lines = String.Format(Properties.Resources.TerminalsMonitoringTab_NoteDetails, MonitoringTools.ConvertNoteData(notesAllList, amount, "RUB")).Split(';');
        }
        /// <summary>
        /// Sends the terminal IDs and session numbers of all selected rows in parallel,
        /// space-separated lists. For example, rows (10, A) and (12, B) give " 10 12" and " A B",
        /// so positions in the two strings correspond.
        /// </summary>
        private void getPaymentStatistic()
        {
            StringBuilder sbTerminalId = new StringBuilder();
            StringBuilder sbSessionNumber = new StringBuilder();

            foreach (Row row in dataTable.SelectedItems)
            {
                DataRow dataRow = (DataRow)row.Tag;

                string sessionNumber = getInitialSessionNumber(dataRow) as string ?? "";
			    string terminalSessionNumber = dataRow["SessionNumber"] is DBNull ? "" : (dataRow["SessionNumber"] as string);
			    string sessionNum = PaymentFilter == PaymentFilter.MonitoringPayments ? terminalSessionNumber : sessionNumber;
                string terminalId = dataRow["TerminalID"].ToString();

                sbSessionNumber.AppendFormat(" {0}", sessionNum);
                sbTerminalId.AppendFormat(" {0}", terminalId);
            }

            // A single remote call returns all notes as a string, which Tools.DataTableFromString
            // turns into a table.
            string result1C = RemoteServiceProvider.Bridge.GetPaymentsNotesAll(RemoteServiceProvider.ClientId, sbTerminalId.ToString(), sbSessionNumber.ToString());

            dtNotesAllPayment = Tools.DataTableFromString(result1C);
            
            List<string> notesAllList;
            double amount;

            notesAllList = ConvertNotesToString(dtNotesAllPayment, "RUB", out amount);
            // The field table's rows are emptied right after conversion, so it holds no rows once
            // the text box is filled.
            dtNotesAllPayment.Clear();
            noteDataTextBox.Lines = String.Format(Properties.Resources.TerminalsMonitoringTab_NoteDetails, MonitoringTools.ConvertNoteData(notesAllList, amount, "RUB")).Split(';');
        }

        /// <summary>
        /// Produces one line per row, ending in \r\n, with 13 fields separated by delimiter:
        /// terminal name, terminal id, both dates, params, operator, AmountAll, Amount, payback,
        /// status, error code, initial session and session. DBNull values become empty fields.
        /// </summary>
        private string getPaymentsText(IEnumerable<Row> rows, string delimiter)
        {
            StringBuilder s = new StringBuilder();
            // Any exception ends the loop, and the text built up to that point is returned.
            try
            {
                foreach (Row row in rows)
                {
                    DataRow dataRow = (DataRow)row.Tag;

                    s.Append((dataRow["TerminalName"] is DBNull ? "" : dataRow["TerminalName"].ToString()) + delimiter);
                    s.Append((dataRow["TerminalId"] is DBNull ? "" : dataRow["TerminalId"].ToString()) + delimiter);
                    s.Append((dataRow["InitializeDateTime"] is DBNull ? "" : dataRow["InitializeDateTime"].ToString()) + delimiter);
                    s.Append((dataRow["PaymentDateTime"] is DBNull ? "" : dataRow["PaymentDateTime"].ToString()) + delimiter);
                    // Line breaks inside Params become the two characters \n, so each payment
                    // stays on one output line. \r\n is replaced first so that it yields a single
                    // \n marker.
                    s.Append((dataRow["Params"] is DBNull ? "" : dataRow["Params"].ToString().Replace("\r\n", "\\n").Replace("\n", "\\n")) + delimiter);
                    s.Append((dataRow["OperatorName"] is DBNull ? "" : dataRow["OperatorName"].ToString()) + delimiter);
                    // Amount is written only when AmountAll is present. Otherwise two delimiters
                    // keep the field count at 13; with ";" an empty pair reads ";;".
                    if (!(dataRow["AmountAll"] is DBNull))
                    {
                        // Invariant culture always writes a '.' decimal separator, whatever the
                        // client's regional settings.
                        s.Append(dataRow["AmountAll"].OtoF().ToString(CultureInfo.InvariantCulture) + delimiter);
                        if (!(dataRow["Amount"] is DBNull))
                        {
                            s.Append(dataRow["Amount"].OtoF().ToString(CultureInfo.InvariantCulture));
                        }
                        s.Append(delimiter);
                    }
                    else
                    {
                        s.Append(delimiter + delimiter);
                    }
                    s.Append((dataRow["PaybackAmount"] is DBNull ? "" : dataRow["PaybackAmount"].OtoF().ToString(CultureInfo.InvariantCulture)) + delimiter);
                    s.Append((dataRow["StatusID"] is DBNull ? "" : dataRow["StatusID"].ToString()) + delimiter);
                    s.Append((dataRow["ErrorCode"] is DBNull ? "" : dataRow["ErrorCode"].ToString()) + delimiter);
                    // Both session numbers are wrapped in single quotes.
                    s.Append(@"'" + (getInitialSessionNumber(dataRow) is DBNull ? "" : getInitialSessionNumber(dataRow).ToString()) + @"'" + delimiter);
                    s.Append(@"'" + (dataRow["SessionNumber"] is DBNull ? "" : dataRow["SessionNumber"].ToString()) + @"'" + "\r\n");
                }

            }
            catch
            {

            }

            return s.ToString();
        }

        /// <summary>
        /// Returns a prefixed pattern only while the search box is enabled and the combo is at
        /// index 2 or 3. For example, index 3 with text "abc" gives "!OPERATOR!=abc". Any other
        /// index, or a disabled box, gives "".
        /// </summary>
        private string getSearchPattern()
        {
            if (accountSearchTextBox.Enabled)
            {
                if (paymentSearchComboBox.SelectedIndex == 2)
                {
                    return "!PARAMS!=" + accountSearchTextBox.Text;
                }
                if (paymentSearchComboBox.SelectedIndex == 3)
                {
                    return "!OPERATOR!=" + accountSearchTextBox.Text;
                }
            }
            return "";
        }

        /// <summary>
        /// Получить цвет для ячейки статуса
        /// </summary>
        /// <param name="status">Значение ячейки</param>
        /// <param name="errorCode">Код ошибки</param>
        /// <returns></returns>
        private Color getStatusColor(int status, int errorCode)
        {
            // Each color is the table background with fixed amounts taken off its channels; a
            // white background (255,255,255) gives (205,205,255) here. Color.FromArgb throws
            // ArgumentException for a channel outside 0–255. The background therefore needs R of
            // at least 127, G of at least 140 and B of at least 120 for every line to succeed.
            Color transRowBackColor = Color.FromArgb(dataTable.BackColor.R - 50, dataTable.BackColor.G - 50, dataTable.BackColor.B);

            Color preautorizationBlockedColor = Color.FromArgb(dataTable.BackColor.R, dataTable.BackColor.G - 80, dataTable.BackColor.B - 80);

            Color preprocStartedColor = Color.FromArgb(dataTable.BackColor.R, dataTable.BackColor.G - 25, dataTable.BackColor.B);

            Color paymentWasCanceledBack = Color.FromArgb(dataTable.BackColor.R - 50, dataTable.BackColor.G - 50, dataTable.BackColor.B - 100);

            Color errorBackColor = Color.FromArgb(dataTable.BackColor.R, dataTable.BackColor.G, dataTable.BackColor.B - 35);

            Color preprocOKColor = Color.FromArgb(dataTable.BackColor.R - 25, dataTable.BackColor.G, dataTable.BackColor.B - 25);

            Color markedAsError = Color.FromArgb(dataTable.BackColor.R - 50, dataTable.BackColor.G, dataTable.BackColor.B - 120);

            Color monitOkBackColor = Color.FromArgb(dataTable.BackColor.R - 75, dataTable.BackColor.G, dataTable.BackColor.B - 75);

            Color paymentResurrectedColor = Color.FromArgb(dataTable.BackColor.R - 25, dataTable.BackColor.G - 15, dataTable.BackColor.B);

            Color paymentAlreadyCanceledColor = Color.FromArgb(dataTable.BackColor.R - 35, dataTable.BackColor.G - 35, dataTable.BackColor.B - 35);

            Color RegistryUpload = Color.FromArgb(dataTable.BackColor.R - 127, dataTable.BackColor.G, dataTable.BackColor.B);

            Color paymentPreapanov = Color.FromArgb(dataTable.BackColor.R, dataTable.BackColor.G - 50, dataTable.BackColor.B - 50);

            // Only this red channel is raised, so Math.Min caps it at 255.
            Color paymentBlocked222 = Color.FromArgb(Math.Min(255, dataTable.BackColor.R + 15), dataTable.BackColor.G - 140, dataTable.BackColor.B - 60);

            // This is the single absolute color; it does not follow the table background.
            Color paymentPartiallyPaid = Color.FromArgb(50, 255, 50);

            // Status 0 is split by error code: 0 gives the resurrected color, any other code gives
            // the error color.
            switch (status)
            {
                case 0:
                    if (errorCode == 0)
                    {
                        return paymentResurrectedColor;
                    }
                    return errorBackColor;
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 103:
                case 104:
                case 109:
                    return errorBackColor;
                case 7:
                    return preprocOKColor;
                case 101:
                    return preautorizationBlockedColor;
                case 105:
                    return transRowBackColor;
                case 106:
                    return paymentWasCanceledBack;
                case 107:
                case 108:
                    return monitOkBackColor;
                case 111:
                    return Color.LightGray;
                case 112:
                    return markedAsError;
                // C# requires distinct case labels, so PaymentStatus.DelayedPayment cannot equal
                // any other listed number; it shares its color with 116.
                case (int)PaymentStatus.DelayedPayment:
                case 116:
                    return RegistryUpload;
                case 120:
                    return paymentPreapanov;
                case 121:
                case 122:
                    return paymentBlocked222;
                case 123:
                    return paymentPartiallyPaid;
                case 200:
                case 201:
                    return paymentAlreadyCanceledColor;
            }
            // Any status not listed above falls through to this color.
            return preprocStartedColor;
        }

        public string GetVisibleColumnName(int col)
        {
            // Maps a column index to the name stored in the table's ColumnsNameMap.
            return dataTable.ColumnsNameMap[col];
        }

        public string GetVisibleColumnText(int col)
        {
            // Hidden columns return null, so callers can tell them apart from a column with empty
            // header text.
            if (dataTable.ColumnModel.Columns[col].Visible)
            {
                return GetColumnText(col);
            }
            return null;
        }

        /// <summary>
        /// Нажатие кнопки фильтра по дате
        /// </summary>
        private void goFilterButton_Click(object sender, EventArgs e)
        {
            // The button only reloads the table.
            UpdateTable();
        }

        /// <summary>
        /// Вторичное подтверждение проведения карты
        /// </summary>
        private void handBillingButton_Click(object sender, EventArgs e)
        {
            // The OK handler is attached before Reset fills the title and text. The resources hold
            // the literal characters \r\n, which are replaced with real line breaks.
            warningGag.OK = handbillWarning_Yes;
            warningGag.Reset(Properties.Resources.PaymentsViewTab_ConfirmManualMakingResurrectionTitle.Replace("\\r\\n", "\r\n"),
                
                Properties.Resources.PaymentsViewTab_ConfirmManualMakingResurrection.Replace("\\r\\n", "\r\n"),
                
                WarningGag.WarningImageType.Warning);
            // Adding the panel to the side bar and bringing it to front lays it over the existing
            // controls until a handler removes it.
            sideBarSplitContainer.Panel1.Controls.Add(warningGag);
            warningGag.BringToFront();
        }

        /// <summary>
        /// Пользователь подтвердил доп. подтверждение проведения карты
        /// </summary>
        private void handbillWarning_Yes(object sender, EventArgs e)
        {
            // The panel is removed before the Handbill transaction starts.
            sideBarSplitContainer.Panel1.Controls.Remove(warningGag);
            transType = transactionType.Handbill;
            RunTransaction();
        }

        private void importResultMessageGag_OK(object sender, EventArgs e)
        {
            sideBarSplitContainer.Panel1.Controls.Remove(importResultMessageGag);
            // After the import result is acknowledged, a TableUpdate transaction runs.
            transType = transactionType.TableUpdate;
            RunTransaction();
        }

        /// <summary>
        /// Shows how many payments the file held and how many of them were not imported.
        /// </summary>
        private void showImportResult(int count, int notImported)
        {
            // count and notImported are passed as the two format arguments of the message
            // resource.
            importResultMessageGag.HeaderText = Properties.Resources.PaymentsViewTab_ImportPaymentResultTitle;
            importResultMessageGag.MessageText = String.Format(
                Properties.Resources.PaymentsViewTab_ImportPaymentResultMessage.Replace("\\r\\n", "\r\n"), count, notImported);
            BringGag(importResultMessageGag);
        }

        /// <summary>
        /// Walks column indices from 1 up to GetColumnsCount() - 1, casting each to columnType so
        /// that Number and both date columns are skipped. Each filter entry uses the index as a
        /// string key and the column text as its caption.
        /// </summary>
        private void initExtendedFilter(ExtendedFilterControl filterControl)
        {
            filterControl.Dock = DockStyle.Fill;
            List<columnType> colsWithoutFilter = new List<columnType>() { columnType.Number, columnType.InitializeDateTime, columnType.PaymentDateTime };
            for (int i = 1; i < GetColumnsCount(); i++)
            {
                // Visible columns are offered; index 31 is offered even while hidden.
                if (!colsWithoutFilter.Contains((columnType)i))
                {
                    if (dataTable.ColumnModel.Columns[i].Visible)
                    {
                        filterControl.AddFilterColumn(i.ToString(), GetColumnText(i));
                    }
                    else if (i == 31)
                    {
                        filterControl.AddFilterColumn(i.ToString(), GetColumnText(i));
                    }
                }
            }
        }

        /// <summary>
        /// Every row counts under PreprocessingPayments. Under MonitoringAndPreproc, only rows
        /// absent from monitoringRowList count, and under any other filter none do.
        /// </summary>
        private bool isPreprocRow(DataRow dataRow)
        {
            return PaymentFilter == Elvilix.PaymentProcessing.MonitoringClient.PaymentFilter.PreprocessingPayments || (PaymentFilter == Elvilix.PaymentProcessing.MonitoringClient.PaymentFilter.MonitoringAndPreproc && !monitoringRowList.Contains(dataRow));
        }

        /// <summary>
        /// Counts the selected rows that can be resurrected and collects their account numbers. It
        /// then prepares the question text and an optional whitelist checkbox, and shows the
        /// confirmation panel.
        /// </summary>
        private void massResurrectButton_Click(object sender, EventArgs e)
        {
            int rowsCount = 0;
            int cardsCount = 0;

            List<PaymentStruct> pAccountsList = new List<PaymentStruct>();
            
            foreach (Row row in dataTable.SelectedItems)
            {
                DataRow dataRow = (DataRow)row.Tag;
                // Rows missing an initial session number, Params, TerminalID or StatusID are
                // skipped and not counted.
                if (getInitialSessionNumber(dataRow) is DBNull || dataRow["Params"] is DBNull || dataRow["TerminalID"] is DBNull || dataRow["StatusID"] is DBNull)
                {
                    continue;
                }

                int statusID = (int)dataRow["StatusID"];

                // Eligible statuses are below 7, 100–104, DelayedPayment, 116 and 120–122; for
                // example 7 or 105 is skipped.
                if (!(statusID >= 100 && statusID <= 104 || statusID < 7 || statusID == (int)PaymentStatus.DelayedPayment || statusID == 116 || statusID == 120 || statusID == 121 || statusID == 122))
                {
                    continue;
                }

                PaymentFlags pFlags = (PaymentFlags)dataRow["Flags"];

                // Rows with the HandbillPayment flag are counted separately as cards, and they are
                // also included in rowsCount.
                if ((pFlags & PaymentFlags.HandbillPayment) != 0)
                {
                    cardsCount++;
                }
                rowsCount++;

                // Params is split on the two characters \n into key/value pairs. Only rows with a
                // Number key and an operator id are added to the whitelist check.
                StringList list = new StringList(dataRow["Params"] as string, @"\n");
                if (list.ContainsKey("Number") && !(dataRow["OperatorId"] is DBNull))
                {
                    pAccountsList.Add(new PaymentStruct(list["Number"], (int)dataRow["OperatorID"]));
                }
            }

            // If no selected row qualifies, no confirmation panel is shown.
            if (rowsCount <= 0)
            {
                return;
            }
            
            string cardMessage = "";
            // Without card permission, card rows are taken out of the count. For example, 5
            // eligible rows including 2 cards are reported as 3; with permission, a card line is
            // put before the question and 5 is shown.
            if (cardsCount != 0 && RemoteServiceProvider.CanResurrectCard)
            {
                cardMessage = String.Format(Properties.Resources.PaymentsViewTab_CardMessage.Replace("\\r\\n", "\r\n"), cardsCount);
            }
            else
            {
                rowsCount -= cardsCount;
            }

            proceedMassResurrectionGag.QuestionText = cardMessage + String.Format(Properties.Resources.PaymentsViewTab_ProceedMassResurrection, rowsCount);

            // Makes one remote lookup per collected account. If any number has no whitelist entry,
            // the checkbox text is set; otherwise the panel is reset. Without the permission, the
            // panel is left as it was.
            if (RemoteServiceProvider.CanModifyPhoneWhiteList)
            {
                bool hasNoWhiteListNumbers = false;

                foreach (PaymentStruct pp in pAccountsList)
                {
                    DataTable addInfo = Tools.DataTableFromString(RemoteServiceProvider.Bridge.GetPhoneWhiteListItem(RemoteServiceProvider.ClientId, pp.OperatorId, pp.Number));

                    if (addInfo.Rows.Count == 0)
                    {
                        hasNoWhiteListNumbers = true;
                    }
                }

                if (hasNoWhiteListNumbers)
                {
                    proceedMassResurrectionGag.CheckBoxText = Properties.Resources.massResurrect_AddNumberToWhiteListText;
                }
                else
                {
                    proceedMassResurrectionGag.ResetToDefault();
                }
            }

            sideBarSplitContainer.Panel1.Controls.Add(proceedMassResurrectionGag);
            proceedMassResurrectionGag.BringToFront();
        }

        /// <summary>
        /// Resetting on cancel keeps a checkbox set in this run from appearing the next time the
        /// panel opens.
        /// </summary>
        private void massResurrection_No(object sender, EventArgs e)
        {
            sideBarSplitContainer.Panel1.Controls.Remove(proceedMassResurrectionGag);
            proceedMassResurrectionGag.ResetToDefault();
        }

        /// <summary>
        /// The panel is removed before the MassResurrectPayments transaction starts.
        /// </summary>
        private void massResurrection_Yes(object sender, EventArgs e)
        {
            sideBarSplitContainer.Panel1.Controls.Remove(proceedMassResurrectionGag);
            transType = transactionType.MassResurrectPayments;
            RunTransaction();
        }

        private void newPaymentButton_Click(object sender, EventArgs e)
        {
            // Continues only when creating payments is allowed, exactly one terminal is filtered,
            // and the filter includes preprocessing payments.
            if (!RemoteServiceProvider.AllowCreatePayments 
                || filteredTerminals.Length != 1 
                || (PaymentFilter != Elvilix.PaymentProcessing.MonitoringClient.PaymentFilter.PreprocessingPayments 
                    && PaymentFilter != Elvilix.PaymentProcessing.MonitoringClient.PaymentFilter.MonitoringAndPreproc))
            {
                return;
            }
            
            // Clears any original payment, flags and currency left from an earlier resurrection,
            // then loads the control for the single filtered terminal.
            resurrectPaymentControl.SetOriginalPayment(null);
            resurrectPaymentControl.Flags = 0;
            resurrectPaymentControl.Currency = null;
            resurrectPaymentControl.UpdateTable(filteredTerminals[0], "", "", true, 0, 0);
            bottomMostPanel.Controls.Add(resurrectPaymentControl);
            resurrectPaymentControl.BringToFront();
            // The control is unblocked only after it has been added and brought to front.
            resurrectPaymentControl.Blocked = false;
        }
        
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // These action buttons start disabled.
            btnDeletePayments.Enabled = false;
            btnDeletePaymentsPS.Enabled = false;
            btnRefund.Enabled = false;
            btnResurrectPayment.Enabled = false;
            btnMassResurrect.Enabled = false;
            btnHandBilling.Enabled = false;
            btnExportAll.Enabled = false;
            // The HandbillProc values are cast to Features.Feature before the feature check.
            bool importPaymentsAllowed = RemoteServiceProvider.FeatureIsAllowed((Features.Feature)HandbillProc.Import);
            // The non-short-circuit | evaluates both feature checks. The import buttons show if
            // either Confirm or Import is allowed, while registry import below needs Import.
            importPaymentsSeparator.Visible = RemoteServiceProvider.FeatureIsAllowed((Features.Feature) HandbillProc.Confirm) | importPaymentsAllowed;
            btnImportPayments.Visible = RemoteServiceProvider.FeatureIsAllowed((Features.Feature)HandbillProc.Confirm) | importPaymentsAllowed;
            btnConfirmImportedPayments.Visible = RemoteServiceProvider.FeatureIsAllowed((Features.Feature)HandbillProc.Confirm) | importPaymentsAllowed;
            btnImportRegistry.Visible = importPaymentsAllowed;
            btnClaims.Visible = RemoteServiceProvider.FeatureIsAllowed(Features.Feature.RefundCard);
            // The return button is both enabled and visible only when ReturnInSum is allowed and
            // the filter is PreprocessingPayments.
            btnReturn.Enabled = btnReturn.Visible = RemoteServiceProvider.FeatureIsAllowed(Features.Feature.ReturnInSum) && PaymentFilter == Elvilix.PaymentProcessing.MonitoringClient.PaymentFilter.PreprocessingPayments;
        }
    }
}
