/*
 * Hosts three tabs in a monitoring client panel: a table of SMS advert rules, a table of local
 * files to package and send to terminals, and a table of SMS advert profiles. Each button handler
 * records the work to do in the shared transactionType field, sometimes stores a parameter such as
 * priority or filteredTerminals, and then calls RunTransaction. DoTransaction switches on that
 * field and makes the matching RemoteServiceProvider.Bridge call. For SMS work it then changes the
 * field to a table-update kind, so the same pass asks the server for the list again. The edit
 * forms and overlays are created once in the constructor, then added to and removed from
 * bottomMostPanel or the selected tab page as needed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Elvilix.PaymentProcessing.Common;
using Elvilix.PaymentProcessing.Features;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using ComponentFactory.Krypton.Toolkit;
using XPDataTable;
using XPTable.Models;
using XPTable.Renderers;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public partial class AntiFraudManagementTab : AsyncTransactionControl
    {
        /// <summary>
        /// Cell indexes within a flashDataTable row, in column order, so Number is cell 0 and
        /// Status is cell 4.
        /// </summary>
        private enum FlashColumnType
        {
            Number,
            FileName,
            FilePath,
            Size,
            Status
        }

        /// <summary>
        /// The kind of work the next DoTransaction pass does. A handler sets it just before
        /// RunTransaction, and DoTransaction may rewrite it to SmsTableUpdate or SmsPCTableUpdate
        /// so the list is fetched again afterwards.
        /// </summary>
        private enum TransactionType
        {
            FlashTableUpdate,
            SendFlashUpdate,
            SmsTableUpdate,
            SmsStopRun,
            SmsCancel,
            UpdatePriority,
            SmsBlackListAdd,
            SmsApplyLater,
            DeleteSmsAdvert,
            SmsPCStopRun,
            SmsPCCancel,
            SmsPCTableUpdate,
            UpdatePriorityAdvertPC,
            DeleteSmsAdvertPC
        }

        /// <summary>
        /// Column names for smsDataTable by position. The constructor maps every value below LAST
        /// to its name, so SmsAdvertID is column 0, Text is 13 and EndTime is 19.
        /// </summary>
        private enum SmsColumnType
        {
            SmsAdvertID,
            InitializeDateTime,
            UpdateDateTime,
            ExecuteDateTime,
            CloseDateTime,
            MinAmount,
            MaxAmount,
            Terminals,
            Operators,
            Codes,
            Count,
            CountRest,
            Sender,
            Text,
            Parts,
            Status,
            Priority,
            Comment,
            BeginTime,
            EndTime,
            /// <summary>
            /// Only a count marker. Its value of 20 bounds the constructor loop, and it never
            /// becomes a column name itself.
            /// </summary>
            LAST
        }

        /// <summary>
        /// A single editor instance reused for both adding and editing. The add and edit paths
        /// overwrite its fields each time before it is shown.
        /// </summary>
        private readonly ReklamaSmsEditControl reklamaSmsEditControl;
        private readonly ReklamaSmsAdvertProfileEditControl reklamaSmsAdvertPcProfileEditControl;
        /// <summary>
        /// The only channel from the UI handlers to DoTransaction. Whatever it holds when
        /// RunTransaction is called decides the server call that is made.
        /// </summary>
        private TransactionType transactionType;
        /// <summary>
        /// The list of files chosen for the flash package. It has a FileName string column and an
        /// integer Status column, and addFileButton_Click adds each new row with Status 0.
        /// </summary>
        private readonly DataTable flashTableCache;
        /// <summary>
        /// The last SMS advert table fetched in DoTransaction. It stays null until the first
        /// SmsTableUpdate pass, and UpdateIfNeeded checks that null to decide whether the filter
        /// tab still needs loading.
        /// </summary>
        private DataTable smsTableCache;
        /// <summary>
        /// The priority step sent with UpdatePriority or UpdatePriorityAdvertPC: 1 from the up
        /// button and -1 from the down button. The value is passed to the server unchanged.
        /// </summary>
        private int priority;
        /// <summary>
        /// An overlay for picking the time of a deferred run or stop. It is shown on the selected
        /// tab page, not on bottomMostPanel.
        /// </summary>
        private readonly DateTimeGag dateTimeGag;
        private readonly WarningGag smsAdvertDeleteControl;
        /// <summary>
        /// Records which deferred command the date-time overlay was opened for. It is set before
        /// the overlay is shown, so it is already current when dateTimeGag_OK fires.
        /// </summary>
        public ApplyLaterCommandId applyLaterCommandId;

        /// <summary>
        /// Applies the current InterfaceSettings colours to the panel, two tables and three header
        /// groups. It uses controls created by InitializeComponent, so it must run after that call.
        /// </summary>
        public void RefreshColors()
        {
            fillPanel.BackColor = InterfaceSettings.ColorStatus;

            InterfaceSettings.PaintXpTable(flashDataTable);
            InterfaceSettings.PaintXpTable(smsDataTable);
            InterfaceSettings.PaintHeaderGroup(filterHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(flashActionHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(smsActionHeaderGroup);
        }

        /// <summary>
        /// InitializeComponent must come first, because every later step uses designer-created
        /// controls.
        /// </summary>
        public AntiFraudManagementTab()
        {
            InitializeComponent();
            RefreshColors();

            flashDataTable.HeaderRenderer = new GradientHeaderRenderer();
            smsDataTable.HeaderRenderer = new GradientHeaderRenderer();

            // Gives smsDataTable a name for each column index, built from SmsColumnType: 0 becomes
            // "SmsAdvertID", 15 becomes "Status", and so on for all 20 values below LAST.
            smsDataTable.ColumnsNameMap = new Dictionary<int, string>();
            for (var i = 0; i < (int)SmsColumnType.LAST; i++)
                smsDataTable.ColumnsNameMap.Add(i, ((SmsColumnType)i).ToString());

            // Sets up the file list schema once. The add, remove and upload code reads the
            // "FileName" column by this exact name.
            flashTableCache = new DataTable();
            flashTableCache.Columns.Add("FileName", typeof(string));
            flashTableCache.Columns.Add("Status", typeof(int));

            // Both editors are subscribed to once here. Their OK and Cancel handlers only remove
            // the editor from bottomMostPanel, and OK also reloads the list.
            reklamaSmsEditControl = new ReklamaSmsEditControl { Dock = DockStyle.Fill };
            reklamaSmsEditControl.OK += reklamaSmsEditControl_OK;
            reklamaSmsEditControl.Cancel += reklamaSmsEditControl_Cancel;

            reklamaSmsAdvertPcProfileEditControl = new ReklamaSmsAdvertProfileEditControl() { Dock = DockStyle.Fill };
            reklamaSmsAdvertPcProfileEditControl.OK += reklamaSmsAdvertPCProfileEditControl_OK;
            reklamaSmsAdvertPcProfileEditControl.Cancel += reklamaSmsAdvertPCProfileEditControl_Cancel;

            // Renders the begin and end time columns as dates and sorts them with DateComparer,
            // instead of the TextColumn defaults.
            beginTimeColumn.Renderer = new DateTimeCellRenderer();
            beginTimeColumn.Comparer = typeof(DateComparer);
            endTimeColumn.Renderer = new DateTimeCellRenderer();
            endTimeColumn.Comparer = typeof(DateComparer);

            // With EveryDay set to true, the overlay starts in that mode each time it is opened,
            // unless Reset changes it.
            dateTimeGag = new DateTimeGag { Dock = DockStyle.Fill };
            dateTimeGag.Cancel += dateTimeGag_Cancel;
            dateTimeGag.OK += dateTimeGag_OK;
            dateTimeGag.EveryDay = true;

            // A confirmation overlay whose OK handler runs the delete for whichever tab is
            // selected at that moment.
            smsAdvertDeleteControl = new WarningGag { Dock = DockStyle.Fill };
            smsAdvertDeleteControl.OK += smsAdvertDeleteControl_OK;
            smsAdvertDeleteControl.Cancel += smsAdvertDeleteControl_Cancel;



        }

        /// <summary>
        /// Closes the profile editor without asking the server for anything.
        /// </summary>
        private void reklamaSmsAdvertPCProfileEditControl_Cancel(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(reklamaSmsAdvertPcProfileEditControl);
        }

        /// <summary>
        /// Closes the profile editor and reloads. UpdateTable picks the list by the selected tab,
        /// so the profile list is refreshed only while the profile tab is still selected.
        /// </summary>
        private void reklamaSmsAdvertPCProfileEditControl_OK(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(reklamaSmsAdvertPcProfileEditControl);
            UpdateTable();
        }

        private void reklamaSmsEditControl_Cancel(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(reklamaSmsEditControl);
        }

        /// <summary>
        /// After a save, the editor is removed first, so the reload result is not hidden behind it.
        /// </summary>
        private void reklamaSmsEditControl_OK(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(reklamaSmsEditControl);
            UpdateTable();
        }

        /// <summary>
        /// Chooses which list to load. The SMS list needs both the SmsFilter feature and
        /// AllowReklamaSmsAdvert, plus the filter tab being selected. The profile list needs the
        /// ReklamaSmsPCProfile feature and its tab. Anything else falls back to FlashTableUpdate,
        /// so on the filter tab without SmsFilter the flash branch runs.
        /// </summary>
        public void UpdateTable()
        {
            if (RemoteServiceProvider.FeatureIsAllowed(Feature.SmsFilter) && RemoteServiceProvider.AllowReklamaSmsAdvert && tabControl.SelectedTab == filterTabPage)
            {
                transactionType = TransactionType.SmsTableUpdate;
            }
            else if (RemoteServiceProvider.FeatureIsAllowed(Feature.ReklamaSmsPCProfile) && tabControl.SelectedTab == smsAdvertPCTabPage)
            {
                transactionType = TransactionType.SmsPCTableUpdate;
            }
            else
            {
                transactionType = TransactionType.FlashTableUpdate;
            }
            RunTransaction();
        }

        /// <summary>
        /// On the filter tab the SMS list is fetched only once, while smsTableCache is still null;
        /// later visits reuse the cache. Any other tab reloads every time. Returns this, so callers
        /// can chain.
        /// </summary>
        public AntiFraudManagementTab UpdateIfNeeded()
        {
            if (tabControl.SelectedTab == filterTabPage)
            {
                if (smsTableCache == null) UpdateTable();
            }
            else
            {
                UpdateTable();
            }

            return this;
        }

        /// <summary>
        /// Overlays such as dateTimeGag are attached to the selected tab page. If the tab changes
        /// while an overlay is open, later lookups return the new page.
        /// </summary>
        protected override Control GagParent
        {
            get { return tabControl.SelectedTab; }
        }

        /// <summary>
        /// Runs one unit of work chosen by transactionType. Most actions act on the first selected
        /// row, taken from its DataRow Tag. A successful action sets transactionType to a
        /// table-update kind, and the block after the switch then fetches that list in the same
        /// pass.
        /// </summary>
        protected override void DoTransaction()
        {
            switch (transactionType)
            {
                case TransactionType.SendFlashUpdate:
                    uploadUpdate();
                    break;
                // Toggles an SMS advert between running and stopped. For example, status
                // AdvertInProgress or Memorized is sent as AdvertAbortedForcefully, while
                // AdvertAbortedForcefully, AdvertCompleted or AdvertCanceled is sent as
                // AdvertInProgress.
                case TransactionType.SmsStopRun:
                    var finalSmsAdvertData = ((DataRow)smsDataTable.SelectedItems[0].Tag);
                    var smsAdvertIdForStopping = (int)finalSmsAdvertData["SmsAdvertID"];
                    var smsAdvertStatusForStopping = (CommandStatus)finalSmsAdvertData["Status"];

                    CommandStatus transactionStatus;
                    switch (smsAdvertStatusForStopping)
                    {
                        case CommandStatus.AdvertInProgress:
                        case CommandStatus.Memorized:
                            transactionStatus = CommandStatus.AdvertAbortedForcefully;
                            break;
                        case CommandStatus.AdvertAbortedForcefully:
                        case CommandStatus.AdvertCompleted:
                        case CommandStatus.AdvertCanceled:
                            transactionStatus = CommandStatus.AdvertInProgress;
                            break;
                        default:
                            // Any other status leaves DoTransaction entirely, so nothing is sent
                            // and no reload happens.
                            return;
                    }

                    // DateTime.MinValue is passed as the time argument to this immediate status
                    // change.
                    RemoteServiceProvider.Bridge.UpdateSmsAdvertStatus(RemoteServiceProvider.ClientId, smsAdvertIdForStopping, transactionStatus, DateTime.MinValue);
                    transactionType = TransactionType.SmsTableUpdate;
                    break;
                // Has the same toggle rules as SmsStopRun, but applies them to the selected
                // profile, whose key column is "Id" rather than "SmsAdvertID".
                case TransactionType.SmsPCStopRun:
                    var smsAdvertPcProfile = ((DataRow)smsAdvertPCDataTable.SelectedItems[0].Tag);
                    var smsAdvertPcprofileId = (int)smsAdvertPcProfile["Id"];
                    var smsAdvertPcprofileStatus = (CommandStatus)smsAdvertPcProfile["Status"];

                    CommandStatus pcTransactionStatus;
                    switch (smsAdvertPcprofileStatus)
                    {
                        case CommandStatus.AdvertInProgress:
                        case CommandStatus.Memorized:
                            pcTransactionStatus = CommandStatus.AdvertAbortedForcefully;
                            break;
                        case CommandStatus.AdvertAbortedForcefully:
                        case CommandStatus.AdvertCompleted:
                        case CommandStatus.AdvertCanceled:
                            pcTransactionStatus = CommandStatus.AdvertInProgress;
                            break;
                        default:
                            return;
                    }

                    RemoteServiceProvider.Bridge.UpdateSmsAdvertPCProfileStatus(RemoteServiceProvider.ClientId, smsAdvertPcprofileId, pcTransactionStatus, DateTime.MinValue);
                    transactionType = TransactionType.SmsPCTableUpdate;
                    break;
                // Cancels the selected advert. If it is already AdvertCanceled or AdvertCompleted,
                // the break leaves transactionType as SmsCancel, so neither the server call nor
                // the reload below runs.
                case TransactionType.SmsCancel:
                    var smsAdvertData = ((DataRow)smsDataTable.SelectedItems[0].Tag);
                    var smsAdvertIdForCancel = (int)smsAdvertData["SmsAdvertID"];
                    var smsAdvertStatusForCancel = (CommandStatus)smsAdvertData["Status"];

                    var cancelingStatus = CommandStatus.AdvertCanceled;
                    // Объявление уже отменено...
                    if (CommandStatus.AdvertCanceled == smsAdvertStatusForCancel) break;
                    // Объявление "Завершено без подтверждения"
                    if (CommandStatus.AdvertCompleted == smsAdvertStatusForCancel) break;

                    RemoteServiceProvider.Bridge.UpdateSmsAdvertStatus(RemoteServiceProvider.ClientId, smsAdvertIdForCancel, cancelingStatus, DateTime.MinValue);
                    transactionType = TransactionType.SmsTableUpdate;
                    break;
                // Has the same rules as SmsCancel, applied to the selected profile row and sent
                // through the profile status call.
                case TransactionType.SmsPCCancel:
                    var smsPCAdvertData = ((DataRow)smsAdvertPCDataTable.SelectedItems[0].Tag);
                    var smsAdvertPCIdForCancel = (int)smsPCAdvertData["Id"];
                    var smsAdvertPCStatusForCancel = (CommandStatus)smsPCAdvertData["Status"];

                    var cancelingPCStatus = CommandStatus.AdvertCanceled;
                    // Объявление уже отменено...
                    if (CommandStatus.AdvertCanceled == smsAdvertPCStatusForCancel) break;
                    // Объявление "Завершено без подтверждения"
                    if (CommandStatus.AdvertCompleted == smsAdvertPCStatusForCancel) break;

                    RemoteServiceProvider.Bridge.UpdateSmsAdvertPCProfileStatus(RemoteServiceProvider.ClientId, smsAdvertPCIdForCancel, cancelingPCStatus, DateTime.MinValue);
                    transactionType = TransactionType.SmsPCTableUpdate;
                    break;
                // Sends the stored step, 1 or -1, for the first selected advert, then reloads the
                // SMS list.
                case TransactionType.UpdatePriority:
                    var smsAdvertID = (int)((DataRow)smsDataTable.SelectedItems[0].Tag)["SmsAdvertID"];
                    RemoteServiceProvider.Bridge.UpdateSmsAdvertPriority(RemoteServiceProvider.ClientId, smsAdvertID, priority);
                    transactionType = TransactionType.SmsTableUpdate;
                    break;
                case TransactionType.UpdatePriorityAdvertPC:
                    var smsAdvertPCID = (int)((DataRow)smsAdvertPCDataTable.SelectedItems[0].Tag)["Id"];
                    RemoteServiceProvider.Bridge.UpdateSmsAdvertPCProfilePriority(RemoteServiceProvider.ClientId, smsAdvertPCID, priority);
                    transactionType = TransactionType.SmsPCTableUpdate;
                    break;
                // Sends the text box contents to the black list and clears the box. The add button
                // is enabled only at exactly 10 characters, so that is the length normally sent.
                case TransactionType.SmsBlackListAdd:
                    RemoteServiceProvider.Bridge.SmsBlackListAdd(RemoteServiceProvider.ClientId, blackNumberTextBox.Text);
                    blackNumberTextBox.Text = "";
                    transactionType = TransactionType.SmsTableUpdate;
                    break;
                // Deletes every selected advert with one server call each. transactionType changes
                // only inside the loop, so with no rows selected nothing is deleted and no reload
                // follows.
                case TransactionType.DeleteSmsAdvert:
                    foreach (Row r in smsDataTable.SelectedItems)
                    {
                        var deletedAdvertId = (int)((DataRow)r.Tag)["SmsAdvertID"];
                        RemoteServiceProvider.Bridge.DeleteSmsAdvert(RemoteServiceProvider.ClientId, deletedAdvertId);
                        transactionType = TransactionType.SmsTableUpdate;
                    }

                    break;
                // Deletes every selected profile. Unlike the advert branch, it switches to
                // SmsPCTableUpdate after the loop even when nothing was selected.
                case TransactionType.DeleteSmsAdvertPC:
                    foreach (Row r in smsAdvertPCDataTable.SelectedItems)
                    {
                        var id = (int)((DataRow)r.Tag)["Id"];
                        RemoteServiceProvider.Bridge.DeleteSmsAdvertPCProfile(RemoteServiceProvider.ClientId, id);
                    }

                    transactionType = TransactionType.SmsPCTableUpdate;
                    break;
                // Does no server work. The file list lives in flashTableCache on the client.
                case TransactionType.FlashTableUpdate:
                    break;

            }

            // Shared reload step, reached either directly from UpdateTable or after a successful
            // action above. Only the first table of the returned data set is kept, and the
            // viewActiveCommands check state is passed along as the filter.
            if (transactionType == TransactionType.SmsTableUpdate)
            {
                var ds = RemoteServiceProvider.Bridge.GetSmsAdvertTable(RemoteServiceProvider.ClientId, viewActiveCommands.Checked)
                    .DataSetFromString();
                smsTableCache = ds.Tables[0];
            }
            else if (transactionType == TransactionType.SmsPCTableUpdate)
            {
                // Asks for the profile list with the same viewActiveCommands flag as the SMS list.
                RemoteServiceProvider.Bridge.GetSmsAdvertPCProfileTable(RemoteServiceProvider.ClientId, viewActiveCommands.Checked);

            }
        }

        /// <summary>
        /// After sorting, rewrites the Number cells to follow the new row order. For example, three
        /// rows sorted by file name show 1, 2 and 3 from top to bottom, whatever their earlier
        /// numbers were.
        /// </summary>
        private void dataTable_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            var nn = 0;
            foreach (Row r in flashDataTable.TableModel.Rows)
            {
                r.Cells[(int)FlashColumnType.Number].Text = (++nn).ToString();
            }

            updateButtons();
        }

        /// <summary>
        /// Add is always enabled, and Remove needs at least one selected row. Send is enabled as
        /// soon as any row has an image in its Status cell, and stays disabled when no row has one.
        /// </summary>
        private void updateButtons()
        {
            addFileButton.Enabled = true;
            removeFileButton.Enabled = flashDataTable.SelectedItems.Length > 0;

            sendUpdateButton.Enabled = false;
            foreach (Row r in flashDataTable.TableModel.Rows)
                if (r.Cells[(int)FlashColumnType.Status].Image != null)
                {
                    sendUpdateButton.Enabled = true;
                    break;
                }
        }

        private void dataTable_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            updateButtons();
        }

        /// <summary>
        /// Appends every chosen file to flashTableCache with Status 0, then runs a
        /// FlashTableUpdate. Cancelling the dialog leaves the list unchanged.
        /// </summary>
        private void addFileButton_Click(object sender, EventArgs e)
        {
            using (var ofd = new OpenFileDialog())
            {
                ofd.Filter = "All files (*.*)|*.*";
                ofd.Multiselect = true;

                if (ofd.ShowDialog() != DialogResult.OK) return;

                foreach (var fileName in ofd.FileNames)
                {
                    flashTableCache.Rows.Add(fileName, 0);
                }
                transactionType = TransactionType.FlashTableUpdate;
                RunTransaction();
            }
        }

        /// <summary>
        /// Removes each selected row's DataRow from flashTableCache, then runs a FlashTableUpdate.
        /// </summary>
        private void removeFileButton_Click(object sender, EventArgs e)
        {
            foreach (Row r in flashDataTable.SelectedItems)
            {
                flashTableCache.Rows.Remove((DataRow)r.Tag);
            }

            transactionType = TransactionType.FlashTableUpdate;
            RunTransaction();
        }

        /// <summary>
        /// The terminal picker opens with an empty selection. Only after OK are the chosen
        /// terminals stored in filteredTerminals, for uploadUpdate to read during the
        /// SendFlashUpdate pass.
        /// </summary>
        private void sendUpdateButton_Click(object sender, EventArgs e)
        {
            using (var form = new TermSubdealerSelectionForm())
            {
                form.Selection = new int[] { };
                if (form.ShowDialog() != DialogResult.OK)
                    return;

                filteredTerminals = form.Selection;
                transactionType = TransactionType.SendFlashUpdate;
                RunTransaction();
            }
        }

        /// <summary>
        /// Starts empty, so uploadUpdate returns without doing anything until a terminal selection
        /// has been confirmed.
        /// </summary>
        private int[] filteredTerminals = new int[0];

        private void refreshButton_Click(object sender, EventArgs e)
        {
            UpdateTable();
        }

        /// <summary>
        /// Packages the listed files and sends them to the selected terminals. It returns early
        /// when there are no terminals or no rows. Files are copied into a new adv subfolder of a
        /// timestamped temp folder, that subfolder is compressed to a .7z file beside it, and the
        /// folder is removed. The archive bytes are then written to the server and queued for
        /// upload.
        /// </summary>
        private void uploadUpdate()
        {
            var pkgContents = 0;

            if (filteredTerminals.Length == 0) return;
            if (flashDataTable.TableModel.Rows.Count == 0) return;

            // The folder name carries the current time to the second in the dd-MM-yyyy_HH-mm-ss
            // pattern. Two sends within the same second would therefore reuse the same path.
            var folderName = Path.Combine(Program.LocalUserPath, "temp\\adv_update_" + DateTime.Now.ToString("dd-MM-yyyy_HH-mm-ss"));
            try
            {
                // Removes any leftover folder with the same name. Errors, including the folder not
                // existing, are ignored.
                Directory.Delete(folderName, true);
            }
            catch
            {
            }
            Directory.CreateDirectory(folderName);
            Directory.CreateDirectory(Path.Combine(folderName, "adv"));

            // Copies each file into adv under its bare file name, overwriting any existing copy,
            // and counts the successes. A failed copy is skipped. For example, with three rows
            // where one file is missing, pkgContents ends at 2. Two files with the same name from
            // different folders count as 2 but leave one file.
            foreach (Row r in flashDataTable.TableModel.Rows)
            {
                try
                {
                    var ftc = (DataRow)r.Tag;
                    File.Copy(ftc["FileName"].ToString(),
                              Path.Combine(folderName, "adv\\" + Path.GetFileName(ftc["FileName"].ToString())),
                              true);
                    pkgContents++;
                }
                catch
                {
                }
            }

            // An archive is built only when at least one file was copied. When none were, the
            // method returns at the check below after the cleanup.
            if (pkgContents > 0)
            {
                SevenZip.ZipFolder(folderName + ".7z", folderName + "\\adv", true, null);
            }
            try
            {
                Directory.Delete(folderName, true);
            }
            catch
            {
            }

            if (pkgContents == 0) return;

            var book = File.ReadAllBytes(folderName + ".7z");
            // Appending DateTime.Now.Ticks gives each upload its own server-side name. The queue
            // entry adds the "OneFileForSeveralTerminals" prefix to that name.
            var newName = "interface.7z" + DateTime.Now.Ticks;
            RemoteServiceProvider.Bridge.WriteGenericFile(RemoteServiceProvider.ClientId, 0, newName, book);
            RemoteServiceProvider.Bridge.QueueForUpload(RemoteServiceProvider.ClientId, filteredTerminals, "OneFileForSeveralTerminals" + newName);
        }

        /// <summary>
        /// Resets the editor to add mode with defaults: amount range 0 to 30000, zero counts and
        /// empty text fields. It then shows the editor on top of bottomMostPanel.
        /// </summary>
        private void addSmsAdvertButtonClick(object sender, EventArgs e)
        {
            reklamaSmsEditControl.AdditionMode = true;
            reklamaSmsEditControl.AmountFrom = 0;
            reklamaSmsEditControl.AmountTo = 30000;
            reklamaSmsEditControl.Codes = "";
            reklamaSmsEditControl.SmsCount = 0;
            reklamaSmsEditControl.Sender = "";
            reklamaSmsEditControl.SmsText = "";
            reklamaSmsEditControl.Comment = "";
            reklamaSmsEditControl.Terminals = "";
            reklamaSmsEditControl.Operators = "";
            reklamaSmsEditControl.PaymentType = 0;
            reklamaSmsEditControl.PaymentParams = "";
            reklamaSmsEditControl.BeginTime = DateTime.Now.Date;
            // BeginTime is today's midnight and EndTime is one second before it, which is 23:59:59
            // of the previous day. So the default end time comes before the default begin time.
            reklamaSmsEditControl.EndTime = DateTime.Now.Date.AddSeconds(-1);

            bottomMostPanel.Controls.Add(reklamaSmsEditControl);
            reklamaSmsEditControl.BringToFront();
        }

        /// <summary>
        /// Resets the profile editor to add mode, with BalanceCondition 1, BalanceValue 0 and empty
        /// text fields, then shows it over bottomMostPanel.
        /// </summary>
        private void addSmsAdvertPCProfileButtonClick(object sender, EventArgs e)
        {
            reklamaSmsAdvertPcProfileEditControl.AdditionMode = true;
            reklamaSmsAdvertPcProfileEditControl.BalanceCondition = 1;
            reklamaSmsAdvertPcProfileEditControl.BalanceValue = 0;
            reklamaSmsAdvertPcProfileEditControl.Events = "";
            reklamaSmsAdvertPcProfileEditControl.Interfaces = "";
            reklamaSmsAdvertPcProfileEditControl.Operators = "";
            reklamaSmsAdvertPcProfileEditControl.MessageTemplate = "";
            reklamaSmsAdvertPcProfileEditControl.ProfileName = "";

            bottomMostPanel.Controls.Add(reklamaSmsAdvertPcProfileEditControl);
            reklamaSmsAdvertPcProfileEditControl.BringToFront();
        }

        /// <summary>
        /// Метод отображения кнопки <see cref="addSmsAdvertButton"/>.
        /// И соответствующих контрловло DataGrid filterTabPage и smsAdvertPCTabPage.
        /// </summary>
        private void addSmsAdvertButton_Click(object sender, EventArgs e)
        {
            if (tabControl.SelectedTab == filterTabPage)
                addSmsAdvertButtonClick(sender, e);
            else if (tabControl.SelectedTab == smsAdvertPCTabPage)
                addSmsAdvertPCProfileButtonClick(sender, e);
        }

        /// <summary>
        /// Returns the column value cast to T, or def when the column is absent or holds DBNull.
        /// For example, a row with no "BeginTime" column yields def. A value of a different type
        /// makes the cast throw.
        /// </summary>
        private static T GetRowData<T>(DataRow row, string name, T def)
        {
            return row.Table.Columns.Contains(name) && !row.IsNull(name) ? (T)row[name] : def;
        }

        /// <summary>
        /// Fills the editor from the first selected advert row and assumes at least one row is
        /// selected. Begin and end times use GetRowData, so rows without those columns fall back to
        /// the same defaults as add mode. SmsCount is always reset to 0.
        /// </summary>
        private void editSmsAdvertButtonClick(object sender, EventArgs e)
        {
            var row = ((DataRow)smsDataTable.SelectedItems[0].Tag);
            reklamaSmsEditControl.AdditionMode = false;
            reklamaSmsEditControl.ID = (int)row["SmsAdvertID"];
            reklamaSmsEditControl.AmountFrom = (double)row["AmountFrom"];
            reklamaSmsEditControl.AmountTo = (double)row["AmountTo"];
            reklamaSmsEditControl.Codes = (string)row["Codes"];
            reklamaSmsEditControl.SmsCount = 0;
            reklamaSmsEditControl.Sender = (string)row["Sender"];
            reklamaSmsEditControl.SmsText = (string)row["Text"];
            reklamaSmsEditControl.Comment = (string)row["Comment"];
            reklamaSmsEditControl.Terminals = (string)row["Terminals"];
            reklamaSmsEditControl.Operators = (string)row["Operators"];
            reklamaSmsEditControl.PaymentType = (int)row["PaymentType"];
            reklamaSmsEditControl.PaymentParams = (string)row["PaymentParams"];
            reklamaSmsEditControl.BeginTime = GetRowData(row, "BeginTime", DateTime.Now.Date);
            reklamaSmsEditControl.EndTime = GetRowData(row, "EndTime", DateTime.Now.Date.AddSeconds(-1));

            bottomMostPanel.Controls.Add(reklamaSmsEditControl);
            reklamaSmsEditControl.BringToFront();
        }

        /// <summary>
        /// Fills the profile editor from the first selected profile row, keyed by "Id".
        /// BalanceValue goes through OtoF rather than a direct cast.
        /// </summary>
        private void editSmsAdvertPcButtonClick(object sender, EventArgs e)
        {
            var row = ((DataRow)smsAdvertPCDataTable.SelectedItems[0].Tag);
            reklamaSmsAdvertPcProfileEditControl.AdditionMode = false;
            reklamaSmsAdvertPcProfileEditControl.Id = (int)row["Id"];
            reklamaSmsAdvertPcProfileEditControl.ProfileName = (string)row["ProfileName"];
            reklamaSmsAdvertPcProfileEditControl.BalanceCondition = (int)row["BalanceCondition"];
            reklamaSmsAdvertPcProfileEditControl.BalanceValue = row["BalanceValue"].OtoF();
            reklamaSmsAdvertPcProfileEditControl.Operators = (string)row["Operators"];
            reklamaSmsAdvertPcProfileEditControl.Events = (string)row["Events"];
            reklamaSmsAdvertPcProfileEditControl.Interfaces = (string)row["Interfaces"];
            reklamaSmsAdvertPcProfileEditControl.MessageTemplate = (string)row["MessageTemplate"];

            bottomMostPanel.Controls.Add(reklamaSmsAdvertPcProfileEditControl);
            reklamaSmsAdvertPcProfileEditControl.BringToFront();
        }

        /// <summary>
        /// Метод отображения редактирования см.: [<see cref="editSmsAdvertButton"/>].
        /// И соответствующих контрловло DataGrid filterTabPage и smsAdvertPCTabPage.
        /// </summary>
        private void editSmsAdvertButton_Click(object sender, EventArgs e)
        {
            if (tabControl.SelectedTab == filterTabPage)
                editSmsAdvertButtonClick(sender, e);
            else if (tabControl.SelectedTab == smsAdvertPCTabPage)
                editSmsAdvertPcButtonClick(sender, e);
        }

        private void deleteSmsAdvertButton_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Chooses the delete kind from the selected tab at the moment of confirmation. On any
        /// other tab transactionType keeps its previous value when RunTransaction is called.
        /// </summary>
        private void smsAdvertDeleteControl_OK(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(smsAdvertDeleteControl);

            if (tabControl.SelectedTab == filterTabPage)
                transactionType = TransactionType.DeleteSmsAdvert;
            else if (tabControl.SelectedTab == smsAdvertPCTabPage)
                transactionType = TransactionType.DeleteSmsAdvertPC;

            RunTransaction();
        }

        private void smsAdvertDeleteControl_Cancel(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(smsAdvertDeleteControl);
        }

        /// <summary>
        /// Shows the action groups for the new tab first, then loads its list if needed.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            showActionGroup();
            UpdateIfNeeded();
        }

        /// <summary>
        /// The filter tab shows the SMS, filter and black-list groups. The profile tab shows the
        /// same groups except the black list. Any other tab shows only the flash group and does not
        /// change blackListHeaderGroup.
        /// </summary>
        private void showActionGroup()
        {
            if (tabControl.SelectedTab == filterTabPage)
            {
                smsActionHeaderGroup.Visible = true;
                filterHeaderGroup.Visible = true;
                blackListHeaderGroup.Visible = true;

                flashActionHeaderGroup.Visible = false;
            }
            else if (tabControl.SelectedTab == smsAdvertPCTabPage)
            {
                smsActionHeaderGroup.Visible = true;
                filterHeaderGroup.Visible = true;

                flashActionHeaderGroup.Visible = false;
                blackListHeaderGroup.Visible = false;
            }
            else
            {
                smsActionHeaderGroup.Visible = false;
                filterHeaderGroup.Visible = false;

                flashActionHeaderGroup.Visible = true;
            }
        }

        private void smsAdvertPCDataTable_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {

        }

        private void smsDataTable_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {

        }

        /// <summary>
        /// The branches below follow the selected tab. On the flash tab neither branch applies, but
        /// showActionGroup hides the group holding this button there.
        /// </summary>
        private void stopRunButton_Click(object sender, EventArgs e)
        {
            // Если выбрана вкладка фильтров, то применим для SMS объявления...
            if (tabControl.SelectedTab == filterTabPage)
                transactionType = TransactionType.SmsStopRun;
            // Если выбрана вкладка профилей, то применим для Профилей...
            else if (tabControl.SelectedTab == smsAdvertPCTabPage)
                transactionType = TransactionType.SmsPCStopRun;
            RunTransaction();
        }

        /// <summary>
        /// Cancel follows the same tab rules as stopRunButton_Click.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Если выбрана вкладка фильтров, то применим для SMS объявления...
            if (tabControl.SelectedTab == filterTabPage)
                transactionType = TransactionType.SmsCancel;
            // Если выбрана вкладка профилей, то применим для Профилей...
            else if (tabControl.SelectedTab == smsAdvertPCTabPage)
                transactionType = TransactionType.SmsPCCancel;
            RunTransaction();
        }

        /// <summary>
        /// The step is stored before the transaction starts, because DoTransaction reads priority
        /// only through the field.
        /// </summary>
        private void priorityUpButton_Click(object sender, EventArgs e)
        {
            priority = 1;

            // Если выбрана вкладка фильтров, то применим для SMS объявления...
            if (tabControl.SelectedTab == filterTabPage)
                transactionType = TransactionType.UpdatePriority;
            // Если выбрана вкладка профилей, то применим для Профилей...
            else if (tabControl.SelectedTab == smsAdvertPCTabPage)
                transactionType = TransactionType.UpdatePriorityAdvertPC;
            RunTransaction();
        }

        /// <summary>
        /// Same as the up button, with a step of -1.
        /// </summary>
        private void priorityDownButton_Click(object sender, EventArgs e)
        {
            priority = -1;

            // Если выбрана вкладка фильтров, то применим для SMS объявления...
            if (tabControl.SelectedTab == filterTabPage)
                transactionType = TransactionType.UpdatePriority;
            // Если выбрана вкладка профилей, то применим для Профилей...
            else if (tabControl.SelectedTab == smsAdvertPCTabPage)
                transactionType = TransactionType.UpdatePriorityAdvertPC;
            RunTransaction();
        }

        /// <summary>
        /// Reloads the list for the current tab. The toggle's new state reaches the server through
        /// viewActiveCommands.Checked in DoTransaction.
        /// </summary>
        private void viewActiveCommands_Click(object sender, EventArgs e)
        {
            UpdateTable();
        }

        /// <summary>
        /// Enables the add button only for exactly 10 characters. For example, 9 or 11 characters
        /// leave it disabled.
        /// </summary>
        private void blackNumberTextBox_TextChanged(object sender, EventArgs e)
        {
            if (blackNumberTextBox.Text.Length == 10)
            {
                addBlackNumberButton.Enabled = true;
            }
            else
            {
                addBlackNumberButton.Enabled = false;
            }
        }

        private void addBlackNumberButton_Click(object sender, EventArgs e)
        {
            transactionType = TransactionType.SmsBlackListAdd;
            RunTransaction();
        }

        /// <summary>
        /// Opens the date-time overlay on the current tab for a deferred run. Reset is called
        /// before it is shown, so each opening starts fresh.
        /// </summary>
        private void runLaterButton_Click(object sender, EventArgs e)
        {
            applyLaterCommandId = ApplyLaterCommandId.RunAdvert;
            dateTimeGag.Reset();
            var gagParent = GagParent;
            gagParent.Controls.Add(dateTimeGag);
            dateTimeGag.BringToFront();
        }

        /// <summary>
        /// Same as runLaterButton_Click, but records StopAdvert.
        /// </summary>
        private void stopLaterButton_Click(object sender, EventArgs e)
        {
            applyLaterCommandId = ApplyLaterCommandId.StopAdvert;
            dateTimeGag.Reset();
            var gagParent = GagParent;
            gagParent.Controls.Add(dateTimeGag);
            dateTimeGag.BringToFront();
        }

        private void dateTimeGag_Cancel(object sender, EventArgs e)
        {
            var gagParent = GagParent;
            gagParent.Controls.Remove(dateTimeGag);
        }

        /// <summary>
        /// Removes the overlay from the tab that is selected now and starts an SmsApplyLater
        /// transaction. The chosen command is read from applyLaterCommandId.
        /// </summary>
        private void dateTimeGag_OK(object sender, EventArgs e)
        {
            var gagParent = GagParent;
            gagParent.Controls.Remove(dateTimeGag);
            transactionType = TransactionType.SmsApplyLater;
            RunTransaction();
        }

        /// <summary>
        /// Forces the tab control to repaint right away whenever it is resized.
        /// </summary>
        private void tabControl_Resize(object sender, EventArgs e)
        {
            tabControl.Refresh();
        }
    }
}
