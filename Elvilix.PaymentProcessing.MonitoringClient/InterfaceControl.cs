/*
 * Loads path/value rows from a DataTable into a grid, hides rows that fail a semicolon-separated
 * search, and turns the grid back into a DataTable for saving. UpdateTable binds the data and
 * resets change tracking. FilterRows reapplies the search to rows already loaded. GenerateTable
 * reads cells by position, so the ColumnType order must match the designer's column order.
 * Filtering runs only when the AdvancedFilter feature is allowed, and the save button only raises
 * OnSave.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Elvilix.PaymentProcessing.Features;
using ComponentFactory.Krypton.Toolkit;
using XPTable.Models;
using Elvilix.ToolsAndExtensions;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public partial class InterfaceControl : UserControl
    {
        #region Constructor, destructor

        public InterfaceControl()
        {
            InitializeComponent();
	        RefreshColors();
            // Keys are the enum's integer values (InterfaceId→0, Path→1, Value→2), which are also
            // the cell indices used by GenerateTable and isCellContainsSearchString.
            dataTable.ColumnsNameMap = new Dictionary<int, string>();
            foreach (int item in Enum.GetValues(typeof(ColumnType)))
                dataTable.ColumnsNameMap.Add(item, ((ColumnType)item).ToString());
            changesProcessing = new ChangesProcessing();
            saveButton.Enabled = false;
        }

        #endregion

        #region ColumnType enum

        private enum ColumnType
        {
            InterfaceId,
            Path,
            Value
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Methods

        /// <summary>
        /// When no TableModel is loaded yet, the search is only stored.
        /// </summary>
        public void FilterRows(string searchStr)
        {
			if (!RemoteServiceProvider.FeatureIsAllowed(Feature.AdvancedFilter))
				return;

            searchString = searchStr;
            if (dataTable.TableModel == null) return;
            var rowsForHiding = new List<Row>();
            foreach (Row row in dataTable.TableModel.AllRows)
            {
                if (hide(row))
                    rowsForHiding.Add(row);
            }
            dataTable.TableModel.HideRows(rowsForHiding);
        }

        /// <summary>
        /// Needs a loaded TableModel. Rows without a DataRow tag are skipped; every other row is
        /// copied with Path from cell 1, Value from cell 2, and the same given id.
        /// </summary>
        public DataTable GenerateTable(int id)
        {
            var table = new DataTable();
            table.Columns.Add(new DataColumn("InterfaceId", typeof(Int32)));
            table.Columns.Add(new DataColumn("Path", typeof(string)));
            table.Columns.Add(new DataColumn("Value", typeof(string)));
            foreach (Row row in dataTable.TableModel.AllRows)
            {
                if (row.Tag is DataRow)
                {
                    table.Rows.Add(id, row.Cells[1].Text, row.Cells[2].Text);
                }
            }
            return table;
        }

        /// <summary>
        /// A row is hidden unless both its Path and its Value contain a search term. For example,
        /// 'card' hides a row whose Path has 'card' but whose Value does not. An exception while
        /// reading cells leaves the row visible.
        /// </summary>
        private bool hide(Row row)
        {
			if (!RemoteServiceProvider.FeatureIsAllowed(Feature.AdvancedFilter) || string.IsNullOrEmpty(searchString))
				return false;

            bool result = false;

            try
            {
	           if (!isCellContainsSearchString(row, ColumnType.Path)
	              || !isCellContainsSearchString(row, ColumnType.Value))
	              result = true;
            }
            catch
            {}
            
            return result;
        }

        private bool isCellContainsSearchString(Row row, ColumnType columnType)
        {
            // 'visa;;fee' yields the terms 'visa' and 'fee' once the empty piece is dropped. A
            // search of only ';' leaves no term, so Any returns false.
            string[] stringArray = searchString.Split(';');
            string rowName = row.Cells[(int) columnType].Text.ToLower();
            return stringArray.Where(sa => !string.IsNullOrEmpty(sa)).Any(sa => rowName.Contains(sa, StringComparison.OrdinalIgnoreCase));
        }
        #endregion

        #region Events

        public event EventHandler OnSave;

        #endregion

        #region OnMethods

        public void RefreshColors()
        {
	       InterfaceSettings.PaintXpTable(dataTable);
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            if (OnSave != null)
                OnSave(sender, e);
        }
        #endregion

        #region Properties

        /// <summary>
        /// UpdateTable replaces this list, so a reference read earlier still points to the previous
        /// one.
        /// </summary>
        public List<MonitoringClientRemoting.Changes> NewChanges
        {
            get { return changesProcessing.Changes; }
        }

        public KryptonButton SaveButton
        {
            get { return this.saveButton; }
        }
        #endregion
        #region Variables
        private readonly ChangesProcessing changesProcessing;
        private string searchString = string.Empty;
        #endregion

        /// <summary>
        /// Change tracking is reset before binding, then matching rows are hidden and the grid is
        /// sorted by column 0 ascending. If AdvancedFilter is not allowed, searchStr is ignored and
        /// no rows are hidden.
        /// </summary>
        public void UpdateTable(DataTable table, string searchStr)
        {
            changesProcessing.PreviousValues = new Dictionary<string, string>();
            changesProcessing.Changes = new List<MonitoringClientRemoting.Changes>();
            dataTable.DataTable = table;
			if (RemoteServiceProvider.FeatureIsAllowed(Feature.AdvancedFilter))
                searchString = searchStr;
            var rowsForHiding = new List<Row>();
            foreach (Row row in dataTable.TableModel.Rows)
            {
                if (RemoteServiceProvider.FeatureIsAllowed(Feature.AdvancedFilter) && (!string.IsNullOrEmpty(searchString) && hide(row)))
                    rowsForHiding.Add(row);
            }
            if (RemoteServiceProvider.FeatureIsAllowed(Feature.AdvancedFilter) && (!string.IsNullOrEmpty(searchString)))
                dataTable.TableModel.HideRows(rowsForHiding);
            dataTable.Sort(0, SortOrder.Ascending);
        }
    }
}
