/*
 * Decides which terminal rows the monitoring grid shows, and fills the detail panels when the grid
 * selection changes. hide combines four checks: the selected tab's group, the search box, the
 * first-letter filter and the extended filter. Each check can only add to hiding, and it relies on
 * heartBeatPresent, isTerminalIdFound and extendedFilterHideRow for the individual tests. The
 * selection handler shows a statistics view when nothing is selected. Otherwise it builds a
 * per-terminal view from selectedDataRow and uses GetDeviceDescription to decorate the
 * device-status grid. The remaining handlers pass the selected terminals to the main form's
 * payments and incassations views, load the edit control, or record a reboot type before asking
 * for confirmation.
 */
using System;
using System.Windows.Forms;
using XPTable.Models;
using System.Data;
using XPTable.Editors;
using XPTable.Renderers;
using System.Collections.Generic;
using System.Drawing;
using Elvilix.ToolsAndExtensions;
using Elvilix.PaymentProcessing.Features;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public partial class TerminalsMonitoringTab : AsyncTransactionControl
    {
        #region methods
        /// <summary>
        /// Returns true when the row should be hidden. Every check below can only set bHide, never
        /// clear it, so a row stays visible only when it passes the group tab, the search text, the
        /// letter filter and the extended filter together.
        /// </summary>
        private bool hide(Row row)
        {
            // Row.Tag holds the DataRow behind each grid row; the other methods and handlers in
            // this file read it the same way.
            DataRow dataRow = (DataRow)row.Tag;

            bool bHide = false;
            // A DBNull Type is read as 0, so such a row takes the branch for rows with bit 0
            // clear.
            int type = dataRow["Type"] is DBNull ? 0 : (int)dataRow["Type"];

            // Grid column 8 holds the last heartbeat value that heartBeatPresent checks.
            Cell heartBeatCell = row.Cells[8];

            // Only a tab carrying a Group in its Tag filters by group; an untagged tab lets every
            // row through this stage.
            if (tabControl.SelectedTab.Tag != null)
            {
                Group g = (Group)tabControl.SelectedTab.Tag;
                bool bFound = false;

                // For this group kind the ids are terminal ids, compared as strings against the
                // TerminalID column.
                if (g.obj == tableId)
                {
                    foreach (string scode in g.ids)
                        if (dataRow["TerminalID"].ToString() == scode)
                        {
                            bFound = true;
                            break;
                        }
                }
                else if (g.obj == ObjectId.ExtendedFilter)
                {
                    // The extended-filter group keeps its filter as strings in ids, and a row
                    // belongs to the tab when that filter would not hide it.
                    var filter = ExtendedFilterControl.GetFilterFromStrs(g.ids);
                    if (!extendedFilterHideRow(filter, dataRow, row))
                        bFound = true;
                }
                else
                {
                    // Rows with Type bit 0 clear match three kinds of code: -1 (heartbeat fresh),
                    // -2 (heartbeat stale or missing), or an encoded device error.
                    if ((type & 1) == 0)
                    {
                        foreach (string scode in g.ids)
                        {
                            if (int.Parse(scode) == -1 && heartBeatPresent(heartBeatCell.Data))
                                bFound = true;
                            else if (int.Parse(scode) == -2 && !heartBeatPresent(heartBeatCell.Data))
                                bFound = true;
                            else
                            {
                                try
                                {
                                    // A device error is encoded as DeviceType*1000 + ErrorCode, so
                                    // device type 3 with error 12 gives "3012". If Errors is not a
                                    // DataTable or a cast fails, the exception is swallowed and
                                    // that code simply does not match.
                                    foreach (DataRow dr in (dataRow["Errors"] as DataTable).Rows)
                                    {
                                        int deviceType = (int)dr["DeviceType"];
                                        int errNo = (int)dr["ErrorCode"];

                                        if ((deviceType * 1000 + errNo).ToString() == scode)
                                        {
                                            bFound = true;
                                            break;
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }

                            // The group is an any-of match, so the first matching code ends the
                            // search.
                            if (bFound)
                                break;
                        }
                    }
                    else if (g.obj == ObjectId.DealerGroup)
                    {
                        // Rows with Type bit 0 set match only a DealerGroup tab, and only through
                        // the -1/-2 heartbeat codes. Under any other group kind bFound stays false
                        // and the row is hidden.
                        foreach (string scode in g.ids)
                        {
                            if (int.Parse(scode) == -1)
                            {
                                if (heartBeatPresent(heartBeatCell.Data))
                                    bFound = true;
                            }
                            else if (int.Parse(scode) == -2)
                            {

                                if (!heartBeatPresent(heartBeatCell.Data))
                                    bFound = true;
                            }

                        }
                    }
                }

                // A row that matched nothing in the tab's group is hidden.
                if (!bFound)
                    bHide = true;
            }

            // An empty search box skips this check; otherwise the row must satisfy
            // isTerminalIdFound.
            if (terminalSearchTextBox.Text.Length > 0)
                if (!isTerminalIdFound(dataRow, row))
                    bHide = true;

            // The name is upper-cased before StartsWith, so filteredLetter matches only in upper
            // case. An empty letter turns the check off.
            if (filteredLetter != "")
                if (!dataRow["Name"].ToString().ToUpper().StartsWith(filteredLetter))
                    bHide = true;

            // The global extended filter applies on top of any extended-filter tab; a null or
            // empty list skips it.
            if (extendedFilter != null && extendedFilter.Count > 0)
                if (extendedFilterHideRow(extendedFilter, dataRow, row))
                    bHide = true;

            return bHide;
        }
        /// <summary>
        /// The search text works in one of two modes, chosen by whether it contains a semicolon.
        /// </summary>
        private bool isTerminalIdFound(DataRow dataRow, Row row)
        {
            bool terminalIdFound = false;
            // With semicolons the text is a list of whole terminal ids. Each id is compared to
            // TerminalID by case-insensitive equality, so partial ids do not match here.
            if (terminalSearchTextBox.Text.Contains(";"))
            {
                StringList terminalIdList = new StringList(terminalSearchTextBox.Text, ";");

                foreach (string terminalId in terminalIdList.Keys)
                    if (dataRow["TerminalID"].ToString().Equals(terminalId, StringComparison.OrdinalIgnoreCase))
                    {
                        terminalIdFound = true;
                        break;
                    }
            }
            else
            {
                // Without a semicolon the text is searched as a case-insensitive substring in
                // several places. These are the name, address, memo and TerminalID, plus grid
                // column 4 when the SearchBySnScreen feature is allowed. For example, "12" matches
                // TerminalID 3120.
                string s = terminalSearchTextBox.Text;

                if (((dataRow["Name"] as string).Contains(s, StringComparison.OrdinalIgnoreCase)) ||
                    ((dataRow["Address"] as string).Contains(s, StringComparison.OrdinalIgnoreCase)) ||
                    ((dataRow["Memo"] as string).Contains(s, StringComparison.OrdinalIgnoreCase)) ||
                    (dataRow["TerminalID"].ToString().Contains(s, StringComparison.OrdinalIgnoreCase)) ||
                    (RemoteServiceProvider.FeatureIsAllowed(Feature.SearchBySnScreen) &&
                    row.Cells[4].Text.Contains(s, StringComparison.OrdinalIgnoreCase))
                    )
                {
                    terminalIdFound = true;
                }
            }
            return terminalIdFound;
        }

        /// <summary>
        /// Returns true at the first filter node that would hide the row, so a row passes only when
        /// every node passes. An empty filter hides nothing.
        /// </summary>
        private bool extendedFilterHideRow(List<ExtendedFilterNode> filter, DataRow dataRow,Row row)
        {
            foreach (ExtendedFilterNode node in filter)
            {
                switch (node.ColumnId)
                {
                    case "ProfileName":
                    {
                        // Tools.IsDbNull turns DBNull ids into 0, and Math.Abs makes a negative id
                        // look up the same name as its positive value. For example, ConfigID -5 is
                        // judged by configNameMap[5]; the selection handler treats negative config
                        // ids the same way.
                        if (ExtendedFilterControl.HideRow(
                            profileNameMap[Math.Abs((int)Tools.IsDbNull(dataRow["ProfileID"], 0))],
                            node))
                            return true;
                        break;
                    }

                    case "ConfigName":
                    {
                        if (ExtendedFilterControl.HideRow(
                            configNameMap[Math.Abs((int)Tools.IsDbNull(dataRow["ConfigID"], 0))],
                            node))
                            return true;
                        break;
                    }

                    case "MenuName":
                    {
                        if (ExtendedFilterControl.HideRow(
                            menuNameMap[Math.Abs((int)Tools.IsDbNull(dataRow["MenuID"], 0))],
                            node))
                             return true;
                        break;
                    }

                    case "ExtraMenuName":
                    {
                        // The extra menu is looked up in menuNameMap, the same map as MenuName,
                        // using the MenuExtraID column.
                        if (ExtendedFilterControl.HideRow(
                            menuNameMap[Math.Abs((int)Tools.IsDbNull(dataRow["MenuExtraID"], 0))],
                            node))
                             return true;
                        break;
                    }

                    case "AdvertName":
                    {
                        if (ExtendedFilterControl.HideRow(
                            advertNameMap[Math.Abs((int)Tools.IsDbNull(dataRow["AdvertID"], 0))],
                            node))
                             return true;
                        break;
                    }

                    case "Interface":
                    {
                        if (ExtendedFilterControl.HideRow(
                            interfaceNameMap[Math.Abs((int)Tools.IsDbNull(dataRow["InterfaceID"], 0))],
                            node))
                             return true;
                        break;
                    }

                    default:
                    {
                         // Columns without a name map are judged by ExtendedFilterControl directly
                         // from the grid row and the DataRow.
                         if (ExtendedFilterControl.HideRow(
                             row, dataRow, node))
                             return true;
                        break;
                    }
                }
            }

            return false;
        }
                
        /// <summary>
        /// True only when data is a DateTime whose age, measured against local DateTime.Now, is at
        /// most HeartBeatThreshold minutes. With a threshold of 10, a beat 7 minutes ago counts and
        /// one 12 minutes ago does not. Null, DBNull and any other type give false, while a future
        /// time gives a negative age and counts as present.
        /// </summary>
        private static bool heartBeatPresent(Object data)
        {
            if (data is DateTime)
            {
                return ((DateTime.Now - (DateTime)data).TotalMinutes <= Program.AppSettings.HeartBeatThreshold);
            }

            return false;
        }

        /// <summary>
        /// Treats traffic as kilobytes, since each unit label is one step above its threshold. So
        /// 1536 gives "1.5" plus the Mbyte unit, 2097152 gives "2.0" plus the Gbyte unit, and 500
        /// gives "500" plus the Kbyte unit. Zero or negative traffic gives an empty string.
        /// </summary>
        private string getBytesInMegabytes(int traffic)
        {
            const int oneKbyte = 1024;
            const int oneMbyte = oneKbyte * oneKbyte;

            if (traffic >= oneMbyte)
            {
                double trf = (double)traffic / oneMbyte;

                // "F01" formats with one decimal place, using the current culture's decimal
                // separator.
                return trf.ToString("F01") + Properties.Resources.TerminalsMonitoringTab_TrafficUnitGbyte;
            }

            if (traffic >= oneKbyte)
            {
                double trf = (double)traffic / 1024.0;

                return trf.ToString("F01") + Properties.Resources.TerminalsMonitoringTab_TrafficUnitMbyte;
            }

            if (traffic > 0)
                return traffic + Properties.Resources.TerminalsMonitoringTab_TrafficUnitKbyte;

            return "";
        }

        /// <summary>
        /// Maps a device type and its error code to an icon from MainForm.Imagelist and a localized
        /// device name. An error of 0 selects the normal icon and any other value the error icon.
        /// Every branch assigns both out parameters.
        /// </summary>
        public static void GetDeviceDescription(EventDevice deviceType, int error,
            out Image img, out string name)
        {
            switch (deviceType)
            {
                case EventDevice.Printer:
                    {
                        img = (error == 0) ? MainForm.Imagelist.Images[32] : MainForm.Imagelist.Images[43];
                        name = Properties.Resources.TerminalsMonitoringTab_Device_Printer;
                        break;
                    }

                case EventDevice.Validator:
                    {
                        img = (error == 0) ? MainForm.Imagelist.Images[33] : MainForm.Imagelist.Images[44];
                        name = Properties.Resources.TerminalsMonitoringTab_Device_Validator;
                        break;
                    }

                case EventDevice.WatchDog:
                    {
                        img = (error == 0) ? MainForm.Imagelist.Images[34] : MainForm.Imagelist.Images[45];
                        name = Properties.Resources.TerminalsMonitoringTab_Device_WatchDog;
                        break;
                    }

                case EventDevice.CardReader:
				// Both card reader kinds share one icon pair and one name.
				case EventDevice.CardReaderSPVoice:
					{
						img = (error == 0) ? MainForm.Imagelist.Images[35] : MainForm.Imagelist.Images[46];
						name = Properties.Resources.TerminalsMonitoringTab_Device_Cardreader;
						break;
					}

                // Icon pair 36/47 is shared by several device kinds here and below, so only the
                // name tells them apart.
                case EventDevice.NotesDispenser:
                    {
                        img = (error == 0) ? MainForm.Imagelist.Images[36] : MainForm.Imagelist.Images[47];
                        name = Properties.Resources.TerminalsMonitoringTab_Device_Hopper;
                        break;
                    }

                case EventDevice.CardDispenser:
                    {
                        img = (error == 0) ? MainForm.Imagelist.Images[36] : MainForm.Imagelist.Images[47];
                        name = Properties.Resources.TerminalsMonitoringTab_Device_CardDispenser;
                        break;
                    }
                case EventDevice.CoinPulseDispenser:
                    {
                        img = (error == 0) ? MainForm.Imagelist.Images[36] : MainForm.Imagelist.Images[47];
                        name = Properties.Resources.TerminalsMonitoringTab_Device_NotesDispenser;
                        break;
                    }
                case EventDevice.BarcodeScanner:
                    {
                        img = (error == 0) ? MainForm.Imagelist.Images[36] : MainForm.Imagelist.Images[47];
                        name = Properties.Resources.TerminalsMonitoringTab_Device_BarcodeScanner;
                        break;
                    }

                case EventDevice.Interface:
                    {
                        img = (error == 0) ? MainForm.Imagelist.Images[37] : MainForm.Imagelist.Images[48];
                        name = Properties.Resources.TerminalsMonitoringTab_Device_Interface;
                        break;
                    }

                case EventDevice.POSTerminal:
                    {
                        img = (error == 0) ? MainForm.Imagelist.Images[38] : MainForm.Imagelist.Images[49];
                        name = Properties.Resources.TerminalsMonitoringTab_Device_Terminal;
                        break;
                    }

                case EventDevice.Keyboard:
                    {
                        img = (error == 0) ? MainForm.Imagelist.Images[39] : MainForm.Imagelist.Images[50];
                        name = Properties.Resources.TerminalsMonitoringTab_Device_Keyboard;
                        break;
                    }

                case EventDevice.TouchScreen:
                    {
                        // The touch screen has three icons: one for 0, a separate one for error
                        // 255, and one for every other error.
                        if (error == 0)
                            img = MainForm.Imagelist.Images[40];
                        else
                        {
                            if (error == 255)
                                img = MainForm.Imagelist.Images[52];
                            else
                                img = MainForm.Imagelist.Images[51];
                        }
                        name = Properties.Resources.TerminalsMonitoringTab_Device_TouchScreen;
                        break;
                    }

                case EventDevice.Updater:
                    {
                        img = (error == 0) ? MainForm.Imagelist.Images[41] : MainForm.Imagelist.Images[53];
                        name = Properties.Resources.TerminalsMonitoringTab_Device_Updater;
                        break;
                    }

                case EventDevice.CryptLib:
                    {
                        img = (error == 0) ? MainForm.Imagelist.Images[42] : MainForm.Imagelist.Images[54];
                        name = Properties.Resources.TerminalsMonitoringTab_Device_CryptLib;
                        break;
                    }

                case EventDevice.SimOperator:
                    {
                        img = (error == 0) ? MainForm.Imagelist.Images[11] : MainForm.Imagelist.Images[6];
                        name = Properties.Resources.TerminalsMonitoringTab_Device_SimOperator;
                        break;
                    }

                case EventDevice.CoinAcceptor:
                    {
                        img = (error == 0) ? MainForm.Imagelist.Images[36] : MainForm.Imagelist.Images[47];
                        name = Properties.Resources.TerminalsMonitoringTab_Device_CoinAcceptor;
                        break;
                    }

                // The tax controller reuses the validator's icon pair 33/44.
                case EventDevice.TaxController:
                    {
                        img = (error == 0) ? MainForm.Imagelist.Images[33] : MainForm.Imagelist.Images[44];
                        name = Properties.Resources.TerminalsMonitoringTab_Device_TaxController;
                        break;
                    }

                default:
                    {
                        // An unknown type gets a single icon whatever the error, and its name
                        // shows the numeric type value.
                        img = MainForm.Imagelist.Images[31];
                        name = String.Format(Properties.Resources.TerminalsMonitoringTab_Device_Unknown, (int)deviceType);
                        break;
                    }
            }
        }

        #endregion

        #region event handlers

        /// <summary>
        /// Switches the side panel between the statistics view and the selected terminal's details,
        /// and enables actions according to the user's permissions.
        /// </summary>
        private void dataTable_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            // With no selection, the actions are disabled, the placeholder is shown and the
            // statistics view returns.
            if (dataTable.SelectedItems.Length == 0)
            {
                viewPaymentsButton.Enabled = false;
                viewIncassationsButton.Visible = viewIncassationsButton.Enabled = false;
                infoButton.Enabled = false;
                tasksButton.Enabled = false;
                infoGag.Show();
                // -1 marks that no terminal is selected.
                selectedTerminalID = -1;

                // The statistics table is rebuilt from scratch each time, as seven label/value
                // rows taken from the statistic fields. Traffic is shown as the raw number here,
                // not through getBytesInMegabytes.
                statisticDataTable.TableModel.Rows.Clear();
                statisticDataTable.TableModel.Rows.Add(new Row(new string[] { Properties.Resources.TerminalsMonitoringTab_StatisticTerminalCount, statisticTerminalCount.ToString() }));
                statisticDataTable.TableModel.Rows.Add(new Row(new string[] { Properties.Resources.TerminalsMonitoringTab_StatisticAmount, statisticAmount.CurrencyToS() }));
                statisticDataTable.TableModel.Rows.Add(new Row(new string[] { Properties.Resources.TerminalsMonitoringTab_StatisticNoteCount, statisticNotes.ToString() }));
                statisticDataTable.TableModel.Rows.Add(new Row(new string[] { Properties.Resources.TerminalsMonitoringTab_StatisticLostCount, statisticLostCount.ToString() }));
                statisticDataTable.TableModel.Rows.Add(new Row(new string[] { Properties.Resources.TerminalsMonitoringTab_StatisticIncassCount, statisticIncassationCount.ToString() }));
                statisticDataTable.TableModel.Rows.Add(new Row(new string[] { Properties.Resources.TerminalsMonitoringTab_StatisticTraffic, statisticTraffic.ToString() }));
                statisticDataTable.TableModel.Rows.Add(new Row(new string[] { Properties.Resources.TerminalsMonitoringTab_StatisticErrorCount, statisticErrorCount.ToString() }));

                statisticHeaderGroup.Show();
                infoHeaderGroup.Hide();
            }
            else
            {
                // Each action button is enabled when the user holds any of the permissions that
                // action needs.
                viewPaymentsButton.Enabled = RemoteServiceProvider.AllowViewPayments ||
                                             RemoteServiceProvider.AllowViewPreprocessing;
                viewIncassationsButton.Visible = viewIncassationsButton.Enabled =
                    RemoteServiceProvider.AllowViewIncassations;
                infoButton.Enabled = RemoteServiceProvider.AllowDeleteTerminals ||
                                     RemoteServiceProvider.AllowModifyTermText ||
                                     RemoteServiceProvider.AllowModifyTerminal ||
                                     RemoteServiceProvider.AllowManageKeys ||
                                     RemoteServiceProvider.AllowModifyTermLimit;
                tasksButton.Enabled = RemoteServiceProvider.AllowPerformTasks ||
                                      RemoteServiceProvider.AllowRestartBlock ||
                                      RemoteServiceProvider.AllowRestartBlockOne;
                infoGag.Hide();

                statisticHeaderGroup.Hide();
                infoHeaderGroup.Show();

                // The details come from selectedDataRow even when several rows are selected; only
                // the note totals further down cover the whole selection.
                DataRow dataRow = selectedDataRow;
                selectedTerminalID = (int) dataRow["TerminalID"];
                // A DBNull Version becomes 0, which the static branch shows as an unknown protocol
                // version.
                int protocolVersion = dataRow["Version"] is DBNull ? 0 : (int) dataRow["Version"];

                addressDetailTextBox.Text = dataRow["Address"] as string;
                commentDetailTextBox.Text = dataRow["Memo"] as string;

                // Type bit 0 marks a static device. Such a device gets no terminal-info button and
                // an empty, disabled device grid.
                bool staticDevice = !(dataRow["Type"] is DBNull) && ((int)dataRow["Type"] & 1) != 0;
                TerminalInfoButton.Enabled = !staticDevice;

                string terminalIP = Properties.Resources.TerminalsMonitoringTab_UnknownIP;

                try
                {
                    int ip = (int) dataRow["IP"];
                    terminalIP = (ip & 255) + "." + ((ip >> 8) & 255) + "." + ((ip >> 16) & 255) + "." +
                                 ((ip >> 24) & 255);
                }
                catch
                {
                }


                if (staticDevice)
                {
                    profileNameTextBox.Text = Properties.Resources.TerminalsMonitoringTab_POSProfileName;
                    // A known version is zero-padded to three digits, so 7 is shown as "007".
                    protocolVersionTextBox.Text = (protocolVersion != 0)
                        ? protocolVersion.ToString().PadLeft(3, '0')
                        : Properties.Resources.TerminalsMonitoringTab_UnknownProtocolVer;

                    deviceTable.Enabled = false;
                    try
                    {
                        // Clearing is wrapped so that a failure here does not stop the rest of the
                        // panel update.
                        deviceTable.TableModel.Rows.Clear();
                    }
                    catch
                    {
                    }
                }
                else
                {
                    try
                    {
                        // Binding the Errors table makes the device grid hold its error rows, each
                        // with its DataRow in Tag; the loop below then sets each row's icon, text
                        // and tooltip.
                        DataTable dt = dataRow["Errors"] as DataTable;

                        deviceTable.DataTable = dt;
                        deviceTable.Enabled = true;

                        int revisionRowIndex = -1;

                        // Weight 1 rows get the grid's back color with green lowered by 25.
                        Color statusOneCellColor = Color.FromArgb(deviceTable.BackColor.R,
                            deviceTable.BackColor.G - 25, deviceTable.BackColor.B);

                        // The resign item is hidden first so it reflects only the terminal now
                        // selected.
                        mnuResignFiles.Visible = false;

                        // Each row has its own try, so one unreadable row keeps its default cells
                        // without stopping the rest.
                        foreach (Row row in deviceTable.TableModel.Rows)
                            try
                            {
                                DataRow dr = (DataRow) row.Tag;
                                int deviceNumber = (int) dr["DeviceNumber"];
                                int errno = (int) dr["ErrorCode"];
                               
                                string message = "";
                                string firstLine = "";
                                try
                                {
                                    if (!(dr["Message"] is DBNull))
                                    {
                                        message = (dr["Message"] as string);
                                        // Only the first non-empty line of the message goes into
                                        // the cell; the full message goes into the tooltip.
                                        firstLine = message.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries)[0];
                                    }
                                }
                                catch
                                {
                                }
                               
                                EventDevice deviceType = (EventDevice) dr["DeviceType"];

                                // The resign menu item becomes visible when any CryptLib row
                                // reports a non-zero error.
                                if ((deviceType == EventDevice.CryptLib) && (errno != 0))
                                    mnuResignFiles.Visible = true;

                                // The Revision row carries version information rather than a
                                // device status. Its index is remembered, and if there are several
                                // the last one wins.
                                if (deviceType == EventDevice.Revision)
                                    revisionRowIndex = row.Index;

                                string devname;
                                Image devimg;
                                GetDeviceDescription(deviceType, errno, out devimg, out devname);

                                row.Cells[0].Image = devimg;
                                row.Cells[1].Text = firstLine;
                                row.Cells[2].Text = errno.ToString();

                                // Weight defaults to 2 when the column is missing or unreadable,
                                // which paints the cell red; 0 leaves the default color.
                                int weight = 2;

                                try
                                {
                                    weight = (int) dr["Weight"];
                                }
                                catch
                                {
                                    
                                }

                                if (weight == 1)
                                    row.Cells[2].BackColor = statusOneCellColor;
                                else if (weight != 0)
                                    row.Cells[2].BackColor = Color.Red;

                                // The message, if any, is wrapped in parentheses and inserted
                                // after the device number via the DeviceNumber format.
                                message = (message != "") ? (" (" + message + ")") : "";
                                message = string.Format(Properties.Resources.TerminalsMonitoringTab_DeviceNumber, deviceNumber, message);
                                string desc = "(" + errno + ") ";
                                try
                                {
                                    desc +=  dr["Description"] as string;
                                }
                                catch
                                {
                                    
                                }

                                // The DeviceName resource stores line breaks as literal \r\n
                                // sequences, which are turned into real line breaks before
                                // formatting. The same tooltip goes on all three cells.
                                message = string.Format(Properties.Resources.TerminalsMonitoringTab_DeviceName.Replace("\\r\\n", "\r\n"), devname, message, desc, dr["EventDateTime"]);

                                row.Cells[0].ToolTipText = message;
                                row.Cells[1].ToolTipText = message;
                                row.Cells[2].ToolTipText = message;
                            }
                            catch
                            {
                            }

                        // The Revision row's first message line becomes the protocol-version text,
                        // together with the protocol version, IP and event time. The row is
                        // removed only after the foreach, so the collection is not changed while
                        // it is enumerated.
                        if (revisionRowIndex != -1)
                        {
                            DataRow dr = (DataRow) deviceTable.TableModel.Rows[revisionRowIndex].Tag;

                            protocolVersionTextBox.Text = string.Format(
                                Properties.Resources.TerminalsMonitoringTab_ProtocolVersion,
                                deviceTable.TableModel.Rows[revisionRowIndex].Cells[1].Text, protocolVersion,
                                terminalIP, dr["EventDateTime"]);
                            deviceTable.TableModel.Rows.RemoveAt(revisionRowIndex);
                        }
                    }
                    catch
                    {
                        // Any failure in binding or decorating leaves a disabled grid, an unknown
                        // version and a disabled terminal-info button.
                        deviceTable.Enabled = false;

                        protocolVersionTextBox.Text = Properties.Resources.TerminalsMonitoringTab_UnknownProtocolVer;
                        TerminalInfoButton.Enabled = false;
                    }

                    // The text is cleared first, so a failure below leaves it empty instead of
                    // showing the previous terminal's text.
                    profileNameTextBox.Text = "";
                    try
                    {
                        int configId = dataRow["ConfigID"] is DBNull ? 0 : (int) dataRow["ConfigID"];
                        int profileId = dataRow["ProfileID"] is DBNull ? 0 : (int) dataRow["ProfileID"];
                        int menuId = dataRow["MenuID"] is DBNull ? 0 : (int) dataRow["MenuID"];
                        int menuExtraId = dataRow["MenuExtraID"] is DBNull ? 0 : (int) dataRow["MenuExtraID"];
                        int advertId = dataRow["AdvertID"] is DBNull ? 0 : (int) dataRow["AdvertID"];
                        int advertTopId = dataRow["AdvertTopID"] is DBNull ? 0 : (int) dataRow["AdvertTopID"];
                        int interfaceId = dataRow["InterfaceID"] is DBNull ? 0 : (int)dataRow["InterfaceID"];
                        // A negative ConfigID is looked up by its absolute value and adds the
                        // ProfileNameConfigId text. For example, -5 shows configNameMap[5] with
                        // that marker. Ids missing from their map give empty strings.
                        int altConfigId = (configId < 0) ? -configId : configId;

                        profileNameTextBox.Text =
                            string.Format(
                                Properties.Resources.TerminalsMonitoringTab_ProfileName.Replace("\\r\\n", "\r\n"),
                                profileNameMap.ContainsKey(profileId) ? profileNameMap[profileId] : "",
                                (configId < 0) ? Properties.Resources.TerminalsMonitoringTab_ProfileNameConfigId : "",
                                configNameMap.ContainsKey(altConfigId) ? configNameMap[altConfigId] : "",
                                menuNameMap.ContainsKey(menuId) ? menuNameMap[menuId] : "",
                                menuNameMap.ContainsKey(menuExtraId) ? menuNameMap[menuExtraId] : "",
                                advertNameMap.ContainsKey(advertId) ? advertNameMap[advertId] : "",
                                advertNameMap.ContainsKey(advertTopId) ? advertNameMap[advertTopId] : "",
                                interfaceNameMap.ContainsKey(interfaceId) ? interfaceNameMap[interfaceId] : "");
                    }
                    catch (Exception ex)
                    {
                        // Failures here are only logged; the rest of the panel is still filled.
                        MainForm.Log(String.Format(
                            "Exception in TerminalsMonitoringTab in profileNameTextBox text update : {0}", ex.Message));
                    }
                }

                // Totals and note data cover every selected row, not just selectedDataRow.
                List<string> noteList = new List<string>();
                double telSum = 0;

                foreach (Row row in dataTable.SelectedItems)
                {
                    dataRow = (DataRow) row.Tag;

                    // OtoF converts each amount object to a double before the note and coin
                    // amounts are summed.
                    telSum += (dataRow["TerminalAmount"]).OtoF() + (dataRow["CoinsAmount"]).OtoF();

                    if (!(dataRow["NoteData"] is DBNull))
                    {
                        string noteData = (string) dataRow["NoteData"];
                        noteList.Add(noteData);
                    }
                }

                // The note summary is built by ConvertNoteData with the "RUB" currency code,
                // placed into the NoteDetails format, and split on ';' into the text box lines.
                noteDataTextBox.Lines =
                    String.Format(Properties.Resources.TerminalsMonitoringTab_NoteDetails,
                    MonitoringTools.ConvertNoteData(noteList, telSum, "RUB")).Split(';');
            }
        }

        /// <summary>
        /// Collects the id and name of every selected row, in selection order, and opens the
        /// payments view for them.
        /// </summary>
        private void viewPaymentsButton_Click(object sender, EventArgs e)
        {
            List<int> tidList = new List<int>();
            List<string> nameList = new List<string>();

            foreach (Row row in dataTable.SelectedItems)
            {
                tidList.Add((int) ((DataRow) row.Tag)["TerminalID"]);
                nameList.Add((((DataRow) row.Tag)["Name"]) as string);
            }

            int[] tidArray = tidList.ToArray();

            // The range runs from midnight two days ago to midnight tomorrow. Selecting at 15:00
            // on the 10th gives the 8th 00:00 to the 11th 00:00, three whole days. Nothing happens
            // with no selection.
            if (tidArray.Length > 0)
                Program.MainForm.SwitchToPaymentsView(tidArray, string.Join(", ", nameList.ToArray()),
                    DateTime.Now.Date - new TimeSpan(2, 0, 0, 0),
                    DateTime.Now.Date + TimeSpan.FromDays(1),
                    false);
        }

        private void viewIncassationsButton_Click(object sender, EventArgs e)
        {
            List<int> tidList = new List<int>();
            List<string> nameList = new List<string>();

            foreach (Row row in dataTable.SelectedItems)
            {
                tidList.Add((int) ((DataRow) row.Tag)["TerminalID"]);
                nameList.Add((((DataRow) row.Tag)["Name"]) as string);
            }

            int[] tidArray = tidList.ToArray();

            // This range runs from midnight seven days ago to midnight tomorrow, eight whole days.
            if (tidArray.Length > 0)
                Program.MainForm.SwitchToIncassationsView(tidArray, string.Join(", ", nameList.ToArray()),
                    DateTime.Now.Date - new TimeSpan(7, 0, 0, 0),
                    DateTime.Now.Date + new TimeSpan(1, 0, 0, 0));
        }

        /// <summary>
        /// Fills the shared terminalEditControl from selectedDataRow and shows it over the panel.
        /// </summary>
        private void editMenuItem_Click(object sender, EventArgs e)
        {
            if (dataTable.SelectedItems.Length == 0)
                return;

            DataRow dr = selectedDataRow;

            // AddMode is false because an existing terminal is being edited.
            terminalEditControl.AddMode = false;

            terminalEditControl.TerminalName = (string) dr["Name"];
            terminalEditControl.TerminalAddress = (dr["Address"]) as string;
            terminalEditControl.TerminalComment = (dr["Memo"]) as string;
            terminalEditControl.TerminalId = (int) dr["TerminalID"];
            terminalEditControl.SubdealerId = (int) dr["SubdealerID"];
            terminalEditControl.ExtraInfoData = (dr["ExtraInfo"]) as string;
            // Most optional columns map DBNull to -1 and PreprocLimit maps it to 0. TerminalID,
            // SubdealerID, Circulation and IncassPercent are cast directly, so those columns must
            // hold values.
            terminalEditControl.PreprocessingLimit = (dr["PreprocLimit"] is DBNull) ? 0 : (double) dr["PreprocLimit"];
            terminalEditControl.ProfileId = (dr["ProfileID"] is DBNull) ? -1 : (int) dr["ProfileID"];
            terminalEditControl.ConfigId = (dr["ConfigID"] is DBNull) ? -1 : (int) dr["ConfigID"];
            terminalEditControl.ConfigExtraId = (dr["ConfigExtraID"] is DBNull) ? -1 : (int) dr["ConfigExtraID"];
            terminalEditControl.MenuId = (dr["MenuID"] is DBNull) ? -1 : (int) dr["MenuID"];
            terminalEditControl.MenuExtraId = (dr["MenuExtraID"] is DBNull) ? -1 : (int) dr["MenuExtraID"];
            terminalEditControl.AdvertId = (dr["AdvertID"] is DBNull) ? -1 : (int) dr["AdvertID"];
            terminalEditControl.AdvertTopId = (dr["AdvertTopID"] is DBNull) ? -1 : (int) dr["AdvertTopID"];
            terminalEditControl.CheckLimitId = (dr["CheckLimitID"] is DBNull) ? -1 : (int) dr["CheckLimitID"];
            terminalEditControl.PaymentLimitId = (dr["PaymentLimitID"] is DBNull) ? -1 : (int) dr["PaymentLimitID"];
            terminalEditControl.ModelId = (dr["Model"] is DBNull) ? -1 : (int) dr["Model"];
            terminalEditControl.WhiteList = dr["WhiteList"] as string;
            terminalEditControl.Circulation = (double) dr["Circulation"];
            terminalEditControl.IncassationPercent = (double) dr["IncassPercent"];
            terminalEditControl.SyncFolder = dr["SyncFolder"] as string;
            terminalEditControl.ValidatorSn = dr["ValidatorSN"] as string;
            terminalEditControl.Flags = (dr["Flags"] is DBNull) ? -1 : (int) dr["Flags"];
            terminalEditControl.TaxProfileId = (dr["TaxProfileId"] is DBNull) ? -1 : (int) dr["TaxProfileId"];
            terminalEditControl.InterfaceId = (dr["InterfaceId"] is DBNull) ? -1 : (int) dr["InterfaceId"];
            // Set after the loaded ids, whose POS ones the Type setter clears.
            terminalEditControl.Type = (dr["Type"] is DBNull) ? 0 : (int) dr["Type"];

            // A DBNull Flags value is read here as no flags set.
            int flags = (dr["Flags"] is DBNull) ? 0 : (int) dr["Flags"];

            // Bit 4096 (0x1000) of Flags drives ValidatorBind.
            terminalEditControl.ValidatorBind = (flags & 4096) != 0;

            // The subdealer tree is read under the main form's SubdealerTreeLock, so this read
            // does not overlap with other code holding that lock.
            lock (Program.MainForm.SubdealerTreeLock)
            {
                terminalEditControl.SetSubdealers(Program.MainForm.SubdealerTree);
            }

            // UpdateTable is called only after all properties, including Type, are set.
            terminalEditControl.UpdateTable();

            // The control is added to bottomMostPanel and brought to front so it covers the
            // panel's other contents.
            bottomMostPanel.Controls.Add(terminalEditControl);
            terminalEditControl.BringToFront();
        }

        private void rebootMenuItem_Click(object sender, EventArgs e)
        {
            // The transaction type is stored before showQuestionGag runs, so it is already set
            // when the question for this sender appears; RebootSW below follows the same order.
            transactionType = transType.Reboot;

            showQuestionGag(sender);
        }

        private void rebootSWMenuItem_Click(object sender, EventArgs e)
        {
            transactionType = transType.RebootSW;

            showQuestionGag(sender);
        }

        #endregion
    }
}
