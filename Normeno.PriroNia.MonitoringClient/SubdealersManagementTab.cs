/*
 * Manages subdealers in a table with an action side bar. Adding, editing and deleting go through
 * overlay controls placed on bottomMostPanel, and their OK handlers copy the chosen values into
 * the saving fields, set transactionType and call RunTransaction. DoTransaction reads those fields
 * and makes the matching remote bridge calls, then reloads the subdealers table and the keys table
 * into caches. CompleteTransaction binds the cached table, fills the money columns, sorts by name
 * and resets the buttons that depend on the selection. One WarningGag confirms deletion, a changed
 * preprocessing key and terminal seizure, and its Tag tells its OK handler which of these to run.
 */
using System;
using System.Collections.Generic;
using XPTable.Models;
using System.Windows.Forms;

using ComponentFactory.Krypton.Toolkit;
using XPTable.Events;
using XPTable.Renderers;
using Normeno.PriroNia.MonitoringClient.Properties;
using Normeno.MyTools;
using System.Data;

namespace Normeno.PriroNia.MonitoringClient {
    public partial class SubdealersManagementTab : AsyncTransactionControl {
        /// <summary>
        /// Values match the positions of the columns in dataColumnModel, with Number at 0 through
        /// Limit at 7, so casting a value gives the cell index within a row; reordering either side
        /// breaks the cell lookups.
        /// </summary>
        enum ColumnType {
            Number,
            Name,
            TerminalsCount,
            AccountsCount,
            StatisticsKeyName,
            PreprocessingKeyName,
            Money,
            Limit
        }

        /// <summary>
        /// Chooses which remote write DoTransaction performs; TerminalSieze is only used as the
        /// gag's Tag and is never assigned to transactionType.
        /// </summary>
        enum TransactionType {
            UpdateTable,
            AddSubdealer,
            DeleteSubdealer,
            EditSubdealer,
            TerminalSieze
        }

        public SubdealersManagementTab() {
            InitializeComponent();

            // Somehow it neeeds to be done programmatically
            dataTable.HeaderRenderer = new GradientHeaderRenderer();

            // Only Name, the two counts and the two key columns are mapped to DataRow column
            // names. Number, Money and Limit have no entry, and this class writes their cell text
            // in dataTable_EndSort and CompleteTransaction.
            dataTable.ColumnsNameMap = new Dictionary<int, string>();
            dataTable.ColumnsNameMap[(int)ColumnType.Name] = "Name";
            dataTable.ColumnsNameMap[(int)ColumnType.TerminalsCount] = "TerminalsCount";
            dataTable.ColumnsNameMap[(int)ColumnType.AccountsCount] = "AccountsCount";
            dataTable.ColumnsNameMap[(int)ColumnType.StatisticsKeyName] = "StatisticsKeyName";
            dataTable.ColumnsNameMap[(int)ColumnType.PreprocessingKeyName] = "PreprocessingKeyName";

            // The gag is docked over the terminal access controls and brought to the front, so
            // they stay covered until dataTable_SelectionChanged hides it for a selected row.
            accessGag = new SimpleGag();
            accessGag.Dock = DockStyle.Fill;
            this.accessHeaderGroup.Panel.Controls.Add(accessGag);
            accessGag.Text = Resources.SubdealerAccessGagText;
            accessGag.BringToFront();

            // Both overlays are created once and reused; they are added to bottomMostPanel only
            // when needed and removed again by their OK and Cancel handlers.
            subdealerEditControl = new SubdealerEditControl();
            subdealerEditControl.Dock = DockStyle.Fill;
            subdealerEditControl.OK += new EventHandler(subdealerEditControl_OK);
            subdealerEditControl.Cancel += new EventHandler(subdealerEditControl_Cancel);

            subdealerDeleteControl = new WarningGag();
            subdealerDeleteControl.Dock = DockStyle.Fill;
            subdealerDeleteControl.OK += new EventHandler(groupDeleteControl_OK);
            subdealerDeleteControl.Cancel += new EventHandler(groupDeleteControl_Cancel);
        }

        void subdealerEditControl_Cancel(object sender, EventArgs e) {
            bottomMostPanel.Controls.Remove(subdealerEditControl);
        }

