/*
 * Shows the scheduler task list from a remote bridge in an XPTable grid and lets the user add,
 * edit, copy, run, cancel and delete tasks and filter the list by search text. Each action stores
 * its kind in transactionType and calls the inherited RunTransaction. DoTransaction reads that
 * field to make the remote call and then reloads tasks into tableCache and templates into
 * xmlTemplates. CompleteTransaction filters the cache, binds it to the grid and fills the cells
 * parsed from each task's XML. The editor and the delete confirmation are overlays added to
 * bottomMostPanel and removed by their OK and Cancel handlers.
 */
namespace Elvilix.PaymentProcessing.MonitoringClient {
    using Elvilix.ToolsAndExtensions;
    using ComponentFactory.Krypton.Toolkit;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using XPDataTable;
    using XPTable.Events;
    using XPTable.Models;
    using XPTable.Renderers;

    /// <summary>
    /// Supplies GagParent, DoTransaction and CompleteTransaction to AsyncTransactionControl. Every
    /// action goes through RunTransaction, except opening the editor and the delete confirmation.
    /// </summary>
    public class SchedulerManagementTab : AsyncTransactionControl {
        /// <summary>
        /// One confirmation overlay is reused for every delete, and deleteButton_Click calls Reset
        /// on it before each showing.
        /// </summary>
        private readonly WarningGag deleteControl;
        /// <summary>
        /// One editor instance serves both add and edit. AdditionMode and all fields are set again
        /// before each showing, so nothing from the previous use is relied on.
        /// </summary>
        private readonly SchedulerEditControl schedulerEditControl;

        /// <summary>
        /// Can be set from outside. A non-empty value is used once by the next CompleteTransaction
        /// that has a table model, and an empty string means nothing is pending.
        /// </summary>
        public string AddReportQueryId = "";
        /// <summary>
        /// Last unfiltered task list from the server. It stays null until the first full refresh.
        /// </summary>
        private DataTable tableCache = null;
        /// <summary>
        /// Shared between the click handlers and DoTransaction, so it must be set before
        /// RunTransaction is called. Every action case in DoTransaction resets it to TableUpdate.
        /// </summary>
        private TransactionType transactionType = TransactionType.TableUpdate;

        /// <summary>
        /// The numeric values double as cell indices. For example, Status is 12, so
        /// row.Cells[(int)ColumnType.Status] is the thirteenth cell, which is statusColumn.
        /// </summary>
        private enum ColumnType {
            ID,
            Type,
            Name,
            ExecuteDateTime,
            Loop,
            Period,
            StartReport,
            EndReport,
            FromPeriod,
            PeriodDuration,
            UpdateDateTime,
            Login,
            Status,
            Last
        }

        /// <summary>
        /// Filled from GetTasksXml on each full refresh and handed to the editor through
        /// LoadTemplates, both when adding and when editing.
        /// </summary>
        private DataTable xmlTemplates;

        /// <summary>
        /// FilterChange is the only value that makes no server call in DoTransaction.
        /// </summary>
        private enum TransactionType {
            TableUpdate,
            Run,
            Cancel,
            Delete,
            Copy,
            FilterChange
        }

        /// <summary>
        /// RefreshColors paints controls created by InitializeComponent, so it must run after it.
        /// The name map loop runs from 0 to Last - 1 = 12, which adds 13 entries.
        /// </summary>
        public SchedulerManagementTab() {
            InitializeComponent();
            RefreshColors();

            dataTable.HeaderRenderer = new GradientHeaderRenderer();

            dataTable.ColumnsNameMap = new System.Collections.Generic.Dictionary<int, string>();
            // Indices 0 to Status are mapped and Last is left out. ColumnType must stay in the
            // same order as the columns of dataColumnModel.
            for (int i = 0; i <= (int)(ColumnType.Last - 1); i++)
                dataTable.ColumnsNameMap.Add(i, ((ColumnType)i).ToString());

            schedulerEditControl = new SchedulerEditControl {
                Dock = DockStyle.Fill,
            };
            // The handlers are attached once here, and each OK or Cancel removes the overlay from
            // bottomMostPanel.
            schedulerEditControl.OkEvent += new System.EventHandler(schedulerEditControl_OK);
            schedulerEditControl.CancelEvent += new System.EventHandler(schedulerEditControl_Cancel);

            deleteControl = new WarningGag {
                Dock = DockStyle.Fill,
            };
            deleteControl.OK += new System.EventHandler(deleteControl_OK);
            deleteControl.Cancel += new System.EventHandler(deleteControl_Cancel);

            // The start and end report columns get only the comparer, with no date renderer. Their
            // cells show raw text, while CompleteTransaction puts a DateTime in Data for sorting.
            executeTimeColumn.Renderer = new global::XPDataTable.DateTimeCellRenderer();
            executeTimeColumn.Comparer = typeof(global::XPDataTable.DateComparer);

            updateTimeColumn.Renderer = new global::XPDataTable.DateTimeCellRenderer();
            updateTimeColumn.Comparer = typeof(global::XPDataTable.DateComparer);

            startReportColumn.Comparer = typeof(global::XPDataTable.DateComparer);
            endReportColumn.Comparer = typeof(global::XPDataTable.DateComparer);
        }

