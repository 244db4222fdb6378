/*
 * Finishes a refresh of the terminals grid. On success it applies permission and feature switches
 * to the tab's buttons and panels, binds the cached terminal data, and walks every grid row to
 * fill, colour and classify its cells from the row's source DataRow. During the walk it rebuilds
 * the subdealer-to-terminal map and the statistic counters, and collects the rows to hide, either
 * by the hide check or by the problem-terminals filter. Those rows are hidden only after the walk;
 * then the table is sorted on column 2 and the selection handler is run once. The note box
 * visibility is set last, after both success and failure.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using System.Data;
using System.Windows.Forms;

using ComponentFactory.Krypton.Toolkit;

using Elvilix.ToolsAndExtensions;

using Elvilix.PaymentProcessing.MyTools;
using Elvilix.PaymentProcessing.Common;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.PaymentProcessing.Features;

using XPTable.Models;
using XPTable.Events;
using XPDataTable;
#endregion

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// This control shows monitoring data about terminals.
    /// </summary>
    public partial class TerminalsMonitoringTab : AsyncTransactionControl
    {
        #region Protected Methods
        /// <summary>
        /// Receives the outcome of the data load. On false, only the missing-config placeholder and
        /// the note box visibility are handled, and the base completion is not called from here. On
        /// true, the whole table rebuild runs under htmlLock, so other code locking that object
        /// cannot interleave with it. Per-row work is wrapped in many small try/catch blocks. A bad
        /// value in one field leaves that cell as it was, and the loop goes on to the next field
        /// and row.
        /// </summary>
        protected override void CompleteTransaction(bool successFlag)
        {
            // The flag is cleared before the placeholder is added, so the placeholder is added to
            // bottomMostPanel once per raising of the flag. BringToFront puts it above the panel's
            // other controls.
            if (downloadConfigFileIsNotExist)
            {
                downloadConfigFileIsNotExist = false;
                this.bottomMostPanel.Controls.Add(fileNotExistsGag);
                fileNotExistsGag.BringToFront();
            }
            if (successFlag)
            {
                lock (htmlLock)
                {
                    // Adding terminals follows the server permission directly. The admin group
                    // needs task rights, all-terminals view and admin group membership together,
                    // and the server logs button is enabled exactly when that group is shown.
                    addTerminalButton.Enabled = RemoteServiceProvider.AllowAddTerminals;
                    
                    administrateHeaderGroup.Visible = RemoteServiceProvider.AllowPerformTasks && RemoteServiceProvider.AllowViewAllTerminals 
                        && RemoteServiceProvider.IsAdminGroup;
                    serverLogsButton.Enabled = administrateHeaderGroup.Visible;
                    // With the comment feature the info group is 560 pixels high to fit the note
                    // box; without it the group shrinks by 116 pixels to 444. The note box
                    // visibility set here is replaced by the assignment at the end of the method.
                    if (RemoteServiceProvider.FeatureIsAllowed(Feature.INFO_TAB_TERMINALS_COMMENT))
                    {
                        noteDataTextBox.Visible = true;
                        infoHeaderGroup.Size = new Size(infoHeaderGroup.Size.Width, 560);
                    }
                    else
                    {
                        noteDataTextBox.Visible = false;
                        infoHeaderGroup.Size = new Size(infoHeaderGroup.Size.Width, 560 - 116);
                    }
                    // The schedule-later button follows the terminal scheduler feature on every
                    // successful refresh.
                    applyLaterCommandsButton.Enabled = RemoteServiceProvider.FeatureIsAllowed(Feature.INTERFACE_TERMINAL_SCHEDULER);

                    // The base completion runs after the permission-driven controls are set and
                    // before any column or row of the table is rebuilt.
                    base.CompleteTransaction(true);
                    // Extra columns are built only once: loadExtraColumns is cleared first, so
                    // later refreshes reuse the columns already added. Each accepted child node of
                    // the template becomes a read-only text column, 100 wide, titled with the
                    // node's inner text.
                    if (loadExtraColumns && extraInfoTemplate != null)
                    {
                        loadExtraColumns = false;
                        // ChildNodes includes every child node, not only elements. Text or comment
                        // children have a null Attributes collection and therefore pass the test
                        // below.
                        foreach (XmlNode node in extraInfoTemplate.DocumentElement.ChildNodes)
                        {
                            // A node is taken when it has no attribute collection at all, or when
                            // it has a "column" attribute. Elements that have attributes but no
                            // "column" attribute are skipped.
                            if (node.Attributes == null || node.Attributes != null && node.Attributes["column"] != null)
                            {
                                TextColumn column = new TextColumn();
                                column.Text = node.InnerText;
                                column.Editable = false;
                                column.Width = 100;
                                // Add returns the new column's index. ColumnsNameMap ties that
                                // index to the node name, so each row can later look up the
                                // same-named element in its own ExtraInfo XML. extraInfoColumns
                                // keeps the list of added indexes.
                                int num = this.dataTable.ColumnModel.Columns.Add(column);
                                this.dataTable.ColumnsNameMap.Add(num, node.Name);
                                this.extraInfoColumns.Add(num);
                            }
                        }
                        // Column visibility is reapplied once, after all new columns exist.
                        SetVisibleColumns();
                    }
                    //
                    // Disable some columns depending on allowed features
                    //
                    if (!RemoteServiceProvider.FeatureIsAllowed(Feature.TERMINALS_TABLE_PAYALL_PAYCOMPLETE))
                    {
                        // With the pay-all/pay-complete feature off, columns 16 and 17 are hidden.
                        // The row loop below checks the same feature before filling those cells.
                        dataTable.ColumnModel.Columns[16].Visible = false;
                        dataTable.ColumnModel.Columns[17].Visible = false;
                    }
                    // Likewise, the traffic columns 24 and 25 are hidden without the traffic
                    // feature, matching the check made before the traffic cells are filled.
                    if (!RemoteServiceProvider.FeatureIsAllowed(Feature.INFO_TAB_TERMINALS_TRAFFIC))
                    {
                        dataTable.ColumnModel.Columns[24].Visible = false;
                        dataTable.ColumnModel.Columns[25].Visible = false;
                    }
                    // Column 1 is only ever turned off here. When it is visible and the user may
                    // not view all terminals, it is hidden; a hidden column 1 is never made
                    // visible by this method.
                    if (dataTable.ColumnModel.Columns[1].Visible && dataTable.ColumnModel.Columns[1].Visible != RemoteServiceProvider.AllowViewAllTerminals)
                    {
                        dataTable.ColumnModel.Columns[1].Visible = RemoteServiceProvider.AllowViewAllTerminals;
                    }
                    // The grid binds to the first table of the cached DataSet, or to a new empty
                    // DataTable when there is no cache.
                    dataTable.DataTable = tableCache == null ? new DataTable() : tableCache.Tables[0];
                    // The counters restart at zero before the row walk, so they describe only the
                    // current load. If the table model is missing, the method returns with them at
                    // zero. No rows are processed, and the final note box assignment is not
                    // reached.
                    statisticTerminalCount = 0;
                    statisticLostCount = 0;
                    statisticIncassationCount = 0;
                    statisticErrorCount = 0;
                    statisticAmount = 0d;
                    statisticNotes = 0;
                    statisticTraffic = 0;
                    if (dataTable.TableModel == null)
                        return;
                    // Old selections are cleared. The row whose TerminalID equals
                    // selectedTerminalID is selected again during the walk.
                    dataTable.TableModel.Selections.Clear();
                    // A fresh map from subdealer ID to that subdealer's terminal IDs is built on
                    // each call. Every row is added, including those later hidden by the hide
                    // check or the problem filter.
                    SubdealerTerminalMap = new Dictionary<int, List<int>>();
                    // Rows to hide are collected and hidden after the loop, so the row indexes
                    // used for selection inside the loop stay stable while iterating.
                    List<Row> rows2Hide = new List<Row>();
                    foreach (Row row in ((TableModel)dataTable.TableModel).Rows)
                    {
                        // Cells are taken by fixed position in the row. The grid's column order
                        // must match these indexes; inserting a column before them shifts every
                        // lookup.
                        Cell cellStatus = row.Cells[0];
                        Cell cellSubdealerName = row.Cells[1];
                        Cell cellName = row.Cells[3];
                        Cell cellModel = row.Cells[6];
                        Cell cellDevices = row.Cells[7];
                        Cell cellHeartbeat = row.Cells[8];
                        Cell cellPaymentTime = row.Cells[9];
                        Cell cellPreprocessingTime = row.Cells[10];
                        Cell cellNumNotesCollected = row.Cells[11];
                        Cell cellTerminalAmount = row.Cells[12];
                        Cell cellErrorCode = row.Cells[13];
                        Cell cellCoinsAmount = row.Cells[14];
                        Cell cellTotalAmount = row.Cells[15];
                        Cell cellPayAllAmount = row.Cells[16];
                        Cell cellPayCompleteAmount = row.Cells[17];
                        Cell cellError1Device = row.Cells[20];
                        Cell cellError1Time = row.Cells[21];
                        Cell cellError2Device = row.Cells[22];
                        Cell cellError2Time = row.Cells[23];
                        Cell cellPrinter = row.Cells[18];
                        Cell cellLastIncasDateTime = row.Cells[19];
                        Cell cellError3Device = row.Cells[22];
                        Cell cellError3Time = row.Cells[23];
                        Cell cellIcons = row.Cells[34];
                        Cell cellIcons2 = row.Cells[35];
                        Cell cellSIM = row.Cells[27];
                        Cell cellSimBalance = row.Cells[26];
                        Cell cellSignalLevel = row.Cells[28];
                        Cell cellSimOperator = row.Cells[29];
                        Cell cellTraffic = row.Cells[24];
                        Cell cellTrafficOut = row.Cells[25];
                        Cell cellIcons3 = row.Cells[36];
                        Cell cellIcons4 = row.Cells[37];
                        Cell cellIcons5 = row.Cells[38];
                        Cell cellIcons6 = row.Cells[30];
                        Cell cellErrorMessages = row.Cells[39];
                        Cell cellAddress = row.Cells[43];
                        Cell cellAcceptDeposit = row.Cells[5];
                        
                        Cell cellDelay = row.Cells[48];
                        
                        // Each grid row carries its source DataRow in Tag. All raw values below
                        // are read from it rather than from the displayed cells.
                        DataRow terminalRow = (DataRow)row.Tag;
                        if (!SubdealerTerminalMap.ContainsKey((int)terminalRow["SubdealerID"]))
                            SubdealerTerminalMap[(int)terminalRow["SubdealerID"]] = new List<int>();
                        SubdealerTerminalMap[(int)terminalRow["SubdealerID"]].Add((int)terminalRow["TerminalID"]);
                        // A DBNull type counts as 0, so none of the type bit tests made with
                        // terminalType match for such a row.
                        int terminalType = terminalRow["Type"] is DBNull ? 0 : (int)terminalRow["Type"];
                        //
                        // Columns which could be added by ExtraInfo XML
                        //
                        try
                        {
                            // For each index in ColumnsNameMap, the element of that name under the
                            // ExtraInfo root is copied into that cell. If ExtraInfo cannot be
                            // parsed, the catch leaves every mapped cell of this row untouched. A
                            // missing element leaves only its own cell untouched.
                            XmlDocument extraInfoXml = new XmlDocument();
                            extraInfoXml.LoadXml(terminalRow["ExtraInfo"] as string);
                            foreach (int num in this.dataTable.ColumnsNameMap.Keys)
                            {
                                XmlNode node = extraInfoXml.DocumentElement[this.dataTable.ColumnsNameMap[num]];
                                if (node != null)
                                    row.Cells[num].Text = node.InnerText;
                            }
                        }
                        catch { }
                        try
                        {
                            // HeartbeatReplyDelay is read through OtoF and shown through FtoS,
                            // with DBNull shown as 0.
                            double delay = terminalRow["HeartbeatReplyDelay"] is DBNull ? 0.0 : terminalRow["HeartbeatReplyDelay"].OtoF();
                            cellDelay.Text = delay.FtoS();
                        }
                        catch { }
                        //
                        // Subdealer Name cell
                        //
                        try
                        {
                            // The name comes from the main form's subdealer record. Any failure in
                            // the lookup, the cast or the record read sets the cell to an empty
                            // string instead of leaving earlier text.
                            cellSubdealerName.Text = Program.MainForm.GetSubdealer((int)terminalRow["SubdealerID"]).row["Name"] as string;
                        }
                        catch
                        {
                            cellSubdealerName.Text = "";
                        }
                        //
                        // Amounts cells
                        //
                        double terminalAmount = 0;
                        // Each amount falls back to 0 when it cannot be read, and the total is
                        // their sum. For example, a terminal amount of 150.5 with coins of 3.25
                        // shows a total of 153.75. The terminal amount alone later feeds
                        // statisticAmount.
                        try { terminalAmount = terminalRow["TerminalAmount"].OtoF(); } catch { }
                        cellTerminalAmount.Text = terminalAmount.CurrencyToS();
                        double coinsAmount = 0;
                        try { coinsAmount = terminalRow["CoinsAmount"].OtoF(); } catch { }
                        cellCoinsAmount.Text = coinsAmount.CurrencyToS();
                        cellTotalAmount.Text = (terminalAmount + coinsAmount).CurrencyToS();
                        //
                        // Check feature for showing card reader icon
                        //
                        cellModel.Text = "";
                        // The model cell was just cleared, so it stays empty unless the feature is
                        // on and the terminal's Model value matches the id attribute of an entry
                        // in XmlTerminalModels. A Model of 0, a failed cast or a null list leaves
                        // it empty. On a match, the entry's short name and its named colour are
                        // shown, and the search stops at the first match.
                        if (RemoteServiceProvider.FeatureIsAllowed(Feature.INFO_TAB_TERMINALS_CARD_READER_ID))
                        {
                            try
                            {
                                int cardReaderID = 0;
                                try
                                {
                                    cardReaderID = (int)terminalRow["Model"];
                                } catch { }
                                if (cardReaderID != 0 && InterfaceSettings.XmlTerminalModels != null)
                                {
                                    foreach (XmlNode modelItem in InterfaceSettings.XmlTerminalModels)
                                    {
                                        if (modelItem.Attributes["id"].Value == cardReaderID.ToString())
                                        {
                                            cellModel.Text = modelItem["ShortName"].InnerText;
                                            cellModel.BackColor = Color.FromName(modelItem["Color"].InnerText);
                                            break;
                                        }
                                    }
                                }
                            }
                            catch { }
                        }
                        //
                        // Pay All and Pay Complete amounts cells
                        //
                        if (RemoteServiceProvider.FeatureIsAllowed(Feature.TERMINALS_TABLE_PAYALL_PAYCOMPLETE))
                        {
                            try
                            {
                                // A DBNull amount is replaced by 0 before conversion, so the cell
                                // shows a formatted zero rather than staying blank.
                                cellPayAllAmount.Text = (terminalRow["PayAllAmount"] is DBNull ? 0 : terminalRow["PayAllAmount"]).OtoF().CurrencyToS();
                            }
                            catch { }
                            try
                            {
                                cellPayCompleteAmount.Text = (terminalRow["PayCompleteAmount"] is DBNull ? 0 : terminalRow["PayCompleteAmount"]).OtoF().CurrencyToS();
                            }
                            catch { }
                        }
                        //
                        // Devices cell
                        //
                        try
                        {
                            // Type is cast directly here, so a DBNull type throws and the catch
                            // leaves the devices cell as it was. The POS bit wins over every other
                            // bit. Otherwise the lightbox bit is checked before the second-monitor
                            // bit, and a terminal with neither is shown as a single-monitor
                            // terminal with no image.
                            int type = (int)terminalRow["Type"];
                            if ((type & (int)TerminalType.POS) != 0)
                            {
                                cellDevices.Image = MainForm.Imagelist.Images[(int)DeviceIcon.Monitor];
                                cellDevices.Text = cellDevices.ToolTipText = Properties.Resources.TerminalsMonitoringTab_POSTerminal;
                            }
                            else
                            {
                                if ((type & (int)TerminalType.TCOWithLightBox) != 0)
                                {
                                     cellDevices.Image = MainForm.Imagelist.Images[(int)DeviceIcon.LightBox];
                                     cellDevices.Text = cellDevices.ToolTipText = Properties.Resources.TerminalsMonitoringTab_TCOWithLightBox;
                                }
                                else if ((type & (int)TerminalType.TCOWithSecondMonitor) != 0)
                                {
                                    cellDevices.Image = MainForm.Imagelist.Images[(int)DeviceIcon.TwoMonitors];
                                    cellDevices.Text = cellDevices.ToolTipText = Properties.Resources.TerminalsMonitoringTab_TCOWithSecondMonitor;
                                }
                                else
                                {
                                    cellDevices.Image = null;
                                    cellDevices.Text = cellDevices.ToolTipText = Properties.Resources.TerminalsMonitoringTab_TCOWithOneMonitor;
                                }
                            }
                        }
                        catch { }
                        //
                        // Collect all terminal errors
                        //
                        List<string> errors = new List<string>();
                        try
                        {
                            // Only errors from printers and other devices are listed in the
                            // messages cell, joined with ", "; for example, messages "A" and "B"
                            // give "A, B". If Errors is not a DataTable, the catch leaves the list
                            // as it stands, possibly empty.
                            DataTable errorsTable = (DataTable)terminalRow["Errors"];
                            foreach (DataRow errorRow in errorsTable.Rows)
                            {
                                int deviceType = (int)errorRow["DeviceType"];
                                if (deviceType == (int)EventDevice.PRINTER || deviceType == (int)EventDevice.OTHER_DEVICE)
                                    errors.Add(((object)errorRow["Message"].IsDbNull("")).ToString());
                            }
                        }
                        catch { }
                        cellErrorMessages.Text = string.Join(", ", errors.ToArray());
                        //
                        // IP cell
                        //
                        string ipStr = Properties.Resources.TerminalsMonitoringTab_UnknownIP;
                        try
                        {
                            // IP is stored as an int whose lowest byte is the first octet, so
                            // 0x0100A8C0 shows as 192.168.0.1. Masking with 0xFF after each shift
                            // keeps each octet in 0–255, even for negative values. A value that
                            // cannot be cast keeps the unknown-IP text.
                            int terminalIP = (int)terminalRow["IP"];
                            ipStr =
                                (terminalIP & 0xFF) + "." +
                                ((terminalIP >> 8) & 0xFF) + "." +
                                ((terminalIP >> 16) & 0xFF) + "." +
                                ((terminalIP >> 24) & 0xFF);
                        }
                        catch { }
                        cellAddress.Text = ipStr;
                        //
                        // euro id cell
                        //
                        if (RemoteServiceProvider.FeatureIsAllowed(Feature.INFO_TAB_TERMINALS_EURO_ID))
                        {
                            // The euro id cell is cleared, then filled from the euro_id element of
                            // ExtraInfo when that element is present. An empty or unparsable
                            // ExtraInfo leaves it empty.
                            try
                            {
                                Cell euroIdCell = row.Cells[4];
                                euroIdCell.Text = "";
                                string extraInfoStr = ((string)terminalRow["ExtraInfo"]);
                                if (!string.IsNullOrEmpty(extraInfoStr))
                                {
                                    XmlDocument xmlDocument = new XmlDocument();
                                    xmlDocument.LoadXml(extraInfoStr);
                                    if (xmlDocument.DocumentElement["euro_id"] != null)
                                    {
                                        euroIdCell.Text = xmlDocument.DocumentElement["euro_id"].InnerText;
                                    }
                                }
                            }
                            catch { }
                        }
                        //
                        // Highlight rows with open issues
                        //
                        bool problemFlag = false;
                        // problemFlag collects every check below that finds an issue. It is used
                        // only at the end, by the problem-terminals filter.
                        Color errorRowColor = Color.Red;
                        // Virtual terminals get a light cyan name cell. This marks the type only
                        // and does not set problemFlag.
                        if ((terminalType & (int)TerminalType.VIRTUAL) != 0)
                        {
                            cellName.BackColor = Color.LightCyan;
                        }
                        int terminalNotes = 0;
                        // A TerminalNotes value that cannot be read counts as 0. A value of -1 is
                        // excluded from the note total later.
                        try { terminalNotes = (int)terminalRow["TerminalNotes"]; } catch { }
                        // The accept-deposit cell starts as No. It switches to Yes when the client
                        // is not connected or payments are locked.
                        cellAcceptDeposit.Text = Properties.Resources.CellTextNo;
                        //
                        // Heartbeat status
                        //
                        if (!(terminalRow["Status"] is DBNull))
                        {
                            // The not-connected bit takes precedence. When it is set, the status
                            // cell turns red with the status text as tooltip, the row counts as a
                            // problem, and the fiscal-mode printer check is not made. Only without
                            // that bit does the fiscal-mode bit set the printer icon and tooltip.
                            if (((int)terminalRow["Status"] & (int)HeartbeatStatus.ClientNotConnected) != 0)
                            {
                                cellStatus.BackColor = errorRowColor;
                                cellStatus.ToolTipText = CommonMethods.GetHeartbeatStatusText((HeartbeatStatus)terminalRow["Status"]);
                                cellAcceptDeposit.Text = Properties.Resources.CellTextYes;
                                problemFlag = true;
                            }
                            else if (((int)terminalRow["Status"] & (int)HeartbeatStatus.PrinterInFiscalMode) != 0)
                            {
                                cellPrinter.Image = MainForm.Imagelist.Images[(int)DeviceIcon.Printer];
                                cellPrinter.ToolTipText = Properties.Resources.TerminalsMonitoringTab_PrinterInFiscalMode;
                                // Uses the type read above, where a DBNull type counts as 0, so
                                // no model suffix is added then.
                                int terminalType2 = terminalType;
                                if ((terminalType2 & (int)TerminalType.EPSON_TM88V) != 0)
                                {
                                    cellPrinter.Image = MainForm.Imagelist.Images[(int)DeviceIcon.EPSON_TM88V];
                                    cellPrinter.ToolTipText += Properties.Resources.TerminalsMonitoringTab_eklz_big;
                                }
                                else if ((terminalType2 & (int)TerminalType.EPSON_TM_P80) != 0)
                                {
                                    cellPrinter.Image = MainForm.Imagelist.Images[(int)DeviceIcon.EPSON_TM_P80];
                                    cellPrinter.ToolTipText += Properties.Resources.TerminalsMonitoringTab_eklz_small;
                                }
                            }

                        }
                        //
                        // Calculate grey color for the row with older last times
                        //
                        Color greyColor = Color.FromArgb(
                                    (int)this.dataTable.BackColor.R,
                                    ((int)this.dataTable.BackColor.G - 70),
                                    (int)this.dataTable.BackColor.B);
                        //
                        //  Color heartbeat time cells which exceed the heartbeat time limit
                        //
                        if (!heartBeatPresent(cellHeartbeat.Data))
                        {
                            // When heartBeatPresent reports no heartbeat, a non-DateTime value is
                            // replaced by DateTime.MinValue so the cell holds a date. The cell is
                            // greyed with the table back colour minus 70 green, and the terminal
                            // counts as lost even if the hide check later hides its row.
                            if (!(cellHeartbeat.Data is DateTime))
                                cellHeartbeat.Data = DateTime.MinValue;
                            cellHeartbeat.BackColor = greyColor;
                            statisticLostCount++;
                            problemFlag = true;
                        }
                        //
                        //  color payment time cells which exceed the payment time limit
                        //
                        if (!(cellPaymentTime.Data is DateTime))
                            cellPaymentTime.Data = DateTime.MinValue;
                        // A missing payment time becomes DateTime.MinValue, so the elapsed span is
                        // enormous and the cell is greyed. For a real time, a threshold of 30 and
                        // a last payment 45 minutes ago give 45 > 30, so the cell is greyed and
                        // the row is a problem.
                        if ((DateTime.Now - ((DateTime)cellPaymentTime.Data)).TotalMinutes > Program.AppSettings.PaymentThreshold)
                        {
                            cellPaymentTime.BackColor = greyColor;
                            problemFlag = true;
                        }
                        //
                        // payment preprocessing time cells which exceed the payment preprocessing time limit
                        //
                        if (!(cellPreprocessingTime.Data is DateTime))
                            cellPreprocessingTime.Data = DateTime.MinValue;
                        // Preprocessing time uses the same PaymentThreshold in minutes and the
                        // same MinValue substitution. A locked-payments flag below can then
                        // replace this grey with red.
                        if ((DateTime.Now - ((DateTime)cellPreprocessingTime.Data)).TotalMinutes > Program.AppSettings.PaymentThreshold)
                        {
                            cellPreprocessingTime.BackColor = greyColor;
                            problemFlag = true;
                        }
                        //
                        // last incassation time
                        //
                        if (RemoteServiceProvider.FeatureIsAllowed(Feature.INTERFACE_SHOW_LAST_INCASATION_AND_EXPIRE_DATE))
                        {
                            // Last incassation age is measured in days against LastIncasThreshold;
                            // for example, 10 days with a threshold of 7 greys the cell. Unlike
                            // the payment times, a missing value is set to MinValue but is not
                            // greyed or counted as a problem.
                            if (cellLastIncasDateTime.Data is DateTime)
                            {
                                if ((DateTime.Now - ((DateTime)cellLastIncasDateTime.Data)).TotalDays > Program.AppSettings.LastIncasThreshold)
                                {
                                    cellLastIncasDateTime.BackColor = greyColor;
                                    problemFlag = true;
                                }
                            }
                            else
                            {
                                cellLastIncasDateTime.Data = DateTime.MinValue;
                            }
                        }
                        //
                        // highlight terminals with locked payments
                        //
                        int flags = terminalRow["Flags"] is DBNull ? 0 : (int)terminalRow["Flags"];
                        // Locked payments override the preprocessing cell formatting set above.
                        // The cell turns red with a locked tooltip, accept-deposit becomes Yes,
                        // and the row counts as a problem. Otherwise the tooltip is cleared, so no
                        // locked text from an earlier refresh remains.
                        if ((flags & (int)TerminalFlag.PAYMENTS_LOCKED) != 0)
                        {
                            cellPreprocessingTime.BackColor = errorRowColor;
                            cellPreprocessingTime.ToolTipText = Properties.Resources.TerminalsMonitoringTab_PreprocessingPaymentsLocked;
                            problemFlag = true;
                            cellAcceptDeposit.Text = Properties.Resources.CellTextYes;
                        }
                        else
                        {
                            cellPreprocessingTime.ToolTipText = "";
                        }
                        //
                        // hide rows or show them
                        //
                        if (hide(row))
                        {
                            // Rows for which hide returns true are only collected here. They skip
                            // all remaining formatting and every counter except the lost count
                            // already taken.
                            rows2Hide.Add(row);
                        }
                        else
                        {
                            // A DBNull note count is shown as 0. Otherwise a count above
                            // NoteCountThreshold greys the cell and adds to the incassation
                            // counter; for example, 1200 notes with a threshold of 1000.
                            if (cellNumNotesCollected.Data is DBNull)
                            {
                                cellNumNotesCollected.Data = 0;
                                cellNumNotesCollected.Text = "0";
                            }
                            else if (Convert.ToDecimal(cellNumNotesCollected.Data) > (decimal)Program.AppSettings.NoteCountThreshold)
                            {
                                cellNumNotesCollected.BackColor = greyColor;
                                statisticIncassationCount++;
                                problemFlag = true;
                            }
                            // A DBNull error code is set to 0 in both data and text.
                            if (cellErrorCode.Data is DBNull)
                            {
                                cellErrorCode.Data = 0;
                                cellErrorCode.Text = "0";
                            }
                            // ErrorDate, ErrorCode, ErrorDesc (errors reported by terminal)
                            try
                            {
                                // Each error slot pairs an upper device cell with a lower time
                                // cell. For POS terminals all slots are cleared and tinted light
                                // cyan, and the terminal's error list is not read.
                                Cell[] CELLS_UPPER = new Cell[] { cellError1Device, cellError2Device, cellError3Device };
                                Cell[] CELLS_LOWER = new Cell[] { cellError1Time, cellError2Time, cellError3Time };
                                if ((terminalType & (int)TerminalType.POS) != 0)
                                {
                                    foreach (Cell t in CELLS_LOWER)
                                    {
                                        t.BackColor = Color.LightCyan;
                                        t.Data = null;
                                        t.Text = "";
                                    }
                                    foreach (Cell t in CELLS_UPPER)
                                    {
                                        t.BackColor = Color.LightCyan;
                                        t.Data = null;
                                        t.Text = "";
                                    }
                                }
                                else
                                {
                                    // idx keeps the Errors row indexes of the two highest-ranked
                                    // errors, with -1 meaning an empty slot. An empty slot
                                    // compares as device type 100000000 and weight 0, so any
                                    // ranked error with a lower device type fits it.
                                    int[] idx = new int[] { -1, -1 };
                                    DataTable errorsData = (DataTable)terminalRow["Errors"];
                                    for (int i = 0; i < errorsData.Rows.Count; i++)
                                    {
                                        DataRow errorRow = errorsData.Rows[i];
                                        int errorCode = (int)errorRow["ErrorCode"];
                                        int deviceType = (int)errorRow["DeviceType"];
                                        int weight = (int)errorRow["Weight"];
                                        string errorMessage = "";
                                        try
                                        {
                                            if (!(errorRow["Message"] is DBNull))
                                                errorMessage = errorRow["Message"] as string;
                                        }
                                        catch { }
                                        // SIM card rows set the operator image and tooltip from
                                        // their message before normal-operation and
                                        // initialized-device rows are skipped. This applies even
                                        // to entries that never reach the ranking.
                                        if (RemoteServiceProvider.FeatureIsAllowed(Feature.INFO_TAB_TERMINALS_SIM_CARD_OPERATOR))
                                        {
                                            if (deviceType == (int)EventDevice.SIM_CARD)
                                            {
                                                cellSimOperator.Image = getSimOperatorImage(errorMessage);
                                                cellSimOperator.ToolTipText = errorMessage;
                                            }
                                        }
                                        // Normal-operation and device-initialized entries never
                                        // take a slot.
                                        if (errorCode == (int)EventCode.NORMAL_OPERATION)
                                            continue;
                                        if (errorCode == (int)EventCode.DEVICE_INITIALIZED)
                                            continue;
                                        // An error goes into the first slot it beats: by higher
                                        // weight, or by equal-or-higher weight with a lower device
                                        // type. Example: A (device 3, weight 1) fills slot 0. B
                                        // (device 1, weight 1) beats A, giving [B, A]. C (device
                                        // 5, weight 2) beats B on weight, giving [C, B] and
                                        // dropping A.
                                        for (int j = 0; j < idx.Length; j++)
                                        {
                                            int tmpDeviceType = idx[j] == -1 ? 100000000 : (int)errorsData.Rows[idx[j]]["DeviceType"];
                                            int tmpWeight = idx[j] == -1 ? 0 : (int)errorsData.Rows[idx[j]]["Weight"];
                                            if (deviceType < tmpDeviceType && weight >= tmpWeight || weight > tmpWeight)
                                            {
                                                // Shifting runs from the last slot down to j+1, so
                                                // each index is copied before its place is
                                                // overwritten, and the last slot's entry drops out.
                                                for (int k = idx.Length - 1; k > j; k--) idx[k] = idx[k - 1];
                                                idx[j] = i;
                                                break;
                                            }
                                        }
                                    }
                                    // Slots are filled in rank order, so the first empty slot ends
                                    // the loop. idx has two entries, so only the first two cell
                                    // pairs are written here.
                                    for (int i = 0; i < idx.Length; i++)
                                    {
                                        if (idx[i] == -1) break;
                                        DataRow errorRow = errorsData.Rows[idx[i]];
                                        EventDevice deviceType = (EventDevice)errorRow["DeviceType"];
                                        int deviceNumber = (int)errorRow["DeviceNumber"];
                                        int errorCode = (int)errorRow["ErrorCode"];
                                        string errorMessage = "";
                                        try
                                        {
                                            if (!(errorRow["Message"] is DBNull))
                                                errorMessage = errorRow["Message"] as string;
                                        }
                                        catch { }
                                        // The tooltip is device name, " № ", device number, the
                                        // message in parentheses when not empty, then ": " and
                                        // "(code) description". For example, name X, number 2,
                                        // message "jam", code 5 and description D give "X № 2
                                        // (jam): (5) D".
                                        if (errorMessage != "")
                                        {
                                            errorMessage = " (" + errorMessage + ")";
                                        }
                                        errorMessage = " № " + deviceNumber + errorMessage;
                                        string errorDesc = "(" + errorCode + ") ";
                                        try
                                        {
                                            errorDesc += errorRow["Description"] as string;
                                        }
                                        catch { }
                                        string deviceName;
                                        Image image;
                                        // GetDeviceDescription supplies the icon and name for the
                                        // device type and code. The upper cell keeps the device
                                        // type in Tag, and the lower cell holds the event time.
                                        GetDeviceDescription(deviceType, errorCode, out image, out deviceName);
                                        CELLS_UPPER[i].Image = image;
                                        CELLS_UPPER[i].Tag = (int)deviceType;
                                        errorMessage = deviceName + errorMessage;
                                        DateTime dtTime = (DateTime)errorRow["EventDateTime"];
                                        CELLS_LOWER[i].Data = dtTime;
                                        int weight = (int)errorRow["Weight"];
                                        // Weight 0 leaves the time cell uncoloured and uncounted.
                                        // Weight 1 greys it, and any other weight colours it red.
                                        // Both nonzero cases count an error and mark the row a
                                        // problem.
                                        if (weight != 0)
                                        {
                                            if (weight == 1)
                                            {
                                                problemFlag = true;
                                                statisticErrorCount++;
                                                CELLS_LOWER[i].BackColor = greyColor;
                                            }
                                            else
                                            {
                                                problemFlag = true;
                                                statisticErrorCount++;
                                                CELLS_LOWER[i].BackColor = errorRowColor;
                                            }
                                        }
                                        CELLS_LOWER[i].ToolTipText = CELLS_UPPER[i].ToolTipText = errorMessage + ": " + errorDesc;
                                    }
                                }
                            }
                            catch { }
                            // The second icon cell's tooltip comes from getFlagsDescr over all
                            // flags, independently of the icon checks below.
                            cellIcons2.ToolTipText = getFlagsDescr(flags);
                            try
                            {
                                // Without commands the icon is removed. Otherwise each command
                                // adds one tooltip line. The icon is the coloured file-exchange
                                // image when any command is FILE_EXCELLENT_EXCHANGE, and the grey
                                // one otherwise.
                                if (terminalRow["Commands"] is DBNull)
                                {
                                    cellIcons.Image = null;
                                }
                                else
                                {
                                    bool fileSyncScheduled = false; // whether there is a file exchange command in terminal scheduler
                                    DataTable commands = (DataTable)terminalRow["Commands"];
                                    string commandsToolTip = "";
                                    foreach (DataRow commandRow in commands.Rows)
                                    {
                                        if (commandsToolTip != "")
                                            commandsToolTip += "\n";
                                        int type = (int)commandRow["Type"];
                                        if (type == (int)CommandId.FILE_EXCELLENT_EXCHANGE)
                                        {
                                            fileSyncScheduled = true;
                                            commandsToolTip += Properties.Resources.TerminalsMonitoringTab_FileExchange;
                                        }
                                        else
                                        {
                                            commandsToolTip += CommonMethods.GetCommandText((CommandId)type);
                                        }
                                    }
                                    cellIcons.Image = MainForm.Imagelist.Images[fileSyncScheduled ? (int)DeviceIcon.FILE_XCHANGE : (int)DeviceIcon.FILE_XCHANGE_GRAY];
                                    cellIcons.ToolTipText = commandsToolTip;
                                }
                            }
                            catch { }
                            // Each icon cell shows at most one flag, with the earlier test
                            // winning: SECONDARY over ACTIVE; INITIALIZING over IN_WORK over
                            // IN_SERVICE; cashless over cash mode. Everything here is in one try,
                            // so an exception part way, such as a SubFlags value that cannot be
                            // cast, skips the remaining checks, including the deleted-row colour.
                            try
                            {
                                // Show icons of terminal row depending on flags
                                if ((flags & ((int)TerminalFlag.SECONDARY | (int)TerminalFlag.ACTIVE)) == 0)
                                {
                                    cellIcons3.Image = null;
                                }
                                else if ((flags & (int)TerminalFlag.SECONDARY) != 0)
                                {
                                    cellIcons3.Image = MainForm.Imagelist.Images[(int)RowIcon.SECONDARY];
                                    cellIcons3.ToolTipText = CommonMethods.GetTerminalFlagText(TerminalFlag.SECONDARY);
                                }
                                else if ((flags & (int)TerminalFlag.ACTIVE) != 0)
                                {
                                    cellIcons3.Image = MainForm.Imagelist.Images[(int)RowIcon.ACTIVE];
                                    cellIcons3.ToolTipText = CommonMethods.GetTerminalFlagText(TerminalFlag.ACTIVE);
                                }
                                if ((flags & ((int)TerminalFlag.INITIALIZING | (int)TerminalFlag.IN_WORK | (int)TerminalFlag.IN_SERVICE)) == 0)
                                {
                                    cellIcons4.Image = null;
                                }
                                else
                                {
                                    if ((flags & (int)TerminalFlag.INITIALIZING) != 0)
                                    {
                                        cellIcons4.Image = MainForm.Imagelist.Images[(int)RowIcon.INITIALIZING];
                                        cellIcons4.ToolTipText = CommonMethods.GetTerminalFlagText(TerminalFlag.INITIALIZING);
                                    }
                                    else if ((flags & (int)TerminalFlag.IN_WORK) != 0)
                                    {
                                        cellIcons4.Image = MainForm.Imagelist.Images[(int)RowIcon.DEMO_TERMINAL];
                                        cellIcons4.ToolTipText = CommonMethods.GetTerminalFlagText(TerminalFlag.IN_WORK);
                                    }
                                    else if ((flags & (int)TerminalFlag.IN_SERVICE) != 0)
                                    {
                                        cellIcons4.Image = MainForm.Imagelist.Images[(int)RowIcon.IN_SERVICE];
                                        cellIcons4.ToolTipText = CommonMethods.GetTerminalFlagText(TerminalFlag.IN_SERVICE);
                                    }
                                }
                                if ((flags & ((int)TerminalFlag.IN_CASHLESS_MODE | (int)TerminalFlag.IN_CASH_MODE)) == 0)
                                {
                                    cellIcons5.Image = null;
                                }
                                else
                                {
                                    if ((flags & (int)TerminalFlag.IN_CASHLESS_MODE) != 0)
                                    {
                                        cellIcons5.Image = MainForm.Imagelist.Images[(int)RowIcon.CARDLESS];
                                        cellIcons5.ToolTipText = CommonMethods.GetTerminalFlagText(TerminalFlag.IN_CASHLESS_MODE);
                                    }
                                    else if ((flags & (int)TerminalFlag.IN_CASH_MODE) != 0)
                                    {
                                        cellIcons5.Image = MainForm.Imagelist.Images[(int)RowIcon.CARDS];
                                        cellIcons5.ToolTipText = CommonMethods.GetTerminalFlagText(TerminalFlag.IN_CASH_MODE);
                                    }
                                }
                                if ((flags & (int)TerminalFlag.NOT_ENOUGH_CHANGE) == 0)
                                {
                                    cellIcons6.Image = null;
                                }
                                else
                                {
                                    cellIcons6.Image = MainForm.Imagelist.Images[(int)RowIcon.NOT_ENOUGH_CHANGE];
                                    cellIcons6.ToolTipText = CommonMethods.GetTerminalFlagText(TerminalFlag.NOT_ENOUGH_CHANGE);
                                }
                                // A locked subdealer turns the subdealer cell red, with a tooltip
                                // built from the subdealer caption text. Otherwise its tooltip is
                                // cleared.
                                if (((int)terminalRow["SubFlags"] & (int)SubdealerFlag.LOCKED) != 0)
                                {
                                    cellSubdealerName.BackColor = errorRowColor;
                                    cellSubdealerName.ToolTipText = string.Format(Properties.Resources.TerminalsMonitoringTab_SubdealerLocked, InterfaceSettings.GetText(Caption.Subdealer, true));
                                    problemFlag = true;
                                }
                                else
                                {
                                    cellSubdealerName.ToolTipText = "";
                                }
                                // Deleted terminals take the deleted colour on the whole row and
                                // count as problems.
                                if ((flags & ((int)TerminalFlag.DELETED)) != 0)
                                {
                                    row.BackColor = InterfaceSettings.DeletedTerminalColor;
                                    problemFlag = true;
                                }
                            }
                            catch { }
                            cellSIM.Text = (terminalRow["SimNumber"] is DBNull) ? string.Empty : (string)terminalRow["SimNumber"];
                            int simBalance = (int)terminalRow["SimBalance"];
                            // SimBalance is in hundredths, and -1 and -100 show an empty cell.
                            // Other values are split by sign and padded to two decimals with
                            // integer division and remainder; for example, -1205 gives "-12.05"
                            // and 7 gives "0.07".
                            if (simBalance == -1 || simBalance == -100)
                                cellSimBalance.Text = "";
                            else
                            {
                                string signstr = "";
                                if (simBalance < 0)
                                {
                                    signstr = "-";
                                    simBalance = -simBalance;
                                }
                                cellSimBalance.Text = signstr + (simBalance / 100) + "." + ((simBalance % 100 < 10) ? "0" : "") + (simBalance % 100);
                            }
                            int signalLevel = (int)terminalRow["SignalLevel"];
                            // Levels 1 to 100 map to five bars in steps of 20: 1–19 is one bar and
                            // 80–100 is five; for example, 55 shows three. Zero, negative values
                            // or values above 100 remove the image.
                            if (signalLevel > 0 && signalLevel <= 100)
                            {
                                if (signalLevel < 20) cellSignalLevel.Image = MainForm.Imagelist.Images[(int)RowIcon.RECEIVE1];
                                else if (signalLevel < 40) cellSignalLevel.Image = MainForm.Imagelist.Images[(int)RowIcon.RECEIVE2];
                                else if (signalLevel < 60) cellSignalLevel.Image = MainForm.Imagelist.Images[(int)RowIcon.RECEIVE3];
                                else if (signalLevel < 80) cellSignalLevel.Image = MainForm.Imagelist.Images[(int)RowIcon.RECEIVE4];
                                else cellSignalLevel.Image = MainForm.Imagelist.Images[(int)RowIcon.RECEIVE5];
                                cellSignalLevel.ToolTipText = signalLevel.ToString();
                            }
                            else
                            {
                                cellSignalLevel.Image = null;
                            }
                            
                            if (RemoteServiceProvider.FeatureIsAllowed(Feature.INFO_TAB_TERMINALS_TRAFFIC))
                            {
                                int traffic = (terminalRow["Traffic"] is DBNull) ? 0 : (int)terminalRow["Traffic"];
                                int trafficOut = (terminalRow["TrafficOut"] is DBNull) ? 0 : (int)terminalRow["TrafficOut"];
                                cellTraffic.Text = getBytesInMegabytes(traffic);
                                cellTrafficOut.Text = getBytesInMegabytes(trafficOut);
                                // Traffic is compared with TrafficThreshold times 1024; for
                                // example, a threshold of 50 gives 51200. Incoming and outgoing
                                // traffic each add to statisticTraffic on their own, so one
                                // terminal can add 2. DBNull counts as 0.
                                if (traffic > Program.AppSettings.TrafficThreshold * 1024)
                                {
                                    cellTraffic.BackColor = greyColor;
                                    statisticTraffic++;
                                    problemFlag = true;
                                }
                                if (trafficOut > Program.AppSettings.TrafficThreshold * 1024)
                                {
                                    cellTrafficOut.BackColor = greyColor;
                                    statisticTraffic++;
                                    problemFlag = true;
                                }
                            }
                            // Only the first two cells of the selected terminal's row are
                            // selected.
                            if ((int)terminalRow["TerminalID"] == selectedTerminalID)
                            {
                                dataTable.TableModel.Selections.SelectCells(row.Index, 0, row.Index, 1);
                            }
                            // With the problem filter on, rows that passed every check are hidden
                            // and left out of the shown-terminal totals. Their error, incassation
                            // and traffic counts above are still taken.
                            if (viewProblemTerminalsCheck.Checked && !problemFlag)
                            {
                                rows2Hide.Add(row);
                            }
                            else
                            {
                                // Terminal count, amount and notes cover only rows left visible. A
                                // note count of -1 is not added.
                                statisticTerminalCount++;
                                statisticAmount += terminalAmount;
                                if (terminalNotes != -1)
                                    statisticNotes += terminalNotes;
                            }
                        }
                    }
                    // All collected rows are hidden in one call after the walk.
                    dataTable.TableModel.HideRows(rows2Hide);
                    // The first sort is on column 2, ascending. Later refreshes resort on column 2
                    // but take the order from whichever column is currently marked as
                    // SortingColumn.
                    int sortingColumn = 2;
                    if (this.firstTimeSorting)
                    {
                        ((Table)this.dataTable).Sort(sortingColumn, SortOrder.Ascending);
                        this.firstTimeSorting = false;
                    }
                    else
                    {
                        SortOrder sortOrder = this.dataTable.ColumnModel.Columns[this.dataTable.SortingColumn].SortOrder;
                        this.dataTable.Resort(sortingColumn, sortOrder);
                    }
                    // The selection handler is called directly with empty index arrays, so it runs
                    // once for the rebuilt table even if no selection event fires.
                    dataTable_SelectionChanged(this, new SelectionEventArgs(dataTable.TableModel, new int[0], new int[0]));
                }
            }

            // Runs on success and failure alike and replaces the visibility set from the comment
            // feature above. The note box is shown exactly when the user has task rights,
            // all-terminals view and admin group membership. It is not reached when the method
            // returned early for a missing table model.
            noteDataTextBox.Visible =
                RemoteServiceProvider.AllowPerformTasks &&
                RemoteServiceProvider.AllowViewAllTerminals &&
                RemoteServiceProvider.IsAdminGroup;
        }
        #endregion
    }
}