        /// <summary>
        /// Values are copied into the saving fields before any transaction runs, since
        /// DoTransaction reads those fields and not the edit control.
        /// </summary>
        void subdealerEditControl_OK(object sender, EventArgs e) {
            bottomMostPanel.Controls.Remove(subdealerEditControl);

            savingSubdealerName = subdealerEditControl.SubdealerName;
            savingSubdealerID = subdealerEditControl.SubdealerID;
            savingStatisticsKey = subdealerEditControl.StatisticsKey;
            savingPreprocessingKey = subdealerEditControl.PreprocessingKey;
            savingPreprocessingAddBalance = subdealerEditControl.PreprocessingAddBalance;
            savingPreprocessingMinimumBalance = subdealerEditControl.PreprocessingMinimumBalance;
            savingPreprocessingFlags = subdealerEditControl.PreprocessingFlags;

            // An ID of 0 is the marker that btnAddSubdealer_Click sets, so this path adds a
            // subdealer instead of updating one.
            if (subdealerEditControl.SubdealerID == 0) {
                transactionType = TransactionType.AddSubdealer;
                RunTransaction();
                return;
            }

            // This step needs a selected row, which btnEdit_Click also required. A DBNull key
            // counts as "", so a row with no key and an empty new key is not seen as a change.
            DataRow subdealerRow = (DataRow)dataTable.SelectedItems[0].Tag;
            string prevPredKey = subdealerRow["PreprocessingKeyName"] is DBNull ? "" : subdealerRow["PreprocessingKeyName"] as string;
            bool predKeyChanged = (savingPreprocessingKey != prevPredKey);
            // A changed preprocessing key is not saved directly: the confirmation gag is tagged
            // EditSubdealer and shown, and the edit runs only if groupDeleteControl_OK is reached.
            if (predKeyChanged) {
                subdealerDeleteControl.Tag = TransactionType.EditSubdealer;
                subdealerDeleteControl.Reset("Confirm the change data\r\n",
                    "Attention!\r\nДанная операция определяет счет по списанию средств.\r\n" +
                    "В случае неверно выбранного ключа предпроцессинга\r\n" +
                    "будет происходить списание средств с чужего счета.\r\n\r\n" +
                    "Хотите продолжить?", 5);
                bottomMostPanel.Controls.Add(subdealerDeleteControl);
                subdealerDeleteControl.BringToFront();
                return;

            } else {
                transactionType = TransactionType.EditSubdealer;
                RunTransaction();
            }
        }

        void groupDeleteControl_Cancel(object sender, EventArgs e) {
            bottomMostPanel.Controls.Remove(subdealerDeleteControl);
        }

        /// <summary>
        /// Dispatches on the gag's Tag. For TerminalSieze no transaction runs here: a
        /// TerminalSiezeForm for the selected row's SubdealerID is shown modally, and the table is
        /// refreshed after it closes. For DeleteSubdealer or EditSubdealer, that type runs with the
        /// saving fields set earlier.
        /// </summary>
        void groupDeleteControl_OK(object sender, EventArgs e) {
            bottomMostPanel.Controls.Remove(subdealerDeleteControl);

            if ((TransactionType)subdealerDeleteControl.Tag == TransactionType.TerminalSieze) {
                DataRow subdealerRow = (DataRow)dataTable.SelectedItems[0].Tag;
                TerminalSiezeForm tsf = new TerminalSiezeForm((Int32)subdealerRow["SubdealerID"], "", true);
                tsf.ShowDialog();
                UpdateTable();
                return;
            }

            transactionType = (TransactionType)subdealerDeleteControl.Tag;
            RunTransaction();
        }

        /// <summary>
        /// Overwrites transactionType, so it must not be called between setting another type and
        /// calling RunTransaction.
        /// </summary>
        public void UpdateTable() {
            transactionType = TransactionType.UpdateTable;
            RunTransaction();
        }

        public DataTable Table {
            get {
                return dataTable.DataTable;
            }
        }

        protected override Control GagParent {
            get {
                return dataTable;
            }
        }

        /// <summary>
        /// Both caches are filled in DoTransaction. tableCache is read by CompleteTransaction, and
        /// keysCache by the edit and add handlers, which pass it to SetKeys even when it is null.
        /// </summary>
        DataTable tableCache;
        DataTable keysCache;

        TransactionType transactionType;

        WarningGag subdealerDeleteControl;