        /// <summary>
        /// The panel that holds the grid is given to the base class.
        /// </summary>
        protected override Control GagParent => sideBarContainer.Panel1;

        /// <summary>
        /// Returns null when nothing is selected.
        /// </summary>
        private DataRow selectedDataRow {
            get {
                if (dataTable.SelectedItems.Length == 0)
                    return null;
                return (DataRow)dataTable.SelectedItems[0].Tag;
            }
        }

        /// <summary>
        /// Also called from CompleteTransaction with null arguments for a pending report query.
        /// </summary>
        private void addButton_Click(object sender, System.EventArgs e) {
            // Adding does nothing until the first full refresh has loaded the templates.
            if (xmlTemplates == null)
                return;

            schedulerEditControl.AdditionMode = true;
            schedulerEditControl.LoadTemplates(xmlTemplates);
            schedulerEditControl.Type = 0;
            // Id 0 marks a new task, while editButton_Click loads the existing ID.
            schedulerEditControl.Id = 0;
            schedulerEditControl.ExecuteTime = DateTime.Now;
            schedulerEditControl.UpdateTable();
            // Adding the editor to bottomMostPanel and bringing it to the front places it over the
            // grid until schedulerEditControl_OK or schedulerEditControl_Cancel removes it.
            bottomMostPanel.Controls.Add(schedulerEditControl);
            schedulerEditControl.BringToFront();
        }

        private void cancelButton_Click(object sender, System.EventArgs e) {
            transactionType = TransactionType.Cancel;
            RunTransaction();
        }

        /// <summary>
        /// Calls the base first, then binds the filtered cache. The same path runs for a full
        /// reload and for a FilterChange that only refilters.
        /// </summary>
        protected override void CompleteTransaction(bool successFlag) {
            base.CompleteTransaction(successFlag);

            dataTable.DataTable = filterTableCache(tableCache);

            // With no model there are no rows to fill. The button states and any pending
            // AddReportQueryId are then left unchanged until a later completion.
            if (dataTable.TableModel == null) {
                return;
            }

            // The cell indices below must follow the ColumnType order and the column order in
            // dataColumnModel: 1 Type, 4 Loop, 5 Period, 6 StartReport, 7 EndReport, 8 FromPeriod,
            // 9 PeriodDuration.
            foreach (XPTable.Models.Row row in dataTable.TableModel.Rows) {
                // The Tag of each grid row holds the DataRow it was built from. Status, Type and
                // Xml are read from that row.
                var dbRow = (DataRow)row.Tag;
                var typeCell = row.Cells[1];
                var loopCell = row.Cells[4];
                var periodCell = row.Cells[5];
                var lCell = row.Cells[8];
                var pdCell = row.Cells[9];
                var startCell = row.Cells[6];
                var endCell = row.Cells[7];

                // Status is stored as an int and is cast to the enum before it is looked up for
                // text and colour.
                row.Cells[(int)ColumnType.Status].Text = Elvilix.PaymentProcessing.MyTools.CommonMethods.GetCommandStatusText((PaymentProcessing.MonitoringClientRemoting.CommandStatus)(int)dbRow["Status"]);
                row.BackColor = InterfaceSettings.GetCommandStatusColor((PaymentProcessing.MonitoringClientRemoting.CommandStatus)(int)dbRow["Status"]);

                // The type cell shows text looked up from the stored Type value, not the raw
                // number.
                typeCell.Text = Elvilix.PaymentProcessing.MyTools.CommonMethods.GetSchedulerTaskTypeText((Elvilix.PaymentProcessing.MonitoringClientRemoting.SchedulerTaskType)dbRow["Type"]);

                // Malformed XML, or a missing attribute or element, stops filling this row at that
                // point. The cells already set keep their text and the loop moves on to the next
                // row.
                try {
                    System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
                    xml.LoadXml(dbRow["Xml"].ToString());

                    // Only the exact string "true" counts as looping, so "True" or "1" shows No
                    // and leaves the period cell empty.
                    bool loop = xml.DocumentElement.Attributes["loop"].Value == "true";
                    loopCell.Text = loop ? Properties.Resources.CellTextYes : Properties.Resources.CellTextNo;
                    periodCell.Text = loop ? xml.DocumentElement.Attributes["period"].Value : "";
                    lCell.Text = xml.DocumentElement["fromPeriod"].InnerText;
                    pdCell.Text = xml.DocumentElement["periodDuration"].InnerText;

                    var startText = xml.DocumentElement["reportStart"].InnerText;
                    var endText = xml.DocumentElement["reportEnd"].InnerText;
                    startCell.Text = startText;
                    endCell.Text = endText;

                    // Sort fallbacks: empty text becomes DateTime.MinValue and unparsable text
                    // becomes MinValue plus one day. Under DateComparer, empty cells sort before
                    // unparsable ones, and both sort before real dates.
                    try {
                        // DateTime.Parse uses the current culture, so the same text can parse on
                        // one machine and fall back on another.
                        startCell.Data = DateTime.Parse(startText);
                    } catch {
                        if (startText == "")
                            startCell.Data = DateTime.MinValue;
                        else
                            startCell.Data = DateTime.MinValue.AddDays(1d);
                    }

                    try {
                        endCell.Data = DateTime.Parse(endText);
                    } catch {
                        if (endText == "")
                            endCell.Data = DateTime.MinValue;
                        else
                            endCell.Data = DateTime.MinValue.AddDays(1d);
                    }
                }
                catch { }
            }

            // The table was just replaced, so button states are recomputed from the new selection.
            dataTable_SelectionChanged(null, null);

            // Opens the editor once after a refresh, for a pending report query. Type is set after
            // addButton_Click because that call resets it to 0. Clearing the ID keeps the editor
            // from opening again on the next refresh.
            if (AddReportQueryId != "") {
                addButton_Click(null, null);
                schedulerEditControl.Type = 8;
                schedulerEditControl.ReportQueryId = AddReportQueryId;
                AddReportQueryId = "";
            }
        }

