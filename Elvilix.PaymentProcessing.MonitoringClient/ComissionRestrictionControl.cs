/*
 * Hosts a grid that shows one row per operator, lets the user pick a commission for the selected
 * rows, and turns the edited rows back into a DataTable. UpdateTable must run first: it stores the
 * commission list the combo editor reads, binds the data, translates stored commission IDs into
 * names, and records each row's starting commission. The edit handlers write the chosen commission
 * into the DataRow kept in each grid row's Tag. GenerateTable then reads those DataRows and passes
 * each row's current commission to the shared ChangesProcessing, which compares it with the
 * recorded starting values.
 */
using Elvilix.PaymentProcessing.Features;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using XPTable.Editors;
using XPTable.Events;
using XPTable.Models;
using XPTable.Renderers;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public partial class ComissionRestrictionControl : UserControl
    {
        #region Membervariablen

        private readonly ChangesProcessing changesProcessing;
        /// <summary>
        /// Holds NameIdFour items. It is null until UpdateTable runs, and BeginEditing iterates it.
        /// </summary>
        private ArrayList comissionList;
        /// <summary>
        /// The values follow the column order in dataColumnModel. Last equals the column count, 6,
        /// and bounds the constructor loop.
        /// </summary>
        private enum ColumnType
        {
            NormenoOperatorID = 0,
            Name = 1,
            RequestUrl = 2,
            GatewayName = 3,
            Comission = 4,
            Fixed = 5,
            Last = 6
        }
        /// <summary>
        /// An empty string means no row is hidden.
        /// </summary>
        private string searchString = string.Empty;
        #endregion

        #region Konstruktor
        public ComissionRestrictionControl()
        {
            InitializeComponent();

            InterfaceSettings.PaintXpTable(this.dataTable);
            this.dataTable.HeaderRenderer = new GradientHeaderRenderer();
            this.dataTable.ColumnsNameMap = new Dictionary<int, string>();
            // Maps each column index to its enum name, for example 4 to "Comission".
            for (var i = 0; i < (int)ColumnType.Last; i++)
            {
                this.dataTable.ColumnsNameMap.Add(i, ((ColumnType)i).ToString());
            }
            // The column stays hidden until UpdateTable checks the fix permissions.
            dataColumnModel.Columns[(int)ColumnType.Fixed].Visible = false;

            this.dataTable.SortedColumnBackColor = System.Drawing.Color.Empty;
            changesProcessing = new ChangesProcessing();
        }
        #endregion

        #region Properties
        public List<Changes> NewChanges
        {
            get
            {
                return changesProcessing.Changes;
            }
        }
        #endregion

        #region Eventhandler
        private void dataTable_BeginEditing(object sender, CellEditEventArgs e)
        {
            // Refills the combo on every edit, so it always shows the list from the latest
            // UpdateTable call.
            if (!(e.Editor is ComboBoxCellEditor)) return;

            if (e.Column != (int)ColumnType.Comission) return;

            (e.Editor as ComboBoxCellEditor).Items.Clear();
            foreach (NameIdFour comission in comissionList)
            {
                (e.Editor as ComboBoxCellEditor).Items.Add(comission);
            }
        }
        private void dataTable_EditingStopped(object sender, CellEditEventArgs e)
        {
            if (!(e.Editor is ComboBoxCellEditor))
            {
                return;
            }

            try
            {
                // With no selection, the cast yields null and reading Name throws. The catch then
                // blanks the commission for every selected row.
                NameIdFour selectedRow = (NameIdFour)(e.Editor as ComboBoxCellEditor).SelectedItem;
                // Applies one choice to every selected row, not only to the edited cell.
                foreach (Row row in e.Table.SelectedItems)
                {
                    row.Cells[e.Column].Text = selectedRow.Name;
                    DataRow dbRow = (DataRow)row.Tag;

                    ColumnType columnType = (ColumnType)e.Column;

                    if (columnType == ColumnType.Comission)
                    {
                        dbRow["ComissionID"] = selectedRow.Id;
                    }
                    else
                    {
                        throw new NotSupportedException();
                    }
                }
            }
            catch
            {
                foreach (Row row in e.Table.SelectedItems)
                {
                    row.Cells[e.Column].Text = "";
                    DataRow dbRow = (DataRow)row.Tag;

                    ColumnType columnType = (ColumnType)e.Column;
                    if (columnType == ColumnType.Comission)
                    {
                        dbRow["ComissionID"] = DBNull.Value;
                    }
                    else
                    {
                        throw new NotSupportedException();
                    }
                }
            }
        }
        #endregion

        #region Memberfunktionen
        public void FilterRows(string searchStr)
        {
            // When the feature is off, the call is ignored and searchString is not updated.
            if (!RemoteServiceProvider.FeatureIsAllowed(Feature.Restricts_MerchantOperator_BinRange_TransactionAmount_Show))
                return;

            searchString = searchStr;
            if (dataTable.TableModel != null)
            {
                List<Row> hideRows = new List<Row>();
                foreach (Row row in dataTable.TableModel.AllRows)
                {
                    if (hideRow(row))
                        hideRows.Add(row);
                }

                dataTable.TableModel.HideRows(hideRows);
            }
        }
        /// <summary>
        /// The local DataTable hides the grid field, so the grid is reached through this.dataTable.
        /// </summary>
        public DataTable GenerateTable(int operatorRestrictionId)
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add(new DataColumn("OperatorRestrictionID", typeof(int)));
            dataTable.Columns.Add(new DataColumn("NormenoOperatorID", typeof(int)));
            dataTable.Columns.Add(new DataColumn("ComissionID", typeof(int)));
            dataTable.Columns.Add(new DataColumn("Fixed", typeof(bool)));

            foreach (Row row in this.dataTable.TableModel.AllRows)
            {
                var dbRow = row.Tag as DataRow;
                if (dbRow != null)
                {
                    // Rows without a commission are left out of the result. They are still passed
                    // to ConstructChanges below, so a cleared commission is still compared with
                    // its starting value. Example: id 7, operator 42, commission 3, Fixed checked
                    // gives {7, 42, 3, true}.
                    if (!(dbRow["ComissionID"] is DBNull))
                    {
                        dataTable.Rows.Add(new object[]{operatorRestrictionId, (int)(dbRow)["NormenoOperatorID"],
                    (int)(dbRow)["ComissionID"], row.Cells[(int)ColumnType.Fixed].Checked});
                    }
                }
                // The key must match the one built in UpdateTable, for example "Acme(42) ".
                // Otherwise the change cannot be paired with its starting value.
                changesProcessing.ConstructChanges(row.Cells[(int)ColumnType.Name].Text + "(" + row.Cells[(int)ColumnType.NormenoOperatorID].Text + ") ",
                    row.Cells[(int)ColumnType.Comission].Text);
            }

            return dataTable;
        }
        private bool hideRow(Row row)
        {
            var result = false;
            // A row is hidden only when the feature is allowed, a search string is set, and none
            // of the five text columns contains it. Matching ignores case, so "acme" matches "ACME
            // Pay".
            if (RemoteServiceProvider.FeatureIsAllowed(Feature.Restricts_MerchantOperator_BinRange_TransactionAmount_Show) && !string.IsNullOrEmpty(searchString))
            {
                try
                {
                    if (!isCellContainsSearchString(row, ColumnType.NormenoOperatorID))
                    {
                        if (!isCellContainsSearchString(row, ColumnType.Name))
                        {
                            if (!isCellContainsSearchString(row, ColumnType.RequestUrl))
                            {
                                if (!isCellContainsSearchString(row, ColumnType.GatewayName))
                                {
                                    if (!isCellContainsSearchString(row, ColumnType.Comission))
                                    {
                                        result = true;
                                    }
                                }

                            }
                        }
                    }
                }
                catch
                {

                }
            }

            return result;
        }
        private bool isCellContainsSearchString(Row row, ColumnType columnType)
        {
            return row.Cells[(int)columnType].Text.Contains(searchString, StringComparison.OrdinalIgnoreCase);
        }
        public void UpdateTable(DataTable table, ArrayList comissions, string searchStr)
        {
            comissionList = comissions;
            // Resets change tracking, so NewChanges starts empty after each load.
            changesProcessing.PreviousValues = new Dictionary<string, string>();
            changesProcessing.Changes = new List<Changes>();

            // Assigning the data source fills TableModel, which the loop below reads right away.
            dataTable.DataTable = table;
            if (RemoteServiceProvider.FeatureIsAllowed(Feature.Restricts_MerchantOperator_BinRange_TransactionAmount_Show))
            {
                searchString = searchStr;
            }
            // The Fixed column is shown only when both the client-wide flag and the feature
            // permission allow fixing.
            if (RemoteServiceProvider.AllowFixComissionRestrict && RemoteServiceProvider.FeatureIsAllowed(Feature.Restrict_Merchant_Operator_CommissionFix))
            {
                dataColumnModel.Columns[(int)ColumnType.Fixed].Visible = true;
            }
            else
            {
                dataColumnModel.Columns[(int)ColumnType.Fixed].Visible = false;
            }
            List<Row> hideRowList = new List<Row>();
            foreach (Row row in this.dataTable.TableModel.Rows)
            {
                DataRow dbRow = (DataRow)row.Tag;

                if (!(dbRow["ComissionID"] is DBNull))
                {
                    int comissionID = (int)dbRow["ComissionID"];
                    // The loop does not stop at the first hit, so the last matching ID wins. With
                    // no match, the cell keeps its bound text.
                    foreach (NameIdFour comission in comissionList)
                    {
                        if (comission.Id == comissionID)
                        {
                            row.Cells[(int)ColumnType.Comission].Text = comission.Name;
                        }
                    }
                    bool? isFixed = !Convert.IsDBNull(dbRow["Fixed"]) ? (bool?)dbRow["Fixed"] : null;
                    // A row that is already fixed cannot have its commission changed by a user who
                    // is not allowed to fix.
                    if (isFixed.HasValue && isFixed.Value && !RemoteServiceProvider.AllowFixComissionRestrict)
                    {
                        row.Cells[(int)ColumnType.Comission].Enabled = false;
                    }
                }

                // The bound text becomes the checkbox state: "True" checks the box, and any other
                // text leaves it unchecked. The text is then cleared.
                row.Cells[(int)ColumnType.Fixed].Checked = row.Cells[(int)ColumnType.Fixed].Text == "True";
                row.Cells[(int)ColumnType.Fixed].Text = "";

                // Dictionary.Add throws if two rows produce the same name-and-ID key.
                changesProcessing.PreviousValues.Add(row.Cells[(int)ColumnType.Name].Text + "(" + row.Cells[(int)ColumnType.NormenoOperatorID].Text + ") ",
                    row.Cells[(int)ColumnType.Comission].Text);
                if (RemoteServiceProvider.FeatureIsAllowed(Feature.Restricts_MerchantOperator_BinRange_TransactionAmount_Show) && !string.IsNullOrEmpty(searchString) && hideRow(row))
                    hideRowList.Add(row);
            }
            if (RemoteServiceProvider.FeatureIsAllowed(Feature.Restricts_MerchantOperator_BinRange_TransactionAmount_Show) && !string.IsNullOrEmpty(searchString))
                dataTable.TableModel.HideRows(hideRowList);
        }
        #endregion
    }
}
