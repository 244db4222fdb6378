/*
 * Lists taxes in a grid with a checkbox per row, hides rows whose Name fails a semicolon-separated
 * search, and turns the checked rows into a DataTable for saving. UpdateTable binds the data,
 * converts the checkbox column from text to check state, and applies the search. FilterRows
 * reapplies the search to rows already loaded. GenerateTable reads cells by position, so the
 * ColumnType order must match the designer's column order. Filtering runs only when AdvancedFilter
 * is allowed.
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
    public partial class TaxesForOperatorControl : UserControl
    {
        #region Constructor, destructor

        public TaxesForOperatorControl()
        {
            InitializeComponent();
	        RefreshColors();
            // Keys are the enum values (TaxOperatorsProfileId→0, Enabled→1, Name→2, Option→3), the
            // same indices used for cells below.
            dataTable.ColumnsNameMap = new Dictionary<int, string>();
            foreach (int item in Enum.GetValues(typeof(ColumnType)))
                dataTable.ColumnsNameMap.Add(item, ((ColumnType)item).ToString());
            changesProcessing = new ChangesProcessing();
        }

        #endregion

        #region ColumnType enum

        private enum ColumnType
        {
            TaxOperatorsProfileId,
            Enabled,
            Name,
            Option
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
        /// Only checked rows that came from a bound DataRow are emitted. The tax id comes from that
        /// DataRow's 'Id' column, which must hold an Int32 for the cast, and Option comes from cell
        /// 3. For example, three rows with only the second checked produce one output row.
        /// </summary>
        public DataTable GenerateTable(int taxOperatorsProfileId)
        {
            var table = new DataTable();
            table.Columns.Add(new DataColumn("TaxOperatorsProfileId", typeof(Int32)));
            table.Columns.Add(new DataColumn("TaxId", typeof(Int32)));
            table.Columns.Add(new DataColumn("Option", typeof(string)));
            foreach (Row row in dataTable.TableModel.AllRows)
            {
                DataRow dataRow = row.Tag as DataRow;
                if (dataRow == null) continue;
                if (row.Cells[1].Checked)
                {
                    table.Rows.Add(taxOperatorsProfileId, (Int32)dataRow["Id"], row.Cells[3].Text);
                }
            }
            return table;
        }

        /// <summary>
        /// Only the Name column is tested. A row stays visible when its name contains any non-empty
        /// term, and an exception while reading the cell also leaves it visible.
        /// </summary>
        private bool hide(Row row)
        {
			if (!RemoteServiceProvider.FeatureIsAllowed(Feature.AdvancedFilter) || string.IsNullOrEmpty(searchString))
				return false;
            bool result = false;

            try
            {
	           if (!isCellContainsSearchString(row, ColumnType.Name))
	              result = true;
            }
            catch
            {}
            
            return result;
        }

        private bool isCellContainsSearchString(Row row, ColumnType columnType)
        {
            // 'vat;;excise' yields 'vat', '' and 'excise', and the empty piece is skipped. A
            // search of only ';' leaves no term, so every row would be hidden.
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

        public List<MonitoringClientRemoting.Changes> NewChanges
        {
            // UpdateTable replaces this list, so a reference read earlier still points to the
            // previous one.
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

        public void UpdateTable(DataTable table, string searchStr)
        {
            // Tracking is reset before the new table is bound.
            changesProcessing.PreviousValues = new Dictionary<string, string>();
            changesProcessing.Changes = new List<MonitoringClientRemoting.Changes>();
            dataTable.DataTable = table;
			if (RemoteServiceProvider.FeatureIsAllowed(Feature.AdvancedFilter))
                searchString = searchStr;
            var rowsForHiding = new List<Row>();
            foreach (Row row in dataTable.TableModel.Rows)
            {
                // The bound column arrives as text: '1' becomes checked and anything else
                // unchecked. The text is then cleared so only the box shows. GenerateTable reads
                // Checked, so this conversion must run first.
                row.Cells[1].Checked = row.Cells[1].Text == "1";
                row.Cells[1].Text = "";
                if (RemoteServiceProvider.FeatureIsAllowed(Feature.AdvancedFilter) && (!string.IsNullOrEmpty(searchString) && hide(row)))
                    rowsForHiding.Add(row);
            }
            // If AdvancedFilter is not allowed, searchStr is ignored and nothing is hidden.
            // Afterwards the grid is sorted by column 0 ascending.
            if (RemoteServiceProvider.FeatureIsAllowed(Feature.AdvancedFilter) && (!string.IsNullOrEmpty(searchString)))
                dataTable.TableModel.HideRows(rowsForHiding);
            dataTable.Sort(0, SortOrder.Ascending);
        }
    }
}