        private void copyButton_Click(object sender, System.EventArgs e) {
            transactionType = TransactionType.Copy;
            RunTransaction();
        }

        /// <summary>
        /// Also called directly with null arguments after each table rebuild. It therefore relies
        /// only on the grid's current selection and not on its arguments.
        /// </summary>
        private void dataTable_SelectionChanged(object sender, SelectionEventArgs e) {
            if (dataTable.SelectedItems.Length == 0) {
                editButton.Enabled = false;
                runButton.Enabled = false;
                cancelButton.Enabled = false;
                deleteButton.Enabled = false;
                copyButton.Enabled = false;
                return;
            }
            // If the Tag is not a DataRow, the method returns and the buttons keep the states they
            // had before.
            DataRow row = dataTable.SelectedItems[0].Tag as DataRow;
            if (row == null)
                return;
            var status = (PaymentProcessing.MonitoringClientRemoting.CommandStatus)row["Status"];
            // Edit and copy need exactly one selected row, and delete accepts any number. Run and
            // cancel availability follows only the first selected row. DoTransaction then filters
            // each row by its own status.
            copyButton.Enabled = editButton.Enabled = (dataTable.SelectedItems.Length == 1);
            deleteButton.Enabled = true;
            // Inactive or Completed allows run only. Running allows cancel only. Any other status
            // allows both.
            if (status == PaymentProcessing.MonitoringClientRemoting.CommandStatus.Inactive || 
                status == PaymentProcessing.MonitoringClientRemoting.CommandStatus.Completed) {
                // Selected Item is not active
                cancelButton.Enabled = false;
                runButton.Enabled = true;
            } else if (status == PaymentProcessing.MonitoringClientRemoting.CommandStatus.Running) {
                cancelButton.Enabled = true;
                runButton.Enabled = false;
            } else {
                cancelButton.Enabled = true;
                runButton.Enabled = true;
            }
        }

        /// <summary>
        /// Nothing is deleted here. The work happens only when the overlay raises OK and
        /// deleteControl_OK runs.
        /// </summary>
        private void deleteButton_Click(object sender, System.EventArgs e) {
            if (dataTable.SelectedItems.Length == 0) {
                return;
            }

            // The confirmation shows how many rows are selected, because all of them are deleted.
            deleteControl.Reset("Подтвердите удаление задач\r\n", "После подтверждения выбранные задачи (кол-во: " + dataTable.SelectedItems.Length + ")\r\nбудут удалены. Отмена невозможна.\r\n\r\nХотите продолжить?", WarningGag.WarningSeverity.Critical);
            bottomMostPanel.Controls.Add(deleteControl);
            deleteControl.BringToFront();
        }

        /// <summary>
        /// Closing the confirmation without OK leaves the selection and table untouched.
        /// </summary>
        private void deleteControl_Cancel(object sender, System.EventArgs e) {
            bottomMostPanel.Controls.Remove(deleteControl);
        }

        private void deleteControl_OK(object sender, System.EventArgs e) {
            // The confirmation overlay is removed before the transaction starts.
            bottomMostPanel.Controls.Remove(deleteControl);
            transactionType = TransactionType.Delete;
            RunTransaction();
        }