        SimpleGag accessGag;
        SubdealerEditControl subdealerEditControl;

        /// <summary>
        /// Values to send in the next transaction. The edit control's OK handler sets them all; for
        /// deletion, btnDeleteSubdealer_Click sets savingSubdealerID.
        /// </summary>
        string savingSubdealerName = "";
        int savingSubdealerID = 0;
        string savingStatisticsKey = "";
        string savingPreprocessingKey = "";
        double savingPreprocessingAddBalance = 0;
        double savingPreprocessingMinimumBalance = 0;
        int savingPreprocessingFlags = 0;

        /// <summary>
        /// Each write case resets transactionType to UpdateTable, so a later RunTransaction with no
        /// type set only reloads. UpdateTable has no case and goes straight to the reload.
        /// </summary>
        protected override void DoTransaction() {
            switch (transactionType) {
                case TransactionType.AddSubdealer:
                    RemoteServiceProvider.Bridge.AddSubdealer(
                        RemoteServiceProvider.ClientId, 
                        savingSubdealerName, 
                        savingStatisticsKey, 
                        savingPreprocessingKey, 
                        savingPreprocessingAddBalance, 
                        savingPreprocessingMinimumBalance, 
                        savingPreprocessingFlags);
                    transactionType = TransactionType.UpdateTable;
                    break;

                case TransactionType.DeleteSubdealer:
                    // The terminals are fetched by savingSubdealerID. The loop below still checks
                    // each row's own SubdealerID and skips rows whose TerminalID is 0 or less.
                    DataTable termsTable =
                        RemoteServiceProvider.Bridge.GetTerminalsTable(
                        RemoteServiceProvider.ClientId, savingSubdealerID);

                    foreach (DataRow row in termsTable.Rows) {
                        int terminalID = (int)row["TerminalID"];
                        string terminalName = row["Name"] as string;
                        string terminalAddress = row["Address"] as string;
                        string terminalMemo = row["Memo"] as string;
                        int subdealerID = (int)row["SubdealerID"];
                        int blockCount = (int)row["Type"];

                        // Each terminal still owned by this subdealer is rewritten with the
                        // subdealer ID negated as the second argument (for example 17 is sent as
                        // -17), which marks it blocked. This runs before
                        // DeleteSubdealer, while the subdealer row still exists.
                        if (savingSubdealerID == subdealerID && terminalID > 0)
                            RemoteServiceProvider.Bridge.UpdateTerminal(
                                RemoteServiceProvider.ClientId,
                                terminalID, -subdealerID, terminalName, terminalAddress, terminalMemo, blockCount);
                    }

                    RemoteServiceProvider.Bridge.DeleteSubdealer(
                        RemoteServiceProvider.ClientId, savingSubdealerID);
                    transactionType = TransactionType.UpdateTable;
                    break;

                case TransactionType.EditSubdealer:
                    RemoteServiceProvider.Bridge.UpdateSubdealer(
                        RemoteServiceProvider.ClientId,
                        savingSubdealerID, savingSubdealerName, savingStatisticsKey,
                        savingPreprocessingKey,
                        savingPreprocessingAddBalance,
                        savingPreprocessingMinimumBalance,
                        savingPreprocessingFlags);
                    transactionType = TransactionType.UpdateTable;
                    break;
            }

            // Runs after every case; a failure here is not caught, unlike the keys fetch below.
            tableCache = RemoteServiceProvider.Bridge.GetSubdealersTable(
                RemoteServiceProvider.ClientId);

            // Any exception while loading keys is swallowed and leaves keysCache null, so a
            // missing keys table does not fail the refresh.
            try {
                keysCache = RemoteServiceProvider.Bridge.GetKeysTable(
                    RemoteServiceProvider.ClientId);
            } catch {
                keysCache = null;
            }
        }

