/*
 * Shows a phone white list in a table and lets the user filter it, add an entry from the two
 * parameter boxes, or delete the selected row. Each action stores its kind in transactionType and
 * then calls the inherited RunTransaction, so the field must be set before that call.
 * DoTransaction reads the field, makes the remote change if any, and then always reloads the list
 * with the current filter text. Selecting a row copies its values into the parameter boxes, ready
 * for deletion or editing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Elvilix.ToolsAndExtensions;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public partial class PhoneWhiteListTab : AsyncTransactionControl
    {
        /// <summary>
        /// Update only reloads; Delete and Add change the remote list first and then reload as
        /// well.
        /// </summary>
        private enum TransactionType
        {
            Update,
            Delete,
            Add,
        }

        /// <summary>
        /// Member order gives the keys 0 to 3, which match the order the columns are added to the
        /// column model; the names are the mapped column names.
        /// </summary>
        private enum ColumnType
        {
            operatorId,
            number,
            addClientName,
            addDate
        }

        private TransactionType transactionType;

        public PhoneWhiteListTab()
        {
            InitializeComponent();
            RefreshColors();

            dataTable.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();

            // Maps each column index to its enum name, e.g. 1 to "number".
            dataTable.ColumnsNameMap = new Dictionary<int, string>();
            foreach (int i in Enum.GetValues(typeof(ColumnType)))
            {
                this.dataTable.ColumnsNameMap.Add(i, ((ColumnType)i).ToString());
            }

            addDate.Renderer = new XPDataTable.DateTimeCellRenderer();
            addDate.Comparer = typeof(XPDataTable.DateComparer);

            this.dataTable.VScrollBar.Visible = true;

            updateButtonState();
        }

        protected override System.Windows.Forms.Control GagParent
        {
            get { return this.dataTable; }
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            this.transactionType = TransactionType.Add;
            this.RunTransaction();
        }

        private void phoneWhiteListTable_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only the first selected row is used. Setting paramNumber.Text raises its TextChanged
        /// handler, so the add button state is re-evaluated too.
        /// </summary>
        private void phoneWhiteListTable_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            if (this.dataTable.SelectedItems.Length == 0)
            {
                this.deleteButton.Enabled = false;
                return;
            }
            this.deleteButton.Enabled = true;
            paramOperatorId.Text = ((int)((DataRow)this.dataTable.SelectedItems[0].Tag)["operatorId"]).ToString();
            paramNumber.Text = ((DataRow)this.dataTable.SelectedItems[0].Tag)["number"] as string;
        }

        private void dataTable_Click(object sender, EventArgs e)
        {

        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            this.transactionType = TransactionType.Delete;
            this.RunTransaction();
        }

        /// <summary>
        /// Delete does nothing when no row is selected. Add needs both trimmed boxes non-empty and
        /// an operator id that parses as Int32: " 12 " becomes 12, but "12a" skips the add quietly.
        /// </summary>
        protected override void DoTransaction()
        {
            string result;
            switch (this.transactionType)
            {
                case TransactionType.Delete:
                    if (this.dataTable.SelectedItems.Any())
                    {
                        DataRow selectedRow = (DataRow)this.dataTable.SelectedItems[0].Tag;
                        RemoteServiceProvider.Bridge.RemovePhoneWhiteListItem(RemoteServiceProvider.ClientId,
                            (int) selectedRow["operatorId"],
                            (string) selectedRow["number"]);
                    }
                    break;
                case TransactionType.Add:
                    string operatorId = paramOperatorId.Text.Trim();
                    string number = paramNumber.Text.Trim();
                    int opId;
                    if (!String.IsNullOrEmpty(operatorId) && !String.IsNullOrEmpty(number) && Int32.TryParse(operatorId, out opId))
                    {
                        RemoteServiceProvider.Bridge.AddPhoneWhiteListItem(
                           RemoteServiceProvider.ClientId, opId,
                            number);
                    }
                    break;
            }
            // Runs after every case, including a skipped add, so the table always shows the
            // server's list for the current filter.
            result = RemoteServiceProvider.Bridge.GetPhoneWhiteList(RemoteServiceProvider.ClientId, this.filterTextBox.Text);
            this.dataTable.DataTable = Tools.DataTableFromString(result);
        }

        /// <summary>
        /// Only Return applies the filter; typed text without it waits for the next reload.
        /// </summary>
        private void filterTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                UpdateTable();
            }
        }

        private void paramText_TextChanged(object sender, EventArgs e)
        {
            this.updateButtonState();
        }

        public void RefreshColors()
        {
            this.fillPanel.BackColor = InterfaceSettings.ColorStatus;

            // force a repaint of the table, since it's color has seemingly been cached
            InterfaceSettings.PaintXpTable(this.dataTable);
        }

        /// <summary>
        /// The operator id is only checked for being non-empty here, not for being numeric. This
        /// runs only when paramNumber changes, as that box's TextChanged is the one wired.
        /// </summary>
        private void updateButtonState()
        {
            bool enabled = paramNumber.Text.Trim().Length >= 1
                && paramOperatorId.Text.Trim().Length >= 1
                && !paramNumber.Text.Contains('*');
            addButton.Enabled = enabled;
        }

        /// <summary>
        /// Always reloads, whatever the state, and returns this so calls can be chained.
        /// </summary>
        public PhoneWhiteListTab UpdateIfNeeded()
        {
            this.UpdateTable();
            return this;
        }

        internal void UpdateTable()
        {
            this.transactionType = TransactionType.Update;
            RunTransaction();
        }
    }
}