        /// <summary>
        /// Action cases fall through to the reload below, so each successful action ends with fresh
        /// data from the server.
        /// </summary>
        protected override void DoTransaction() {
            string xml = "";

            switch(transactionType) {
                case TransactionType.Run:
                    // Send back to queue
                    System.Collections.Generic.List<string> ids = new System.Collections.Generic.List<string>();
                    // Example: selected rows with IDs 5 (Running), 7 (Inactive) and 9 (Completed)
                    // send "7 9" with status Running.
                    foreach (XPTable.Models.Row row in dataTable.SelectedItems) {
                        DataRow dbRow = row.Tag as DataRow;
                        // Rows already Running are skipped. The remaining IDs go to the server as
                        // one space-separated string.
                        if (dbRow != null && (PaymentProcessing.MonitoringClientRemoting.CommandStatus)dbRow["Status"] != PaymentProcessing.MonitoringClientRemoting.CommandStatus.Running) {
                            ids.Add(dbRow["ID"].ToString());
                        }
                    }
                    if (ids.Count != 0)
                        RemoteServiceProvider.Bridge.UpdateTaskStatus(RemoteServiceProvider.ClientId, string.Join(" ", ids.ToArray()), PaymentProcessing.MonitoringClientRemoting.CommandStatus.Running);
                    // Resetting to TableUpdate makes the task list reload right after the action,
                    // even when no ID qualified.
                    transactionType = TransactionType.TableUpdate;
                    break;
                case TransactionType.Cancel:
                    // Cancel command
                    ids = new System.Collections.Generic.List<string>();
                    // Example: selected rows with IDs 5 (Running) and 7 (Inactive) send "5" with
                    // status Inactive.
                    foreach (XPTable.Models.Row row in dataTable.SelectedItems) {
                        DataRow dbRow = row.Tag as DataRow;
                        if (dbRow != null) {
                            var status = (PaymentProcessing.MonitoringClientRemoting.CommandStatus)dbRow["Status"];
                            // Only rows that are neither Inactive nor Completed are cancelled, and
                            // they are set to Inactive.
                            if (status != PaymentProcessing.MonitoringClientRemoting.CommandStatus.Inactive && status != PaymentProcessing.MonitoringClientRemoting.CommandStatus.Completed)
                                ids.Add(dbRow["ID"].ToString());
                        }
                    }
                    if (ids.Count != 0)
                        RemoteServiceProvider.Bridge.UpdateTaskStatus(RemoteServiceProvider.ClientId, string.Join(" ", ids.ToArray()), PaymentProcessing.MonitoringClientRemoting.CommandStatus.Inactive);
                    transactionType = TransactionType.TableUpdate;
                    break;
                case TransactionType.Delete:
                    // Example: a selected task with ID 42 is sent as -42. Three selected rows make
                    // three calls, one after another.
                    foreach (XPTable.Models.Row row in dataTable.SelectedItems) {
                        DataRow dbRow = row.Tag as DataRow;
                        if (dbRow != null) {
                            // Deletion is requested by passing the negated task ID. This makes one
                            // remote call per selected row.
                            RemoteServiceProvider.Bridge.SaveSchedulerTask(RemoteServiceProvider.ClientId, -(int)dbRow["ID"], DateTime.Now, 0, "", "");
                        }
                    }
                    transactionType = TransactionType.TableUpdate;
                    break;
                case TransactionType.Copy:
                    // With more than one row selected, no copy is made, but the reload still runs.
                    if (dataTable.SelectedItems.Length == 1) {
                        DataRow dbRow = dataTable.SelectedItems[0].Tag as DataRow;
                        // Returning here skips the reload at the end of the method.
                        if (dbRow == null)
                            return;
                        // Copy passes the source task ID with -1. The new name is built from the
                        // source name and the current time formatted as dd-MM-yyyy HH:mm:ss.
                        RemoteServiceProvider.Bridge.SaveSchedulerTask(RemoteServiceProvider.ClientId, (int)dbRow["ID"], DateTime.Now, -1, "", string.Format(Properties.Resources.SchedulerManagementTab_CopyName, dbRow["Name"], DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss")));
                    }
                    transactionType = TransactionType.TableUpdate;
                    break;
            }

            // Only FilterChange reaches this return, because every action case resets to
            // TableUpdate. A search keystroke therefore refilters tableCache in
            // CompleteTransaction without any server call.
            if (transactionType != TransactionType.TableUpdate)
                return;

            // The flag sent to the server is the inverse of the check state of viewMyFilterButton.
            xml = RemoteServiceProvider.Bridge.GetTasks(RemoteServiceProvider.ClientId, !viewMyFilterButton.Checked);
            // The whole cache is replaced, so rows from the old table are no longer in tableCache.
            tableCache = Tools.DataTableFromString(xml);
            // Templates are reloaded on every full refresh, and addButton_Click needs them.
            xml = RemoteServiceProvider.Bridge.GetTasksXml(RemoteServiceProvider.ClientId);
            xmlTemplates = Tools.DataTableFromString(xml);
        }

        /// <summary>
        /// Unlike addButton_Click, there is no null check on xmlTemplates here.
        /// </summary>
        private void editButton_Click(object sender, System.EventArgs e) {
            if (dataTable.SelectedItems.Length == 0) {
                return;
            }
            // This is the first selected row. The edit button is enabled only when one row is
            // selected.
            var row = selectedDataRow;
            // Every field is loaded from the selected row, and its ID identifies the existing
            // task.
            schedulerEditControl.AdditionMode = false;
            schedulerEditControl.LoadTemplates(xmlTemplates);
            schedulerEditControl.Type = (int)row["Type"];
            schedulerEditControl.Xml = row["Xml"].ToString();
            schedulerEditControl.TaskName = row["Name"].ToString();
            schedulerEditControl.ExecuteTime = (DateTime)row["ExecuteDateTime"];
            schedulerEditControl.Id = (int)row["ID"];
            schedulerEditControl.UpdateTable();
            bottomMostPanel.Controls.Add(schedulerEditControl);
            schedulerEditControl.BringToFront();
        }

        /// <summary>
        /// Returns the source table itself when no search is active. Otherwise it returns a new
        /// table holding copies of the matching rows, so tableCache is never changed.
        /// </summary>
        private DataTable filterTableCache(DataTable source) {
            // Search runs only when the feature is allowed and the box is non-empty. Text of
            // spaces only trims to an empty string, and every row contains that, so all rows
            // match.
            if (!RemoteServiceProvider.FeatureIsAllowed(Elvilix.PaymentProcessing.Features.Feature.AdvancedIdSyntax) || string.IsNullOrEmpty(searchStringTextBox.Text))
                return source;

            // Example: the text "  Ab " becomes "ab" and matches a row named "LAB report". The
            // Contains calls below ignore case anyway.
            var searchText = searchStringTextBox.Text.Trim().ToLower();

            // Type is matched on its raw stored value, not on the text shown in the type column.
            // Status is matched on its display text. This query is lazy and is evaluated twice,
            // once by Any and once by CopyToDataTable.
            var select = source.AsEnumerable().Where(i =>
                i["Name"].ToString().Contains(searchText, StringComparison.OrdinalIgnoreCase) ||
                i["Type"].ToString().Contains(searchText, StringComparison.OrdinalIgnoreCase) ||
                i["Login"].ToString().Contains(searchText, StringComparison.OrdinalIgnoreCase) ||
                Elvilix.PaymentProcessing.MyTools.CommonMethods.GetCommandStatusText((PaymentProcessing.MonitoringClientRemoting.CommandStatus)(int)i["Status"]).Contains(searchText, StringComparison.OrdinalIgnoreCase)
            );

            // CopyToDataTable throws on an empty sequence, so no match returns an empty clone that
            // keeps the schema.
            if (!select.Any()) {
                return source.Clone();
            }
            // The grid gets a separate table, so the matched rows are copies and not rows of
            // tableCache.
            return select.CopyToDataTable();
        }

        /// <summary>
        /// Wired to filterGoButton in the header of the filter group.
        /// </summary>
        private void refreshButton_Click(object sender, System.EventArgs e) {
            UpdateTable();
        }

        /// <summary>
        /// Public so colours can be applied again after interface settings change. The constructor
        /// also calls it once.
        /// </summary>
        public void RefreshColors() {
            fillPanel.BackColor = InterfaceSettings.ColorStatus;
            InterfaceSettings.PaintXpTable(dataTable);
            InterfaceSettings.PaintHeaderGroup(actionHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(filterHeaderGroup);
        }

        private void runButton_Click(object sender, System.EventArgs e) {
            transactionType = TransactionType.Run;
            RunTransaction();
        }

        /// <summary>
        /// Closing the editor with Cancel makes no server call and does not reload.
        /// </summary>
        private void schedulerEditControl_Cancel(object sender, System.EventArgs e) {
            bottomMostPanel.Controls.Remove(schedulerEditControl);
        }

        /// <summary>
        /// The task list is reloaded from the server after the editor closes with OK.
        /// </summary>
        private void schedulerEditControl_OK(object sender, System.EventArgs e) {
            bottomMostPanel.Controls.Remove(schedulerEditControl);
            UpdateTable();
        }

        private void searchStringTextBox_TextChanged(object sender, System.EventArgs e) {
            // Each keystroke runs a FilterChange transaction that refilters only the cached table.
            transactionType = TransactionType.FilterChange;
            RunTransaction();
        }

        public void SetCaptions() {
        }

        /// <summary>
        /// Refreshes every time it is called and returns this instance so the call can be chained.
        /// </summary>
        public SchedulerManagementTab UpdateIfNeeded() {
            UpdateTable();
            return this;
        }

        public void UpdateTable() {
            // The search panel is shown only when the feature is allowed. The filter group is
            // resized to 125 when it is shown and to 70 when it is hidden.
            transactionType = TransactionType.TableUpdate;

            // The feature check here and the one in filterTableCache must agree. Otherwise a
            // hidden search box could still filter, or a visible one could be ignored.
            if (RemoteServiceProvider.FeatureIsAllowed(Elvilix.PaymentProcessing.Features.Feature.AdvancedIdSyntax)) {
                searchStringPanel.Location = new System.Drawing.Point(-2, 38);
                searchStringPanel.Visible = true;
                filterHeaderGroup.Size = new Size(filterHeaderGroup.Size.Width, 125);
            }
            else {
                searchStringPanel.Visible = false;
                filterHeaderGroup.Size = new Size(filterHeaderGroup.Size.Width, 70);
            }

            // The search text is not cleared, so a full reload is filtered again by the current
            // text in CompleteTransaction.
            RunTransaction();
        }

        /// <summary>
        /// The check state is read in DoTransaction and sent as the inverted flag to GetTasks. A
        /// click therefore reloads from the server rather than refiltering the cache.
        /// </summary>
        private void viewMyFilterButton_Click(object sender, System.EventArgs e) {
            UpdateTable();
        }

        #region Windows Form Designer

        /// <summary>
        /// Disposes the designer container when disposing, then lets the base class release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        private KryptonPanel bottomMostPanel;
        private KryptonSplitContainer sideBarContainer;
        /// <summary>
        /// XPDataTable grid bound to a DataTable through its DataTable property, with MultiSelect
        /// on, so run, cancel and delete can act on several rows.
        /// </summary>
        private global::XPDataTable.XPDataTable dataTable;
        /// <summary>
        /// The column order in this model fixes the cell indices used by ColumnType and
        /// CompleteTransaction.
        /// </summary>
        private ColumnModel dataColumnModel;
        /// <summary>
        /// Holds the task ID, index 0 in ColumnType, and is not sortable, selectable or resizable.
        /// </summary>
        private TextColumn number;
        private TextColumn parameterColumn;
        private TextColumn valueColumn;
        private TextColumn nameColumn;
        private TextColumn typeColumn;
        private TextColumn periodColumn;
        private KryptonHeaderGroup actionHeaderGroup;
        private DateTimeColumn executeTimeColumn;
        private DateTimeColumn updateTimeColumn;
        private System.Windows.Forms.Panel fillPanel;
        private TextColumn loopColumn;
        private TextColumn fromPeriodColumn;
        private TextColumn periodDurationColumn;
        private TextColumn startReportColumn;
        private TextColumn endReportColumn;
        private TextColumn loginColumn;
        private TextColumn statusColumn;
        private KryptonButton cancelButton;
        private KryptonButton addButton;
        private KryptonButton editButton;
        private KryptonButton runButton;
        private KryptonButton deleteButton;
        private KryptonHeaderGroup filterHeaderGroup;
        /// <summary>
        /// Its Click runs refreshButton_Click, which triggers a full server reload.
        /// </summary>
        private ButtonSpecHeaderGroup filterGoButton;
        private KryptonCheckButton viewMyFilterButton;
        private KryptonButton copyButton;
        private KryptonPanel searchStringPanel;
        /// <summary>
        /// Its TextChanged starts a FilterChange on every keystroke.
        /// </summary>
        private TextBoxWithClipboard searchStringTextBox;

        /// <summary>
        /// Builds and lays out the controls. The AddRange on dataColumnModel sets the column order
        /// from number through statusColumn, and reordering it would shift every cell index used in
        /// CompleteTransaction.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SchedulerManagementTab));
            XPTable.Models.DataSourceColumnBinder dataTableBinder = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dataTableDragDropRenderer = new XPTable.Renderers.DragDropRenderer();
            this.sideBarContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.dataTable = new global::XPDataTable.XPDataTable();
            this.dataColumnModel = new XPTable.Models.ColumnModel();
            this.number = new XPTable.Models.TextColumn();
            this.typeColumn = new XPTable.Models.TextColumn();
            this.nameColumn = new XPTable.Models.TextColumn();
            this.executeTimeColumn = new XPTable.Models.DateTimeColumn();
            this.loopColumn = new XPTable.Models.TextColumn();
            this.periodColumn = new XPTable.Models.TextColumn();
            this.startReportColumn = new XPTable.Models.TextColumn();
            this.endReportColumn = new XPTable.Models.TextColumn();
            this.fromPeriodColumn = new XPTable.Models.TextColumn();
            this.periodDurationColumn = new XPTable.Models.TextColumn();
            this.updateTimeColumn = new XPTable.Models.DateTimeColumn();
            this.loginColumn = new XPTable.Models.TextColumn();
            this.statusColumn = new XPTable.Models.TextColumn();
            this.actionHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.copyButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.deleteButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.cancelButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.addButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.editButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.runButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.fillPanel = new System.Windows.Forms.Panel();
            this.filterHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.filterGoButton = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.searchStringPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.searchStringTextBox = new Elvilix.PaymentProcessing.MonitoringClient.TextBoxWithClipboard();
            this.viewMyFilterButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.parameterColumn = new XPTable.Models.TextColumn();
            this.valueColumn = new XPTable.Models.TextColumn();
            ComponentFactory.Krypton.Toolkit.KryptonLabel searchStringLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).BeginInit();
            this.sideBarContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).BeginInit();
            this.sideBarContainer.Panel2.SuspendLayout();
            this.sideBarContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionHeaderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionHeaderGroup.Panel)).BeginInit();
            this.actionHeaderGroup.Panel.SuspendLayout();
            this.actionHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup.Panel)).BeginInit();
            this.filterHeaderGroup.Panel.SuspendLayout();
            this.filterHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchStringPanel)).BeginInit();
            this.searchStringPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
            this.bottomMostPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // sideBarContainer
            // 
            this.sideBarContainer.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.sideBarContainer, "sideBarContainer");
            this.sideBarContainer.Name = "sideBarContainer";
            // 
            // sideBarContainer.Panel1
            // 
            this.sideBarContainer.Panel1.Controls.Add(this.dataTable);
            // 
            // sideBarContainer.Panel2
            // 
            resources.ApplyResources(this.sideBarContainer.Panel2, "sideBarContainer.Panel2");
            this.sideBarContainer.Panel2.Controls.Add(this.actionHeaderGroup);
            this.sideBarContainer.Panel2.Controls.Add(this.fillPanel);
            this.sideBarContainer.Panel2.Controls.Add(this.filterHeaderGroup);
            // 
            // DataTable
            // 
            this.dataTable.BorderColor = System.Drawing.Color.Black;
            this.dataTable.ColumnModel = this.dataColumnModel;
            this.dataTable.DataMember = null;
            this.dataTable.DataSourceColumnBinder = dataTableBinder;
            resources.ApplyResources(this.dataTable, "dataTable");
            dataTableDragDropRenderer.ForeColor = System.Drawing.Color.Red;
            this.dataTable.DragDropRenderer = dataTableDragDropRenderer;
            this.dataTable.EnableHeaderContextMenu = false;
            this.dataTable.EnableToolTips = true;
            this.dataTable.ExtraRowHeight = 4;
            this.dataTable.FileNameSettings = null;
            this.dataTable.FullRowSelect = true;
            this.dataTable.GridLines = XPTable.Models.GridLines.Both;
            this.dataTable.GridLinesContrainedToData = false;
            this.dataTable.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.dataTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dataTable.MultiSelect = true;
            this.dataTable.Name = "dataTable";
            this.dataTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.dataTable.TableModel = null;
            this.dataTable.ToolTipAutomaticDelay = 100;
            this.dataTable.ToolTipAutoPopDelay = 100;
            this.dataTable.ToolTipInitialDelay = 100;
            this.dataTable.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.dataTable.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.dataTable_SelectionChanged);
            // 
            // dataColumnModel
            // 
            this.dataColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.number,
            this.typeColumn,
            this.nameColumn,
            this.executeTimeColumn,
            this.loopColumn,
            this.periodColumn,
            this.startReportColumn,
            this.endReportColumn,
            this.fromPeriodColumn,
            this.periodDurationColumn,
            this.updateTimeColumn,
            this.loginColumn,
            this.statusColumn});
            this.dataColumnModel.HeaderHeight = 30;
            // 
            // number
            // 
            resources.ApplyResources(this.number, "number");
            this.number.Editable = false;
            this.number.IsTextTrimmed = false;
            this.number.Resizable = false;
            this.number.Selectable = false;
            this.number.Sortable = false;
            // 
            // typeColumn
            // 
            this.typeColumn.Editable = false;
            this.typeColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.typeColumn, "typeColumn");
            // 
            // nameColumn
            // 
            this.nameColumn.Editable = false;
            this.nameColumn.IsTextTrimmed = true;
            resources.ApplyResources(this.nameColumn, "nameColumn");
            // 
            // executeTimeColumn
            // 
            resources.ApplyResources(this.executeTimeColumn, "executeTimeColumn");
            this.executeTimeColumn.Editable = false;
            this.executeTimeColumn.IsTextTrimmed = true;
            this.executeTimeColumn.ShowDropDownButton = false;
            // 
            // loopColumn
            // 
            this.loopColumn.Editable = false;
            this.loopColumn.IsTextTrimmed = true;
            resources.ApplyResources(this.loopColumn, "loopColumn");
            // 
            // periodColumn
            // 
            this.periodColumn.Editable = false;
            this.periodColumn.IsTextTrimmed = true;
            resources.ApplyResources(this.periodColumn, "periodColumn");
            // 
            // startReportColumn
            // 
            this.startReportColumn.Editable = false;
            this.startReportColumn.IsTextTrimmed = true;
            resources.ApplyResources(this.startReportColumn, "startReportColumn");
            // 
            // endReportColumn
            // 
            this.endReportColumn.Editable = false;
            this.endReportColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.endReportColumn, "endReportColumn");
            // 
            // fromPeriodColumn
            // 
            this.fromPeriodColumn.Editable = false;
            this.fromPeriodColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.fromPeriodColumn, "fromPeriodColumn");
            // 
            // periodDurationColumn
            // 
            this.periodDurationColumn.Editable = false;
            this.periodDurationColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.periodDurationColumn, "periodDurationColumn");
            // 
            // updateTimeColumn
            // 
            resources.ApplyResources(this.updateTimeColumn, "updateTimeColumn");
            this.updateTimeColumn.Editable = false;
            this.updateTimeColumn.IsTextTrimmed = false;
            this.updateTimeColumn.ShowDropDownButton = false;
            // 
            // loginColumn
            // 
            this.loginColumn.Editable = false;
            this.loginColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.loginColumn, "loginColumn");
            // 
            // statusColumn
            // 
            this.statusColumn.Editable = false;
            this.statusColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.statusColumn, "statusColumn");
            // 
            // actionHeaderGroup
            // 
            resources.ApplyResources(this.actionHeaderGroup, "actionHeaderGroup");
            this.actionHeaderGroup.HeaderVisibleSecondary = false;
            this.actionHeaderGroup.Name = "actionHeaderGroup";
            this.actionHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // actionHeaderGroup.Panel
            // 
            this.actionHeaderGroup.Panel.Controls.Add(this.copyButton);
            this.actionHeaderGroup.Panel.Controls.Add(this.deleteButton);
            this.actionHeaderGroup.Panel.Controls.Add(this.cancelButton);
            this.actionHeaderGroup.Panel.Controls.Add(this.addButton);
            this.actionHeaderGroup.Panel.Controls.Add(this.editButton);
            this.actionHeaderGroup.Panel.Controls.Add(this.runButton);
            this.actionHeaderGroup.ValuesPrimary.Heading = resources.GetString("actionHeaderGroup.ValuesPrimary.Heading");
            this.actionHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("actionHeaderGroup.ValuesPrimary.Image")));
            // 
            // copyButton
            // 
            resources.ApplyResources(this.copyButton, "copyButton");
            this.copyButton.Name = "copyButton";
            this.copyButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.copyButton.Values.Text = resources.GetString("copyButton.Values.Text");
            this.copyButton.Click += new System.EventHandler(this.copyButton_Click);
            // 
            // deleteButton
            // 
            resources.ApplyResources(this.deleteButton, "deleteButton");
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.deleteButton.Values.Text = resources.GetString("deleteButton.Values.Text");
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.cancelButton.Values.Text = resources.GetString("cancelButton.Values.Text");
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // addButton
            // 
            resources.ApplyResources(this.addButton, "addButton");
            this.addButton.Name = "addButton";
            this.addButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.addButton.Values.Text = resources.GetString("addButton.Values.Text");
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // editButton
            // 
            resources.ApplyResources(this.editButton, "editButton");
            this.editButton.Name = "editButton";
            this.editButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.editButton.Values.Text = resources.GetString("editButton.Values.Text");
            this.editButton.Click += new System.EventHandler(this.editButton_Click);
            // 
            // runButton
            // 
            resources.ApplyResources(this.runButton, "runButton");
            this.runButton.Name = "runButton";
            this.runButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.runButton.Values.Text = resources.GetString("runButton.Values.Text");
            this.runButton.Click += new System.EventHandler(this.runButton_Click);
            // 
            // fillPanel
            // 
            resources.ApplyResources(this.fillPanel, "fillPanel");
            this.fillPanel.Name = "fillPanel";
            // 
            // filterHeaderGroup
            // 
            this.filterHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.filterGoButton});
            resources.ApplyResources(this.filterHeaderGroup, "filterHeaderGroup");
            this.filterHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.filterHeaderGroup.HeaderVisibleSecondary = false;
            this.filterHeaderGroup.Name = "filterHeaderGroup";
            this.filterHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // filterHeaderGroup.Panel
            // 
            this.filterHeaderGroup.Panel.Controls.Add(this.searchStringPanel);
            this.filterHeaderGroup.Panel.Controls.Add(this.viewMyFilterButton);
            this.filterHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.Black;
            this.filterHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.Black;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Yellow;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.White;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.filterHeaderGroup.ValuesPrimary.Heading = resources.GetString("filterHeaderGroup.ValuesPrimary.Heading");
            this.filterHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("filterHeaderGroup.ValuesPrimary.Image")));
            // 
            // filterGoButton
            // 
            this.filterGoButton.Image = global::Elvilix.PaymentProcessing.MonitoringClient.Properties.Resources.Go;
            this.filterGoButton.UniqueName = "6BB908821372436FBB85A25317B26A7C";
            this.filterGoButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // searchStringPanel
            // 
            resources.ApplyResources(this.searchStringPanel, "searchStringPanel");
            this.searchStringPanel.BackColor = System.Drawing.Color.Transparent;
            this.searchStringPanel.Controls.Add(searchStringLabel);
            this.searchStringPanel.Controls.Add(this.searchStringTextBox);
            this.searchStringPanel.Name = "searchStringPanel";
            this.searchStringPanel.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.searchStringPanel.StateCommon.Color2 = System.Drawing.Color.Transparent;
            // 
            // searchStringLabel
            // 
            resources.ApplyResources(searchStringLabel, "searchStringLabel");
            searchStringLabel.Name = "searchStringLabel";
            searchStringLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            searchStringLabel.TabStop = false;
            searchStringLabel.Values.Text = resources.GetString("searchStringLabel.Values.Text");
            // 
            // searchStringTextBox
            // 
            resources.ApplyResources(this.searchStringTextBox, "searchStringTextBox");
            this.searchStringTextBox.Name = "searchStringTextBox";
            this.searchStringTextBox.TextChanged += new System.EventHandler(this.searchStringTextBox_TextChanged);
            // 
            // viewMyFilterButton
            // 
            resources.ApplyResources(this.viewMyFilterButton, "viewMyFilterButton");
            this.viewMyFilterButton.Name = "viewMyFilterButton";
            this.viewMyFilterButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.viewMyFilterButton.Values.Text = resources.GetString("viewMyFilterButton.Values.Text");
            this.viewMyFilterButton.Click += new System.EventHandler(this.viewMyFilterButton_Click);
            // 
            // bottomMostPanel
            // 
            this.bottomMostPanel.Controls.Add(this.sideBarContainer);
            resources.ApplyResources(this.bottomMostPanel, "bottomMostPanel");
            this.bottomMostPanel.Name = "bottomMostPanel";
            // 
            // parameterColumn
            // 
            this.parameterColumn.Editable = false;
            this.parameterColumn.IsTextTrimmed = false;
            this.parameterColumn.Resizable = false;
            this.parameterColumn.Selectable = false;
            this.parameterColumn.Sortable = false;
            resources.ApplyResources(this.parameterColumn, "parameterColumn");
            // 
            // valueColumn
            // 
            this.valueColumn.Editable = false;
            this.valueColumn.IsTextTrimmed = false;
            this.valueColumn.Resizable = false;
            this.valueColumn.Selectable = false;
            this.valueColumn.Sortable = false;
            resources.ApplyResources(this.valueColumn, "valueColumn");
            // 
            // SchedulerManagementTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "SchedulerManagementTab";
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).EndInit();
            this.sideBarContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).EndInit();
            this.sideBarContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).EndInit();
            this.sideBarContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionHeaderGroup.Panel)).EndInit();
            this.actionHeaderGroup.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.actionHeaderGroup)).EndInit();
            this.actionHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup.Panel)).EndInit();
            this.filterHeaderGroup.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup)).EndInit();
            this.filterHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.searchStringPanel)).EndInit();
            this.searchStringPanel.ResumeLayout(false);
            this.searchStringPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
            this.bottomMostPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer
    }
}
