/*
 * Handles this monitoring tab's menu commands and helpers for terminal files, messages, device
 * deletion and terminal info, and controls which grid columns and filter fields are shown. The
 * file, message and device commands work in two steps: a click handler gathers input (a file
 * dialog, a message panel or the selected device row) and stores it in shared fields such as
 * fileList, messageInputGag, savingTerminalID and savingCommandBody, then sets transactionType
 * before calling RunTransaction or showQuestionGag. The worker methods uploadFiles, refreshFiles,
 * downloadFiles and sendMessage read that state back. They act only on selected rows whose "Type"
 * has bit 1 set, and they call RemoteServiceProvider.Bridge.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using Elvilix.PaymentProcessing.Features;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using XPTable.Models;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public partial class TerminalsMonitoringTab : AsyncTransactionControl
    {
                
        /// <summary>
        /// Sends each file in fileList to the selected terminals, then queues it for upload. It
        /// does nothing when no selected row passes the filter below.
        /// </summary>
        void uploadFiles()
        {
            var allList = new List<int>();

            // Each grid row's Tag holds its DataRow. A row counts only if "Type" is not DBNull and
            // has bit 1 set, so Type 3 is kept and Type 2 is skipped.
            foreach (Row tr in dataTable.SelectedItems)
            {
                var dr = (DataRow) tr.Tag;
                if (!(dr["Type"] is DBNull) && ((int)dr["Type"] & 1) != 0)
                    allList.Add((int) dr["TerminalID"]);
            }

            var terminalsArray = allList.ToArray();
            if (terminalsArray.Length == 0)
                return;

            foreach (var filename in fileList)
            {
                // FileInfo is used only for its length, so that one ReadBytes call reads the whole
                // file.
                var fi = new FileInfo(filename);
                var filenameOnly = Path.GetFileName(filename);
                // The file is reopened and written once for each selected terminal. With one
                // terminal the real TerminalID is sent. With several, 0 is sent every time, so all
                // writes use the same id.
                foreach(var terminalId in allList)
                using (BinaryReader br = new BinaryReader(File.Open(filename, FileMode.Open)))
                {
                    var config = br.ReadBytes((int) fi.Length);
                    RemoteServiceProvider.Bridge.WriteGenericFile(RemoteServiceProvider.ClientId, terminalsArray.Length == 1 ? terminalId : 0, filenameOnly, config);
                }

                // One queue entry covers the whole selection. With several terminals the name gets
                // the "OneFileForSeveralTerminals" prefix, so "a.cfg" is queued as
                // "OneFileForSeveralTerminalsa.cfg".
                RemoteServiceProvider.Bridge.QueueForUpload(RemoteServiceProvider.ClientId, terminalsArray, terminalsArray.Length == 1 ? filenameOnly :  "OneFileForSeveralTerminals" + filenameOnly);
                }
        }

        /// <summary>
        /// Asks which files to refresh and starts the RefreshFiles transaction. Cancelling the
        /// dialog leaves fileList and transactionType unchanged and starts nothing.
        /// </summary>
        void mnuRefreshFiles_Click(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog())
            {
                dlg.Filter = Resources.TerminalsMonitoringTab_DlgFilterAllFiles;
                dlg.Title = Resources.TerminalsMonitoringTab_mnuRefreshFilesDlgTitle;
                // CheckFileExists is off, so names of files that don't exist locally can be typed.
                // refreshFiles uses only the file-name part of each path.
                dlg.CheckFileExists = false;
                dlg.Multiselect = true;

                if (dlg.ShowDialog() != DialogResult.OK)
                    return;

                fileList = dlg.FileNames;
            }

            // transactionType is set before RunTransaction is called, so the type is already in
            // place when the transaction starts.
            transactionType = transType.RefreshFiles;
            RunTransaction();
        }

        /// <summary>
        /// Asks the selected terminals to send each chosen file back. Only the bare file name is
        /// queued for all selected terminals at once, and nothing is read locally.
        /// </summary>
        void refreshFiles()
        {
            var allList = new List<int>();

            foreach (Row tr in dataTable.SelectedItems)
            {
                var dr = (DataRow) tr.Tag;
                if (!(dr["Type"] is DBNull) && ((int)dr["Type"] & 1) != 0)
                    allList.Add((int) dr["TerminalID"]);
            }

            var terminalsArray = allList.ToArray();
            if (terminalsArray.Length == 0)
                return;

            foreach (var fileName in fileList)
            {

                var filenameOnly = Path.GetFileName(fileName);
                RemoteServiceProvider.Bridge.QueueForDownload(RemoteServiceProvider.ClientId, terminalsArray, filenameOnly);
            }
        }

        /// <summary>
        /// Same dialog flow as mnuRefreshFiles_Click, but it starts the DownloadFiles transaction,
        /// which saves copies that are already available.
        /// </summary>
        void mnuDownloadFiles_Click(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog())
            {
                dlg.Filter = Resources.TerminalsMonitoringTab_DlgFilterAllFiles;
                dlg.Title = Resources.TerminalsMonitoringTab_mnuDownloadFilesDlgTitle;
                dlg.CheckFileExists = false;
                dlg.Multiselect = true;

                if (dlg.ShowDialog() != DialogResult.OK)
                    return;

                fileList = dlg.FileNames;
            }
            transactionType = transType.DownloadFiles;
            RunTransaction();
        }

        /// <summary>
        /// Saves each chosen file for each selected terminal under
        /// LocalUserPath\cfgs\&lt;TerminalID&gt;\. It then opens that folder in the shell, or the
        /// cfgs folder if several terminals are selected.
        /// </summary>
        void downloadFiles()
        {
            string errorLog = "";
            // terminalId keeps its value of 0 unless at least one file is saved. With a single
            // terminal and no saved file, the folder opened below is cfgs\0.
            int terminalId = 0;
            var allList = new List<int>();

            foreach (Row tr in dataTable.SelectedItems)
            {
                var dr = (DataRow)tr.Tag;
                if (!(dr["Type"] is DBNull) && ((int)dr["Type"] & 1) != 0)
                    allList.Add((int)dr["TerminalID"]);
            }

            var terminalsArray = allList.ToArray();
            if (terminalsArray.Length == 0)
                return;

            foreach (var fileName in fileList)
            {
                var newFileName = Path.GetFileName(fileName);
                foreach (var clientId in allList)
                {
                    try
                    {
                        var content = RemoteServiceProvider.Bridge.ReadGenericFile(
                            RemoteServiceProvider.ClientId, clientId, newFileName);
                        // A null result means the file is not available yet. The flag is set, and
                        // a download is queued for the whole selection, not just this terminal, so
                        // with 3 terminals and all files missing the queue call runs 3 times per
                        // file.
                        if (content == null)
                        {
                            downloadConfigFileIsNotExist = true;
                            RemoteServiceProvider.Bridge.QueueForDownload(RemoteServiceProvider.ClientId, terminalsArray, newFileName);
                        }
                        else
                        {
                            var downloadPath = Program.LocalUserPath + "\\cfgs\\" + clientId;
                            // The per-terminal folder is created on first use, and WriteAllBytes
                            // overwrites any earlier copy with the same name.
                            if (!Directory.Exists(downloadPath))
                                Directory.CreateDirectory(downloadPath);
                            File.WriteAllBytes(downloadPath + "\\" + newFileName, content);
                            terminalId = clientId;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors from one terminal don't stop the loop. Each exception is added
                        // after a separator, and all of them are shown together in a single
                        // message box after the loops end.
                        errorLog += "\r\n\r\n-----------------------\r\n" + ex;
                    }
                }
            }

            if (errorLog.Length > 0)
            {
                MessageBox.Show(errorLog, Resources.TerminalsMonitoringTab_DownloadFilesErrorTitle);
            }
            // Folder opening is best effort. Any failure from Process.Start is ignored, so a
            // missing folder shows no error.
            if (terminalsArray.Length == 1)
            {
                try
                {
                    Process.Start(Path.Combine(Program.LocalUserPath, "cfgs\\" + terminalId));
                }
                catch { }
            }
            else if (terminalsArray.Length > 1)
            {
                try
                {
                    Process.Start(Path.Combine(Program.LocalUserPath, "cfgs"));
                }
                catch { }
            }
        }

        /// <summary>
        /// Shows a new message-entry panel over bottomMostPanel. Its OK and Cancel events drive
        /// what happens next. sendMessage later reads MessageText from this same messageInputGag
        /// instance.
        /// </summary>
        void mnuSendMessage_Click(object sender, EventArgs e)
        {
            messageInputGag = new MessageInputGag
            {
                Dock = DockStyle.Fill
            };
            messageInputGag.OK += messageInputGag_SendMessage;
            messageInputGag.Cancel += messageInputGag_Cancel;
            messageInputGag.SetPOSMessageText();
            bottomMostPanel.Controls.Add(messageInputGag);
            messageInputGag.BringToFront();
        }

        /// <summary>
        /// Writes the entered text as a new numbered ".message" file on each selected terminal.
        /// Existing message files are never overwritten.
        /// </summary>
        void sendMessage()
        {
            var allList = new List<int>();

            foreach (Row tr in dataTable.SelectedItems)
            {
                var dr = (DataRow)tr.Tag;
                if (!(dr["Type"] is DBNull) && ((int)dr["Type"] & 1) != 0)
                    allList.Add((int)dr["TerminalID"]);
            }

            var terminalsArray = allList.ToArray();
            if (terminalsArray.Length == 0)
                return;

            string filenameBase = "text";
            string filenameExt = ".message";

            foreach (var terminalId in terminalsArray)
            {
                // Numbering starts at 1 and probes the bridge once per existing file. If
                // text1.message and text2.message exist, the loop stops at i = 3 and writes
                // text3.message. The check and the write are separate calls.
                int i = 1;
                while (RemoteServiceProvider.Bridge.IsGenericFileExist(RemoteServiceProvider.ClientId, terminalId,
                    filenameBase + i + filenameExt))
                    i++;

                // The text is UTF-8 and starts with the local time, for example "05.03.24 14:07:09
                // - " followed by the message.
                var content = Encoding.UTF8.GetBytes(DateTime.Now.ToString("dd.MM.yy HH:mm:ss - ")
                                                     + messageInputGag.MessageText);
                RemoteServiceProvider.Bridge.WriteGenericFile(RemoteServiceProvider.ClientId, terminalId, filenameBase + i + filenameExt, content);
            }
        }

        /// <summary>
        /// A click on empty panel space clears the grid selection. Any exception from Clear is
        /// ignored.
        /// </summary>
        void fillPanel_Click(object sender, EventArgs e)
        {
            try
            {
                dataTable.TableModel.Selections.Clear();
            }
            catch { }
        }

        /// <summary>
        /// Needs a selected terminal and a selected device row. It stores the terminal id and the
        /// device row's ErrorID for the DeleteDevice transaction.
        /// </summary>
        void deviceDeleteMenuItem_Click(object sender, EventArgs e)
        {
            if (dataTable.SelectedItems.Length == 0)
                return;
            if (deviceTable.SelectedItems.Length == 0)
                return;
            // Any failure here, such as a DBNull or a wrong type in TerminalID, is ignored, and no
            // transaction runs.
            try
            {
                var drt = selectedDataRow;
                var drd = (DataRow) deviceTable.SelectedItems[0].Tag;

                savingTerminalID = (int)drt["TerminalID"];
                savingCommandBody = drd["ErrorID"].ToString();
                transactionType = transType.DeleteDevice;
                RunTransaction();
            }
            catch { }
        }

        /// <summary>
        /// Builds a text report for the selected terminal and shows it in terminalInfoGag. The
        /// report starts with the grid fields and continues with details from the server XML, or,
        /// when there is none, with fields parsed from protocolVersionTextBox.
        /// </summary>
        void TerminalInfoButton_Click(object sender, EventArgs e)
        {
            // The resource stores the characters backslash-r-backslash-n, not real line breaks.
            // Replace turns them into CRLF before String.Format fills {0} to {3}.
            string termInfo = String.Format(Resources.TerminalsMonitoringTab_TerminalInfo.Replace("\\r\\n", "\r\n"),
                selectedDataRow["TerminalID"],
                selectedDataRow["Name"],
                selectedDataRow["Address"],
                selectedDataRow["Memo"]);

            XmlDocument doc = new XmlDocument();
            string termInfoXml = RemoteServiceProvider.Bridge.GetTermInfoXml(RemoteServiceProvider.ClientId, selectedTerminalID);
            if (termInfoXml != string.Empty)
            {
                // The root element is passed at level 1. parseTerminalInfo does not print level 1,
                // so the report starts with the root's children.
                doc.LoadXml(termInfoXml);
                termInfo += parseTerminalInfo("", doc.DocumentElement, 1);
            }
            // если в БД информации о терминале нет, выводим, что есть в XPOSClient
            else
            {
                string XPOSClientInfoString = getVersionInfo("VER");
                // The fallback adds lines only when the text box matches the version pattern. A
                // DATE line is added only when that group is not empty. PROT and IP lines are
                // always added after VER.
                if (XPOSClientInfoString != "")
                {
                    termInfo += String.Format(Resources.TerminalsMonitoringTab_TerminalInfoFromTerminalVer.Replace("\\t", "\t"), getVersionInfo("VER"));
                    string dateString = getVersionInfo("DATE");
                    if (dateString != "")
                        termInfo += (String.Format(Resources.TerminalsMonitoringTab_TerminalInfoFromTerminalDate.Replace("\\t", "\t"), dateString));
                    termInfo += (String.Format(Resources.TerminalsMonitoringTab_TerminalInfoFromTerminalProt.Replace("\\t", "\t"), getVersionInfo("PROT")));
                    termInfo += (String.Format(Resources.TerminalsMonitoringTab_TerminalInfoFromTerminalIp.Replace("\\t", "\t"), getVersionInfo("IP")));
                }
            }

            terminalInfoGag.InfoText = termInfo;
            bottomMostPanel.Controls.Add(terminalInfoGag);
            terminalInfoGag.BringToFront();
        }

        /// <summary>
        /// Returns one named group from the text in protocolVersionTextBox, or "" if nothing
        /// matches. The resource format puts the inner pattern at {0}. Groups such as DATE must
        /// come from the resource's own pattern, since the inner one defines only VER, PROT and IP.
        /// </summary>
        private string getVersionInfo(string group)
        {
            // For text shaped like "a (b, c)", VER = "a", PROT = "b" and IP = "c". VER is greedy,
            // so it takes all text up to the last " (" that still lets the rest match.
            string pattern = @"(?<VER>.+) \((?<PROT>.+), (?<IP>.+)\)";
            Regex r = new Regex(String.Format(Resources.TerminalsMonitoringTab_GetVesionInfoPattern, pattern));
            Match m = r.Match(protocolVersionTextBox.Text);
            if (m.Success)
                return m.Groups[group].Value;
            return "";
        }

        /// <summary>
        /// Walks the XML tree depth-first and adds one line per element to text. Level 1 is not
        /// printed. A node at level n gets n-1 tabs, its translated name, and its value if its only
        /// child is a text node. The grown string is returned and passed into each recursive call.
        /// </summary>
        private string parseTerminalInfo(string text, XmlNode parentnode, int level)
        {
            // Example: <r><appinfo><softver>1.0</softver></appinfo></r> gives one tab plus the
            // appinfo label, then two tabs plus the softver label followed by "1.0", each line
            // ending in CRLF.
            if (level > 1)
            {
                text = text + new String('\t', level - 1) + getNodeDescription(parentnode.Name);
                if (parentnode.ChildNodes.Count == 1 && parentnode.FirstChild.NodeType == XmlNodeType.Text)
                {
                    // задачи мониторятся с процентом использования и потребляемой памятью. В групинге можно не раскрываать элемент task
                    if (parentnode.Name == "task")
                    {
                        // A value such as "svc: 12% 3400" gives NAME "svc: ", PROC "12%" and MEM
                        // "3400". Values that don't match are left as they are.
                        string pattern = @"(?<NAME>.+: )(?<PROC>\d+%) (?<MEM>\d+)";
                        Regex r = new Regex(pattern);
                        Match m = r.Match(parentnode.InnerText);
                        // The reformatted text is written back into the XmlDocument node, so the
                        // loaded document is changed, not just the report.
                        if (m.Success)
                            parentnode.InnerText =
                                String.Format(Resources.TerminalsMonitoringTab_ParentNodeInnerText,
                                    m.Groups["NAME"].Value,
                                    m.Groups["PROC"].Value, m.Groups["MEM"].Value);
                    }
                    text = text + parentnode.InnerText;
                }
                text = text + "\r\n";
            }
            foreach (XmlNode cnode in parentnode.ChildNodes)
            {
                // Text nodes are skipped here because single-text values are printed by their
                // parent above. Elements with mixed content lose their text.
                if (cnode.NodeType != XmlNodeType.Text)
                    text = parseTerminalInfo(text, cnode, level + 1);
            }
            return text;
        }
        
        /// <summary>
        /// Maps an XML element name to its display label. Unknown names are returned as they are.
        /// hdd, task, logo and advert map to "", so only their values appear after the indent. The
        /// dictionary is rebuilt on every call.
        /// </summary>
        private string getNodeDescription(string name)
        {
            var nodeTranslation = new Dictionary<string, string>
            {
                { "appinfo", Resources.TerminalsMonitoringTab_appinfo},
                { "softver", Resources.TerminalsMonitoringTab_softver },
                { "softdate", Resources.TerminalsMonitoringTab_softdate },
                { "protver", Resources.TerminalsMonitoringTab_protver },
                { "path", Resources.TerminalsMonitoringTab_path },
                { "deviceinfo", Resources.TerminalsMonitoringTab_deviceinfo },
                { "validator", Resources.TerminalsMonitoringTab_validator },
                { "printer", Resources.TerminalsMonitoringTab_printer },
                { "watchdog", Resources.TerminalsMonitoringTab_watchdog },
                { "iccid", Resources.TerminalsMonitoringTab_iccid },
                { "daily_reboot_counter", Resources.TerminalsMonitoringTab_dailyrebootcounter },
                { "kcv", Resources.TerminalsMonitoringTab_kcv },
                { "samuid", Resources.TerminalsMonitoringTab_samuid},
                { "ecr_number", Resources.TerminalsMonitoringTab_ecr_number },
                { "eklz_number", Resources.TerminalsMonitoringTab_eklz_number },
                { "eklz_date", Resources.TerminalsMonitoringTab_eklz_date },
                { "osinfo", Resources.TerminalsMonitoringTab_osinfo },
                { "ip", Resources.TerminalsMonitoringTab_ip },
                { "remoteip", Resources.TerminalsMonitoringTab_remoteip },
                { "os", Resources.TerminalsMonitoringTab_os },
                { "osdate", Resources.TerminalsMonitoringTab_osdate },
                { "ieversion", Resources.TerminalsMonitoringTab_ieversion },
                { "login", Resources.TerminalsMonitoringTab_login },
                { "pcinfo", Resources.TerminalsMonitoringTab_pcinfo },
                { "processor", Resources.TerminalsMonitoringTab_processor },
                { "ram", Resources.TerminalsMonitoringTab_ram },
                { "hddinfo", Resources.TerminalsMonitoringTab_hddinfo },
                { "hdd", ""},
                { "mainboard", Resources.TerminalsMonitoringTab_mainboard },
                { "mainboard_name", Resources.TerminalsMonitoringTab_mainboard_name },
                { "video", Resources.TerminalsMonitoringTab_video },
                { "video_name", Resources.TerminalsMonitoringTab_video_name },
                { "lpc", Resources.TerminalsMonitoringTab_lpc },
                { "lpc_name", Resources.TerminalsMonitoringTab_lpc_name },
                { "temperature", Resources.TerminalsMonitoringTab_temperature },
                { "fan", Resources.TerminalsMonitoringTab_fan },
                { "taskinfo", Resources.TerminalsMonitoringTab_taskinfo },
                { "task", ""},
                { "payment_statistics_info", Resources.TerminalsMonitoringTab_PaymentStatistics },
                { "offline_to_offline", Resources.TerminalsMonitoringTab_OfflineToOffline },
                { "missing_logos_info", Resources.TerminalsMonitoringTab_missing_logos_info },
                { "missing_adverts_info", Resources.TerminalsMonitoringTab_missing_adverts_info },
                { "logo", ""},
                { "advert", ""}
            };
            string translatedName;
            return (nodeTranslation.TryGetValue(name, out translatedName)) ? translatedName : name;
        }

        /// <summary>
        /// Opens the key-replacement panel for the selected terminal. ResetData is called after
        /// TerminalId is set, so the reset can use the new id.
        /// </summary>
        private void mnuReplaceKeys_Click(object sender, EventArgs e)
        {
            var dr = selectedDataRow;
            keyReplaceControl.TerminalId = dr["TerminalID"].ToString();
            keyReplaceControl.ResetData();
            bottomMostPanel.Controls.Add(keyReplaceControl);
            keyReplaceControl.BringToFront();
        }

        /// <summary>
        /// Only records the transaction type and asks for confirmation. The request itself is
        /// started elsewhere.
        /// </summary>
        private void mnuRequestTermInfo_Click(object sender, EventArgs e)
        {
            transactionType = transType.RequestTermInfo;
            showQuestionGag(sender);
        }

        /// <summary>
        /// Same confirmation flow as mnuRequestTermInfo_Click, but for retrying all payments.
        /// </summary>
        private void retryAllMenuItem_Click(object sender, EventArgs e)
        {
            transactionType = transType.RetryAllPayments;
            showQuestionGag(sender);
        }


        public int GetColumnsCount()
        {
            return dataTable.ColumnModel.Columns.Count;
        }

        public string GetVisibleColumnName(int col)
        {
            return dataTable.ColumnsNameMap[col];
        }

        /// <summary>
        /// Returns null for hidden columns, except Memo and Address. Their text is always returned,
        /// because SetVisibleColumns never switches those two grid columns back on and shows their
        /// detail fields instead.
        /// </summary>
        public string GetVisibleColumnText(int col)
        {
            return dataTable.ColumnModel.Columns[col].Visible || col == (int)columnType.Memo || col == (int)columnType.Address ? GetColumnText(col): null;
        }

        public string GetColumnText(int col)
        {
            var text = dataTable.ColumnModel.Columns[col].Text;
            // Headers of zero or one character, for example an icon column with a one-letter
            // header, fall back to the column's tooltip so callers get a readable name.
            return text == null || text.Length <= 1 ? dataTable.ColumnModel.Columns[col].ToolTipText : text;
        }

        /// <summary>
        /// Sets each column's visibility from feature flags and the user's hidden-column list, then
        /// refits the grid. Each rule that hides a column uses continue, so the first matching rule
        /// decides and later checks are skipped.
        /// </summary>
        public void SetVisibleColumns()
        {
            for (int col = 0; col < dataTable.ColumnModel.Columns.Count; col++)
            {
                if (!RemoteServiceProvider.FeatureIsAllowed(Feature.ConnectionViaSizzle) && (col == (int)columnType.VPNStatus || col == (int)columnType.VPNStarted || col == (int) columnType.TransactionID))
                {
                    dataTable.ColumnModel.Columns[col].Visible = false;
                    continue;
                }

                if (!RemoteServiceProvider.FeatureIsAllowed(Feature.AppVersionToPaymentType)
                    && col == (int) columnType.PaymentTypeVersion)
                {
                    dataTable.ColumnModel.Columns[col].Visible = false;
                    continue;
                }

                if (!RemoteServiceProvider.FeatureIsAllowed(Feature.OfflineMenu) && (col == (int)columnType.OfflineMenuName || col == (int)columnType.OfflineTypeDescription))
                {
                    dataTable.ColumnModel.Columns[col].Visible = false;
                    continue;
                }
                               
                if (!RemoteServiceProvider.FeatureIsAllowed(Feature.FiscalizationType) && col == (int)columnType.ModuleType)
                {
                    dataTable.ColumnModel.Columns[col].Visible = false;
                    continue;
                }

                if (!RemoteServiceProvider.FeatureIsAllowed(Feature.FiscalizationVersion) && (col == (int)columnType.PrinterDotsWidth
                    || col == (int)columnType.PrintingWidth || col == (int)columnType.PageWidth))
                {
                    dataTable.ColumnModel.Columns[col].Visible = false;
                    continue;
                }

                if (!RemoteServiceProvider.FeatureIsAllowed(Feature.DebitCredit) && col == (int)columnType.Debit)
                {
                    dataTable.ColumnModel.Columns[col].Visible = false;
                    continue;
                }

                if (!RemoteServiceProvider.FeatureIsAllowed(Feature.ServiceIdentifier) && (col == (int)columnType.NT
                    || col == (int)columnType.Environment || col == (int)columnType.Instance))
                {
                    dataTable.ColumnModel.Columns[col].Visible = false;
                    continue;
                }

                // Older hidden-column key: column index plus 100 times the numeric tableId, so
                // column 5 of table 2 is "205".
                if (RemoteServiceProvider.InvisibleColumns.Contains((col + 100 * (int)tableId).ToString()))
                {
                    dataTable.ColumnModel.Columns[col].Visible = false;
                    continue;
                }
                if (!RemoteServiceProvider.FeatureIsAllowed(Feature.TransactionStatistics) && (col == (int)columnType.TransactionsFailed_LastDay ||
                    col == (int)columnType.TransactionsCompleted_LastDay ||
                    col == (int)columnType.TransactionsFailed_LastMonth ||
                    col == (int)columnType.TransactionsCompleted_LastMonth ||
                    col == (int)columnType.LatestPaymentsErrors))
                {
                    dataTable.ColumnModel.Columns[col].Visible = false;
                    continue;
                }

                if (!RemoteServiceProvider.FeatureIsAllowed(Feature.TerminalsLocation) && col == (int)columnType.Location)
                {
                    dataTable.ColumnModel.Columns[col].Visible = false;
                    continue;
                }

                if (!RemoteServiceProvider.FeatureIsAllowed(Feature.INN) && col == (int)columnType.INN)
                {
                    dataTable.ColumnModel.Columns[col].Visible = false;
                    continue;
                }

                if (!RemoteServiceProvider.FeatureIsAllowed(Feature.Skin) && col == (int)columnType.SkinName)
                {
                    dataTable.ColumnModel.Columns[col].Visible = false;
                    continue;
                }

                if (!RemoteServiceProvider.FeatureIsAllowed(Feature.BackgroundImage) && col == (int)columnType.BackgroundImage)
                {
                    dataTable.ColumnModel.Columns[col].Visible = false;
                    continue;
                }
                if (!RemoteServiceProvider.FeatureIsAllowed(Feature.Language) && col == (int)columnType.Language)
                {
                    dataTable.ColumnModel.Columns[col].Visible = false;
                    continue;
                }
                if (!RemoteServiceProvider.FeatureIsAllowed(Feature.NewGM) && col == (int)columnType.GMStatus)
                {
                    dataTable.ColumnModel.Columns[col].Visible = false;
                    continue;
                }
                if (!RemoteServiceProvider.FeatureIsAllowed(Feature.ProcessSynonim) && (col == (int)columnType.ProcessName || col == (int)columnType.ProcessSynonym))
                {
                    dataTable.ColumnModel.Columns[col].Visible = false;
                    continue;
                }
                if (!RemoteServiceProvider.FeatureIsAllowed(Feature.ExchangeWithBank) && col == (int)columnType.ExchangeWithBank)
                {
                    dataTable.ColumnModel.Columns[col].Visible = false;
                    continue;
                }


                // Newer key: the tableId followed by a dot and the column's mapped name. Address
                // and Memo also hide or show their detail label and text box. Their grid columns
                // are only ever hidden here, never shown again.
                if (RemoteServiceProvider.InvisibleColumns.Contains($"{tableId}.{dataTable.ColumnsNameMap[col]}"))
                {
                    if (col == (int)columnType.Address)
                    {
                        addressDetailLabel.Visible = false;
                        addressDetailTextBox.Visible = false;
                    }
                    else if (col == (int)columnType.Memo)
                    {
                        commentDetailTextBox.Visible = false;
                        commentDetailLabel.Visible = false;
                    }
                    dataTable.ColumnModel.Columns[col].Visible = false;
                }
                else if(col == (int)columnType.Address)
                {
                    addressDetailLabel.Visible = true;

                    addressDetailTextBox.Visible = true;
                }
                else if (col == (int)columnType.Memo)
                {
                    commentDetailTextBox.Visible = true;
                    commentDetailLabel.Visible = true;
                }
                else
                {
                    // Columns that no rule hides are made visible again, so a column hidden by an
                    // earlier call comes back once its feature or setting allows it.
                    dataTable.ColumnModel.Columns[col].Visible = true;
                }
            }
            dataTable.ApplySettings();
            dataTable.FitColumns();
            // Any extended filter is dropped and its button unchecked whenever visibility is
            // applied again.
            extendedFilter = new List<ExtendedFilterNode>();
            extendedFilterButton.Checked = false;
        }

        /// <summary>
        /// Fills the extended-filter control with the fields that can be filtered. Visible grid
        /// columns are keyed by their index as text, and a fixed set of named fields is added after
        /// them.
        /// </summary>
        private void initExtendedFilter(ExtendedFilterControl filterControl)
        {
            filterControl.Dock = DockStyle.Fill;
            var ignoringTypes = new List<columnType> { columnType.Number, columnType.Error0, columnType.Error1,
                            columnType.Error0Image, columnType.Error1Image, columnType.Command, columnType.LastConnectTime, columnType.LastPaymentTime, columnType.LastPaymentCompleteTime,
                            columnType.Fiscal, columnType.LastIncassTime, columnType.TrafficIn, columnType.TrafficOut, columnType.Operators, columnType.Config, columnType.Receipts, columnType.SimOperator
                        };

            // Column 0 is always skipped. Columns in ignoringTypes or currently hidden are not
            // offered.
            for (var i = 1; i < GetColumnsCount(); ++i)
            {
                if (!ignoringTypes.Contains((columnType)i) && dataTable.ColumnModel.Columns[i].Visible)
                {
                    filterControl.AddFilterColumn(i.ToString(), GetColumnText(i));
                }
            }      
            if (RemoteServiceProvider.FeatureIsAllowed(Feature.CompanyName))
                filterControl.LoadExtraInfo(tableId.ToString());          
            filterControl.AddFilterColumn("ProfileName", Resources.TerminalsMonitoringTab_FilterColumnProfile);
            filterControl.AddFilterColumn("ConfigName", Resources.TerminalsMonitoringTab_FilterColumnConfig);
            filterControl.AddFilterColumn("MenuName", Resources.TerminalsMonitoringTab_FilterColumnMenu);
            if (RemoteServiceProvider.AllowSetExtraMenus || RemoteServiceProvider.CanViewExtraMenus)
                filterControl.AddFilterColumn("ExtraMenuName", Resources.TerminalsMonitoringTab_FilterColumnExtraMenu);
            if(RemoteServiceProvider.AllowSetAdverts || RemoteServiceProvider.CanViewAdverts)
                if (RemoteServiceProvider.FeatureIsAllowed(Feature.AdvertFromServer))
                    filterControl.AddFilterColumn("AdvertName", Resources.TerminalsMonitoringTab_FilterColumnAdvert);
            // Address and Memo are added as named fields only when CompanyName is off. When it is
            // on, LoadExtraInfo is called above instead.
            if (!RemoteServiceProvider.FeatureIsAllowed(Feature.CompanyName))
            {
                filterControl.AddFilterColumn("Address", Resources.TerminalsMonitoringTab_FilterColumnAddress);
                filterControl.AddFilterColumn("Memo", Resources.TerminalsMonitoringTab_FilterColumnMemo);
            }
        }

        /// <summary>
        /// Opens a new letter picker on each click. Its position is set after Show, with its right
        /// edge at the sidebar's width and its top level with the button.
        /// </summary>
        void firstLetterButton_Click(object sender, EventArgs e)
        {
            AlphabetForm alphabetForm = new AlphabetForm();
            alphabetForm.letterChosen += letterChosen;
            alphabetForm.Show();
            alphabetForm.Location = new Point(sideBarContainer.Size.Width - alphabetForm.Size.Width, firstLetterButton.Top);
        }

        /// <summary>
        /// Called by AlphabetForm. "skip" only toggles the button's checked state and does not
        /// reload. "" clears the letter filter, any other value sets it, and both reload through
        /// CompleteTransaction(true). Focus always returns to the search box.
        /// </summary>
        void letterChosen(string letter)
        {
            if (letter == "skip")
            {
                firstLetterButton.Checked = !firstLetterButton.Checked;
            }
            else
            {
                filteredLetter = letter;
                if (filteredLetter != "")
                {
                    firstLetterButton.Checked = true;
                    firstLetterButton.Text = string.Format(Resources.FilterBySpecifiedLetter, filteredLetter);
                }
                else
                {
                    firstLetterButton.Checked = false;
                    firstLetterButton.Text = Resources.FilterByFirstLetter;
                }
                CompleteTransaction(true);
            }
            terminalSearchTextBox.Focus();
        }

        /// <summary>
        /// One dataTable is shared by all tabs. Adding it to the selected page's Controls moves it
        /// there from the previous page, and the data is then reloaded for the new tab.
        /// </summary>
        void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            tabControl.TabPages[tabControl.SelectedIndex].Controls.Add(dataTable);
            CompleteTransaction(true);
        }

        void tabControl_MouseClick(object sender, MouseEventArgs e)
        {
            // The group menu opens at the cursor only on a right click and only when the
            // TerminalGroups feature is allowed.
            if (RemoteServiceProvider.FeatureIsAllowed(Feature.TerminalGroups) &&
                e.Button == MouseButtons.Right)
                groupMenuStrip.Show(tabControl, new Point(e.X, e.Y));
        }
    }
}
