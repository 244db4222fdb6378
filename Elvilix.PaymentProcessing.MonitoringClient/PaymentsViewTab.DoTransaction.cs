/*
 * Runs the background work behind the payments view tab. DoTransaction switches on the pending
 * transaction type and gathers the selected grid rows into small TerminalID/SessionNumber tables.
 * It sends those tables to the remote service as commands, then jumps to the PaymentConfirmation
 * step, which reloads the payments table from the server or from an import cache. In the merged
 * monitoring-and-preprocessing view, that reload runs two queries and joins them. The resulting
 * monitoringRowList and MonitoringSessionNumber column decide how every action routes a row and
 * which session number getInitialSessionNumber returns. The other methods export grid rows to a
 * tab-separated file, edit the extended filter, fill note cells and widen the date range to whole
 * days.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using ComponentFactory.Krypton.Toolkit;
using XPTable.Editors;
using XPTable.Events;
using XPTable.Models;
using Elvilix.PaymentProcessing.Common;
using Elvilix.PaymentProcessing.Common.Internal;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public partial class PaymentsViewTab : AsyncTransactionControl
    {
        #region Methods

        /// <summary>
        /// Does the work for the current transType. Each action case builds its command tables and
        /// then uses goto case to continue into PaymentConfirmation, so an action is followed by a
        /// refresh of tableCache. UpdateValidatorErrors breaks out directly, and a type with no
        /// case throws. Because transType still holds the action when the refresh step runs, that
        /// step can tell a refresh after an action from a plain PaymentConfirmation.
        /// </summary>
        protected override void DoTransaction()
        {
            switch (transType)
            {
                #region TableUpdate

                // Rebuilds gatewayList from the server's gateways table before the refresh. The
                // dictionary is cleared first so gateways no longer returned disappear, a later
                // row with the same GatewayID overwrites an earlier one, and a DBNull Name becomes
                // null through the as cast.
                case transactionType.TableUpdate:
                    {
                        DataTable dt =
                            Tools.DataTableFromString(RemoteServiceProvider.Bridge.GetGatewaysTable(
                                RemoteServiceProvider.ClientId));
                        gatewayList.Clear();
                        foreach (DataRow dataRow in dt.Rows)
                        {
                            gatewayList[(int) dataRow["GatewayID"]] = dataRow["Name"] as string;
                        }
                    }
                    goto case transactionType.PaymentConfirmation;

                #endregion

                #region CancelPayment

                case transactionType.CancelPayment:
                    {
                        // Two tables with the same TerminalID/SessionNumber layout: one for rows
                        // handed to the payment error routine, one for rows cancelled through the
                        // monitoring command.
                        DataTable emitPaymentError = new DataTable();
                        emitPaymentError.Columns.Add("TerminalID", typeof (int));
                        emitPaymentError.Columns.Add("SessionNumber", typeof (string));
                        DataTable cancelFromMonitor = new DataTable();
                        cancelFromMonitor.Columns.Add("TerminalID", typeof (int));
                        cancelFromMonitor.Columns.Add("SessionNumber", typeof (string));
                        foreach (Row row in dataTable.SelectedItems)
                        {
                            var dataRow = (DataRow) row.Tag;
                            // Rows with no session number are skipped because every command row
                            // needs one; getInitialSessionNumber gives the monitoring number for
                            // rows appended from the monitoring query.
                            if ((getInitialSessionNumber(dataRow) is DBNull)) continue;
                            // A missing StatusID counts as 0, which falls inside the accepted
                            // range below 7.
                            int status = 0;
                            if (!(dataRow["StatusID"] is DBNull))
                                status = (int) dataRow["StatusID"];
                            // Only status below 7, or exactly 115 or 116, is cancelled; other
                            // selected rows are ignored without notice.
                            if ((status < 7)
                                || (status == 115)
                                || (status == 116))
                            {
                                int terminalId = (int) dataRow["TerminalID"];
                                var initialSessionNumber =
                                    (string) getInitialSessionNumber(dataRow);
                                // Rows under the monitoring filter, or monitoring rows in the
                                // merged view, go to the CancelPayment command; all other accepted
                                // rows go to the payment error routine command.
                                if ((PaymentFilter == PaymentFilter.MonitoringPayments) ||
                                    ((PaymentFilter == PaymentFilter.MonitoringAndPreproc) &&
                                     (monitoringRowList.Contains(dataRow))))
                                    cancelFromMonitor.Rows.Add(terminalId, initialSessionNumber);
                                else
                                    emitPaymentError.Rows.Add(terminalId, initialSessionNumber);
                            }
                        }
                        // Each command is sent only when its table has rows, so a selection with
                        // nothing eligible sends nothing.
                        if (emitPaymentError.Rows.Count > 0)
                            RemoteServiceProvider.AddCommand(RemoteServiceProvider.ClientId,
                                CommandId.InvokePaymentErrorProcessRoutine, emitPaymentError);
                        if (cancelFromMonitor.Rows.Count > 0)
                            RemoteServiceProvider.AddCommand(RemoteServiceProvider.ClientId, CommandId.CancelPayment,
                                cancelFromMonitor);
                    }
                    goto case transactionType.PaymentConfirmation;

                #endregion

                #region CacnelPaymentPs

                // CancelPaymentPs and ClaimsPayments share one two-column table and differ only in
                // the row test and in the command chosen after the loop.
                case transactionType.CancelPaymentPs:
                case transactionType.ClaimsPayments:
                {
                    DataTable cancelPayment = new DataTable();
                    cancelPayment.Columns.Add("TerminalID", typeof (int));
                    cancelPayment.Columns.Add("SessionNumber", typeof (string));
                    foreach (Row row in dataTable.SelectedItems)
                    {
                        var dataRow = (DataRow) row.Tag;

                        if ((getInitialSessionNumber(dataRow) is DBNull)) continue;
                        int status = 0;
                        if (!(dataRow["StatusID"] is DBNull))
                            status = (int) dataRow["StatusID"];

                        if (transType == transactionType.CancelPaymentPs)
                        {
                            // A DBNull GatewayId is read as 0 for the list check below.
                            int gatewayId = 0;
                            if (!(dataRow["GatewayId"] is DBNull)) gatewayId = (int) dataRow["GatewayId"];

                            // A row is kept only when its status is 7, 108 or 112 and its gateway
                            // is in InterfaceSettings.CancelPSlist. For example, status 108 on
                            // gateway 0 passes only if 0 is in that list, and status 100 never
                            // passes.
                            if ((status != 7)
                                && (status != 108)
                                && (status != 112)
                                || (!InterfaceSettings.CancelPSlist.Contains(gatewayId)))
                                continue;
                            int terminalId = (int) dataRow["TerminalID"];
                            var initialSessionNumber = (string) getInitialSessionNumber(dataRow);

                            // In the merged view, monitoring rows are left out of this command.
                            if ((PaymentFilter == PaymentFilter.MonitoringAndPreproc) &&
                                (monitoringRowList.Contains(dataRow)))
                                continue;

                            cancelPayment.Rows.Add(terminalId, initialSessionNumber);
                        }
                        else if ((transType == transactionType.ClaimsPayments) &&
                                 (isPreprocRow(dataRow)))
                        {
                            // Claims take preprocessing rows only, with status below 7, 100 to
                            // 104, 107, 108, 110, 120 or 122.
                            if ((status < 7)
                                || ((status >= 100) && (status <= 104)) || (status == 107) || (status == 108) ||
                                (status == 110)
                                || (status == 120) || (status == 122))
                                cancelPayment.Rows.Add((int) dataRow["TerminalID"],
                                    getInitialSessionNumber(dataRow) as string);
                        }
                    }
                    {
                        // The command follows transType, and the table is sent only when
                        // non-empty.
                        CommandId command = CommandId.CancelPaymentPs;
                        if (transType == transactionType.ClaimsPayments)
                            command = CommandId.ClaimPayment;
                        if (cancelPayment.Rows.Count > 0)
                            RemoteServiceProvider.AddCommand(RemoteServiceProvider.ClientId, command, cancelPayment);
                    }
                    goto case transactionType.PaymentConfirmation;
                }

                #endregion

                #region Handbill

                case transactionType.MassResurrectPayments:
                case transactionType.Handbill:
                case transactionType.Refund:
                    {
                        // MassResurrectPayments, Handbill and Refund share this case: each
                        // accepted row goes to a preprocessing table or a monitoring table, and
                        // each table is later sent with its own command.
                        var preprocPayment = new DataTable();
                        preprocPayment.Columns.Add("TerminalID", typeof (int));
                        preprocPayment.Columns.Add("SessionNumber", typeof (string));
                        preprocPayment.Columns.Add("Amount", typeof (double));
                        // Only resurrection adds Params and Flags columns, so rows added for it
                        // carry five values while Handbill and Refund rows carry three.
                        if (transType == transactionType.MassResurrectPayments)
                        {
                            preprocPayment.Columns.Add("Params", typeof (string));
                            preprocPayment.Columns.Add("Flags", typeof (int));
                        }
                        var monitoringPayment = new DataTable();
                        monitoringPayment.Columns.Add("TerminalID", typeof (int));
                        monitoringPayment.Columns.Add("SessionNumber", typeof (string));
                        monitoringPayment.Columns.Add("Amount", typeof (double));
                        if (transType == transactionType.MassResurrectPayments)
                        {
                            monitoringPayment.Columns.Add("Params", typeof (string));
                            monitoringPayment.Columns.Add("Flags", typeof (int));
                        }
                        // Phone number and operator pairs collected for the white list, sent after
                        // the loop.
                        var operList = new List<PaymentStruct>();
                        foreach (Row row in dataTable.SelectedItems)
                        {
                            var dataRow = (DataRow) row.Tag;
                            // Rows lacking a session number, Params, TerminalID or StatusID are
                            // skipped before any cast reads them.
                            if ((getInitialSessionNumber(dataRow) is DBNull)
                                || (dataRow["Params"] is DBNull) || (dataRow["TerminalID"] is DBNull) ||
                                (dataRow["StatusID"] is DBNull))
                                continue;
                            var status = (int) dataRow["StatusID"];
                            // This local holds the row's SessionNumber, with DBNull read as an
                            // empty string; only the Handbill status test uses it.
                            var initialSessionNumber =
                                Tools.IsDbNull(dataRow["SessionNumber"], "").ToString();

                            if (transType == transactionType.Handbill)
                            {
                                if (isPreprocRow(dataRow))
                                {
                                    // Preprocessing rows with status 100 to 102, 110, 115, 116 or
                                    // 121, or status 0 with an empty SessionNumber, go to the
                                    // preprocessing table and the row is done. A preprocessing row
                                    // failing this test still reaches the monitoring test below.
                                    if ((status >= 100) && (status <= 102) || (status == 110) ||
                                        ((status == 0)
                                         && (initialSessionNumber == ""))
                                        || (status == 121) || (status == 115) || (status == 116))
                                    {
                                        preprocPayment.Rows.Add((int) dataRow["TerminalID"],
                                            getInitialSessionNumber(dataRow) as string, (double) dataRow["Amount"]);
                                        continue;
                                    }
                                }
                                // Monitoring rows (the monitoring filter, or monitoring rows in
                                // the merged view) are added only in status 100 to 102.
                                if (
                                    ((PaymentFilter == PaymentFilter.MonitoringPayments) ||
                                     ((PaymentFilter == PaymentFilter.MonitoringAndPreproc) &&
                                      (monitoringRowList.Contains(dataRow)))) &&
                                    ((status >= 100) && (status <= 102)))
                                {
                                    monitoringPayment.Rows.Add((int) dataRow["TerminalID"],
                                        getInitialSessionNumber(dataRow) as string, (double) dataRow["Amount"]);
                                }
                            }
                            else if (transType == transactionType.Refund)
                            {
                                // Refund routes by row kind alone, with no status test.
                                if (isPreprocRow(dataRow))
                                {
                                    preprocPayment.Rows.Add((int) dataRow["TerminalID"],
                                        getInitialSessionNumber(dataRow) as string, (double) dataRow["Amount"]);
                                }
                                else
                                {
                                    monitoringPayment.Rows.Add((int) dataRow["TerminalID"],
                                        getInitialSessionNumber(dataRow) as string, (double) dataRow["Amount"]);
                                }
                            }
                            else if (transType == transactionType.Return)
                            {
                                if (isPreprocRow(dataRow))
                                {
                                    preprocPayment.Rows.Add((int) dataRow["TerminalID"],
                                        getInitialSessionNumber(dataRow) as string, (double) dataRow["Amount"]);
                                }
                                else
                                {
                                    monitoringPayment.Rows.Add((int) dataRow["TerminalID"],
                                        getInitialSessionNumber(dataRow) as string, (double) dataRow["Amount"]);
                                }
                            }
                            else
                            {
                                // The remaining type here is resurrection, which accepts status
                                // 100 to 104, below 7, DelayedPayment, 116, 120, 121 or 122, and
                                // sends OriginalAmount rather than Amount.
                                if (((status >= 100) && (status <= 104)) ||
                                    ((status < 7) ||
                                     (status == (int)PaymentStatus.DelayedPayment) || (status == 116) || (status == 120) || (status == 121) ||
                                     (status == 122)))
                                {
                                    // For status below 7, 103 or 104 the Params column is sent
                                    // empty; for other accepted statuses the row's own Params is
                                    // sent. For example, status 103 sends an empty string and
                                    // status 120 sends the stored Params.
                                    bool paramsRequired = ((status < 7) || (status == 103) || (status == 104));
                                    if (isPreprocRow(dataRow))
                                    {
                                        // Preprocessing rows carrying the CardRequest flag are
                                        // left out unless RemoteServiceProvider.CanResurrectCard
                                        // is true.
                                        if (!((((PaymentFlags) dataRow["Flags"] & PaymentFlags.CardRequest) ==
                                               PaymentFlags.CardRequest) &&
                                              (!RemoteServiceProvider.CanResurrectCard)))
                                            preprocPayment.Rows.Add((int) dataRow["TerminalID"],
                                                getInitialSessionNumber(dataRow) as string,
                                                (double) dataRow["OriginalAmount"],
                                                paramsRequired ? "" : dataRow["Params"] as string,
                                                (int) dataRow["Flags"]);
                                    }
                                    else
                                    {
                                        monitoringPayment.Rows.Add((int) dataRow["TerminalID"],
                                            getInitialSessionNumber(dataRow) as string, (double) dataRow["OriginalAmount"],
                                            paramsRequired ? "" : dataRow["Params"] as string, (int) dataRow["Flags"]);
                                    }

                                    // When the white list option is checked, the Number entry from
                                    // Params and the row's OperatorID are collected. Params is
                                    // split on the literal backslash-n pair, the same separator
                                    // the import writes between entries.
                                    if (proceedMassResurrectionGag.AddPhoneToWhiteListChecked)
                                    {
                                        var paramsList = new StringList(dataRow["Params"] as string, "\\n");
                                        if ((paramsList.ContainsKey("Number")) &&
                                            (!(dataRow["OperatorId"] is DBNull)))
                                            operList.Add(new PaymentStruct(paramsList["Number"],
                                                (int) dataRow["OperatorID"]));
                                    }
                                }
                            }
                        }

                        // Each collected pair is sent in its own server call, and the option's
                        // control is reset after each call.
                        foreach (PaymentStruct t in operList)
                        {
                            RemoteServiceProvider.Bridge.AddPhoneWhiteListItem(RemoteServiceProvider.ClientId, t.OperatorId,
                                t.Number);
                            proceedMassResurrectionGag.ResetToDefault();
                        }

                        {
                            // Handbill and Refund map to their own command pairs, and resurrection
                            // takes the default pair. The first command of each pair carries the
                            // preprocessing table, the second the monitoring table.
                            CommandId command, command2;
                            switch (transType)
                            {
                                case transactionType.Handbill:
                                    command = CommandId.HandbillPayment;
                                    command2 = CommandId.HandbillMonitoringPayment;
                                    break;
                                case transactionType.Refund:
                                    command = CommandId.RefundPayment;
                                    command2 = CommandId.RefundMonitoringPayment;
                                    break;
                                default:
                                    command = CommandId.ResurrectPayment;
                                    command2 = CommandId.ResurrectMonitoringPayment;
                                    break;
                            }
                            if (preprocPayment.Rows.Count > 0)
                                RemoteServiceProvider.AddCommand(RemoteServiceProvider.ClientId, command, preprocPayment);
                            if (monitoringPayment.Rows.Count > 0)
                                RemoteServiceProvider.AddCommand(RemoteServiceProvider.ClientId, command2, monitoringPayment);
                        }
                    }
                    goto case transactionType.PaymentConfirmation;

                #endregion

                #region Return

                case transactionType.Return:
                {
                    // Collects preprocessing rows for the ReturnCardPayment command; monitoring
                    // rows are never included.
                    var returnPayment = new DataTable();
                    returnPayment.Columns.Add("TerminalID", typeof (int));
                    returnPayment.Columns.Add("SessionNumber", typeof (string));
                    foreach (Row row in dataTable.SelectedItems)
                    {
                        var dataRow = (DataRow) row.Tag;
                        if ((getInitialSessionNumber(dataRow) is DBNull)) continue;
                        int status = 0;
                        if (!(dataRow["StatusID"] is DBNull))
                            status = (int) dataRow["StatusID"];
                        // A missing PaymentDateTime stays at DateTime.MinValue, which always fails
                        // the 24-hour test below.
                        DateTime tim = DateTime.MinValue;
                        if (!(dataRow["PaymentDateTime"] is DBNull))
                            tim = dataRow.Field<DateTime>("PaymentDateTime");

                            if (isPreprocRow(dataRow))
                            {
                                // Status 100, 102, 110, 115 or 120 is accepted outright; status
                                // 111 only when the payment time is within the last 24 hours of
                                // local time. For example, status 111 paid 30 hours ago is skipped
                                // and paid 5 hours ago is sent.
                                if (new List<int>(new[] {100, 102, 110, 115, 120}).IndexOf(status) < 0)
                                {
                                    if (status != 111)
                                        continue;
                                    if (!(tim > DateTime.Now.AddHours(-24)))
                                        continue;
                                }
                                returnPayment.Rows.Add((int) dataRow["TerminalID"], getInitialSessionNumber(dataRow) as string);
                            }
                    }
                    if (returnPayment.Rows.Count > 0)
                        RemoteServiceProvider.AddCommand(RemoteServiceProvider.ClientId, CommandId.ReturnCardPayment,
                            returnPayment);
                }
                    goto case transactionType.PaymentConfirmation;

                #endregion

                #region AddComment

                case transactionType.AddComment:
                // Sends one comment built from the commentRow and commentText fields directly
                // through the bridge, not as a queued command.
                IMonitoringServices bridge = RemoteServiceProvider.Bridge;
                Client clientId = RemoteServiceProvider.ClientId;

                int sessionFilter;

                    // sessionFilter is 0 under the monitoring filter or for a monitoring row in
                    // the merged view, and 1 under the preprocessing filter or for a preprocessing
                    // row in the merged view.
                    if ((PaymentFilter != PaymentFilter.PreprocessingPayments) &&
                     ((PaymentFilter != PaymentFilter.MonitoringAndPreproc) ||
                      (monitoringRowList.Contains(commentRow))))
                        sessionFilter = 0;
                    else
                        sessionFilter = 1;

                    object obj = commentRow["TerminalID"];

                bridge.AddComment(clientId, 
                    sessionFilter, 
                    (int)obj, 
                    (string)getInitialSessionNumber(commentRow), commentText);
                    
                    goto case transactionType.PaymentConfirmation;

                #endregion

                #region ImportPayments

                case transactionType.ImportPayments:
                {
                    // Loads the import XML into a fresh importTableCache without sending anything.
                    // The following PaymentConfirmation step shows this cache instead of querying
                    // the server.
                    var xDoc = new XmlDocument();
                    // With XmlResolver null, external resources referenced by the document are not
                    // fetched while loading.
                    xDoc.XmlResolver = null;
                    xDoc.Load(importFileName);
                    DataTable operatorTable = Tools.DataTableFromString(
                        RemoteServiceProvider.Bridge.GetOperatorsTable(RemoteServiceProvider.ClientId, 0, -1, new int[0]));
                    // Lookup used to resolve RECEPIENT values to operator names; a repeated
                    // OperatorID keeps the last row.
                    var operatorTableDict = new Dictionary<int, DataRow>();
                    foreach (DataRow row in operatorTable.Rows)
                        operatorTableDict[(int) row["OperatorID"]] = row;
                    importTableCache = CreateTableForPaymentImport();
                    foreach (XmlNode node in xDoc.DocumentElement.ChildNodes)
                    {
                        // The new row stays detached until Rows.Add at the end of the loop body,
                        // so a skipped node leaves nothing in the table.
                        DataRow newRow = importTableCache.NewRow();
                        if (node == null) continue;
                        // Each payment starts as DelayedPayment and drops to status 100 when its
                        // date cannot be parsed or its operator is unknown.
                        int status = (int) PaymentStatus.DelayedPayment;
                        try
                        {
                            // DATETIME must match yyyy-MM-dd HH:mm:ss exactly after trimming; a
                            // missing element throws as well, and both cases land in the catch
                            // instead of stopping the import.
                            newRow[columnType.InitializeDateTime.ToString()] =
                                DateTime.ParseExact(node["DATETIME"].InnerText.Trim(), "yyyy-MM-dd HH:mm:ss",
                                    CultureInfo.InvariantCulture);
                        }
                        catch
                        {
                            status = 100;
                        }
                        newRow["Params"] = string.Empty;
                        // Params is built as name=value entries, each ended by a literal
                        // backslash-n pair, for every name in importPaymentParams present on the
                        // node. For example, names A and B with values 1 and 2 give A=1 and B=2
                        // joined by backslash characters, not newlines.
                        foreach (string param in importPaymentParams)
                        {
                            if (node[param] != null)
                                newRow["Params"] = ((string) newRow["Params"]) +
                                                   string.Format("{0}={1}\\n", param, node[param].InnerText);
                        }
                        // RECEPIENT must be present and an integer; otherwise Int32.Parse throws
                        // and stops the whole import, unlike a bad date.
                        int operatorId = Int32.Parse(node["RECEPIENT"].InnerText);
                        if (operatorTableDict.ContainsKey(operatorId))
                            newRow[columnType.OperatorName.ToString()] = (operatorTableDict[operatorId])["Name"];
                        else
                            status = 100;

                        newRow[columnType.TerminalName.ToString()] = "";
                        newRow["OperatorID"] = operatorId;
                        newRow[columnType.InitialSessionNumber.ToString()] = node["COMMENT"].InnerText;
                        // This default is overwritten below by the computed status.
                        newRow[columnType.StatusId.ToString()] = (int) PaymentStatus.DelayedPayment;
                        newRow["StatusDescription"] = Resources.PaymentsViewTab_DelayedPaymentStatus;
                        newRow[columnType.ErrorCode.ToString()] = 0;
                        newRow["ErrorDescription"] = "OK";
                        newRow[columnType.AmountAll.ToString()] = Tools.OtoF(node["AMOUNTALL"].InnerText);
                        newRow[columnType.Amount.ToString()] = Tools.OtoF(node["AMOUNT"].InnerText);
                        // OriginalAmount copies AMOUNT, so resurrection reads the same value as
                        // the displayed amount.
                        newRow[columnType.OriginalAmount.ToString()] = Tools.OtoF(node["AMOUNT"].InnerText);
                        newRow[columnType.PaybackAmount.ToString()] = 0.0;
                        newRow[columnType.CurrencyName.ToString()] = "";
                        newRow[columnType.SessionNumber.ToString()] = "";
                        newRow[columnType.Comment.ToString()] = node["COMMENT"].InnerText;
                        newRow["Flags"] = (int) PaymentFlags.None;

                        // Applies the computed status over the default above, so rows with a bad
                        // date or unknown operator show status 100.
                        newRow[columnType.StatusId.ToString()] = status;

                        importTableCache.Rows.Add(newRow); //Добавляем платежи в датаблицу из xml файла
                    }
                }
                    goto case transactionType.PaymentConfirmation;

                #endregion

                #region ConfirmImportedPayments

                case transactionType.ConfirmImportedPayments:
                {
                    // Clone copies only the import table's schema, giving an empty table with the
                    // same columns to fill.
                    DataTable noospearent = importTableCache.Clone();
                    // With no selection, every row in the grid model is considered; only rows
                    // still in DelayedPayment status are sent.
                    Row[] list = dataTable.SelectedItems;
                    if (dataTable.SelectedItems.Length == 0)
                        list = dataTable.TableModel.AllRows.ToArray();
                    foreach (Row row in list)
                    {
                        var dataRow = (DataRow) row.Tag;
                        int status = 0;
                        if (!(dataRow["StatusID"] is DBNull))
                            status = (int) dataRow["StatusID"];
                        if (status == (int) PaymentStatus.DelayedPayment)
                        {
                            DataRow newRow = noospearent.Rows.Add(dataRow.ItemArray);
                            // Params is rewritten as recepient={OperatorID}&imported_params={old
                            // Params}. For example, operator 12 with Params A=1 becomes
                            // recepient=12&imported_params=A=1.
                            newRow["Params"] = String.Format("recepient={0}&imported_params={1}", 
                                                            (int)dataRow["OperatorID"], (string)dataRow["Params"]);
                        }
                    }
                    if (noospearent.Rows.Count > 0)
                    {
                        // The command's reply is parsed as the number of payments imported, and a
                        // non-integer reply throws. The second count shown is the difference: 10
                        // sent and 8 imported reports 2.
                        int importCount =
                            Int32.Parse(RemoteServiceProvider.AddCommand(RemoteServiceProvider.ClientId,
                                                                         CommandId.ImportPayments, noospearent));
                        showImportResult(noospearent.Rows.Count, noospearent.Rows.Count - importCount);
                    }
                    // Switching to TableUpdate makes the following refresh query the server
                    // instead of showing importTableCache, and the field keeps this value after
                    // the transaction.
                    transType = transactionType.TableUpdate;
                }
                    goto case transactionType.PaymentConfirmation;

                #endregion

                case transactionType.ImportXlsRegistry:
                {
                    // Reads an XLS registry into a fresh importTableCache for the first filtered
                    // terminal, so filteredTerminals must hold at least one entry.
                    importTableCache = CreateTableForPaymentImport();
                    var importer = new XlsRegistryImport(importFileName, filteredTerminals[0]);
                    importer.Import(importTableCache);
                    // The result message appears only when rows were skipped, with the total
                    // counted as kept plus skipped; for example, 20 kept and 3 skipped report 23
                    // and 3.
                    if (importer.Skipped > 0)
                    {
                        showImportResult(importTableCache.Rows.Count + importer.Skipped, importer.Skipped);
                    }
                }
                goto case transactionType.PaymentConfirmation;

                #region UpdateValidatorErrors

                case transactionType.UpdateValidatorErrors:
                {
                    tableValErrorsDetail.Clear();
                    // Uses the row under the cell recorded in cellMouseEventArgs. The last
                    // argument to GetValidatorErrors is 1 for preprocessing rows and 0 otherwise.
                    var dataRow = (DataRow) cellMouseEventArgs.Cell.Row.Tag;
                    var id = (int) dataRow["TerminalId"];
                    var initialSessionNumber = getInitialSessionNumber(dataRow) as string;
                    string errorDetailXml =
                        RemoteServiceProvider.Bridge.GetValidatorErrors(RemoteServiceProvider.ClientId, id,
                            initialSessionNumber,
                            isPreprocRow(dataRow) ? 1 : 0);
                    tableValErrorsDetail = Tools.DataTableFromString(errorDetailXml);
                    // Breaks instead of going to the refresh, so the payments table is left as it
                    // is.
                    break;
                }

                #endregion

                default:
                    // Any transaction type without a case here is rejected.
                    throw new InvalidOperationException();

                #region PaymentConfirmation

                case transactionType.PaymentConfirmation:
                    // Refresh step reached by every action. Import types display importTableCache,
                    // a transType of PaymentConfirmation itself does nothing, and every other type
                    // queries the server.
                    if ((transType == transactionType.ImportPayments) ||
                        (transType == transactionType.ImportXlsRegistry))
                        tableCache = importTableCache;
                    else
                        if (transType != transactionType.PaymentConfirmation)
                        {
                            // pf adds the criteria filter id to the PaymentFilter value shifted
                            // left by 10, that is, times 1024. For example, criteria id 5 and a
                            // filter value of 3 give 5 + 3072 = 3077. In the merged view, 2048 is
                            // taken off before the first query and 1024 more before the second,
                            // leaving 1029 and then 5.
                            int pf = ((PaymentCriteriaItem) paymentCriteriaBox.SelectedItem).PaymentCriteriaFilterId +
                                     ((int) PaymentFilter << 10);
                            if (PaymentFilter == PaymentFilter.MonitoringAndPreproc)
                                pf -= 2048;
                            // The lock on TableFromCacheLock serializes the server call and the
                            // parse with other code holding that lock.
                            lock (RemoteServiceProvider.TableFromCacheLock)
                            {
                                string tabl = RemoteServiceProvider.Bridge.GetPaymentsTable(RemoteServiceProvider.ClientId,
                                    filteredTerminals, dateFromFilterBox.Value, dateToFilterBox.Value, pf,
                                    getSearchPattern(), timeTypeComboBox.SelectedIndex);
                                tableCache = Tools.DataTableFromString(tabl);
                            }
                            if (PaymentFilter == PaymentFilter.MonitoringAndPreproc)
                            {
                                pf -= 1024;
                                lock (RemoteServiceProvider.TableFromCacheLock)
                                {
                                    string tabl =
                                        RemoteServiceProvider.Bridge.GetPaymentsTable(RemoteServiceProvider.ClientId,
                                            filteredTerminals, dateFromFilterBox.Value, dateToFilterBox.Value, pf,
                                            getSearchPattern(), timeTypeComboBox.SelectedIndex);
                                    tableCache2 = Tools.DataTableFromString(tabl);
                                }
                                // In the merged view, the second query's rows are joined to the
                                // first. crossRowMap links a first-table row to its matched
                                // second-table row, and monitoringRowList records the second-table
                                // rows that had no match and were appended.
                                crossRowMap = new Dictionary<DataRow, DataRow>();
                                monitoringRowList = new List<DataRow>();
                                tableCache.Columns.Add("MonitoringSessionNumber", typeof (String));
                                tableCache2.Columns.Add("MonitoringSessionNumber", typeof (String));
                                // Rows with status 106 on either side take no part in matching,
                                // nor do second-table rows without a SessionNumber. A match needs
                                // the same TerminalID and the first row's InitialSessionNumber
                                // equal to the second row's SessionNumber. The first row then gets
                                // the second row's InitialSessionNumber in
                                // MonitoringSessionNumber.
                                foreach (DataRow row in tableCache.Rows)
                                {
                                    int a = (row["StatusID"] is DBNull) ? 0 : (int) row["StatusID"];
                                    if (a == 106)
                                        continue;
                                    foreach (DataRow row2 in tableCache2.Rows)
                                    {
                                        int b = (row2["StatusID"] is DBNull) ? 0 : (int) row2["StatusID"];
                                        if ((b == 106) || (row2["SessionNumber"] is DBNull)) continue;
                                        if (((int) row["TerminalID"] == (int) row2["TerminalID"]) &&
                                            ((row["InitialSessionNumber"] as string) == (string) row2["SessionNumber"]))
                                        {
                                            row["MonitoringSessionNumber"] = row2["InitialSessionNumber"];
                                            // When a first-table row matches several second-table
                                            // rows, an existing match with status 7 or 0 is kept;
                                            // otherwise the later match replaces it.
                                            if (crossRowMap.ContainsKey(row))
                                                switch ((int) crossRowMap[row]["StatusID"])
                                                {
                                                    case 7:
                                                    case 000:
                                                        continue;
                                                    default:
                                                        crossRowMap[row] = row2;
                                                        break;
                                                }
                                            else
                                                crossRowMap.Add(row, row2);
                                        }
                                    }
                                }
                                // Unmatched second-table rows are appended to tableCache with
                                // their session numbers shifted. Their InitialSessionNumber moves
                                // to MonitoringSessionNumber, their SessionNumber to
                                // InitialSessionNumber, and SessionNumber is blanked, so the grid
                                // key lines up with first-table rows.
                                foreach (DataRow row in tableCache2.Rows.Cast<DataRow>().Where(row => !crossRowMap.ContainsValue(row)))
                                {
                                    DataRow newRow = tableCache.Rows.Add(row.ItemArray);
                                    newRow["MonitoringSessionNumber"] = row["InitialSessionNumber"] as String;
                                    newRow["InitialSessionNumber"] = row["SessionNumber"] as String;
                                    newRow["SessionNumber"] = "";
                                    monitoringRowList.Add(newRow);
                                }
                            }
                            // Note details are reloaded after every server refresh, but not when
                            // an imported table is shown.
                            updateNotesDetails();
                        }

                    break;

                #endregion
            }
        }

        public int GetColumnsCount()
        {
            return dataTable.ColumnModel.Columns.Count;
        }

        public string GetColumnText(int col)
        {
            // Falls back to the tooltip only when the header text is null; an empty header text is
            // returned as it is.
            return dataTable.ColumnModel.Columns[col].Text ?? dataTable.ColumnModel.Columns[col].ToolTipText;
        }

        /// <summary>
        /// Exports every row of the grid model, not just the selection, as tab-separated text. The
        /// title template from resources gets its escaped tab and line-break sequences turned into
        /// real characters and then receives the rows' text as its first argument. The file's
        /// encoding is the code page number stored in resources. Any failure, including a bad code
        /// page, is shown in a message box with the exception text.
        /// </summary>
        private void exportAll_Click(object sender, EventArgs e)
        {
            try
            {
                using (var saveFileDialog = new SaveFileDialog())
                {
                    saveFileDialog.Filter = "Exel book|*.xls";
                    saveFileDialog.FileName = String.Format(Resources.PaymentsViewTab_ExportFileName, DateTime.Now.ToString(" yyyy-MM-dd"));
                    if (saveFileDialog.ShowDialog() != DialogResult.OK)
                        return;
                    // Copies the model's rows into an array, the form getPaymentsText takes.
                    Row[] allitems = new Row[dataTable.TableModel.Rows.Count];
                    for (int i = 0; i < allitems.Length; i++)
                        allitems[i] = dataTable.TableModel.Rows[i];
                    File.WriteAllText(saveFileDialog.FileName,
                        String.Format(Resources.PaymentsViewTab_TitleInExportFile.Replace("\\t", "\t")
                                          .Replace("\\r\\n", "\r\n"), getPaymentsText(allitems, "\t")),
                        Encoding.GetEncoding(Int32.Parse(Resources.PaymentsViewTab_ExportFileEncoding)));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    String.Format(Resources.PaymentsViewTab_WritingToFileError.Replace("\\r\\n", "\r\n"), ex),
                    Resources.PaymentsViewTab_WritingToFileErrorTitle);
            }
        }

        public int[] GetFilteredTerminals()
        {
            // Returns the field's array itself, so a caller changing its elements changes this
            // tab's filter.
            return filteredTerminals;
        }

        /// <summary>
        /// Returns the session number used as the key in commands. It gives MonitoringSessionNumber
        /// for rows appended from the monitoring query in the merged view and InitialSessionNumber
        /// otherwise. The result may be DBNull, which callers test before casting.
        /// </summary>
        private object getInitialSessionNumber(DataRow dataRow)
        {
            if ((PaymentFilter == PaymentFilter.MonitoringAndPreproc) &&
                (monitoringRowList.Contains(dataRow)))
                return dataRow["MonitoringSessionNumber"];
            else return dataRow["InitialSessionNumber"];
        }

        /// <summary>
        /// Writes only the selected rows, with the same title, encoding and error handling as the
        /// full export.
        /// </summary>
        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                using (var saveFileDialog = new SaveFileDialog())
                {
                    saveFileDialog.Filter = "Exel book|*.xls";
                    saveFileDialog.FileName = String.Format(Resources.PaymentsViewTab_ExportFileName, DateTime.Now.ToString(" yyyy-MM-dd"));
                    if (saveFileDialog.ShowDialog() != DialogResult.OK)
                        return;
                    File.WriteAllText(saveFileDialog.FileName,
                        String.Format(Resources.PaymentsViewTab_TitleInExportFile.Replace("\\t", "\t")
                                          .Replace("\\r\\n", "\r\n"),
                            getPaymentsText(dataTable.SelectedItems, "\t")),
                        Encoding.GetEncoding(Int32.Parse(Resources.PaymentsViewTab_ExportFileEncoding)));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    String.Format(Resources.PaymentsViewTab_WritingToFileError.Replace("\\r\\n", "\r\n"), ex),
                    Resources.PaymentsViewTab_WritingToFileErrorTitle);
            }
        }

        /// <summary>
        /// Shows the extended filter dialog preloaded with the current filter. On OK the returned
        /// filter is stored, the button shows checked while the filter has any entries, and
        /// CompleteTransaction(true) is called. Focus returns to the account search box whether or
        /// not the dialog was accepted.
        /// </summary>
        private void extendedFilterButton_Click(object sender, EventArgs e)
        {
            using (var extendedFilterForm = new ExtendedFilterForm())
            {
                initExtendedFilter(extendedFilterForm.extendedFilterControl);
                extendedFilterForm.extendedFilterControl.Filter = extendedFilter;
                if (extendedFilterForm.ShowDialog() == DialogResult.OK)
                {
                    extendedFilter = extendedFilterForm.extendedFilterControl.Filter;
                    extendedFilterButton.Checked = extendedFilter.Count > 0;
                    CompleteTransaction(true);
                }
            }
            accountSearchTextBox.Focus();
        }

        /// <summary>
        /// Fills the cell at index 31 with every note from dtNotes whose TerminalID and
        /// InitialSessionNumber match the row, each followed by a comma and space. Under the
        /// monitoring filter the row's SessionNumber is the match key; otherwise
        /// getInitialSessionNumber supplies it. For example, two matching notes A and B give "A, B,
        /// ".
        /// </summary>
        private void fillCellNotes(Row row)
        {
            var dataRow = (DataRow) row.Tag;
            string initSessionNum = getInitialSessionNumber(dataRow) as string;
            var sessionNumObj = dataRow["SessionNumber"];
            string initSessioNumStr = dataRow["SessionNumber"] is DBNull ? "" : sessionNumObj as string;
            string sessionNum = (PaymentFilter == PaymentFilter.MonitoringPayments) ? initSessioNumStr : initSessionNum;
            string termID = dataRow["TerminalID"] is DBNull ? "" : dataRow["TerminalID"].ToString();
            Cell noteCell = row.Cells[31];
            noteCell.Text = "";
            foreach (DataRow dRow in dtNotes.Select())
            {
                string sn = dRow["InitialSessionNumber"] as string;
                string tid = dRow["TerminalID"].ToString();
                // Notes with a null session number never match.
                if (sn != null && (tid.Equals(termID) && sn.Equals(sessionNum)))
                    noteCell.Text += dRow["Note"] + ", ";
            }
        }

        /// <summary>
        /// Widens the chosen range to whole days: the start moves to midnight and the end to the
        /// last millisecond of its own day, so an end of 14:30 becomes 23:59:59.999 of the same
        /// day.
        /// </summary>
        private void fixDateTime()
        {
            dateFromFilterBox.Value = dateFromFilterBox.Value.Date;
            dateToFilterBox.Value = dateToFilterBox.Value.Date + TimeSpan.FromDays(1) - TimeSpan.FromMilliseconds(1);
        }

        #endregion
    }
}