        /// <summary>
        /// Binds the table first. If the grid has no TableModel the rest is skipped, and the
        /// buttons keep their previous state.
        /// </summary>
        protected override void CompleteTransaction(bool success) {
            base.CompleteTransaction(success);
            dataTable.DataTable = tableCache;

            if (dataTable.TableModel == null) return;
            accessGag.Show();
            dataTable.TableModel.Selections.Clear();
            accessGag.Show();
            // Bit 0x1 of PreprocessingFlags decides whether balance and limit are shown. Flags 3
            // gives 3 & 1 = 1, so both cells are filled through the Tools helpers; flags 2 gives
            // 0, so both are blank. Every row must hold an int in PreprocessingFlags.
            foreach (Row row in dataTable.TableModel.Rows) {
                DataRow drow = (DataRow)row.Tag;
                int flags = (int)drow["PreprocessingFlags"];
                Cell cBalance = row.Cells[(int)ColumnType.Money];
                Cell cMinBalance = row.Cells[(int)ColumnType.Limit];
                if ((flags & 0x1) == 0) {
                    cBalance.Text = "";
                    cMinBalance.Text = "";
                } else {
                    cBalance.Text = Tools.ftos(Tools.otof(drow["PreprocessingBalance"]));
                    cMinBalance.Text = Tools.ftos(Tools.otof(drow["PreprocessingMinimumBalance"]));
                }
            }
            // The first completion sorts by Name ascending; later ones call Resort with the same
            // column and order.
            if (firstTimeSorting) {
                dataTable.Sort((int)ColumnType.Name, SortOrder.Ascending);
                firstTimeSorting = false;
            } else
                dataTable.Resort((int)ColumnType.Name, SortOrder.Ascending);
            // Called with empty selection arrays after the selection was cleared, so the four
            // action buttons and the access gag match a grid with nothing selected.
            dataTable_SelectionChanged(this, new SelectionEventArgs(dataTable.TableModel, new int[] { }, new int[] { }));
        }

        /// <summary>
        /// Writes 1, 2, 3 and so on into the Number cells in the current row order, so after a sort
        /// of three rows the top row reads 1 and the bottom row reads 3.
        /// </summary>
        private void dataTable_EndSort(object sender, ColumnEventArgs e) {
            int recordNo = 0;
            foreach (Row row in dataTable.TableModel.Rows)
                row.Cells[(int)ColumnType.Number].Text = (++recordNo).ToString();
        }

        /// <summary>
        /// Reads the selection from the table itself rather than from the event's arrays, which
        /// lets CompleteTransaction call it with empty arrays.
        /// </summary>
        private void dataTable_SelectionChanged(object sender, SelectionEventArgs e) {
            bool anySelected = e.TableModel.Table.SelectedItems.Length != 0;
            btnShowAccounts.Enabled = anySelected;
            btnShowTerminals.Enabled = anySelected;
            btnDeleteSubdealer.Enabled = anySelected;
            btnEdit.Enabled = anySelected;
            if (anySelected)
                accessGag.Hide();
            else
                accessGag.Show();
        }

        /// <summary>
        /// transactionType still holds its default of UpdateTable here, so the first run only
        /// loads.
        /// </summary>
        private void SubdealersManagementTab_Load(object sender, EventArgs e) {
            RunTransaction();
        }

        /// <summary>
        /// Reachable only with a row selected, since the button is enabled only then; passes that
        /// row's SubdealerID to the main form.
        /// </summary>
        private void btnShowTerminals_Click(object sender, EventArgs e) {
            DataRow row = (DataRow)dataTable.SelectedItems[0].Tag;
            int subdealerID = (int)row["SubdealerID"];

            Program.mainForm.SwitchToSubdealerTerminals(subdealerID);
        }

        private void showAccounts(int subdealerID) {
            Program.mainForm.SwitchToAccounts(subdealerID);
        }

        /// <summary>
        /// The Enabled check guards against an empty selection, which would make SelectedItems[0]
        /// fail in btnShowAccounts_Click.
        /// </summary>
        private void dataTable_DoubleClick(object sender, EventArgs e) {
            if (btnShowAccounts.Enabled)
                btnShowAccounts_Click(sender, e);
        }

        private void btnShowAccounts_Click(object sender, EventArgs e) {
            DataRow row = (DataRow)dataTable.SelectedItems[0].Tag;
            int subdealerID = (int)row["SubdealerID"];

            showAccounts(subdealerID);
        }

