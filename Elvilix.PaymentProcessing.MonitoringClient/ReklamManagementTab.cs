/*
 * Backs a tab with up to three pages: SMS adverts, a list of local files sent to terminals as one
 * archive, and personal-cabinet SMS advert profiles. Each action sets transactionType and calls
 * RunTransaction. DoTransaction then makes the remote calls and, after most SMS edits, switches
 * transactionType to a table reload so the fresh data is fetched in the same pass.
 * CompleteTransaction adds or removes pages by feature flags, fills the bound tables from the
 * cached DataTables and resets the buttons. Edit, confirm and date dialogs are overlay controls,
 * created once in the constructor, added to a panel to show them and removed on OK or Cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Elvilix.ToolsAndExtensions;
using Elvilix.PaymentProcessing.Features;
using System.Data;

//*****************************************************************************************************

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    using System.IO;

    // *****************************************************************************************************

    using MonitoringClientRemoting;
    using MyTools;
    using SevenZip = Elvilix.ToolsAndExtensions.SevenZip;
    using Properties;

    //*****************************************************************************************************

    public partial class ReklamManagementTab : AsyncTransactionControl
    {
        #region множества констант для перечислений

        /// <summary>
        /// Cell indexes of the file table; the order must match the designer's column order
        /// (number, file, path, size, image), since cells are looked up by these values.
        /// </summary>
        private enum FlashColumnType
        {
            Number = 0,
            FileName = 1,
            FilePath = 2,
            Size = 3,
            Status = 4
        }

        /// <summary>
        /// Cell indexes of the SMS advert table, in the same order as smsDataColumnModel. LAST
        /// equals the column count (20) and bounds the loop that builds ColumnsNameMap, so a new
        /// column must be added before LAST and in the designer at the same position.
        /// </summary>
        private enum SmsColumnType
        {
            SmsAdvertID = 0,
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
            LAST
        }

        /// <summary>
        /// Cell indexes of the profile table in smsAdvertProfileColumnModel order; Operators is the
        /// slot of pcapOperationsColumn.
        /// </summary>
        private enum SmsPCAdvertColumnType
        {
            Id,
            InitializeDateTime,
            UpdateDateTime,
            ProfileName,
            Balance,
            Interfaces,
            Events,
            Operators,
            MessageTemplate,
            Priority
        }

        /// <summary>
        /// Selects the work DoTransaction does and the screen update CompleteTransaction makes.
        /// Action values are often replaced by SmsTableUpdate or SmsPCTableUpdate once the remote
        /// call succeeds, so the matching reload and redraw follow.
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

        #endregion

        #region поля и методы

        /// <summary>
        /// Terminal ids chosen in the selection dialog; empty until a send is confirmed, and
        /// uploadUpdate does nothing while it stays empty.
        /// </summary>
        private int[] filteredTerminals = new int[0];
        private ReklamaSmsEditControl reklamaSmsEditControl;
        private ReklamaSmsAdvertProfileEditControl reklamaSmsAdvertPCProfileEditControl;
        private TransactionType transactionType;
        /// <summary>
        /// Local list of chosen files with a FileName path and an int Status (0 or 1); it never
        /// comes from the server, only the buttons on the file page change it.
        /// </summary>
        private DataTable flashTableCache;
        /// <summary>
        /// Stays null until the first SMS reload; UpdateIfNeeded uses the null to decide whether
        /// the SMS page must be fetched.
        /// </summary>
        private DataTable smsTableCache;
        private DataTable smsPCAdvertProfileTableCache;

        /// <summary>
        /// Count of files copied into the last archive, reported in the message after a send.
        /// </summary>
        private int lastUpdateResult;
        /// <summary>
        /// Value passed with a priority update: 1 from the up button, -1 from the down button.
        /// </summary>
        private int priority;
        /// <summary>
        /// Read from the second table of the SMS reload and shown in the black-list label.
        /// </summary>
        private int blackListRecordsNumber;
        private DateTimeGag dateTimeGag;
        private WarningGag smsAdvertDeleteControl;

        /// <summary>
        /// Command kind scheduled when the date overlay is confirmed; set by the run-later or
        /// stop-later button just before the overlay is shown.
        /// </summary>
        private Elvilix.PaymentProcessing.MonitoringClientRemoting.ApplyLaterCommandId applyLaterCommandID;

        /// <summary>
        /// Shared by the SMS and profile tables: the first load of either one calls Sort and clears
        /// the flag, and every later load of both calls Resort.
        /// </summary>
        private bool firstTimeSorting = true;

        /// <summary>
        /// Applies the colours from InterfaceSettings to the status panel, the file and SMS tables
        /// and three header groups.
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
        /// InitializeComponent must run first because the rest of the constructor configures the
        /// controls it creates.
        /// </summary>
        public ReklamManagementTab()
        {
            this.InitializeComponent();

            this.RefreshColors();

            flashDataTable.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            this.smsDataTable.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();

            // Maps each SMS column index to its enum name, e.g. 5 to "MinAmount" and 19 to
            // "EndTime".
            smsDataTable.ColumnsNameMap = new Dictionary<int, string>();
            for (int i = 0; i < (int)SmsColumnType.LAST; i++)
                smsDataTable.ColumnsNameMap.Add(i, ((SmsColumnType)i).ToString());

            // The file list starts empty with the two columns that addFileButton_Click fills and
            // CompleteTransaction reads back.
            this.flashTableCache = new DataTable();
            this.flashTableCache.Columns.Add("FileName", typeof(string));
            this.flashTableCache.Columns.Add("Status", typeof(int));

            // The edit overlays are built once and reused for both adding and editing; Fill
            // docking lets them cover bottomMostPanel when added to it, and their OK and Cancel
            // handlers take them out again.
            this.reklamaSmsEditControl = new ReklamaSmsEditControl();
            this.reklamaSmsEditControl.Dock = DockStyle.Fill;
            this.reklamaSmsEditControl.OK += new EventHandler(this.reklamaSmsEditControl_OK);
            this.reklamaSmsEditControl.Cancel += new EventHandler(this.reklamaSmsEditControl_Cancel);

            this.reklamaSmsAdvertPCProfileEditControl = new ReklamaSmsAdvertProfileEditControl();
            this.reklamaSmsAdvertPCProfileEditControl.Dock = DockStyle.Fill;
            this.reklamaSmsAdvertPCProfileEditControl.OK += new EventHandler(this.reklamaSmsAdvertPCProfileEditControl_OK);
            this.reklamaSmsAdvertPCProfileEditControl.Cancel += new EventHandler(this.reklamaSmsAdvertPCProfileEditControl_Cancel);

            // Date columns get a date renderer and a date comparer, so sorting by them orders by
            // date rather than by text.
            creationDateTimeColumn.Renderer = new XPDataTable.DateTimeCellRenderer();
            creationDateTimeColumn.Comparer = typeof(XPDataTable.DateComparer);
            updateDateTimeColumn.Renderer = new XPDataTable.DateTimeCellRenderer();
            updateDateTimeColumn.Comparer = typeof(XPDataTable.DateComparer);
            executeDateTimeColumn.Renderer = new XPDataTable.DateTimeCellRenderer();
            executeDateTimeColumn.Comparer = typeof(XPDataTable.DateComparer);
            closeDateTimeColumn.Renderer = new XPDataTable.DateTimeCellRenderer();
            closeDateTimeColumn.Comparer = typeof(XPDataTable.DateComparer);

            beginTimeColumn.Renderer = new XPDataTable.DateTimeCellRenderer();
            beginTimeColumn.Comparer = typeof(XPDataTable.DateComparer);
            endTimeColumn.Renderer = new XPDataTable.DateTimeCellRenderer();
            endTimeColumn.Comparer = typeof(XPDataTable.DateComparer);

            // The date overlay starts with EveryDay set; Reset is called before each showing, and
            // DoTransaction reads EveryDay and DateTimeValue after OK.
            this.dateTimeGag = new DateTimeGag();
            this.dateTimeGag.Dock = DockStyle.Fill;
            this.dateTimeGag.Cancel += this.dateTimeGag_Cancel;
            this.dateTimeGag.OK += this.dateTimeGag_OK;
            this.dateTimeGag.EveryDay = true;

            // The confirm overlay is shared by deletes on both SMS pages; its OK handler looks at
            // the selected page to pick which delete to run.
            this.smsAdvertDeleteControl = new WarningGag();
            this.smsAdvertDeleteControl.Dock = DockStyle.Fill;
            this.smsAdvertDeleteControl.OK += this.smsAdvertDeleteControl_OK;
            this.smsAdvertDeleteControl.Cancel += this.smsAdvertDeleteControl_Cancel;
        }

        private void reklamaSmsAdvertPCProfileEditControl_Cancel(object sender, EventArgs e)
        {
            this.bottomMostPanel.Controls.Remove(this.reklamaSmsAdvertPCProfileEditControl);
        }

        /// <summary>
        /// The overlay is removed before the reload so the refreshed table is visible again.
        /// </summary>
        private void reklamaSmsAdvertPCProfileEditControl_OK(object sender, EventArgs e)
        {
            this.bottomMostPanel.Controls.Remove(this.reklamaSmsAdvertPCProfileEditControl);
            this.UpdateTable();
        }

        private void reklamaSmsEditControl_Cancel(object sender, EventArgs e)
        {
            this.bottomMostPanel.Controls.Remove(this.reklamaSmsEditControl);
        }

        private void reklamaSmsEditControl_OK(object sender, EventArgs e)
        {
            this.bottomMostPanel.Controls.Remove(this.reklamaSmsEditControl);
            this.UpdateTable();
        }

        /// <summary>
        /// Picks the reload for the selected page. The SMS page needs both the SmsAdvert feature
        /// and AllowReklamaSmsAdvert, the profile page needs SmsAdvertProfilePC, and every other
        /// case, including a page whose flag is off, falls back to the file table.
        /// </summary>
        public void UpdateTable()
        {
            if (RemoteServiceProvider.FeatureIsAllowed(Feature.SmsAdvert) && RemoteServiceProvider.AllowReklamaSmsAdvert && this.tabControl.SelectedTab == smsTabPage)
            {
                transactionType = TransactionType.SmsTableUpdate;
            }
            else if (RemoteServiceProvider.FeatureIsAllowed(Feature.SmsAdvertProfilePC) && this.tabControl.SelectedTab == smsAdvertPCTabPage)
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
        /// The SMS page is fetched only while its cache is still null, whereas the other pages
        /// reload on every call; returns this so a caller can chain calls.
        /// </summary>
        public ReklamManagementTab UpdateIfNeeded()
        {
            if (this.tabControl.SelectedTab == smsTabPage)
            {
                if (smsTableCache == null)
                    UpdateTable();
            }
            else
            {
                this.UpdateTable();
            }

            return this;
        }

        #endregion

        #region AsyncTransactionControl Members

        /// <summary>
        /// Overlays such as the date dialog are placed on the page that is selected when they are
        /// shown.
        /// </summary>
        protected override Control GagParent
        {
            get { return tabControl.SelectedTab; }
        }

        /// <summary>
        /// Chooses a unit by size: under 1024 gives whole bytes ("1023 Bytes"), under 1048576 gives
        /// kilobytes with the default two decimals (1536 gives "1.50 KB"), and anything larger
        /// gives megabytes (1048576 gives "1.00 MB").
        /// </summary>
        protected string sizeFormat(int size)
        {
            if (size < 1024)
            {
                return string.Format("{0} Bytes", size);
            }
            else if (size < (1024 * 1024))
            {
                return string.Format("{0:F} KB", (size / 1024.0));
            }
            else
            {
                return string.Format("{0:F} MB", (size / (1024.0 * 1024.0)));
            }
        }

        /// <summary>
        /// Makes the remote calls for the chosen action. Every action that reads a row uses the
        /// first selected row, so it relies on the selection handlers having disabled its button
        /// while nothing is selected.
        /// </summary>
        protected override void DoTransaction()
        {
            switch (transactionType)
            {
                case TransactionType.SendFlashUpdate:
                    // Reset first so that an exception in uploadUpdate leaves 0 rather than the
                    // previous send's count.
                    this.lastUpdateResult = 0;
                    lastUpdateResult = this.uploadUpdate();
                    break;

                case TransactionType.SmsStopRun:
                    // Toggles the advert between runnable and held. New or CommandQueued become
                    // ReadyToRun; ReadyToRun, Expired or Unqueued become CommandQueued.
                    DataRow row1 = this.smsDataTable.SelectedItems[0].Tag as DataRow;
                    int smsAdvertId = (int)row1["SmsAdvertID"];
                    CommandStatus oldStatus = (CommandStatus)row1["Status"];
                    CommandStatus newStatus;

                    if ((oldStatus == CommandStatus.New) ||
                        (oldStatus == CommandStatus.CommandQueued))
                    {
                        newStatus = CommandStatus.ReadyToRun;
                    }
                    else if ((oldStatus == CommandStatus.ReadyToRun) ||
                            (oldStatus == CommandStatus.Expired) ||
                            (oldStatus == CommandStatus.Unqueued))
                    {
                        newStatus = CommandStatus.CommandQueued;
                    }
                    else
                    {
                        // Any other status leaves the switch with no remote call and
                        // transactionType still SmsStopRun, so no reload runs and
                        // CompleteTransaction has no case for it.
                        break;
                    }

                    // DateTime.MinValue is passed for the time argument; the scheduled apply-later
                    // path passes the chosen time instead.
                    RemoteServiceProvider.Bridge.UpdateSmsAdvertStatus(RemoteServiceProvider.ClientId, smsAdvertId, newStatus, DateTime.MinValue);
                    // Switching to the reload here makes the fetch at the end of this method run
                    // in the same pass and lets CompleteTransaction redraw the SMS table.
                    this.transactionType = TransactionType.SmsTableUpdate;

                    break;

                case TransactionType.SmsPCStopRun:
                    // Same toggle as SmsStopRun, applied to the selected profile; its Id column
                    // plays the part of SmsAdvertID.
                    DataRow profileRow = this.smsAdvertPCDataTable.SelectedItems[0].Tag as DataRow;
                    int smsProfileId = (int)profileRow["Id"];
                    CommandStatus oldStatus2 = (CommandStatus)profileRow["Status"];
                    CommandStatus newStatus2;

                    if ((oldStatus2 == CommandStatus.New) ||
                        (oldStatus2 == CommandStatus.CommandQueued))
                    {
                        newStatus2 = CommandStatus.ReadyToRun;
                    }
                    else if ((oldStatus2 == CommandStatus.ReadyToRun) ||
                            (oldStatus2 == CommandStatus.Expired) ||
                            (oldStatus2 == CommandStatus.Unqueued))
                    {
                        newStatus2 = CommandStatus.CommandQueued;
                    }
                    else
                    {
                        break;
                    }

                    RemoteServiceProvider.Bridge.UpdateSmsAdvertPCProfileStatus(RemoteServiceProvider.ClientId, smsProfileId, newStatus2, DateTime.MinValue);
                    this.transactionType = TransactionType.SmsPCTableUpdate;

                    break;

                case TransactionType.SmsCancel:
                    DataRow row2 = this.smsDataTable.SelectedItems[0].Tag as DataRow;
                    // Variables declared in the SmsStopRun case are reused here, since all cases
                    // of a switch share one scope.
                    smsAdvertId = (int)row2["SmsAdvertID"];
                    oldStatus = (CommandStatus)row2["Status"];

                    // Adverts that are already Expired or Unqueued are left alone, and the table
                    // is not reloaded.
                    if ((oldStatus == CommandStatus.Expired) || (oldStatus == CommandStatus.Unqueued))
                        break;

                    newStatus = CommandStatus.Unqueued;

                    RemoteServiceProvider.Bridge.UpdateSmsAdvertStatus(RemoteServiceProvider.ClientId, smsAdvertId, newStatus, DateTime.MinValue);
                    this.transactionType = TransactionType.SmsTableUpdate;

                    break;

                case TransactionType.SmsPCCancel:
                    profileRow = this.smsAdvertPCDataTable.SelectedItems[0].Tag as DataRow;
                    smsProfileId = (int)profileRow["Id"];
                    oldStatus2 = (CommandStatus)profileRow["Status"];

                    if ((oldStatus2 == CommandStatus.Expired) || (oldStatus2 == CommandStatus.Unqueued))
                        break;

                    newStatus2 = CommandStatus.Unqueued;

                    RemoteServiceProvider.Bridge.UpdateSmsAdvertPCProfileStatus(RemoteServiceProvider.ClientId, smsProfileId, newStatus2, DateTime.MinValue);
                    this.transactionType = TransactionType.SmsPCTableUpdate;

                    break;


                case TransactionType.UpdatePriority:
                    // Sends the priority field (1 or -1) set by the button that started this
                    // transaction.
                    row1 = this.smsDataTable.SelectedItems[0].Tag as DataRow;
                    smsAdvertId = (int)row1["SmsAdvertID"];
                    RemoteServiceProvider.Bridge.UpdateSmsAdvertPriority(RemoteServiceProvider.ClientId, smsAdvertId, priority);
                    this.transactionType = TransactionType.SmsTableUpdate;
                    break;

                case TransactionType.UpdatePriorityAdvertPC:
                    row1 = this.smsAdvertPCDataTable.SelectedItems[0].Tag as DataRow;
                    smsAdvertId = (int)row1["Id"];
                    RemoteServiceProvider.Bridge.UpdateSmsAdvertPCProfilePriority(RemoteServiceProvider.ClientId, smsAdvertId, priority);
                    this.transactionType = TransactionType.SmsPCTableUpdate;
                    break;

                case TransactionType.SmsBlackListAdd:
                    // Sends whatever is in the text box; its change handler only lets the button
                    // be used at exactly ten characters.
                    RemoteServiceProvider.Bridge.SmsBlackListAdd(RemoteServiceProvider.ClientId, blackNumberTextBox.Text);
                    // Clearing the box fires its TextChanged handler, which disables the add
                    // button again because the length is no longer ten.
                    blackNumberTextBox.Text = "";
                    this.transactionType = TransactionType.SmsTableUpdate;
                    break;

                case TransactionType.SmsApplyLater:
                    // Builds a one-row parameter table for the scheduled command: Object holds the
                    // advert id, stored as text by the string column, and Data holds the every-day
                    // resource text when EveryDay is set, or an empty string.
                    DataTable parameters = new DataTable();
                    parameters.Columns.Add("Object", typeof(string));
                    parameters.Columns.Add("Data", typeof(string));
                    DataRow row = this.smsDataTable.SelectedItems[0].Tag as DataRow;
                    int id = (int)row["SmsAdvertID"];
                    parameters.Rows.Add(new object[] { id, dateTimeGag.EveryDay ? Resources.reklamManagementTab_DateTimeGagEveryDay : "" });
                    RemoteServiceProvider.AddApplyLaterCommand(RemoteServiceProvider.ClientId, applyLaterCommandID,
                                                               parameters, dateTimeGag.DateTimeValue);

                    // Only New or CommandQueued adverts also get their status saved again with the
                    // chosen time and a reload. For other statuses transactionType stays
                    // SmsApplyLater, so nothing is fetched or redrawn.
                    CommandStatus currentStatus = (CommandStatus)row["Status"];
                    if ((currentStatus == CommandStatus.CommandQueued) || (currentStatus == CommandStatus.New))
                    {
                        RemoteServiceProvider.Bridge.UpdateSmsAdvertStatus(RemoteServiceProvider.ClientId, id, currentStatus, dateTimeGag.DateTimeValue);
                        this.transactionType = TransactionType.SmsTableUpdate;
                        break;
                    }

                    break;

                case TransactionType.DeleteSmsAdvert:
                    // Deletes every selected advert with one call each. The reload is requested
                    // inside the loop, so an empty selection leaves DeleteSmsAdvert set and
                    // nothing is reloaded.
                    foreach (var rowd in this.smsDataTable.SelectedItems)
                    {
                        int smsAdvertID = (int)(((DataRow)(rowd.Tag))["SmsAdvertID"]);
                        RemoteServiceProvider.Bridge.DeleteSmsAdvert(RemoteServiceProvider.ClientId, smsAdvertID);
                        this.transactionType = TransactionType.SmsTableUpdate;
                    }
                    break;

                case TransactionType.DeleteSmsAdvertPC:
                    foreach (var rowpd in this.smsAdvertPCDataTable.SelectedItems)
                    {
                        int smsAdvertID = (int)(((DataRow)(rowpd.Tag))["Id"]);
                        RemoteServiceProvider.Bridge.DeleteSmsAdvertPCProfile(RemoteServiceProvider.ClientId, smsAdvertID);
                    }
                    // Unlike the SMS delete, the reload is requested after the loop, so it also
                    // happens when no profile was selected.
                    this.transactionType = TransactionType.SmsPCTableUpdate;
                    break;
            }

            // Runs both for a direct reload and for any action above that switched to it. The
            // server returns the data set as a string that DataSetFromString turns back into
            // tables.
            if (transactionType == TransactionType.SmsTableUpdate)
            {
                // The check-button state is passed as the filter flag, so the listed adverts
                // follow the filter toggle.
                DataSet ds = RemoteServiceProvider.Bridge.GetSmsAdvertTable(RemoteServiceProvider.ClientId, viewActiveCommands.Checked).DataSetFromString();
                smsTableCache = ds.Tables[0];
                // The second table carries the black-list size in its first cell, so a reply
                // without that row would throw here.
                blackListRecordsNumber = (int)ds.Tables[1].Rows[0][0];
            }
            else if (transactionType == TransactionType.SmsPCTableUpdate)
            {
                // Only the first table is used for profiles; there is no black-list count for this
                // page.
                DataSet ds = RemoteServiceProvider.Bridge.GetSmsAdvertPCProfileTable(RemoteServiceProvider.ClientId, viewActiveCommands.Checked).DataSetFromString();
                smsPCAdvertProfileTableCache = ds.Tables[0];
            }
        }

        /// <summary>
        /// Runs after DoTransaction. It first makes the set of pages and panels match the feature
        /// flags, then redraws the page for the current transactionType from the caches.
        /// </summary>
        protected override void CompleteTransaction(bool successFlag)
        {
            base.CompleteTransaction(successFlag);

            // The SMS page and the black-list panel need both the SmsAdvert feature and
            // AllowReklamaSmsAdvert; a page that is added back goes to the end of the tab strip.
            if (RemoteServiceProvider.FeatureIsAllowed(Feature.SmsAdvert) && RemoteServiceProvider.AllowReklamaSmsAdvert)
            {
                if (!tabControl.Controls.Contains(smsTabPage))
                    tabControl.Controls.Add(this.smsTabPage);

                this.blackListHeaderGroup.Visible = true;
            }
            else
            {
                this.blackListHeaderGroup.Visible = false;
            }

            // The file page follows AllowReklamaSendFlash alone.
            if (RemoteServiceProvider.AllowReklamaSendFlash)
            {
                if (!tabControl.Controls.Contains(reklamaTabPage))
                    tabControl.Controls.Add(this.reklamaTabPage);
            }
            else if (tabControl.Controls.Contains(reklamaTabPage))
                tabControl.Controls.Remove(this.reklamaTabPage);

            if (!RemoteServiceProvider.FeatureIsAllowed(Feature.SmsAdvert) || !RemoteServiceProvider.AllowReklamaSmsAdvert)
            {
                if (tabControl.Controls.Contains(smsTabPage))
                    tabControl.Controls.Remove(this.smsTabPage);
            }

            // The profile page follows the SmsAdvertProfilePC feature alone.
            if (RemoteServiceProvider.FeatureIsAllowed(Feature.SmsAdvertProfilePC))
            {
                if (!tabControl.Controls.Contains(smsAdvertPCTabPage))
                    tabControl.Controls.Add(this.smsAdvertPCTabPage);
            }
            else if (tabControl.Controls.Contains(smsAdvertPCTabPage))
                tabControl.Controls.Remove(this.smsAdvertPCTabPage);

            // Mono leaves the page that takes the place of a removed selected page hidden.
            this.tabControl.SelectedTab?.Show();

            // Run after the pages are settled so the side panels match whichever page is now
            // selected.
            this.showActionGroup();

            switch (transactionType)
            {
                case TransactionType.FlashTableUpdate:

                    // Rebinds the local file list; with no model there are no rows to decorate.
                    flashDataTable.DataTable = this.flashTableCache;

                    if (flashDataTable.TableModel == null)
                        return;

                    foreach (XPTable.Models.Row row in flashDataTable.TableModel.Rows)
                    {
                        DataRow data = (DataRow)row.Tag;
                        XPTable.Models.Cell fieldCell = row.Cells[(int)FlashColumnType.FileName];
                        XPTable.Models.Cell pathCell = row.Cells[(int)FlashColumnType.FilePath];
                        XPTable.Models.Cell sizeCell = row.Cells[(int)FlashColumnType.Size];
                        XPTable.Models.Cell statusCell = row.Cells[(int)FlashColumnType.Status];

                        // Splits each stored path, e.g. "C:\ads\a.swf" gives the file cell "a.swf"
                        // and the path cell "C:\ads\", found by cutting the file name's length off
                        // the full path.
                        fieldCell.Text = Path.GetFileName(data["FileName"].ToString());
                        pathCell.Text = Path.GetFullPath(data["FileName"].ToString());
                        pathCell.Text = pathCell.Text.Substring(0, pathCell.Text.Length - fieldCell.Text.Length);

                        // Size comes from the first file in that folder matching the name and
                        // stays 0 if none is found. A missing or empty file gets Status 0, any
                        // other gets 1, and the status image is one of two chosen the same way.
                        int size = 0;
                        var di = new DirectoryInfo(pathCell.Text);
                        var arrfi = di.GetFiles(fieldCell.Text);
                        for (int i = 0; i < arrfi.Length; i++)
                        {
                            size = (int)arrfi[i].Length;
                            break;
                        }

                        data["Status"] = size == 0 ? 0 : 1;
                        sizeCell.Text = sizeFormat(size);
                        statusCell.Image = MainForm.Imagelist.Images[size == 0 ? 13 : 12];

                    }

                    // Sorting raises EndSort, whose handler renumbers the rows and refreshes the
                    // file buttons.
                    flashDataTable.Sort((int)FlashColumnType.FileName, SortOrder.Descending);

                    break;

                case TransactionType.SendFlashUpdate:

                    // The message appears only when at least one file was archived and terminals
                    // were chosen, e.g. "Update of 3 files was queued to 5 terminals.".
                    if (this.lastUpdateResult != 0 && this.filteredTerminals.Length != 0)
                        MessageBox.Show("Update of " + this.lastUpdateResult + " files was queued to " + this.filteredTerminals.Length + " terminals.");

                    break;

                case TransactionType.SmsTableUpdate:

                    // Label text comes from a format resource filled with the count read in
                    // DoTransaction.
                    this.blackListTotalRecords.Text = String.Format(Resources.reklamManagementTab_BlackListTotalRecords, this.blackListRecordsNumber);
                    smsDataTable.DataTable = smsTableCache;

                    if (smsDataTable.TableModel != null)
                    {
                        foreach (XPTable.Models.Row row in smsDataTable.TableModel.Rows)
                        {
                            DataRow data = (DataRow)row.Tag;
                            XPTable.Models.Cell amountFromCell = row.Cells[(int)SmsColumnType.MinAmount];
                            XPTable.Models.Cell amountToCell = row.Cells[(int)SmsColumnType.MaxAmount];
                            XPTable.Models.Cell terminalsCell = row.Cells[(int)SmsColumnType.Terminals];
                            XPTable.Models.Cell operatorsCell = row.Cells[(int)SmsColumnType.Operators];
                            XPTable.Models.Cell statusCell = row.Cells[(int)SmsColumnType.Status];
                            XPTable.Models.Cell priorCell = row.Cells[(int)SmsColumnType.Priority];
                            XPTable.Models.Cell textCell = row.Cells[(int)SmsColumnType.Text];
                            XPTable.Models.Cell commCell = row.Cells[(int)SmsColumnType.Comment];
                            XPTable.Models.Cell codesCell = row.Cells[(int)SmsColumnType.Codes];

                            // Status and priority are stored as ints and shown as text; the row
                            // colour also follows the status.
                            statusCell.Text = CommonMethods.GetCommandStatusText((CommandStatus)(int)data["Status"]);
                            priorCell.Text = CommonMethods.GetPriorityText((Priority)(int)data["Priority"]);

                            row.BackColor = InterfaceSettings.GetCommandStatusColor((CommandStatus)(int)data["Status"]);

                            // The full comment, text and codes go into tooltips, while the comment
                            // and text cells show a single line with each CRLF replaced by a
                            // space.
                            commCell.ToolTipText = commCell.Text;
                            commCell.Text = commCell.Text.Replace("\r\n", " ");
                            textCell.ToolTipText = textCell.Text;
                            textCell.Text = textCell.Text.Replace("\r\n", " ");
                            codesCell.ToolTipText = codesCell.Text;

                            amountFromCell.Text = data["AmountFrom"].OtoF().CurrencyToS();
                            amountToCell.Text = data["AmountTo"].OtoF().CurrencyToS();

                            // Terminals and Operators hold space-separated lists, shown as a
                            // count: "12 15 40" gives "3", and an empty or all-space value shows
                            // the resource text for all.
                            string[] ss = ((string)data["Terminals"]).Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                            terminalsCell.Text = (ss.Length != 0) ? ss.Length.ToString() : Resources.reklamManagementTab_CellAll;

                            ss = ((string)data["Operators"]).Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                            operatorsCell.Text = (ss.Length != 0) ? ss.Length.ToString() : Resources.reklamManagementTab_CellAll;
                        }
                    }

                    // Rebinding can change the selection, so the button states are recomputed; the
                    // handler ignores its arguments, so nulls are passed.
                    this.smsDataTable_SelectionChanged(null, null);

                    // The first load sorts by creation date, newest first; later loads call Resort
                    // with the same column and order.
                    if (firstTimeSorting)
                    {
                        this.smsDataTable.Sort((int)SmsColumnType.InitializeDateTime, SortOrder.Descending);
                        firstTimeSorting = false;
                    }
                    else
                    {
                        smsDataTable.Resort((int)SmsColumnType.InitializeDateTime, SortOrder.Descending);
                    }

                    break;

                case TransactionType.SmsPCTableUpdate:

                    this.smsAdvertPCDataTable.DataTable = this.smsPCAdvertProfileTableCache;

                    if (this.smsAdvertPCDataTable.TableModel != null)
                    {
                        foreach (XPTable.Models.Row row in this.smsAdvertPCDataTable.TableModel.Rows)
                        {
                            DataRow data = (DataRow)row.Tag;
                            XPTable.Models.Cell idCell = row.Cells[(int)SmsPCAdvertColumnType.Id];
                            XPTable.Models.Cell createDateCell = row.Cells[(int)SmsPCAdvertColumnType.InitializeDateTime];
                            XPTable.Models.Cell updateDateCell = row.Cells[(int)SmsPCAdvertColumnType.UpdateDateTime];
                            XPTable.Models.Cell profileNameCell = row.Cells[(int)SmsPCAdvertColumnType.ProfileName];
                            XPTable.Models.Cell balanceCell = row.Cells[(int)SmsPCAdvertColumnType.Balance];
                            XPTable.Models.Cell operatorsCell = row.Cells[(int)SmsPCAdvertColumnType.Operators];
                            XPTable.Models.Cell eventsCell = row.Cells[(int)SmsPCAdvertColumnType.Events];
                            XPTable.Models.Cell interfacesCell = row.Cells[(int)SmsPCAdvertColumnType.Interfaces];
                            XPTable.Models.Cell priorCell = row.Cells[(int)SmsPCAdvertColumnType.Priority];
                            XPTable.Models.Cell textCell = row.Cells[(int)SmsPCAdvertColumnType.MessageTemplate];

                            // Id and both dates are set as cell data rather than text, so the
                            // column renderers format them.
                            idCell.Data = data["Id"];
                            createDateCell.Data = data["InitializeDateTime"];
                            updateDateCell.Data = data["UpdateDateTime"];
                            profileNameCell.Text = data["ProfileName"] as string;

                            priorCell.Text = CommonMethods.GetPriorityText((Priority)(int)data["Priority"]);

                            row.BackColor = InterfaceSettings.GetCommandStatusColor((CommandStatus)(int)data["Status"]);

                            textCell.Text = data["MessageTemplate"] as string;
                            textCell.ToolTipText = textCell.Text;
                            textCell.Text = textCell.Text.Replace("\r\n", " ");

                            int balanceType = (int)data["BalanceCondition"];
                            // Balance is shown as the short text for the condition code followed
                            // by the formatted amount.
                            balanceCell.Text = $"{CommonMethods.GetPrivateCabinetConditionShortText((PrivateCabinetConditionTypes)balanceType)} {data["BalanceValue"].OtoF().CurrencyToS()}";

                            // Operators, Events and Interfaces are counted the same way as on the
                            // SMS page: the number of space-separated entries, or the all text
                            // when empty.
                            string[] ss = ((string)data["Operators"]).Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                            operatorsCell.Text = (ss.Length != 0) ? ss.Length.ToString() : Resources.reklamManagementTab_CellAll;

                            ss = ((string)data["Events"]).Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                            eventsCell.Text = (ss.Length != 0) ? ss.Length.ToString() : Resources.reklamManagementTab_CellAll;

                            ss = ((string)data["Interfaces"]).Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                            interfacesCell.Text = (ss.Length != 0) ? ss.Length.ToString() : Resources.reklamManagementTab_CellAll;
                        }
                    }

                    // Recomputes the shared action buttons for the profile selection; the
                    // arguments are unused.
                    this.smsAdvertPCDataTable_SelectionChanged(null, null);

                    if (this.firstTimeSorting)
                    {
                        // сортировка по дате создания
                        this.smsAdvertPCDataTable.Sort((int)SmsPCAdvertColumnType.InitializeDateTime, SortOrder.Descending);
                        this.firstTimeSorting = false;
                    }
                    else
                    {
                        this.smsAdvertPCDataTable.Resort((int)SmsPCAdvertColumnType.InitializeDateTime, SortOrder.Descending);
                    }

                    break;
            }


        }

        /// <summary>
        /// Renumbers the file rows 1..n in their order after a sort; the number column is itself
        /// not sortable, so it always counts down the visible order.
        /// </summary>
        private void dataTable_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            int rctr = 0;
            foreach (XPTable.Models.Row row in flashDataTable.TableModel.Rows)
            {
                XPTable.Models.Cell numCell = row.Cells[(int)FlashColumnType.Number];
                numCell.Text = (++rctr).ToString();
            }

            updateButtons();
        }

        /// <summary>
        /// Adding is always allowed and removing needs a selection. Sending is enabled as soon as
        /// one row has a status image; CompleteTransaction gives every row one of two images, so in
        /// practice this tracks whether the list has rows.
        /// </summary>
        private void updateButtons()
        {
            addFileButton.Enabled = true;
            removeFileButton.Enabled = (flashDataTable.SelectedItems.Length != 0);

            sendUpdateButton.Enabled = false;

            foreach (XPTable.Models.Row row in flashDataTable.TableModel.Rows)
            {
                XPTable.Models.Cell cellStatus = row.Cells[(int)FlashColumnType.Status];

                if (cellStatus.Image != null)
                {
                    sendUpdateButton.Enabled = true;
                    break;
                }
            }
        }

        private void dataTable_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            updateButtons();
        }

        /// <summary>
        /// Adds each picked file with Status 0 and no duplicate check, so the same path can appear
        /// twice; the redraw then fills in name, path, size and image. Cancelling the dialog leaves
        /// the list untouched.
        /// </summary>
        private void addFileButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog open = new OpenFileDialog())
            {
                open.Filter = "All files (*.*)|*.*";
                open.Multiselect = true;

                if (open.ShowDialog() != DialogResult.OK)
                    return;

                foreach (string fileName in open.FileNames)
                {
                    flashTableCache.Rows.Add(new object[] { fileName, 0 });
                }
            }

            transactionType = TransactionType.FlashTableUpdate;
            RunTransaction();
        }

        /// <summary>
        /// Removes the DataRows behind the selected table rows from the cache, then redraws the
        /// table from what is left.
        /// </summary>
        private void removeFileButton_Click(object sender, EventArgs e)
        {
            foreach (XPTable.Models.Row eachSelectedRow in flashDataTable.SelectedItems)
            {
                flashTableCache.Rows.Remove((DataRow)eachSelectedRow.Tag);
            }

            transactionType = TransactionType.FlashTableUpdate;
            RunTransaction();
        }

        /// <summary>
        /// The dialog starts with no terminals chosen; only on OK are the chosen ids kept and the
        /// send started, so cancelling keeps the previous selection.
        /// </summary>
        private void sendUpdateButton_Click(object sender, EventArgs e)
        {
            using (var selectionForm = new TermSubdealerSelectionForm())
            {
                selectionForm.Selection = new int[0];

                // если нажали ОК...
                if (selectionForm.ShowDialog() == DialogResult.OK)
                {
                    // ... то получим выделенные пользователем терминалы
                    this.filteredTerminals = selectionForm.Selection;

                    // и вперед
                    this.transactionType = TransactionType.SendFlashUpdate;
                    this.RunTransaction();
                }
            }
        }

        /// <summary>
        /// The Go button spec is placed in both the filter group and the file-action group, so this
        /// reload fires from either.
        /// </summary>
        private void refreshButton_Click(object sender, EventArgs e)
        {
            UpdateTable();
        }

        /// <summary>
        /// Copies the listed files into a temporary folder, packs them into one 7z archive, stores
        /// it on the server and queues it for the chosen terminals. Returns the number of files
        /// copied, which is 0 when there are no terminals, no rows or nothing could be copied.
        /// </summary>
        private int uploadUpdate()
        {
            int flashesCollected = 0;

            if (this.filteredTerminals.Length == 0)
                return flashesCollected;

            if (this.flashDataTable.TableModel.Rows.Count == 0)
                return flashesCollected;

            // The folder name carries the current time down to seconds, and any folder left with
            // that name is removed first; errors there, such as the folder not existing, are
            // ignored.
            string dateStr = System.IO.Path.Combine(Program.LocalUserPath, "temp\\adv_update_" + DateTime.Now.ToString("dd-MM-yyyy_HH-mm-ss"));

            try
            {
                System.IO.Directory.Delete(dateStr, true);
            }
            catch
            {
            }

            System.IO.Directory.CreateDirectory(dateStr);
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(dateStr, "adv"));

            // Each file is copied into the adv subfolder, overwriting files of the same name. A
            // copy that fails is skipped and not counted, while two paths with the same file name
            // both count but leave one file.
            foreach (XPTable.Models.Row eachRow in flashDataTable.TableModel.Rows)
            {
                try
                {
                    System.IO.File.Copy(
                        ((DataRow)eachRow.Tag)["FileName"].ToString(),
                        System.IO.Path.Combine(dateStr, "adv\\" + System.IO.Path.GetFileName(((DataRow)eachRow.Tag)["FileName"].ToString())),
                        true);

                    flashesCollected++;
                }
                catch
                {
                }
            }

            // The archive is written beside the temporary folder, not inside it, so it outlives
            // the folder delete below.
            if (flashesCollected > 0)
                SevenZip.ZipFolder(dateStr + ".7z", dateStr + "\\adv", true, null);

            try
            {
                Directory.Delete(dateStr, true);
            }
            catch
            {
            }

            // Without any copied file there is no archive, so nothing is sent.
            if (flashesCollected == 0)
                return flashesCollected;

            byte[] updateContent = File.ReadAllBytes(dateStr + ".7z");
            // The server file name gets the current tick count appended, so repeated sends get
            // different names; the queue call refers to it under a fixed prefix.
            string updateFileName = "interface.7z" + DateTime.Now.Ticks;

            RemoteServiceProvider.Bridge.WriteGenericFile(RemoteServiceProvider.ClientId, 0, updateFileName, updateContent);
            RemoteServiceProvider.Bridge.QueueForUpload(RemoteServiceProvider.ClientId, filteredTerminals, "OneFileForSeveralTerminals" + updateFileName);

            return flashesCollected;
        }

        #endregion

        #region реклама SMS

        /// <summary>
        /// Fills the edit overlay with empty fields and default limits (0 to 30000, no terminals or
        /// operators) before showing it in addition mode. EndTime is set one second before
        /// BeginTime, which is today's midnight.
        /// </summary>
        private void addSmsAdvertButtonClick(object sender, EventArgs e)
        {
            reklamaSmsEditControl.AdditionMode = true;
            reklamaSmsEditControl.AmountFrom = 0.0;
            reklamaSmsEditControl.AmountTo = 3e4;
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
            reklamaSmsEditControl.EndTime = DateTime.Now.Date.AddSeconds(-1);

            this.bottomMostPanel.Controls.Add(this.reklamaSmsEditControl);
            this.reklamaSmsEditControl.BringToFront();
        }

        /// <summary>
        /// Resets the profile overlay for a new entry; BalanceCondition starts at 1, and the rest
        /// is empty or zero.
        /// </summary>
        private void addSmsAdvertPCProfileButtonClick(object sender, EventArgs e)
        {
            reklamaSmsAdvertPCProfileEditControl.AdditionMode = true;
            reklamaSmsAdvertPCProfileEditControl.BalanceCondition = 1;
            reklamaSmsAdvertPCProfileEditControl.BalanceValue = 0.0;
            reklamaSmsAdvertPCProfileEditControl.Events = "";
            reklamaSmsAdvertPCProfileEditControl.Interfaces = "";
            reklamaSmsAdvertPCProfileEditControl.Operators = "";
            reklamaSmsAdvertPCProfileEditControl.MessageTemplate = "";
            reklamaSmsAdvertPCProfileEditControl.ProfileName = "";

            this.bottomMostPanel.Controls.Add(this.reklamaSmsAdvertPCProfileEditControl);
            this.reklamaSmsAdvertPCProfileEditControl.BringToFront();
        }

        /// <summary>
        /// One shared button starts the add form of whichever SMS page is selected; on the file
        /// page it does nothing.
        /// </summary>
        private void addSmsAdvertButton_Click(object sender, EventArgs e)
        {
            if (this.tabControl.SelectedTab == this.smsTabPage)
            {
                this.addSmsAdvertButtonClick(sender, e);
            }
            else if (this.tabControl.SelectedTab == this.smsAdvertPCTabPage)
            {
                this.addSmsAdvertPCProfileButtonClick(sender, e);
            }
        }

        /// <summary>
        /// Returns the column value cast to T, or def when the row lacks the column or holds
        /// DBNull. For example, a row without "BeginTime" yields today's date. A value of another
        /// type throws on the cast.
        /// </summary>
        private T GetRowData<T>(DataRow row, string name, T def)
        {
            if (row.Table.Columns.Contains(name) && !row.IsNull(name))
                return (T)row[name];

            return def;
        }

        private void editSmsAdvertButtonClick(object sender, EventArgs e)
        {
            // Loads the first selected advert into the overlay. The direct casts need every one of
            // these columns present and non-null, while the two times fall back to defaults
            // through GetRowData.
            DataRow row = (DataRow)this.smsDataTable.SelectedItems[0].Tag;
            reklamaSmsEditControl.AdditionMode = false;
            reklamaSmsEditControl.ID = (int)row["SmsAdvertID"];
            reklamaSmsEditControl.AmountFrom = (double)row["AmountFrom"];
            reklamaSmsEditControl.AmountTo = (double)row["AmountTo"];
            reklamaSmsEditControl.Codes = (string)row["Codes"];
            // The count is reset to 0 rather than loaded from the row.
            reklamaSmsEditControl.SmsCount = 0;
            reklamaSmsEditControl.Sender = (string)row["Sender"];
            reklamaSmsEditControl.SmsText = (string)row["Text"];
            reklamaSmsEditControl.Comment = (string)row["Comment"];
            reklamaSmsEditControl.Terminals = (string)row["Terminals"];
            reklamaSmsEditControl.Operators = (string)row["Operators"];
            reklamaSmsEditControl.PaymentType = (int)row["PaymentType"];
            reklamaSmsEditControl.PaymentParams = (string)row["PaymentParams"];

            this.reklamaSmsEditControl.BeginTime = GetRowData(row, "BeginTime", DateTime.Now.Date);
            this.reklamaSmsEditControl.EndTime = GetRowData(row, "EndTime", DateTime.Now.Date.AddSeconds(-1));

            this.bottomMostPanel.Controls.Add(this.reklamaSmsEditControl);
            this.reklamaSmsEditControl.BringToFront();
        }

        private void editSmsAdvertPCButtonClick(object sender, EventArgs e)
        {
            // Loads the first selected profile; BalanceValue goes through OtoF, while the other
            // fields are cast directly and must not be null.
            DataRow row = (DataRow)this.smsAdvertPCDataTable.SelectedItems[0].Tag;
            this.reklamaSmsAdvertPCProfileEditControl.AdditionMode = false;
            this.reklamaSmsAdvertPCProfileEditControl.Id = (int)row["Id"];
            this.reklamaSmsAdvertPCProfileEditControl.ProfileName = (string)row["ProfileName"];
            this.reklamaSmsAdvertPCProfileEditControl.BalanceCondition = (int)row["BalanceCondition"];
            this.reklamaSmsAdvertPCProfileEditControl.BalanceValue = row["BalanceValue"].OtoF();
            this.reklamaSmsAdvertPCProfileEditControl.Operators = (string)row["Operators"];
            this.reklamaSmsAdvertPCProfileEditControl.Events = (string)row["Events"];
            this.reklamaSmsAdvertPCProfileEditControl.Interfaces = (string)row["Interfaces"];
            this.reklamaSmsAdvertPCProfileEditControl.MessageTemplate = (string)row["MessageTemplate"];

            this.bottomMostPanel.Controls.Add(this.reklamaSmsAdvertPCProfileEditControl);
            this.reklamaSmsAdvertPCProfileEditControl.BringToFront();
        }

        private void editSmsAdvertButton_Click(object sender, EventArgs e)
        {
            if (this.tabControl.SelectedTab == this.smsTabPage)
            {
                this.editSmsAdvertButtonClick(sender, e);
            }
            else if (this.tabControl.SelectedTab == this.smsAdvertPCTabPage)
            {
                this.editSmsAdvertPCButtonClick(sender, e);
            }
        }

        /// <summary>
        /// Shows the confirm overlay only when something is selected. The resource strings hold a
        /// literal backslash-r-backslash-n that is turned into a real line break, and the message
        /// is formatted with the number of selected rows.
        /// </summary>
        private void deleteSmsAdvertButtonClick(object sender, EventArgs e)
        {
            if (this.smsDataTable.SelectedItems.Length == 0)
                return;

            this.smsAdvertDeleteControl.Reset(
                Resources.reklamManagementTab_ConfirmDeleteTitle.Replace(@"\r\n", "\r\n"),
                string.Format(Resources.reklamManagementTab_ConfirmDeleteMessage.Replace(@"\r\n", "\r\n"), this.smsDataTable.SelectedItems.Length),
                3
                );

            this.bottomMostPanel.Controls.Add(this.smsAdvertDeleteControl);
            this.smsAdvertDeleteControl.BringToFront();
        }

        private void deleteSmsAdvertPCButtonClick(object sender, EventArgs e)
        {
            if (this.smsAdvertPCDataTable.SelectedItems.Length == 0)
                return;

            this.smsAdvertDeleteControl.Reset(
                Resources.reklamManagementTab_ConfirmDeleteTitle.Replace(@"\r\n", "\r\n"),
                string.Format(Resources.reklamManagementTab_ConfirmDeleteMessage.Replace(@"\r\n", "\r\n"), this.smsAdvertPCDataTable.SelectedItems.Length),
                3
                );

            this.bottomMostPanel.Controls.Add(this.smsAdvertDeleteControl);
            this.smsAdvertDeleteControl.BringToFront();
        }

        private void deleteSmsAdvertButton_Click(object sender, EventArgs e)
        {
            if (this.tabControl.SelectedTab == this.smsTabPage)
            {
                this.deleteSmsAdvertButtonClick(sender, e);
            }
            else if (this.tabControl.SelectedTab == this.smsAdvertPCTabPage)
            {
                this.deleteSmsAdvertPCButtonClick(sender, e);
            }
        }

        /// <summary>
        /// The overlay is removed first. If neither SMS page is selected, transactionType keeps its
        /// previous value, so RunTransaction repeats the last kind of transaction.
        /// </summary>
        private void smsAdvertDeleteControl_OK(object sender, EventArgs e)
        {
            this.bottomMostPanel.Controls.Remove(this.smsAdvertDeleteControl);

            if (this.tabControl.SelectedTab == this.smsTabPage)
            {
                transactionType = TransactionType.DeleteSmsAdvert;
            }
            else if (this.tabControl.SelectedTab == this.smsAdvertPCTabPage)
            {
                transactionType = TransactionType.DeleteSmsAdvertPC;
            }

            RunTransaction();
        }

        private void smsAdvertDeleteControl_Cancel(object sender, EventArgs e)
        {
            this.bottomMostPanel.Controls.Remove(this.smsAdvertDeleteControl);
        }

        /// <summary>
        /// Side panels are switched before the data is loaded, so the right buttons show while the
        /// new page is fetched.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.showActionGroup();
            this.UpdateIfNeeded();
        }

        /// <summary>
        /// Both SMS pages share the SMS action and filter groups, while the file page shows only
        /// the file actions. The black-list panel is hidden on the profile page and otherwise left
        /// as CompleteTransaction set it from the feature flags.
        /// </summary>
        private void showActionGroup()
        {
            if (this.tabControl.SelectedTab == this.smsTabPage)
            {
                this.smsActionHeaderGroup.Visible = true;
                this.filterHeaderGroup.Visible = true;
                this.flashActionHeaderGroup.Visible = false;
            }
            else if (this.tabControl.SelectedTab == this.smsAdvertPCTabPage)
            {
                this.smsActionHeaderGroup.Visible = true;
                this.filterHeaderGroup.Visible = true;
                this.flashActionHeaderGroup.Visible = false;
                this.blackListHeaderGroup.Visible = false;
            }
            else
            {
                this.smsActionHeaderGroup.Visible = false;
                this.filterHeaderGroup.Visible = false;
                this.flashActionHeaderGroup.Visible = true;
            }
        }

        /// <summary>
        /// Profiles have no scheduled run or stop, so those two buttons are always off here. An
        /// empty selection on the profile page disables the row actions; an empty selection while
        /// another page is shown leaves the buttons alone.
        /// </summary>
        private void smsAdvertPCDataTable_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            this.runLaterButton.Enabled = false;
            this.stopLaterButton.Enabled = false;

            if ((this.tabControl.SelectedTab == this.smsAdvertPCTabPage) && (this.smsAdvertPCDataTable.SelectedItems.Length == 0))
            {
                this.editSmsAdvertButton.Enabled = false;
                this.deleteSmsAdvertButton.Enabled = false;
                this.stopRunButton.Enabled = false;
                this.cancelButton.Enabled = false;
                this.priorityUpButton.Enabled = false;
                this.priorityDownButton.Enabled = false;
                return;
            }

            if (this.smsAdvertPCDataTable.SelectedItems.Length == 0)
                return;

            // The button label follows the toggle in DoTransaction: New or CommandQueued offer
            // Run, while ReadyToRun, Expired or Unqueued offer Suspend, and any other status
            // disables the button.
            CommandStatus status = (CommandStatus)((this.smsAdvertPCDataTable.SelectedItems[0].Tag as DataRow)["Status"]);

            if ((status == CommandStatus.New) || (status == CommandStatus.CommandQueued))
            {
                this.stopRunButton.Text = Resources.reklamManagementTab_StopRunButtonRun;
                this.stopRunButton.Enabled = true;
            }
            else if ((status == CommandStatus.Expired) || (status == CommandStatus.Unqueued))
            {
                this.stopRunButton.Text = Resources.reklamManagementTab_StopRunButtonSuspend;
                this.stopRunButton.Enabled = true;
            }
            else if (status == CommandStatus.ReadyToRun)
            {
                this.stopRunButton.Text = Resources.reklamManagementTab_StopRunButtonSuspend;
                this.stopRunButton.Enabled = true;
            }
            else
            {
                this.stopRunButton.Enabled = false;
            }

            this.editSmsAdvertButton.Enabled = true;

            // Cancel and priority changes are off for Unqueued or Expired profiles, the same
            // statuses that SmsPCCancel skips.
            if ((status == CommandStatus.Unqueued) || (status == CommandStatus.Expired))
            {
                this.cancelButton.Enabled = false;
                this.priorityUpButton.Enabled = false;
                this.priorityDownButton.Enabled = false;
            }
            else
            {
                this.cancelButton.Enabled = true;
                this.priorityUpButton.Enabled = true;
                this.priorityDownButton.Enabled = true;
            }

            this.deleteSmsAdvertButton.Enabled = true;
        }

        /// <summary>
        /// Same rules as the profile handler, plus scheduled run and stop. Those are enabled for
        /// New, CommandQueued and ReadyToRun and disabled for every other status.
        /// </summary>
        private void smsDataTable_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            if ((this.tabControl.SelectedTab == this.smsTabPage) && (this.smsDataTable.SelectedItems.Length == 0))
            {
                this.editSmsAdvertButton.Enabled = false;
                this.deleteSmsAdvertButton.Enabled = false;
                this.stopRunButton.Enabled = false;
                this.runLaterButton.Enabled = false;
                this.stopLaterButton.Enabled = false;
                this.cancelButton.Enabled = false;
                this.priorityUpButton.Enabled = false;
                this.priorityDownButton.Enabled = false;
                return;
            }

            if (this.smsDataTable.SelectedItems.Length == 0)
                return;

            CommandStatus status = (CommandStatus)((this.smsDataTable.SelectedItems[0].Tag as DataRow)["Status"]);

            if ((status == CommandStatus.New) || (status == CommandStatus.CommandQueued))
            {
                this.stopRunButton.Text = Resources.reklamManagementTab_StopRunButtonRun;
                this.stopRunButton.Enabled = true;
                this.runLaterButton.Enabled = true;
                this.stopLaterButton.Enabled = true;
            }
            else if ((status == CommandStatus.Expired) || (status == CommandStatus.Unqueued))
            {
                this.stopRunButton.Text = Resources.reklamManagementTab_StopRunButtonSuspend;
                this.stopRunButton.Enabled = true;
                this.runLaterButton.Enabled = false;
                this.stopLaterButton.Enabled = false;
            }
            else if (status == CommandStatus.ReadyToRun)
            {
                this.stopRunButton.Text = Resources.reklamManagementTab_StopRunButtonSuspend;
                this.stopRunButton.Enabled = true;
                this.runLaterButton.Enabled = true;
                this.stopLaterButton.Enabled = true;
            }
            else
            {
                this.stopRunButton.Enabled = false;
                this.runLaterButton.Enabled = false;
                this.stopLaterButton.Enabled = false;
            }

            this.editSmsAdvertButton.Enabled = true;

            if ((status == CommandStatus.Unqueued) || (status == CommandStatus.Expired))
            {
                this.cancelButton.Enabled = false;
                this.priorityUpButton.Enabled = false;
                this.priorityDownButton.Enabled = false;
            }
            else
            {
                this.cancelButton.Enabled = true;
                this.priorityUpButton.Enabled = true;
                this.priorityDownButton.Enabled = true;
            }

            this.deleteSmsAdvertButton.Enabled = true;
        }

        /// <summary>
        /// On the file page neither branch matches, so the previous transactionType runs again.
        /// </summary>
        private void stopRunButton_Click(object sender, EventArgs e)
        {
            if (this.tabControl.SelectedTab == this.smsTabPage)
            {
                this.transactionType = TransactionType.SmsStopRun;
            }
            else if (this.tabControl.SelectedTab == this.smsAdvertPCTabPage)
            {
                this.transactionType = TransactionType.SmsPCStopRun;
            }

            this.RunTransaction();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            if (this.tabControl.SelectedTab == this.smsTabPage)
            {
                this.transactionType = TransactionType.SmsCancel;
            }
            else if (this.tabControl.SelectedTab == this.smsAdvertPCTabPage)
            {
                this.transactionType = TransactionType.SmsPCCancel;
            }

            this.RunTransaction();
        }

        /// <summary>
        /// The same up button serves both SMS pages; the page picks which remote priority call
        /// DoTransaction makes.
        /// </summary>
        private void priorityUpButton_Click(object sender, EventArgs e)
        {
            priority = 1;

            if (this.tabControl.SelectedTab == this.smsTabPage)
            {
                this.transactionType = TransactionType.UpdatePriority;
            }
            else if (this.tabControl.SelectedTab == this.smsAdvertPCTabPage)
            {
                this.transactionType = TransactionType.UpdatePriorityAdvertPC;
            }

            this.RunTransaction();
        }

        private void priorityDownButton_Click(object sender, EventArgs e)
        {
            priority = -1;

            if (this.tabControl.SelectedTab == this.smsTabPage)
            {
                this.transactionType = TransactionType.UpdatePriority;
            }
            else if (this.tabControl.SelectedTab == this.smsAdvertPCTabPage)
            {
                this.transactionType = TransactionType.UpdatePriorityAdvertPC;
            }

            this.RunTransaction();
        }

        /// <summary>
        /// Reloads the current page so the list follows the new state of the filter check button.
        /// </summary>
        private void viewActiveCommands_Click(object sender, EventArgs e)
        {
            UpdateTable();
        }

        /// <summary>
        /// Enables adding only at exactly ten characters; the content is not checked, so any ten
        /// characters are accepted.
        /// </summary>
        private void blackNumberTextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.blackNumberTextBox.Text.Length == 10)
                this.addBlackNumberButton.Enabled = true;
            else
                this.addBlackNumberButton.Enabled = false;
        }

        private void addBlackNumberButton_Click(object sender, EventArgs e)
        {
            this.transactionType = TransactionType.SmsBlackListAdd;
            this.RunTransaction();
        }

        /// <summary>
        /// Schedules a switch to ReadyToRun: the command id is stored, then the date overlay is
        /// reset and shown over the selected page. The transaction starts only when the overlay's
        /// OK is pressed.
        /// </summary>
        private void runLaterButton_Click(object sender, EventArgs e)
        {
            this.applyLaterCommandID = ApplyLaterCommandId.SmsAdvertTo_ReadyToRun;
            this.dateTimeGag.Reset();
            this.GagParent.Controls.Add(this.dateTimeGag);
            this.dateTimeGag.BringToFront();
        }

        /// <summary>
        /// Same flow as run-later, but the scheduled command switches the advert to CommandQueued.
        /// </summary>
        private void stopLaterButton_Click(object sender, EventArgs e)
        {
            this.applyLaterCommandID = ApplyLaterCommandId.SmsAdvertTo_CommandQueued;
            this.dateTimeGag.Reset();
            this.GagParent.Controls.Add(this.dateTimeGag);
            this.dateTimeGag.BringToFront();
        }

        private void dateTimeGag_Cancel(object sender, EventArgs e)
        {
            this.GagParent.Controls.Remove(this.dateTimeGag);
        }

        /// <summary>
        /// The overlay is taken off the currently selected page before the scheduled command is
        /// sent.
        /// </summary>
        private void dateTimeGag_OK(object sender, EventArgs e)
        {
            this.GagParent.Controls.Remove(this.dateTimeGag);

            transactionType = TransactionType.SmsApplyLater;
            RunTransaction();
        }

        #endregion

        /// <summary>
        /// Forces a full repaint of the tab control whenever it is resized.
        /// </summary>
        private void tabControl_Resize(object sender, EventArgs e)
        {
            tabControl.Refresh();
        }
    }
}
