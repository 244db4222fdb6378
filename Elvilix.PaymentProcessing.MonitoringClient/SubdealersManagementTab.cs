/*
 * Shows the subdealer hierarchy as an indented, collapsible table and runs the actions a user can
 * take on a selected subdealer. On each reload, DoTransaction pulls the subdealers table, virtual
 * balances and profile lists into DataTable caches. It then rebuilds the SubdealerNode tree and
 * the static SubdealerMap under UpdateLock. CompleteTransaction turns that tree into rows,
 * applying the group tab, first-letter, extended-filter and inactive-row rules, and keeps the
 * ancestors of every visible row. Selection changes enable buttons and fill the balance and
 * virtual-account panels. Editors are overlay controls added to bottomMostPanel and removed by
 * their OK or Cancel handlers; OK handlers reload the table.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Elvilix.PaymentProcessing.Features;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using ComponentFactory.Krypton.Toolkit;
using XPDataTable;
using XPTable.Events;
using XPTable.Models;
using CancelEventArgs = System.ComponentModel.CancelEventArgs;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public partial class SubdealersManagementTab : AsyncTransactionControl
    {
        #region Instance members

        //extended filtering
        private string filteredLetter = "";

        /// <summary>
        /// Zero means not fetched yet; DoTransaction asks the server for it once, after the first
        /// tree build, and the selection and edit rules compare node ids against it.
        /// </summary>
        int adminSubdealerId;
        /// <summary>
        /// Reads the first selected row's Tag on every access. SelectedItems is an array, so with
        /// nothing selected the index throws; the callers are actions enabled only when one row is
        /// selected.
        /// </summary>
        int selectedSubdealerId
        {
            get { return ((SubdealerNode)dataTable.SelectedItems[0].Tag).subdealerID; }
        }

        /// <summary>
        /// The same root instance is kept for the life of the tab. DoTransaction resets its id, row
        /// and children in place instead of replacing it, so code holding this reference, such as
        /// the terminal editor's subdealer list, sees the new tree after a reload.
        /// </summary>
        public readonly SubdealerNode SubdealerTree = new SubdealerNode();

        /// <summary>
        /// Stays null until the first load, which is how UpdateIfNeeded tells whether anything has
        /// been fetched.
        /// </summary>
        DataTable tableCache;
        DataTable virtualBalanceCache;
        /// <summary>
        /// Unlike the other profile caches, this one falls back to an empty table on a failed
        /// fetch, because buildSubdealersTable loops over its Rows directly. A null here would
        /// throw inside that method's catch-all and stop the whole render.
        /// </summary>
        DataTable subcomCache;
        /// <summary>
        /// Null when the fetch fails; every lookup against it is wrapped in try/catch, which leaves
        /// the node's profile name empty.
        /// </summary>
        DataTable gateProfileCache;
        DataTable coordinatorProfileCache;
        /// <summary>
        /// Holds one row per gate profile with balance columns; buildSubdealerTree matches it by
        /// GateProfileID.
        /// </summary>
        DataTable gateBalanceCache;
        DataTable menuProfileCache;
        DataTable configProfileCache;
        DataTable operatorRestrictionCache;
        DataTable comissionRestrictionCache;
        /// <summary>
        /// Docked over the access group's controls and shown while no row is selected, so those
        /// buttons cannot be reached without a selection.
        /// </summary>
        readonly SimpleGag accessGag;

        /// <summary>
        /// Set before every RunTransaction call and read by DoTransaction and CompleteTransaction
        /// to decide what to do. Its default value is UpdateTable, the first enum member.
        /// </summary>
        transType transactionType;

        /// <summary>
        /// Each overlay is created once in the constructor and reused. Its fields are refilled
        /// before it is added to bottomMostPanel, and the handlers remove it again.
        /// </summary>
        readonly SubdealerEditControl subdealerEditControl;
        readonly SubdealerServicesControl subdealerServicesControl;
        readonly SubdealerAmountControl subdealerAmountControl;
        /// <summary>
        /// Its Tag carries the transType to run when the user confirms. The terminal-seize path
        /// also sets this Tag and calls the OK handler directly, without showing the control.
        /// </summary>
        readonly WarningGag subdealerDeleteControl;
        readonly TerminalEditControl terminalEditControl;
        readonly AccountEditControl accountEditControl;
        readonly SubdealerDepositGag subdealerDepositGag;
        readonly GroupProcessing groupProcessing;

        readonly MessageGag messageGag;

        /// <summary>
        /// Maps subdealer id to its rendered row for the current render; rebuilt at level 0 of
        /// buildSubdealersTable. A duplicate id makes Add throw.
        /// </summary>
        Dictionary<int, Row> subdealerRows;
        /// <summary>
        /// Rows picked for removal during a render. The final level-0 pass adds rows and takes some
        /// out again before removing them from the model.
        /// </summary>
        List<Row> rowsToHide;
        /// <summary>
        /// Null until SetVisibleColumns runs; buildSubdealersTable checks for null and for an empty
        /// list before applying it.
        /// </summary>
        List<ExtendedFilterNode> extendedFilter;
        /// <summary>
        /// Ids of every visible row plus all their ancestors, collected through
        /// GetParentSubdealers. It can hold the same id many times; only Contains is used on it.
        /// </summary>
        List<int> filteredSubdealerList;
        /// <summary>
        /// Running row number for the "Number" column. Reset to 1 at each render and advanced in
        /// display order, before hidden rows are removed, so visible numbers can have gaps.
        /// </summary>
        int buildSubdealersTableSortNumber;

        /// <summary>
        /// Last selected subdealer id, kept across renders so restoreSelection can select the same
        /// subdealer again; -1 means nothing selected yet.
        /// </summary>
        int selectedSubId = -1;

        #endregion Instance members

        #region Constructor

        /// <summary>
        /// Creates the designer controls, applies colours, builds the column-name map, and creates
        /// and wires every overlay before loading tab groups.
        /// </summary>
        public SubdealersManagementTab()
        {
            InitializeComponent();
            RefreshColors();

            // The map's keys are column indexes and its values the columnType names.
            // SetVisibleColumns and GetVisibleColumnName depend on it, so columnType must stay in
            // the same order as the designer's column list.
            dataTable.ColumnsNameMap = new Dictionary<int, string>();
            // Stops before Last (28), giving one entry for each of the 28 columns in
            // dataColumnModel, indexes 0 through 27.
            for (int i = 0; i < (int)columnType.Last; i++)
            {
                dataTable.ColumnsNameMap.Add(i, ((columnType)i).ToString());
            }

            // Fill-docked and brought to front so it lies on top of the access buttons and labels
            // in the same panel.
            accessGag = new SimpleGag { Dock = DockStyle.Fill };
            accessHeaderGroup.Panel.Controls.Add(accessGag);
            accessGag.BringToFront();

            // Each editor's OK handler removes it and reloads the table; its Cancel handler only
            // removes it.
            subdealerEditControl = new SubdealerEditControl { Dock = DockStyle.Fill };
            subdealerEditControl.OK += subdealerEditControl_OK;
            subdealerEditControl.Cancel += subdealerEditControl_Cancel;

            subdealerServicesControl = new SubdealerServicesControl { Dock = DockStyle.Fill };
            subdealerServicesControl.OK += subdealerServicesControl_OK;
            subdealerServicesControl.Cancel += subdealerServicesControl_Cancel;

            subdealerAmountControl = new SubdealerAmountControl { Dock = DockStyle.Fill };
            subdealerAmountControl.OK += subdealerAmountControl_OK;
            subdealerAmountControl.Cancel += subdealerAmountControl_Cancel;

            // The delete confirmation is wired to groupDeleteControl_OK, which also serves the
            // terminal-seize action, chosen by the control's Tag.
            subdealerDeleteControl = new WarningGag { Dock = DockStyle.Fill };
            subdealerDeleteControl.OK += groupDeleteControl_OK;
            subdealerDeleteControl.Cancel += groupDeleteControl_Cancel;

            terminalEditControl = new TerminalEditControl { Dock = DockStyle.Fill };
            terminalEditControl.OK += terminalEditControl_OK;
            terminalEditControl.Cancel += terminalEditControl_Cancel;

            accountEditControl = new AccountEditControl { Dock = DockStyle.Fill };
            accountEditControl.OK += accountEditControl_OK;
            accountEditControl.Cancel += accountEditControl_Cancel;

            // The message overlay has only an OK event, whose handler removes it from
            // bottomMostPanel.
            messageGag = new MessageGag { Dock = DockStyle.Fill };
            messageGag.OK += messageGag_OK;

            // The numeric text columns are given DoubleComparer as their sort comparer type. The
            // fiscal image column draws no text, so it is given ToolTipComparer; its tooltip is
            // the only per-row text it carries.
            idColumn.Comparer = typeof(DoubleComparer);
            terminalsCount.Comparer = typeof(DoubleComparer);
            accountsCount.Comparer = typeof(DoubleComparer);
            moneyColumn.Comparer = typeof(DoubleComparer);
            reservedColumn.Comparer = typeof(DoubleComparer);
            limitColumn.Comparer = typeof(DoubleComparer);
            canSpendColumn.Comparer = typeof(DoubleComparer);
            usedLimitColumn.Comparer = typeof(DoubleComparer);
            osmpbalanceColumn.Comparer = typeof(DoubleComparer);
            cyberbalanceColumn.Comparer = typeof(DoubleComparer);
            eportbalanceColumn.Comparer = typeof(DoubleComparer);
            rapidabalanceColumn.Comparer = typeof(DoubleComparer);
            amountColumn.Comparer = typeof(DoubleComparer);
            rewardColumn.Comparer = typeof(DoubleComparer);
            fiscalColumn.Comparer = typeof(ToolTipComparer);

            // Group tabs are managed by GroupProcessing on tabControl for this TableId;
            // buildSubdealersTable reads a Group from the selected tab's Tag.
            groupProcessing = new GroupProcessing(tabControl, new[] { TableId });
            groupProcessing.LoadGroups();

            // The deposit overlay is wired here; its OK handler starts the PayDeposit transaction,
            // which reads the overlay's DateTime and PayType.
            subdealerDepositGag = new SubdealerDepositGag { Dock = DockStyle.Fill };
            subdealerDepositGag.Cancel += subdealerDepositGag_Cancel;
            subdealerDepositGag.OK += subdealerDepositGag_OK;
        }

        #endregion Constructor

        #region Private Methods

        /// <summary>
        /// Also public, so it can be called again to repaint the tables and header groups after
        /// InterfaceSettings colours change.
        /// </summary>
        public void RefreshColors()
        {
            fillPanel.BackColor = InterfaceSettings.ColorStatus;

            InterfaceSettings.PaintXpTable(dataTable);
            InterfaceSettings.PaintXpTable(balanceTable);
            InterfaceSettings.PaintXpTable(virtualAccountsTable);
            InterfaceSettings.PaintHeaderGroup(actionsHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(accessHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(filterHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(balanceHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(virtualAccountsGroup);
        }

        /// <summary>
        /// Removing a control that is not in the collection does nothing, so this and the other
        /// removal handlers are harmless if called twice.
        /// </summary>
        void messageGag_OK(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(messageGag);

        }

        /// <summary>
        /// Cancel handlers only remove their overlay; the caches and rendered rows stay as they
        /// were.
        /// </summary>
        void subdealerEditControl_Cancel(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(subdealerEditControl);

        }

        void subdealerServicesControl_Cancel(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(subdealerServicesControl);

        }

        void terminalEditControl_Cancel(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(terminalEditControl);

        }

        /// <summary>
        /// Removes the overlay first, then reloads so changes saved by the editor appear in the
        /// counts and balances.
        /// </summary>
        void terminalEditControl_OK(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(terminalEditControl);
            UpdateTable();
        }

        void accountEditControl_OK(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(accountEditControl);
            UpdateTable();
        }

        void accountEditControl_Cancel(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(accountEditControl);
        }

        /// <summary>
        /// The same handler closes the editor after both add and edit mode, since both modes share
        /// one subdealerEditControl.
        /// </summary>
        void subdealerEditControl_OK(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(subdealerEditControl);
            UpdateTable();
        }

        void subdealerServicesControl_OK(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(subdealerServicesControl);
            UpdateTable();
        }

        void subdealerAmountControl_Cancel(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(subdealerAmountControl);

        }

        void subdealerAmountControl_OK(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(subdealerAmountControl);
            UpdateTable();
        }

        void groupDeleteControl_Cancel(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(subdealerDeleteControl);
        }

        /// <summary>
        /// Dispatches on the transType stored in the control's Tag, which btnDeleteSubdealer_Click
        /// or selectTerminalsAccessButton_Click set before this runs; the unboxing cast needs that
        /// Tag to be set.
        /// </summary>
        void groupDeleteControl_OK(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(subdealerDeleteControl);
            // Terminal seizure does not go through DoTransaction. It opens a modal form for the
            // first selected subdealer and reloads once the form closes.
            if ((transType)subdealerDeleteControl.Tag == transType.TerminalSieze)
            {
                using (TerminalSiezeForm tsf = new TerminalSiezeForm(((SubdealerNode)dataTable.SelectedItems[0].Tag).subdealerID, "", true))
                {
                    tsf.ShowDialog();
                }
                UpdateTable();
            }
            else
            {
                // Any other Tag becomes the pending transaction. For DeleteSubdealer,
                // DoTransaction deletes and then reloads.
                transactionType = (transType)subdealerDeleteControl.Tag;
                RunTransaction();
            }
        }

        /// <summary>
        /// Every refresh in this tab goes through here, so it always runs the full reload branch of
        /// DoTransaction.
        /// </summary>
        public void UpdateTable()
        {
            transactionType = transType.UpdateTable;
            RunTransaction();
        }

        /// <summary>
        /// Reloads only when nothing has been loaded yet, and returns this so a caller can chain
        /// calls.
        /// </summary>
        public SubdealersManagementTab UpdateIfNeeded()
        {
            if (tableCache == null)
                UpdateTable();

            return this;
        }

        /// <summary>
        /// Runs on the transaction path for the current transactionType. Delete, block and deposit
        /// switch transactionType to UpdateTable and load the table again, so CompleteTransaction
        /// takes its rebuild branch.
        /// SetVirtualAccountPriority leaves it unchanged, so nothing is rebuilt.
        /// </summary>
        protected override void DoTransaction()
        {
            // AddSubdealer, EditSubdealer and TerminalSieze hit default and do nothing here.
            switch (transactionType)
            {
                default:
                    return;

                case transType.DeleteSubdealer:

                    // Uses selectedSubdealerId, so a row must still be selected when this runs.
                    RemoteServiceProvider.Bridge.DeleteSubdealer(RemoteServiceProvider.ClientId, selectedSubdealerId);
                    transactionType = transType.UpdateTable;

                    goto case transType.UpdateTable;

                case transType.PreprocessingBlockUnblock:

                    // The server toggles the block state; the button text reflects the current
                    // Flags after the reload.
                    RemoteServiceProvider.Bridge.SubdealerPreprocBlockUnblock(RemoteServiceProvider.ClientId, selectedSubdealerId);
                    transactionType = transType.UpdateTable;

                    goto case transType.UpdateTable;

                case transType.PayDeposit:

                    RemoteServiceProvider.Bridge.SubdealerPayDeposit(RemoteServiceProvider.ClientId, selectedSubdealerId,
                        subdealerDepositGag.DateTime, subdealerDepositGag.PayType);
                    transactionType = transType.UpdateTable;

                    goto case transType.UpdateTable;

                case transType.SetVirtualAccountPriority:
                    // Sends the whole virtual-account priority table of the selected subdealer,
                    // serialized by Tools.DataTableToString; no reload follows, and
                    // CompleteTransaction does nothing for this type.
                    RemoteServiceProvider.Bridge.SetVirtualAccountPriority(
                        RemoteServiceProvider.ClientId, Tools.DataTableToString(getVirtAccountTable()));
                    break;

                case transType.UpdateTable:

                    // UpdateLock is static and shared across all instances, as is SubdealerMap.
                    // Rendering, ancestor lookups and expand/collapse take the same lock, so none
                    // of them sees a half-built map.
                    lock (UpdateLock)
                    {
                        // Reset here and Set again only in CompleteTransaction's rebuild branch.
                        // If a load fails, CompleteTransaction returns before Set, and the event
                        // stays reset.
                        MainForm.SubTreeBuildingEvent.Reset();
                        // The main table and virtual balances are fetched without try/catch, so a
                        // failure there leaves DoTransaction; every later list has its own
                        // fallback.
                        string asyncData = RemoteServiceProvider.Bridge.GetSubdealersTable(RemoteServiceProvider.ClientId);
                        tableCache = Tools.DataTableFromString(asyncData);
                        asyncData = RemoteServiceProvider.Bridge.GetSubdealerVirtualBalances(RemoteServiceProvider.ClientId);
                        virtualBalanceCache = Tools.DataTableFromString(asyncData);

                        try
                        {
                            // An empty table instead of null keeps buildSubdealersTable's
                            // commission-name loop working.
                            asyncData = RemoteServiceProvider.Bridge.GetProfileList(RemoteServiceProvider.ClientId,
                                                                                    ProfileType.SubdealerComissionProfile,
                                                                                    false);
                            subcomCache = Tools.DataTableFromString(asyncData);
                        }
                        catch
                        {
                            subcomCache = new DataTable();
                        }
                        try
                        {
                            asyncData = RemoteServiceProvider.Bridge.GetProfileList(RemoteServiceProvider.ClientId,
                                                                                    ProfileType.GateProfile, false);
                            gateProfileCache = Tools.DataTableFromString(asyncData);
                        }
                        catch
                        {
                            gateProfileCache = null;
                        }

                        // Coordinator profiles are requested only when the GateCoordinator feature
                        // is allowed; otherwise the cache is null and every node's coordinator
                        // name ends up "".
                        if (RemoteServiceProvider.FeatureIsAllowed(Feature.GateCoordinator))
                        {
                            try
                            {
                                asyncData = RemoteServiceProvider.Bridge.GetProfileList(RemoteServiceProvider.ClientId,
                                                                                        ProfileType.CoordinatorProfile,
                                                                                        false);
                                coordinatorProfileCache = Tools.DataTableFromString(asyncData);
                            }
                            catch
                            {
                                coordinatorProfileCache = null;
                            }
                        }
                        else
                        {
                            coordinatorProfileCache = null;
                        }
                        try
                        {
                            asyncData = RemoteServiceProvider.Bridge.GetGatesBalanceData(RemoteServiceProvider.ClientId);
                            gateBalanceCache = Tools.DataTableFromString(asyncData);
                        }
                        catch
                        {
                            gateBalanceCache = null;
                        }
                        try
                        {
                            asyncData = RemoteServiceProvider.Bridge.GetProfileList(RemoteServiceProvider.ClientId,
                                                                                    ProfileType.MenuProfile, false);
                            menuProfileCache = Tools.DataTableFromString(asyncData);
                        }
                        catch
                        {
                            menuProfileCache = null;
                        }
                        try
                        {
                            asyncData = RemoteServiceProvider.Bridge.GetProfileList(RemoteServiceProvider.ClientId,
                                                                                    ProfileType.ConfigProfile, false);
                            configProfileCache = Tools.DataTableFromString(asyncData);
                        }
                        catch
                        {
                            configProfileCache = null;
                        }

                        try
                        {
                            asyncData = RemoteServiceProvider.Bridge.GetProfileList(RemoteServiceProvider.ClientId,
                                                                                    ProfileType.OperatorRestriction,
                                                                                    false);
                            operatorRestrictionCache = Tools.DataTableFromString(asyncData);
                        }
                        catch
                        {
                            operatorRestrictionCache = null;
                        }

                        try
                        {
                            asyncData = RemoteServiceProvider.Bridge.GetProfileList(RemoteServiceProvider.ClientId,
                                                                                    ProfileType.ComissionRestriction,
                                                                                    false);
                            comissionRestrictionCache = Tools.DataTableFromString(asyncData);
                        }
                        catch
                        {
                            comissionRestrictionCache = null;
                        }

                        // The map is cleared and refilled by buildSubdealerTree, so ids removed on
                        // the server also disappear here.
                        SubdealerMap.Clear();
                        // Root parentID 0 is the stop condition for GetParentSubdealers and
                        // getParentProfileID.
                        SubdealerTree.parentID = 0;
                        // The root is the logged-in subdealer. If its id has no row in tableCache,
                        // the blank NewRow stays and its fields read as DBNull unless a column
                        // defines a default.
                        SubdealerTree.subdealerID = RemoteServiceProvider.SubdealerId;
                        SubdealerTree.row = tableCache.NewRow();
                        SubdealerTree.children.Clear();
                        double totalBalance;
                        double totalUsedLimit;
                        // The root's totals are not used; the per-node values the table needs are
                        // stored on the nodes.
                        buildSubdealerTree(SubdealerTree, out totalBalance, out totalUsedLimit);
                        SubdealerTree.opened = true;
                        // Fetched only once per tab instance; zero is taken to mean not yet known.
                        if (adminSubdealerId == 0)
                            adminSubdealerId = RemoteServiceProvider.Bridge.GetAdminSubdealerId(RemoteServiceProvider.ClientId);
                    }

                    break;
            }
        }

        /// <summary>
        /// Recursively fills node from tableCache and attaches its children. Each call scans every
        /// row: a row with the node's own id supplies its data, and rows whose ParentID equals the
        /// node's id become children and are built first. balanceSum returns the sum of
        /// PreprocessingBalance over the node and its subtree, and usedLimitSum the sum of their
        /// negative balances as positive numbers.
        /// </summary>
        SubBalances buildSubdealerTree(SubdealerNode node, out double balanceSum, out double usedLimitSum)
        {
            usedLimitSum = 0;
            balanceSum = 0;

            // Registered before the scan, so GetParentSubdealers can find it by id; a repeated id
            // overwrites the earlier node.
            SubdealerMap[node.subdealerID] = node;

            // Without a loaded table the node keeps its old fields and an empty SubBalances is
            // returned.
            if (tableCache == null)
                return new SubBalances();

            var balances = new SubBalances();
            foreach (DataRow row in tableCache.Rows)
            {
                try
                {
                    // The (int) cast throws on DBNull; the per-row catch then skips the whole row,
                    // including the child check.
                    if ((int)row["SubdealerID"] == node.subdealerID)
                    {
                        node.row = row;
                        try
                        {
                            // The sign of the stored id is dropped for the lookup, because
                            // negative ids are valid and are only displayed differently. A null
                            // cache or no matching row throws, and the name becomes "".
                            node.gateProfileName = gateProfileCache.Select("GateProfileID=" + Math.Abs((int)node.row["GateProfileID"]))[0]["Name"] as string;
                        }
                        catch
                        {
                            node.gateProfileName = "";
                        }
                        try
                        {
                            node.coordinatorProfileName = coordinatorProfileCache.Select("CoordinatorProfileID=" + Math.Abs((int)node.row["CoordinatorProfileID"]))[0]["Name"] as string;
                        }
                        catch
                        {
                            node.coordinatorProfileName = "";
                        }
                        try
                        {
                            node.menuProfileName = menuProfileCache.Select("MenuID=" + Math.Abs((int)node.row["MenuProfileID"]))[0]["Name"] as string;
                        }
                        catch
                        {
                            node.menuProfileName = "";
                        }
                        try
                        {
                            node.configProfileName = configProfileCache.Select("ConfigID=" + Math.Abs((int)node.row["ConfigID"]))[0]["Name"] as string;
                        }
                        catch
                        {
                            node.configProfileName = "";
                        }
                        try
                        {
                            node.operatorRestrictionName = operatorRestrictionCache.Select("OperatorRestrictionID=" + Math.Abs((int)node.row["OperatorRestrictionID"]))[0]["Name"] as string;
                        }
                        catch
                        {
                            node.operatorRestrictionName = "";
                        }
                        try
                        {
                            node.comissionRestrictionName = comissionRestrictionCache.Select("ComissionRestrictionID=" + Math.Abs((int)node.row["ComissionRestrictionID"]))[0]["Name"] as string;
                        }
                        catch
                        {
                            node.comissionRestrictionName = "";
                        }
                        // Replaced on every load, so balances from the previous load never carry
                        // over.
                        node.balances = new SubBalances();
                        
                        if (gateBalanceCache != null && node.gateProfileName != "")
                        {
                            foreach (DataRow gateBalance in gateBalanceCache.Rows)
                            {
                                try
                                {
                                    // Finds the balance row for this node's gate profile, again by
                                    // absolute id.
                                    if ((int)gateBalance["GateProfileID"] != Math.Abs((int)node.row["GateProfileID"]))
                                        continue;

                                    // Every non-empty column other than GateProfileID goes into
                                    // the Balances dictionary under its name cut at "Balance",
                                    // e.g. "OSMPBalance" is stored as "OSMP". A value that OtoF
                                    // cannot convert is skipped.
                                    foreach (DataColumn column in gateBalanceCache.Columns)
                                    {
                                        if (column.ColumnName == "GateProfileID" || (gateBalance[column.ColumnName] as string == ""))
                                            continue;

                                        try
                                        {
                                            string balanceName = column.ColumnName;
                                            if (balanceName.IndexOf("Balance", StringComparison.Ordinal) != -1)
                                                balanceName = balanceName.Substring(0, balanceName.IndexOf("Balance", StringComparison.Ordinal));
                                            node.balances.Balances[balanceName] = Elvilix.ToolsAndExtensions.Tools.OtoF(gateBalance[column.ColumnName]);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    // The four named columns also fill the fixed fields used by
                                    // the balance columns. If one of those columns does not exist,
                                    // the indexer throws; the catch at the row level then moves on
                                    // to the next gate row without reaching the break.
                                    if ((gateBalance["NormenoBalance"] as string) != "")
                                    {
                                        try
                                        {
                                            node.balances.Cyber = Elvilix.ToolsAndExtensions.Tools.OtoF(gateBalance["NormenoBalance"]);
                                        }
                                        catch { }
                                    }
                                    if ((gateBalance["OSMPBalance"] as string) != "")
                                    {
                                        try
                                        {
                                            node.balances.Osmp = Elvilix.ToolsAndExtensions.Tools.OtoF(gateBalance["OSMPBalance"]);
                                        }
                                        catch { }
                                    }
                                    if ((gateBalance["EportBalance"] as string) != "")
                                    {
                                        try
                                        {
                                            node.balances.Eport = Elvilix.ToolsAndExtensions.Tools.OtoF(gateBalance["EportBalance"]);
                                        }
                                        catch { }
                                    }
                                    if ((gateBalance["РапидаBalance"] as string) != "")
                                    {
                                        try
                                        {
                                            node.balances.Rapida = Elvilix.ToolsAndExtensions.Tools.OtoF(gateBalance["РапидаBalance"]);
                                        }
                                        catch { }
                                    }
                                    // Only the first matching gate row is used.
                                    break;
                                }
                                catch
                                {
                                }
                            }
                        }
                        // The node's own balance counts only when both the balance and its minimum
                        // are present; a node without them adds nothing to the sums.
                        if (!(node.row["PreprocessingBalance"] is DBNull) && !(node.row["PreprocessingMinimumBalance"] is DBNull))
                        {
                            balanceSum += Elvilix.ToolsAndExtensions.Tools.OtoF(node.row["PreprocessingBalance"]);
                            // A negative balance counts as used limit: -30 adds 30, while 100 adds
                            // 0.
                            usedLimitSum += (Tools.OtoF(row["PreprocessingBalance"]) < 0 ? -Tools.OtoF(row["PreprocessingBalance"]) : 0);
                        }

                        node.virtualBalances = new System.Collections.ArrayList();
                        // One SubVirtualBalance per row of virtualBalanceCache for this subdealer,
                        // in the order Select returns them.
                        foreach (DataRow row1 in virtualBalanceCache.Select("SubdealerID=" + node.subdealerID))
                        {
                            node.virtualBalances.Add(new SubVirtualBalance((int)row1["Priority"], Tools.OtoF(row1["Balance"]), Tools.OtoF(row1["ReservedBalance"]),
                                Tools.OtoF(row1["CanSpendAmount"]), Tools.OtoF(row1["Overdraft"]),
                                row1["CurrencyName"].ToString(), (int)row1["CurrencyCode"]));
                        }
                    }

                    // Any row can be a child, including rows already seen, because the loop runs
                    // over the whole table for every node.
                    if (!(row["ParentID"] is DBNull) && (int)row["ParentID"] == node.subdealerID)
                    {
                        // New children start expanded, so a fresh load shows the full tree.
                        var newNode = new SubdealerNode { opened = true, parentID = node.subdealerID, subdealerID = (int)row["SubdealerID"], row = row };
                        node.children.Add(newNode);
                        double bs; double usl;
                        // The child's returned SubBalances are accumulated for a parent without
                        // its own gate profile, and its sums are added to this node's.
                        balances.Add(buildSubdealerTree(newNode, out bs, out usl));
                        balanceSum += bs;
                        usedLimitSum += usl;
                    }
                }
                catch { }
            }

            // Worked example: own balance 100, minimum -50, one child with balance -30. Then
            // balanceSum = 70 and usedLimitSum = 30, so canSpend = min(100, 70) - (-50) = 120 and
            // usedLimit = 30.
            if (!(node.row["PreprocessingBalance"] is DBNull) && !(node.row["PreprocessingMinimumBalance"] is DBNull))
            {
                double can = Tools.OtoF(node.row["PreprocessingBalance"]);
                double lim = Tools.OtoF(node.row["PreprocessingMinimumBalance"]);
                node.canSpend = Math.Min(can, balanceSum) - lim;
                node.usedLimit = usedLimitSum;
            }
            else
            {
                // -1 marks "no preprocessing balance"; buildSubdealersTable shows negative values
                // of these two fields as empty cells.
                node.canSpend = -1;
                node.usedLimit = -1;
            }
            if (node.gateProfileName == "")
            {
                node.balances = balances;
            }
            node.ready = true;

            return node.balances;
        }

        /// <summary>
        /// Returns true if subId is found inside the subtree of the node whose id is parentId,
        /// searching from node. With parentId 0 it finds subId anywhere below node. foundParent is
        /// set once parentId itself is reached, so a caller can tell "parent absent" from "not
        /// under parent".
        /// </summary>
        public bool SubIsChield(SubdealerNode node, int parentId, int subId, ref bool foundParent)
        {
            if (node == null)
                return false;

            // Searches for the parent first; once the parent matches, the search switches to subId
            // for that node's subtree only, because parentId becomes 0 only in this call and the
            // calls below it.
            int searchId = parentId != 0 ? parentId : subId;
            if (node.subdealerID == searchId)
            {
                if (parentId == 0) return true;

                foundParent = true;
                parentId = 0;
                searchId = subId;
                // A subId equal to parentId counts as found. Trace for tree 1 > 2 > 3 with
                // parentId 2, subId 3: node 2 matches, then its child 3 matches with parentId 0,
                // so the result is true.
                if (node.subdealerID == searchId) return true;
            }

            foreach (SubdealerNode child in node.children)
                if (SubIsChield(child, parentId, subId, ref foundParent))
                    return true;

            return false;
        }

        /// <summary>
        /// Adds the row for node, then the rows of its expanded children, depth first, so the row
        /// order follows the tree. Level 0 starts a new render; its last step removes the hidden
        /// rows. Callers hold UpdateLock.
        /// </summary>
        void buildSubdealersTable(SubdealerNode node, int level)
        {
            try
            {
                string levelStr = "";
                if (level == 0)
                {
                    // Fresh per-render state; the model's rows are cleared so the tree is redrawn
                    // from scratch.
                    subdealerRows = new Dictionary<int, Row>();
                    rowsToHide = new List<Row>();
                    filteredSubdealerList = new List<int>();
                    dataTable.TableModel.Rows.Clear();
                    buildSubdealersTableSortNumber = 1;
                }
                else
                {
                    // Level 1 gets " .  " and each deeper level adds four spaces in front, e.g.
                    // level 3 is eight spaces plus " .  ".
                    for (int i = 1; i < level; i++)
                        levelStr += "    ";
                    levelStr += " .  ";
                }
                // Bit 1 is set when either preprocessing field is present and is 0 only when both
                // are DBNull; bit 2 is set when TodayComission is present. Only bit 1 decides
                // below whether the money columns are filled.
                int pFlags = ((node.row["PreprocessingBalance"] is DBNull) && (node.row["PreprocessingMinimumBalance"] is DBNull)) ? 0 : 1;
                pFlags |= (node.row["TodayComission"] is DBNull) ? 0 : 2;
                string subdealerComission = "";
                // Finds the commission profile name by id; rows that fail the casts are skipped,
                // and with an empty cache the cell stays "".
                foreach (DataRow row in subcomCache.Rows)
                {
                    try
                    {
                        if ((int)row["SubdealerComissionID"] == (int)node.row["SubdealerComissionID"])
                        {
                            subdealerComission = row["Name"] as string;
                            break;
                        }
                    }
                    catch { }
                }
                // Cell values must follow columnType order, because later code addresses cells by
                // those indexes. Open, Fiscal and Blocked start empty and are filled after the row
                // exists.
                Row r = dataTable.TableModel.Rows[dataTable.TableModel.Rows.Add(new Row(new[]{
                    (buildSubdealersTableSortNumber++).ToString(),
                    "",
                    levelStr + (node.row["Name"] as string),
                    "",
                    node.row["SubdealerId"].ToString(),
                    node.row["TerminalsCount"].ToString(),
                    node.row["AccountsCount"].ToString(),
                    "",
                    (pFlags & 1) == 0 ? "" : Tools.CurrencyToS(Tools.OtoF(Tools.IsDbNull(node.row["PreprocessingBalance"], "0"))),
                    (pFlags & 1) == 0 ? "" : Tools.CurrencyToS(Tools.OtoF(Tools.IsDbNull(node.row["ReservedBalance"], "0"))),
                    (pFlags & 1) == 0 ? "" : Tools.CurrencyToS(Tools.OtoF(Tools.IsDbNull(node.row["PreprocessingMinimumBalance"],"0"))),

                    (node.canSpend < 0) ? "" : Tools.CurrencyToS(node.canSpend),
                    (node.usedLimit < 0) ? "" : Tools.CurrencyToS(node.usedLimit),
                    subdealerComission,
                    node.gateProfileName,
                    node.coordinatorProfileName,
                    node.menuProfileName,
                    node.operatorRestrictionName,
                    node.comissionRestrictionName,
                    node.configProfileName,

                    (node.balances.Cyber == -1 ? "" : Tools.CurrencyToS(node.balances.Cyber)),
                    (node.balances.Osmp == -1 ? "" : Tools.CurrencyToS(node.balances.Osmp)),
                    (node.balances.Eport == -1 ? "" : Tools.CurrencyToS(node.balances.Eport)),
                    (node.balances.Rapida == -1 ? "" : Tools.CurrencyToS(node.balances.Rapida)),

                    (node.row["TodayAmount"] is DBNull ? "" : Tools.CurrencyToS(Tools.OtoF(node.row["TodayAmount"]))),
                    (node.row["TodayComission"] is DBNull ? "" : Tools.CurrencyToS(Tools.OtoF(node.row["TodayComission"]))),
                    (node.row["AccountName"] is DBNull ? "" : node.row["AccountName"] as string),
                    (node.row["Deposit"] is DBNull ? "" : Tools.CurrencyToS(Tools.OtoF(node.row["Deposit"])))
                }))];

                // Only nodes with children get an enabled Open cell, and dataTable_CellClick
                // ignores disabled cells. Image 55 is used when the node is open, 56 when closed.
                r.Cells[(int)columnType.Open].Enabled = node.children.Count > 0;
                r.Cells[(int)columnType.Open].Image = node.children.Count > 0 ? MainForm.Imagelist.Images[node.opened ? 55 : 56] : null;

                // A negative coordinator, operator-restriction or gate profile id shows the name
                // wrapped in the CellTextSub format instead of the bare name.
                if (!(node.row["CoordinatorProfileID"] is DBNull) && (int)node.row["CoordinatorProfileID"] < 0)
                    r.Cells[(int)columnType.CoordinatorProfile].Text = string.Format(Properties.Resources.SubdealersManagementTab_CellTextSub, node.coordinatorProfileName);

                if (!(node.row["OperatorRestrictionID"] is DBNull) && (int)node.row["OperatorRestrictionID"] < 0)
                    r.Cells[(int)columnType.OperatorRestriction].Text = string.Format(Properties.Resources.SubdealersManagementTab_CellTextSub, node.operatorRestrictionName);

                if (!(node.row["GateProfileID"] is DBNull))
                {
                    if ((int)node.row["GateProfileID"] < 0)
                        r.Cells[(int)columnType.GateProfile].Text = string.Format(Properties.Resources.SubdealersManagementTab_CellTextSub, node.gateProfileName);

                    // The cast needs GateProfileOK to be non-null whenever GateProfileID is set.
                    // Any exception in this method is caught by the outer catch and ends this
                    // node's render, including its children and, at level 0, the hide pass.
                    if ((bool)node.row["GateProfileOK"])
                        r.Cells[(int)columnType.GateProfile].BackColor = Color.LightCyan;
                    else
                        r.Cells[(int)columnType.GateProfile].BackColor = Color.LightCoral;
                }

                r.Tag = node;
                // The row's Tag is the node, which every handler reads back through SelectedItems.
                subdealerRows.Add(node.subdealerID, r);

                // Inactive subdealers start hidden. On a group tab a subdealer is shown only if
                // its id is in the group's id strings; a tab whose Tag is null shows everyone.
                bool hideIt = (int)node.row["Active"] == 0;

                if (!hideIt && tabControl.SelectedTab.Tag != null)
                {
                    hideIt = true;
                    foreach (string id in ((Group)tabControl.SelectedTab.Tag).ids)
                    {
                        if (node.subdealerID.ToString() == id)
                        {
                            hideIt = false;
                            break;
                        }
                    }
                }

                // The letter filter compares the uppercased name; an empty filteredLetter lets
                // every row pass.
                if (!hideIt)
                {
                    if (filteredLetter == "" || (node.row["Name"] as string).ToUpper().StartsWith(filteredLetter)) hideIt = false;
                    else hideIt = true;
                }

                // When the subdealer is locked, the ID, Name and terminal-count cells turn red
                // with a tooltip, and the Blocked cell reads Yes.
                Cell cell = r.Cells[(int)columnType.Blocked];
                if (((int)node.row["Flags"] & (int)SubdealerFlags.IsLockedForWork) != 0) // если заблокирован
                {
                    r.Cells[(int)columnType.TerminalsCount].BackColor = r.Cells[(int)columnType.ID].BackColor = r.Cells[(int)columnType.Name].BackColor = Color.Red;
                    r.Cells[(int)columnType.TerminalsCount].ToolTipText = r.Cells[(int)columnType.ID].ToolTipText = r.Cells[(int)columnType.Name].ToolTipText = string.Format(Properties.Resources.SubdealersManagementTab_ToolTipTextLocked, InterfaceSettings.GetText(Caption.Subdealer, true));
                    cell.Text = Properties.Resources.CellTextYes;
                }
                else
                {
                    // Only the Name tooltip is cleared here; the other cells are new rows and
                    // start without one.
                    r.Cells[(int)columnType.Name].ToolTipText = "";
                    cell.Text = Properties.Resources.CellTextNo;
                }

                // applying extended filter
                if (extendedFilter != null && extendedFilter.Count > 0)
                    foreach (ExtendedFilterNode f in extendedFilter)
                        if (ExtendedFilterControl.HideRow(r, node.row, f))
                        {
                            // Any single matching filter entry hides the row.
                            hideIt = true;
                            break;
                        }

                // The fiscal-only flag puts an image and tooltip in the Fiscal column; that
                // tooltip is what the column sorts on.
                if (((int)node.row["Flags"] & (int)SubdealerFlags.AllowOnlyFiscalPayments) != 0)
                {
                    r.Cells[(int)columnType.Fiscal].Image = MainForm.Imagelist.Images[(int)ImageIndex.Fiscal];
                    r.Cells[(int)columnType.Fiscal].ToolTipText = Properties.Resources.SubdealersManagementTab_OnlyFiscalPayments;
                }
                else
                {
                    r.Cells[(int)columnType.Fiscal].Image = null;
                    r.Cells[(int)columnType.Fiscal].ToolTipText = "";
                }

                if (hideIt)
                {
                    // Hidden rows are only queued here, because a later descendant may still need
                    // this row as its visible ancestor.
                    rowsToHide.Add(r);
                }
                else
                {
                    // A visible row adds its own id and every ancestor id, e.g. [5, 3, 1], so its
                    // path to the root stays on screen.
                    filteredSubdealerList.AddRange(GetParentSubdealers(node.subdealerID));
                }

                // Children of a collapsed node are never added, so they have no entry in
                // subdealerRows.
                if (node.opened)
                    foreach (SubdealerNode child in node.children)
                        buildSubdealersTable(child, level + 1);

                // Final pass, once the whole tree is rendered. Rows of subdealers that are neither
                // visible nor ancestors of visible rows are hidden, and ancestors are un-hidden.
                // Example: parent 3 is inactive but child 5 passes, so 3 is in
                // filteredSubdealerList and is taken out of rowsToHide.
                if (level == 0)
                {
                    foreach (var subdealerId in subdealerRows.Keys)
                    {
                        if (!filteredSubdealerList.Contains(subdealerId))
                        {
                            rowsToHide.Add(subdealerRows[subdealerId]);
                        }
                        else if (rowsToHide.Contains(subdealerRows[subdealerId]))
                        {
                            rowsToHide.Remove(subdealerRows[subdealerId]);
                        }
                    }

                    // Hidden rows are removed from the model, not just made invisible, so row
                    // indexes after this point count only shown rows.
                    dataTable.TableModel.Rows.RemoveRange(rowsToHide.ToArray());
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns the id followed by each ancestor id up to the root, whose parentID is 0. A
        /// missing id throws KeyNotFoundException. The lock can be taken again by the thread that
        /// already holds UpdateLock during a render.
        /// </summary>
        public List<int> GetParentSubdealers(int subdealerId)
        {
            var result = new List<int>();

            lock (UpdateLock)
            {
                var node = SubdealerMap[subdealerId];
                result.Add(node.subdealerID);
                while (node.parentID != 0)
                {
                    node = SubdealerMap[node.parentID];
                    result.Add(node.subdealerID);
                }
            }

            return result;
        }

        /// <summary>
        /// Toggling the Open flag changes which children are drawn. The whole table is re-rendered
        /// from the cached tree, with no server call.
        /// </summary>
        private void dataTable_CellClick(object sender, CellMouseEventArgs e)
        {
            if (e.Column != (int)columnType.Open || !e.Cell.Enabled)
                return;

            var network = (SubdealerNode)e.Cell.Row.Tag;
            network.opened = !network.opened;

            lock (UpdateLock)
            {
                buildSubdealersTable(SubdealerTree, 0);
            }

            // Empty index arrays are passed on purpose; the handler reads the table's actual
            // SelectedItems to refresh the buttons.
            dataTable_SelectionChanged(this, new SelectionEventArgs(dataTable.TableModel, new int[0], new int[0]));
        }

        /// <summary>
        /// Besides finishing a RunTransaction, this is called directly with true by the tab, filter
        /// and group handlers to re-render from the caches without fetching.
        /// </summary>
        protected override void CompleteTransaction(bool successFlag)
        {
            base.CompleteTransaction(successFlag);

            // After a failed transaction nothing is rebuilt and SubTreeBuildingEvent is not set.
            if (!successFlag) return;

            switch (transactionType)
            {

                // Only a reload re-renders; the other types either changed their type to
                // UpdateTable in DoTransaction or need no redraw.
                case transType.UpdateTable:
                    // Assigns an empty DataTable to the XPDataTable before rows are built from the
                    // node tree.
                    dataTable.DataTable = new DataTable();

                    if (dataTable.TableModel != null)
                    {
                        lock (UpdateLock)
                        {
                            // The event is set only after the table has been built from the new
                            // tree and only when a TableModel exists.
                            buildSubdealersTable(SubdealerTree, 0);
                            MainForm.SubTreeBuildingEvent.Set();
                        }
                        accessGag.Show();

                        // Selection is cleared and the panels are reset for "nothing selected";
                        // restoreSelection then selects the remembered subdealer again if it is
                        // still shown.
                        dataTable.TableModel.Selections.Clear();

                        accessGag.Show();
                        dataTable_SelectionChanged(this, new SelectionEventArgs(dataTable.TableModel, new int[0], new int[0]));

                        restoreSelection();
                    }
                    break;
            }
        }

        /// <summary>
        /// som means at least one row is selected, som1 exactly one. Single-row actions use som1;
        /// the side panels and the access cover use som.
        /// </summary>
        private void dataTable_SelectionChanged(object sender, SelectionEventArgs e)
        {
            bool som = e.TableModel.Table.SelectedItems.Length > 0;
            bool som1 = (e.TableModel.Table.SelectedItems.Length == 1);

            SubdealerNode selectedObject = som ? (SubdealerNode)dataTable.SelectedItems[0].Tag : null;

            // Kept when the selection is cleared, so restoreSelection can bring it back after a
            // re-render.
            if (som)
                selectedSubId = selectedObject.subdealerID;

            virtualAccountsGroup.Visible = som && RemoteServiceProvider.FeatureIsAllowed(Feature.VirtualAccountPriority);
            balanceHeaderGroup.Visible = som && RemoteServiceProvider.AllowViewSubdealerBalances && RemoteServiceProvider.FeatureIsAllowed(Feature.Balances);

            bool isSelfSub = som && selectedObject.subdealerID == RemoteServiceProvider.SubdealerId;
            // A subdealer with child subdealers or any terminals cannot be deleted.
            bool hasChildren = som && (selectedObject.children.Count > 0 || ((int)selectedObject.row["TerminalsCount"]) > 0);

            btnConvertAmount.Visible = RemoteServiceProvider.FeatureIsAllowed(Feature.VirtualAccountPriority);

            btnShowAccounts.Enabled = som1 && RemoteServiceProvider.AllowManageAccounts;
            btnShowTerminals.Enabled = som1 && RemoteServiceProvider.AllowViewTerminals;
            addTerminalButton.Enabled = som1 && RemoteServiceProvider.AllowAddTerminals;
            addAccountButton.Enabled = som1 && RemoteServiceProvider.AllowManageAccounts;
            // Delete needs one selected row, no children or terminals, and the delete permission.
            btnDeleteSubdealer.Enabled = som1 && !hasChildren && RemoteServiceProvider.AllowDeleteSubdealer;
            btnEdit.Enabled = som1 && (RemoteServiceProvider.AllowModifySubName || RemoteServiceProvider.AllowModifySubComiss
                || RemoteServiceProvider.AllowModifySubCoord || RemoteServiceProvider.AllowModifySubGate
                || RemoteServiceProvider.AllowModifySubLimit || RemoteServiceProvider.AllowModifySubRestricts
                || RemoteServiceProvider.AllowModifySubLogin);

            servisesButton.Visible = RemoteServiceProvider.FeatureIsAllowed(Feature.SubdealerServices);
            servisesButton.Enabled = (som1 && RemoteServiceProvider.AllowModifySubName);

            // True when the logged-in subdealer's own node has any virtual balance with canSpend
            // above zero; the map lookup is safe here because a selected row exists only after a
            // load.
            bool parentHasMoneyConnection = false;
            if (som1)
            {
                foreach (SubVirtualBalance b in SubdealerMap[RemoteServiceProvider.SubdealerId].virtualBalances)
                {
                    if (b.canSpend <= 0)
                        continue;
                    parentHasMoneyConnection = true;
                    break;
                }
            }

            // The same test for the selected subdealer's own virtual balances.
            bool hasMoneyConnection = false;
            if (som1)
            {
                foreach (SubVirtualBalance b in selectedObject.virtualBalances)
                {
                    if (b.canSpend <= 0)
                        continue;
                    hasMoneyConnection = true;
                    break;
                }
            }

            // Adding money needs a preprocessing balance on the target, plus one of three
            // conditions: the target is the admin subdealer; or the target is not the logged-in
            // subdealer and that subdealer has spendable money; or the target is not the logged-in
            // subdealer and that subdealer has no preprocessing balance at all.
            btnAddAmount.Enabled = RemoteServiceProvider.AllowModifySubVirtual && som1
                                   && !(selectedObject.row["PreprocessingBalance"] is DBNull)
                                   && (selectedObject.subdealerID == adminSubdealerId || (!isSelfSub && parentHasMoneyConnection) || (!isSelfSub && SubdealerMap[RemoteServiceProvider.SubdealerId].row["PreprocessingBalance"] is DBNull));
            btnGetAmount.Enabled = RemoteServiceProvider.AllowModifySubVirtual && som1 && !(selectedObject.row["PreprocessingBalance"] is DBNull) && (selectedObject.subdealerID == adminSubdealerId || (!isSelfSub && hasMoneyConnection));

            // This value is what btnGetAmount keeps: one selected row, the permission, a
            // preprocessing balance on the target, and some spendable virtual balance on the
            // target.
            btnGetAmount.Enabled = RemoteServiceProvider.AllowModifySubVirtual && som1 && !(selectedObject.row["PreprocessingBalance"] is DBNull) && hasMoneyConnection;
            btnAddSubdealer.Enabled = som1 && RemoteServiceProvider.AllowAddSubdealer;
            btnPayDeposit.Enabled = som1 && RemoteServiceProvider.AllowSubdealerDeposit;

            selectTerminalsAccessButton.Enabled = som1 && RemoteServiceProvider.AllowSeizeSubTerminals && RemoteServiceProvider.AllowViewAllTerminals;
            // Gateway seizing is never offered for the logged-in subdealer itself.
            gatewayAccessButton.Enabled = som1 && RemoteServiceProvider.AllowSeizeSubGateways && RemoteServiceProvider.FeatureIsAllowed(Feature.GatewayComission) && !isSelfSub;
            blockButton.Enabled = som1 && RemoteServiceProvider.AllowBlockPreproc;

            if (selectedObject != null)
            {
                // The menu text shows whichever of lock or unlock the current Flags allow.
                blockButton.Text = ((int)selectedObject.row["Flags"] & (int)SubdealerFlags.IsLockedForWork) != 0
                    ? Properties.Resources.SubdealersManagementTab_BlockButtonUnlock
                    : Properties.Resources.SubdealersManagementTab_BlockButtonLock;

                if (selectedObject.balances?.Balances != null)
                {
                    // The gate-balance panel gets a fresh model with one row per entry of the
                    // node's Balances dictionary, formatted as currency.
                    balanceTable.TableModel = new XPTableModel();
                    foreach (var b in selectedObject.balances.Balances)
                    {
                        balanceTable.TableModel.Rows.Add(new Row(new[]
                        {
                            b.Key, b.Value.ToString("C")
                        }));
                    }
                }

                // One row per virtual account. The checkbox reflects a non-zero priority, and Tag
                // keeps the SubVirtualBalance so a checkbox change can update its priority.
                virtualAccountsTable.TableModel = new XPTableModel();
                foreach (SubVirtualBalance b in selectedObject.virtualBalances)
                {
                    var row = new Row(new[]
                                      {
                                          "",
                                          Tools.CurrencyToS(b.balance),
                                          Tools.CurrencyToS(b.reserv),
                                          b.currencyName
                                      });
                    row.Cells[(int)virtColumnType.Enabled].Checked = (b.priority != 0);
                    row.Tag = b;
                    virtualAccountsTable.TableModel.Rows.Add(row);
                }
            }
            // The access cover hides only while something is selected.
            if (som)
            {
                accessGag.Hide();
            }
            else
            {
                accessGag.Show();
            }
        }

        /// <summary>
        /// Finds the row whose node has the remembered id and selects all its cells. If that
        /// subdealer was hidden or collapsed away, nothing is selected.
        /// </summary>
        void restoreSelection()
        {
            if (selectedSubId == -1) return;
            foreach (Row r in dataTable.TableModel.Rows)
            {
                var node = r.Tag as SubdealerNode;
                if (node != null && node.subdealerID == selectedSubId)
                {
                    dataTable.TableModel.Selections.SelectCells(r.Index, 0, r.Index, dataTable.ColumnCount - 1);
                    return;
                }
            }
        }

        /// <summary>
        /// transactionType still holds its default UpdateTable here, so the first load fetches
        /// everything.
        /// </summary>
        private void SubdealersManagementTab_Load(object sender, EventArgs e)
        {
            RunTransaction();
        }

        private void btnShowTerminals_Click(object sender, EventArgs e)
        {
            int subid = ((SubdealerNode)dataTable.SelectedItems[0].Tag).subdealerID;
            bool opened = ((SubdealerNode)dataTable.SelectedItems[0].Tag).opened;
            // The id is passed negated when the node is collapsed; MainForm decides what that sign
            // means.
            Program.MainForm.SwitchToSubdealerTerminals(opened ? subid : -subid);
        }

        private void showAccounts(int subdealerId)
        {
            Program.MainForm.SwitchToAccounts(subdealerId);
        }

        /// <summary>
        /// A double-click acts like "Show accounts", but only when that button is enabled for the
        /// current selection.
        /// </summary>
        private void dataTable_DoubleClick(object sender, EventArgs e)
        {
            if (btnShowAccounts.Enabled)
                btnShowAccounts_Click(sender, e);
        }

        private void btnShowAccounts_Click(object sender, EventArgs e)
        {
            int subdealerId = ((SubdealerNode)dataTable.SelectedItems[0].Tag).subdealerID;
            showAccounts(subdealerId);
        }

        /// <summary>
        /// Builds the confirmation text, turning the literal "\r\n" sequences in the resource
        /// string into real line breaks, and tags the overlay so its OK runs DeleteSubdealer.
        /// </summary>
        private void btnDeleteSubdealer_Click(object sender, EventArgs e)
        {
            int subdealerId = ((SubdealerNode)dataTable.SelectedItems[0].Tag).subdealerID;
            string subdealerName = ((SubdealerNode)dataTable.SelectedItems[0].Tag).row["Name"].ToString();
            subdealerDeleteControl.Reset(
                string.Format(Properties.Resources.SubdealersManagementTab_ConfirmDeletionTitle, InterfaceSettings.GetText(Caption.Subdealer, Padej.Rodit)),
                string.Format(Properties.Resources.SubdealersManagementTab_ConfirmDeletionMessage.Replace("\\r\\n", "\r\n"),
                              InterfaceSettings.GetText(Caption.Subdealer), subdealerName, subdealerId, InterfaceSettings.GetText(Caption.Subdealer, Padej.Dat), InterfaceSettings.GetText(Caption.Accounts)), 3);
            subdealerDeleteControl.Tag = transType.DeleteSubdealer;
            bottomMostPanel.Controls.Add(subdealerDeleteControl);
            subdealerDeleteControl.BringToFront();
        }

        /// <summary>
        /// Skips the confirmation and goes straight to the seize branch of groupDeleteControl_OK;
        /// that handler's Remove call is harmless because the overlay is not shown.
        /// </summary>
        private void selectTerminalsAccessButton_Click(object sender, EventArgs e)
        {
            if (dataTable.SelectedItems.Length == 0) return;
            subdealerDeleteControl.Tag = transType.TerminalSieze;
            groupDeleteControl_OK(this, e);
        }

        /// <summary>
        /// Fills the shared editor from the selected node's row. Each combo box gets the current
        /// id, with DBNull read as 0, and for some profile types the parent's id from
        /// getParentProfileID.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            SubdealerNode network = (SubdealerNode)dataTable.SelectedItems[0].Tag;
            subdealerEditControl.ModeAdd = false;
            subdealerEditControl.SubdealerId = network.subdealerID;
            subdealerEditControl.SetComboBox(ProfileType.SubdealerComissionProfile,
                                             subcomCache, (int)Tools.IsDbNull(network.row["SubdealerComissionID"], 0), 0);
            subdealerEditControl.SetComboBox(ProfileType.GateProfile,
                                             gateProfileCache, (int)Tools.IsDbNull(network.row["GateProfileID"], 0),
                                             getParentProfileID(network, "GateProfileID", true));
            subdealerEditControl.SetComboBox(ProfileType.CoordinatorProfile,
                                             coordinatorProfileCache, (int)Tools.IsDbNull(network.row["CoordinatorProfileID"], 0),
                                             getParentProfileID(network, "CoordinatorProfileID", true));
            subdealerEditControl.SetComboBox(ProfileType.OperatorRestriction,
                                             operatorRestrictionCache, (int)Tools.IsDbNull(network.row["OperatorRestrictionID"], 0),
                                             getParentProfileID(network, "OperatorRestrictionID", false));
            subdealerEditControl.SetComboBox(ProfileType.MenuProfile,
                                             menuProfileCache, (int)Tools.IsDbNull(network.row["MenuProfileID"], 0), 0);
            subdealerEditControl.SetComboBox(ProfileType.ComissionRestriction, comissionRestrictionCache,
                                             (int)Tools.IsDbNull(network.row["ComissionRestrictionID"], 0), 0);
            subdealerEditControl.SetComboBox(ProfileType.FictiveAddComissionRestriction, comissionRestrictionCache,
                                             (int)Tools.IsDbNull(network.row["FictiveAddComissionID"], 0), 0);
			subdealerEditControl.SetComboBox(ProfileType.AgentComission, comissionRestrictionCache,
											 (int)Tools.IsDbNull(network.row["AgentComissionID"], 0), 0);
			subdealerEditControl.SetComboBox(ProfileType.ConfigProfile,
                                             configProfileCache, (int)Tools.IsDbNull(network.row["ConfigID"], 0), 0);
            subdealerEditControl.SubdealerName = network.row["Name"] as string;
            subdealerEditControl.PreprocessingMinimumBalance =
                (double)Tools.IsDbNull(network.row["PreprocessingMinimumBalance"], 0d);
            // Same bit rule as pFlags in buildSubdealersTable: bit 1 when either preprocessing
            // field is present, bit 2 when TodayComission is present.
            subdealerEditControl.PreprocessingFlags = ((network.row["PreprocessingBalance"] is DBNull) &&
                                                       (network.row["PreprocessingMinimumBalance"] is DBNull) ? 0 : 1) |
                                                      ((network.row["TodayComission"] is DBNull) ? 0 : 2);
            subdealerEditControl.ResponsibleLogin = network.row["Login"] is DBNull ? "" : (string)network.row["Login"];
            subdealerEditControl.Description = "";
            subdealerEditControl.ExtraInfoData = network.row["ExtraInfo"] as string;
            subdealerEditControl.PreprocLimit = (double)Tools.IsDbNull(network.row["PreprocLimit"], 0d);
            subdealerEditControl.WhiteList = network.row["WhiteList"] as string;
            // These direct casts assume the three commission fields are never DBNull.
            subdealerEditControl.SubComissionPercent = (double)network.row["SubComissionPercent"];
            subdealerEditControl.SubMinComission = (double)network.row["SubMinComission"];
            subdealerEditControl.SubRewardPercent = (double)network.row["SubRewardPercent"];
            subdealerEditControl.Flags = (int)network.row["Flags"];
            // The parent-money option is off for the admin, for children of the admin and for the
            // logged-in subdealer. The check against the logged-in subdealer comes before the map
            // lookup, so the root, whose parentID 0 is not in the map, never reaches it.
            subdealerEditControl.ParentMoneyFlagEnabled = network.subdealerID != adminSubdealerId
                                                          && network.parentID != adminSubdealerId
                                                          && network.subdealerID != RemoteServiceProvider.SubdealerId
                                                          && !(SubdealerMap[network.parentID].row["PreprocessingBalance"] is DBNull)
                                                          && RemoteServiceProvider.AllowModifySubVirtual;
            subdealerEditControl.UpdateTable();
            bottomMostPanel.Controls.Add(subdealerEditControl);
            subdealerEditControl.BringToFront();
        }

        /// <summary>
        /// Reuses the edit control in add mode with the selected subdealer's id, zeroed profiles
        /// and empty fields; only the parent-derived profile ids come from the tree.
        /// </summary>
        private void btnAddSubdealer_Click(object sender, EventArgs e)
        {
            SubdealerNode network = (SubdealerNode)dataTable.SelectedItems[0].Tag;
            subdealerEditControl.ModeAdd = true;
            subdealerEditControl.SubdealerId = network.subdealerID;
            subdealerEditControl.SetComboBox(ProfileType.SubdealerComissionProfile,
                                             subcomCache, 0, 0);
            subdealerEditControl.SetComboBox(ProfileType.GateProfile,
                                             gateProfileCache, 0,
                                             getParentProfileID(network, "GateProfileID", true));
            subdealerEditControl.SetComboBox(ProfileType.CoordinatorProfile,
                                             coordinatorProfileCache, 0,
                                             getParentProfileID(network, "CoordinatorProfileID", true));
            subdealerEditControl.SetComboBox(ProfileType.OperatorRestriction,
                                             operatorRestrictionCache, 0,
                                             getParentProfileID(network, "OperatorRestrictionID", false));
            subdealerEditControl.SetComboBox(ProfileType.MenuProfile,
                                             menuProfileCache, 0, 0);
            subdealerEditControl.SetComboBox(ProfileType.ComissionRestriction, comissionRestrictionCache,
                                             0, 0);
            subdealerEditControl.SetComboBox(ProfileType.FictiveAddComissionRestriction, comissionRestrictionCache,
                                             0, 0);
            subdealerEditControl.SetComboBox(ProfileType.AgentComission, comissionRestrictionCache,
                                             0, 0);
            subdealerEditControl.SetComboBox(ProfileType.ConfigProfile,
                                             configProfileCache, 0, 0);
            subdealerEditControl.SubdealerName = "";
            subdealerEditControl.PreprocessingMinimumBalance = 0;
            subdealerEditControl.PreprocessingFlags = 0;
            subdealerEditControl.ResponsibleLogin = "";
            subdealerEditControl.Description = "";
            subdealerEditControl.ExtraInfoData = null;
            subdealerEditControl.PreprocLimit = 0;
            subdealerEditControl.WhiteList = "";
            subdealerEditControl.SubComissionPercent = 0;
            subdealerEditControl.SubMinComission = 0;
            subdealerEditControl.SubRewardPercent = 0;
            subdealerEditControl.Flags = 0;
            // For a new child, the parent-money option depends on the selected node: it must not
            // be the admin, must have a preprocessing balance, and the user must be allowed to
            // modify virtual accounts.
            subdealerEditControl.ParentMoneyFlagEnabled = network.subdealerID != adminSubdealerId && !(network.row["PreprocessingBalance"] is DBNull) && RemoteServiceProvider.AllowModifySubVirtual;
            subdealerEditControl.UpdateTable();
            bottomMostPanel.Controls.Add(subdealerEditControl);
            subdealerEditControl.BringToFront();
        }

        /// <summary>
        /// Returns the parent's value in columnName, with DBNull read as 0. It returns 0 for the
        /// root, and 0 when checkVirtualBalance is set and the parent has no preprocessing balance.
        /// </summary>
        int getParentProfileID(SubdealerNode n, string columnName, bool checkVirtualBalance)
        {
            if (n.parentID == 0)
                return 0;

            SubdealerNode p = SubdealerMap[n.parentID];
            if (checkVirtualBalance && p.row["PreprocessingBalance"] is DBNull)
                return 0;

            return (int)Tools.IsDbNull(p.row[columnName], 0);
        }

        private void refreshButton_Click(object sender, EventArgs e)
        {
            UpdateTable();
        }

        /// <summary>
        /// This method and the three after it expose column data for other screens; col is an index
        /// into dataColumnModel.
        /// </summary>
        public int GetColumnsCount()
        {
            return dataTable.ColumnModel.Columns.Count;
        }

        public string GetVisibleColumnName(int col)
        {
            return dataTable.ColumnsNameMap[col];
        }

        public string GetVisibleColumnText(int col)
        {
            return dataTable.ColumnModel.Columns[col].Visible ? GetColumnText(col) : null;
        }

        public string GetColumnText(int col)
        {
            // Falls back to the tooltip when a column has no Text.
            return dataTable.ColumnModel.Columns[col].Text ?? dataTable.ColumnModel.Columns[col].ToolTipText;
        }

        /// <summary>
        /// Sets each column's visibility, first rule winning: a feature gate, then an always-hidden
        /// column, then the user's InvisibleColumns list. That list is matched by the decimal of
        /// index plus 100 times TableId, or by a name such as "Subdealers.Money".
        /// </summary>
        public void SetVisibleColumns()
        {
            for (int i = 0; i < dataTable.ColumnModel.Columns.Count; i++)
            {
                if (i == (int)columnType.ResponsibleLogin && !RemoteServiceProvider.FeatureIsAllowed(Feature.Eport))
                {
                    dataTable.ColumnModel.Columns[i].Visible = false;
                }
                else if (i == (int)columnType.ConfigProfile && !RemoteServiceProvider.FeatureIsAllowed(Feature.TerminalRestrictions))
                {
                    dataTable.ColumnModel.Columns[i].Visible = false;
                }
                else if (i == (int)columnType.RapidaBalance)
                {
                    // The RapidaBalance column is always hidden by this loop.
                    dataTable.ColumnModel.Columns[i].Visible = false;
                }
                else if (RemoteServiceProvider.InvisibleColumns.Contains((i + 100 * (int)TableId).ToString()))
                {
                    dataTable.ColumnModel.Columns[i].Visible = false;

                }
                else if (RemoteServiceProvider.InvisibleColumns.Contains(TableId + "." + dataTable.ColumnsNameMap[i]))
                {
                    dataTable.ColumnModel.Columns[i].Visible = false;
                }
                else
                {
                    dataTable.ColumnModel.Columns[i].Visible = true;
                }
            }
            
            // Without the Balances feature the four balance columns and the balance panel are
            // hidden, whatever the loop decided.
            if (!RemoteServiceProvider.FeatureIsAllowed(Feature.Balances))
            {
                dataTable.ColumnModel.Columns[(int)columnType.CyberBalance].Visible = false;
                dataTable.ColumnModel.Columns[(int)columnType.EportBalance].Visible = false;
                dataTable.ColumnModel.Columns[(int)columnType.OsmpBalance].Visible = false;
                dataTable.ColumnModel.Columns[(int)columnType.RapidaBalance].Visible = false;
                balanceHeaderGroup.Visible = false;
            }
            else
            {
                balanceHeaderGroup.Visible = RemoteServiceProvider.AllowViewSubdealerBalances;
            }
            
            dataTable.FitColumns();

            // Resets the extended filter to empty and unchecks its button, so calling this drops
            // any active extended filter.
            extendedFilter = new List<ExtendedFilterNode>();
            extendedFilterButton.Checked = false;
        }

        /// <summary>
        /// Offers every visible column not in the skip list as a filter column, keyed by its index
        /// as a string. The loop starts at 1, so column 0 is never offered.
        /// </summary>
        void initExtendedFilter(ExtendedFilterControl filterControl)
        {
            filterControl.Dock = DockStyle.Fill;

            List<columnType> filtersToSkip = new List<columnType>
            {
                columnType.Number,
                columnType.Open,
                columnType.Fiscal,
                columnType.CanSpend,
                columnType.Reserved,
                columnType.UsedLimit,
                columnType.RapidaBalance,
                columnType.AccountsCount,
                columnType.TerminalsCount,
                columnType.CyberBalance,
                columnType.EportBalance,
                columnType.OsmpBalance,
                columnType.Limit,
                columnType.Money,
                columnType.Reserved,
                columnType.SubdealerAmount,
                columnType.SubdealerComissionAmount,
                columnType.Deposit
            };
            for (int iN = 1; iN < GetColumnsCount(); iN++)
            {
                if (!filtersToSkip.Contains((columnType)iN) && dataTable.ColumnModel.Columns[iN].Visible)
                    filterControl.AddFilterColumn(iN.ToString(), GetColumnText(iN));
            }

            if (RemoteServiceProvider.FeatureIsAllowed(Feature.ExtraInfo))
                filterControl.LoadExtraInfo(TableId.ToString());
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A control can have only one parent, so adding dataTable to the newly selected page
            // moves it there. The re-render then applies that tab's group.
            tabControl.TabPages[tabControl.SelectedIndex].Controls.Add(dataTable);
            CompleteTransaction(true);
        }

        private void tabControl_MouseClick(object sender, MouseEventArgs e)
        {
            // The group menu opens only on a right click with the AdvancedTabs feature.
            if (!RemoteServiceProvider.FeatureIsAllowed(Feature.AdvancedTabs) || e.Button != MouseButtons.Right)
                return;
            groupMenuStrip.Show(tabControl, new Point(e.X, e.Y));
        }

        private void addGroupMenuItem_Click(object sender, EventArgs e)
        {
            using (SubdealerSelectionForm f = new SubdealerSelectionForm())
            {
                f.ShowGroupName();
                if (f.ShowDialog() == DialogResult.OK)
                {
                    groupProcessing.AddGroup(f.GroupName, f.Selection, TableId);
                }
            }
        }

        /// <summary>
        /// Pre-fills the form with the current group's ids and name, and re-renders afterwards even
        /// when the dialog is cancelled.
        /// </summary>
        private void editGroupMenuItem_Click(object sender, EventArgs e)
        {
            using (SubdealerSelectionForm f = new SubdealerSelectionForm())
            {
                f.Selection = groupProcessing.CurrentIDs;
                f.GroupName = groupProcessing.CurrentName;
                f.ShowGroupName();
                if (f.ShowDialog() == DialogResult.OK)
                {
                    groupProcessing.EditGroup(f.GroupName, f.Selection, TableId);
                }
            }
            CompleteTransaction(true);
        }

        private void deleteGroupMenuItem_Click(object sender, EventArgs e)
        {
            groupProcessing.RemoveCurrent();
        }

        /// <summary>
        /// The first tab is not a user group, so it cannot be edited or deleted.
        /// </summary>
        private void groupMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            if (tabControl.SelectedIndex != 0)
            {
                deleteGroupMenuItem.Enabled = true;
                editGroupMenuItem.Enabled = true;
            }
            else
            {
                deleteGroupMenuItem.Enabled = false;
                editGroupMenuItem.Enabled = false;
            }
        }

        private void tabControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Column headers, labels and the overlays' captions come from InterfaceSettings, with
        /// grammatical case variants for the subdealer, terminal and account captions.
        /// </summary>
        public void SetCaptions()
        {
            accountLabel.Text = InterfaceSettings.GetText(Caption.Accounts, true) + ":";
            terminalsLabel.Text = terminalAccessLabel.Text = InterfaceSettings.GetText(Caption.Terminals, true) + ":";
            terminalsCount.Text = InterfaceSettings.GetText(Caption.Terminals, Padej.Rodit, true);
            accountsCount.Text = InterfaceSettings.GetText(Caption.Accounts, Padej.Rodit, true);

            terminalsAccessTextBox.Text = string.Format(Properties.Resources.SubdealersManagementTab_TerminalsAccessTextBox, InterfaceSettings.GetText(Caption.Terminals));
            limitColumn.Text = InterfaceSettings.GetText(Caption.CreditLimit, true);
            moneyColumn.Text = InterfaceSettings.GetText(Caption.VirtualAccount, true);
            subcomColumn.Text = InterfaceSettings.GetText(Caption.SubComProfile, true);

            accessGag.Text = Strings.SubdealerAccessGagText;

            idColumn.Text = InterfaceSettings.GetText(Caption.Id) + " " + InterfaceSettings.GetText(Caption.Subdealer, Padej.Rodit);
            btnAddSubdealer.Text = string.Format(Properties.Resources.SubdealersManagementTab_btnAddSubdealer, InterfaceSettings.GetText(Caption.Subdealer, Padej.Vinit));

            subdealerEditControl.SetCaptions();
            subdealerAmountControl.SetCaptions();
            subdealerDepositGag.SetCaptions();
            subdealerServicesControl.SetCaptions();
            terminalEditControl.SetCaptions();
        }

        /// <summary>
        /// The letter picker is modeless and is positioned after Show, aligned to the sidebar's
        /// right edge and the button's top.
        /// </summary>
        private void firstLetterButton_Click(object sender, EventArgs e)
        {
            var form = new AlphabetForm();
            form.letterChosen += letterChosen;
            form.Show();
            form.Location = new Point(sideBarContainer.Size.Width - form.Size.Width, firstLetterButton.Top);
        }

        private void letterChosen(string letter)
        {
            // "skip" keeps the current letter and only flips the button's Checked state.
            if (letter == "skip")
            {
                firstLetterButton.Checked = !firstLetterButton.Checked;
            }
            else
            {
                // An empty letter clears the filter and restores the default caption; any other
                // letter filters names starting with it. Either way the table is re-rendered from
                // the caches.
                filteredLetter = letter;
                if (filteredLetter != "")
                {
                    firstLetterButton.Checked = true;
                    firstLetterButton.Text = string.Format(Properties.Resources.FilterBySpecifiedLetter, filteredLetter);
                }
                else
                {
                    firstLetterButton.Checked = false;
                    firstLetterButton.Text = Properties.Resources.FilterByFirstLetter;
                }
                CompleteTransaction(true);
            }
            // Focus moves to the read-only terminals text box, taking it off the filter buttons.
            terminalsAccessTextBox.Focus();
        }

        /// <summary>
        /// The filter applies only if the dialog returns OK; the button shows as checked while at
        /// least one filter entry exists.
        /// </summary>
        private void extendedFilterButton_Click(object sender, EventArgs e)
        {
            using (ExtendedFilterForm filterForm = new ExtendedFilterForm())
            {
                initExtendedFilter(filterForm.extendedFilterControl);
                filterForm.extendedFilterControl.Filter = this.extendedFilter;

                if (filterForm.ShowDialog() == DialogResult.OK)
                {
                    this.extendedFilter = filterForm.extendedFilterControl.Filter;
                    this.extendedFilterButton.Checked = this.extendedFilter.Count > 0;
                    CompleteTransaction(true);
                }
            }
            terminalsAccessTextBox.Focus();
        }

        /// <summary>
        /// The list shown is the logged-in subdealer's own virtual balances; showAmountControl
        /// clears it when the selected node is the root.
        /// </summary>
        private void btnAddAmount_Click(object sender, EventArgs e)
        {
            subdealerAmountControl.VirtBalanceList = SubdealerMap[RemoteServiceProvider.SubdealerId].virtualBalances;
            showAmountControl(AddSubAmountMode.PutAmount);
        }

        private void btnGetAmount_Click(object sender, EventArgs e)
        {
            subdealerAmountControl.VirtBalanceList = ((SubdealerNode)dataTable.SelectedItems[0].Tag).virtualBalances;
            showAmountControl(AddSubAmountMode.GetAmount);
        }

        private void btnConvertAmount_Click(object sender, EventArgs e)
        {
            subdealerAmountControl.VirtBalanceList = ((SubdealerNode)dataTable.SelectedItems[0].Tag).virtualBalances;
            showAmountControl(AddSubAmountMode.ConvertAmount);
        }

        /// <summary>
        /// Mode and balance list must be set before UpdateTable, which runs after every field is
        /// reset.
        /// </summary>
        private void showAmountControl(AddSubAmountMode mode)
        {
            subdealerAmountControl.Mode = mode;
            SubdealerNode network = (SubdealerNode)dataTable.SelectedItems[0].Tag;
            if (network.parentID == 0 && mode == AddSubAmountMode.PutAmount)
            {
                subdealerAmountControl.VirtBalanceList = new System.Collections.ArrayList();
            }
            subdealerAmountControl.SubdealerID = network.subdealerID;
            subdealerAmountControl.SubdealerName = network.row["Name"] as string;

            subdealerAmountControl.PreprocessingMinimumBalance = network.row["PreprocessingMinimumBalance"] is DBNull
                ? 0
                : Tools.OtoF(network.row["PreprocessingMinimumBalance"]);
            subdealerAmountControl.AddAmount = 0;
            subdealerAmountControl.Description = "";
            subdealerAmountControl.UpdateTable();
            bottomMostPanel.Controls.Add(subdealerAmountControl);
            subdealerAmountControl.BringToFront();
        }

        /// <summary>
        /// No confirmation; DoTransaction toggles the block and reloads.
        /// </summary>
        private void blockButton_Click(object sender, EventArgs e)
        {
            transactionType = transType.PreprocessingBlockUnblock;
            RunTransaction();
        }

        /// <summary>
        /// The overlay keeps its previous values; its OK handler reads DateTime and PayType in
        /// DoTransaction.
        /// </summary>
        private void btnPayDeposit_Click(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Add(subdealerDepositGag);
            subdealerDepositGag.BringToFront();
        }

        private void subdealerDepositGag_Cancel(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(subdealerDepositGag);
        }

        private void subdealerDepositGag_OK(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(subdealerDepositGag);
            transactionType = transType.PayDeposit;
            RunTransaction();
        }

        /// <summary>
        /// The modal form works on the first selected subdealer; the table reloads after it closes,
        /// whatever the result.
        /// </summary>
        private void gatewayAccessButton_Click(object sender, EventArgs e)
        {
            using (GatewaySiezeForm gsf = new GatewaySiezeForm(((SubdealerNode)dataTable.SelectedItems[0].Tag).subdealerID))
            {
                gsf.ShowDialog();
            }
            UpdateTable();
        }

        /// <summary>
        /// Prepares a new terminal under the selected subdealer. ExtraInfoData starts as an XML
        /// document with two values from Tools.GeneratePassword(1, 6).
        /// </summary>
        private void addTerminalButton_Click(object sender, EventArgs e)
        {
            terminalEditControl.AddMode = true;
            terminalEditControl.ExtraInfoData = string.Format(@"<?xml version=""1.0"" encoding=""UTF-8""?><root><service_menu_password_mask>{0}</service_menu_password_mask><short_service_menu_password_mask>{1}</short_service_menu_password_mask></root>", Tools.GeneratePassword(1, 6), Tools.GeneratePassword(1, 6));
            terminalEditControl.PreprocessingLimit = 0;
            terminalEditControl.IncassationPercent = 0;
            terminalEditControl.Circulation = 0;
            terminalEditControl.Type = 0;
            terminalEditControl.SubdealerId = ((SubdealerNode)dataTable.SelectedItems[0].Tag).subdealerID;
            // The subdealer list is handed over under MainForm's SubdealerTreeLock, which is a
            // different lock from UpdateLock.
            lock (Program.MainForm.SubdealerTreeLock)
            {
                terminalEditControl.SetSubdealers(SubdealerTree);
            }
            terminalEditControl.UpdateTable();
            bottomMostPanel.Controls.Add(terminalEditControl);
            terminalEditControl.BringToFront();
        }

        /// <summary>
        /// Returns at once without the account permission.
        /// </summary>
        private void addAccountButton_Click(object sender, EventArgs e)
        {
            if (!RemoteServiceProvider.AllowManageAccounts)
                return;

            accountEditControl.AdditionMode = true;
            accountEditControl.AccountName = "";
            accountEditControl.AccountLogin = "";
            accountEditControl.AccountPassword = "";
            accountEditControl.AccountBlocked = false;
            accountEditControl.MaxCredit = 0;
            accountEditControl.SubdealerId = ((SubdealerNode)dataTable.SelectedItems[0].Tag).subdealerID;
            // Sets SubdealerId from the selection again when at least one row is selected,
            // overriding the value from the line above.
            if (dataTable.SelectedItems.Length != 0)
            {
                var selectedSubdealer = ((SubdealerNode)dataTable.SelectedItems[0].Tag);
                if (selectedSubdealer != null)
                    accountEditControl.SubdealerId = selectedSubdealer.subdealerID;
            }
            lock (Program.MainForm.SubdealerTreeLock)
            {
                accountEditControl.SetSubdealers(Program.MainForm.SubdealerTree);
            }
            // The role list is fetched here in the click handler rather than through
            // RunTransaction, so an exception from this call comes out of the handler.
            string asyncData = RemoteServiceProvider.Bridge.GetProfileList(RemoteServiceProvider.ClientId,
                                                                           ProfileType.RoleProfile, false);
            accountEditControl.SetRoles(Tools.DataTableFromString(asyncData));
            accountEditControl.ExtraInfoData = null;
            
            accountEditControl.LockPermissions = !RemoteServiceProvider.AllowManageAccounts;

            bottomMostPanel.Controls.Add(accountEditControl);
            accountEditControl.UpdateTable();
            accountEditControl.BringToFront();
            accountEditControl.pictureBox.Image = Properties.Resources.AccountantAddition;
        }

        private void servisesButton_Click(object sender, EventArgs e)
        {
            SubdealerNode network = (SubdealerNode)dataTable.SelectedItems[0].Tag;
            subdealerServicesControl.SubdealerID = network.subdealerID;
            subdealerServicesControl.UpdateTable();
            bottomMostPanel.Controls.Add(subdealerServicesControl);
            subdealerServicesControl.BringToFront();
        }

        private void actionButton_Click(object sender, EventArgs e)
        {
            actionMenuStrip.Show(actionButton, new Point(actionButton.Width, 0));
        }

        /// <summary>
        /// Checking one account's box clears the others and gives priorities 1 and 0 to match;
        /// unchecking changes only that box. In both cases the new state is sent.
        /// </summary>
        private void virtualAccountsTable_CellCheckChanged(object sender, CellCheckBoxEventArgs e)
        {
            if (e.Column == (int)virtColumnType.Enabled && e.Cell.Checked)
            {
                int found = e.Row;
                foreach (Row row in virtualAccountsTable.TableModel.Rows)
                {
                    if (row.Index != found)
                    {
                        row.Cells[(int)virtColumnType.Enabled].Checked = false;
                        ((SubVirtualBalance)row.Tag).priority = 0;
                    }
                    else ((SubVirtualBalance)row.Tag).priority = 1;
                }
            }
            transactionType = transType.SetVirtualAccountPriority;
            RunTransaction();
        }

        /// <summary>
        /// One row per virtual-account row: selected subdealer id, currency code, and 1 if checked
        /// else 0. For example, two accounts with only the second checked give (id, c1, 0) and (id,
        /// c2, 1).
        /// </summary>
        DataTable getVirtAccountTable()
        {
            var table = new DataTable();
            table.Columns.Add("SubdealerID", typeof(int));
            table.Columns.Add("Currency", typeof(int));
            table.Columns.Add("Priority", typeof(int));

            foreach (Row row in virtualAccountsTable.TableModel.Rows)
            {
                table.Rows.Add(selectedSubdealerId, ((SubVirtualBalance)row.Tag).currencyCode, row.Cells[(int)virtColumnType.Enabled].Checked ? 1 : 0);
            }
            return table;
        }

        private void dataTable_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Forces a full repaint of the tab strip after each resize.
        /// </summary>
        private void tabControl_Resize(object sender, EventArgs e)
        {
            tabControl.Refresh();
        }

        private void splitContainer1_Panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        #endregion Private Methods
    }

}

#pragma warning restore 1591