        /// <summary>
        /// Only stores the ID and shows the confirmation tagged DeleteSubdealer; nothing is deleted
        /// until groupDeleteControl_OK runs the transaction.
        /// </summary>
        private void btnDeleteSubdealer_Click(object sender, EventArgs e) {
            DataRow row = (DataRow)dataTable.SelectedItems[0].Tag;
            int subdealerID = (int)row["SubdealerID"];
            savingSubdealerID = subdealerID;
            subdealerDeleteControl.Reset("Подтвердите удаление субдилера\r\n",
                "После подтверждения операции все терминалы, \r\n" +
                "связанные с удаляемым субдилером будут заблокированы\r\n" +
                "в базе данных, а учетные записи удалены.\r\n\r\n" +
                "Хотите продолжить?", 3);
            subdealerDeleteControl.Tag = TransactionType.DeleteSubdealer;
            bottomMostPanel.Controls.Add(subdealerDeleteControl);
            subdealerDeleteControl.BringToFront();
        }

        /// <summary>
        /// The tag is set before either branch, because the branch with no key calls
        /// groupDeleteControl_OK directly and that handler dispatches on the tag.
        /// </summary>
        private void selectTerminalsAccessButton_Click(object sender, EventArgs e) {
            if (dataTable.SelectedItems.Length <= 0) return;
            DataRow row = (DataRow)dataTable.SelectedItems[0].Tag;
            subdealerDeleteControl.Tag = TransactionType.TerminalSieze;
            // Если непустой ключ предпроцессинга не задан,
            // то перехват произойдет без предупреждения
            if (row["PreprocessingKeyName"] is DBNull || (row["PreprocessingKeyName"] as string) == "") {
                groupDeleteControl_OK(this, e);
                return;
            }

            subdealerDeleteControl.Reset("Подтвердите операцию.\r\n",
                "Внимание!\r\nДанная операция назначает счет по списанию \r\n" +
                "средств с терминалов. В случае неверно выбранных\r\n" +
                "терминалов будет происходить списание средств\r\n" +
                "с чужого счета.\r\n\r\n" +
                "Хотите продолжить?",
                5);
            bottomMostPanel.Controls.Add(subdealerDeleteControl);
            subdealerDeleteControl.BringToFront();
        }

        /// <summary>
        /// Loads the selected row into the edit control. DBNull keys become "", a DBNull limit or
        /// flags value becomes 0, and PreprocessingAddBalance always starts at 0 rather than coming
        /// from the row.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e) {
            DataRow row = (DataRow)dataTable.SelectedItems[0].Tag;
            subdealerEditControl.SubdealerID = (int)row["SubdealerID"];
            subdealerEditControl.SubdealerName = row["Name"] as string;
            subdealerEditControl.SetKeys(keysCache);
            subdealerEditControl.StatisticsKey = row["StatisticsKeyName"] is DBNull ? "" : row["StatisticsKeyName"] as string;
            subdealerEditControl.PreprocessingKey = row["PreprocessingKeyName"] is DBNull ? "" : row["PreprocessingKeyName"] as string;
            subdealerEditControl.PreprocessingAddBalance = 0;
            subdealerEditControl.PreprocessingMinimumBalance = row["PreprocessingMinimumBalance"] is DBNull ? 0 : (double)row["PreprocessingMinimumBalance"];
            subdealerEditControl.PreprocessingFlags = row["PreprocessingFlags"] is DBNull ? 0 : (int)row["PreprocessingFlags"];
            bottomMostPanel.Controls.Add(subdealerEditControl);
            subdealerEditControl.BringToFront();
        }

        /// <summary>
        /// Resets every field so that no values from an earlier edit stay in the reused control;
        /// the ID of 0 selects the add path in subdealerEditControl_OK.
        /// </summary>
        private void btnAddSubdealer_Click(object sender, EventArgs e) {
            subdealerEditControl.SubdealerID = 0;
            subdealerEditControl.SubdealerName = "";
            subdealerEditControl.SetKeys(keysCache);
            subdealerEditControl.StatisticsKey = "";
            subdealerEditControl.PreprocessingKey = "";
            subdealerEditControl.PreprocessingAddBalance = 0;
            subdealerEditControl.PreprocessingMinimumBalance = 0;
            subdealerEditControl.PreprocessingFlags = 0;
            bottomMostPanel.Controls.Add(subdealerEditControl);
            subdealerEditControl.BringToFront();
        }

        #region firstTimeSorting

        /// <summary>
        /// Switches CompleteTransaction from Sort to Resort after the first load.
        /// </summary>
        private bool firstTimeSorting = true;

        #endregion
    }
}
