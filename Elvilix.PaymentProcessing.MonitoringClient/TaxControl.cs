/*
 * A WinForms user control that lists taxes in an XPTable grid, lets the user filter the visible
 * rows by name, and creates new taxes through the remote bridge. UpdateTable binds a DataTable,
 * clears change tracking, hides rows whose name matches no ';'-separated search term, then sorts
 * by the first column; FilterRows reapplies the filter later through the same hide check.
 * Filtering happens only when the TaxManagement feature is allowed. Saving goes to whoever
 * subscribes to OnSave, and the save button starts hidden.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using XPTable.Editors;
using XPTable.Models;
using XPTable.Renderers;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public partial class TaxControl : UserControl
    {
        #region variables
        /// <summary>
        /// UpdateTable replaces both collections held here on every bind, so NewChanges only
        /// reflects edits made since the last bind.
        /// </summary>
        private readonly ChangesProcessing changesProcessing;
        /// <summary>
        /// Shared by FilterRows, UpdateTable and the hide check; an empty value means no row is
        /// hidden.
        /// </summary>
        private string searchString = string.Empty;
        
        public List<Changes> NewChanges
        {
            get { return changesProcessing.Changes; }
        }
        public ComponentFactory.Krypton.Toolkit.KryptonButton SaveButton
        {
            get { return this.saveButton; }
        }

        #endregion variables
        
        #region events
        public event EventHandler OnSave;

        #endregion events
        
        #region constructor
        public TaxControl()
        {
            InitializeComponent();
            RefreshColors();

            // Maps each ColumnType value to its name, e.g. 0 to "Id" and 1 to "Name", the same
            // names GenerateTable uses for its DataColumns.
            dataTable.ColumnsNameMap = new Dictionary<int, string>();
            foreach (var col in Enum.GetValues(typeof (ColumnType)))
            {
                dataTable.ColumnsNameMap.Add((int) col, ((ColumnType)col).ToString());
            }

            changesProcessing = new ChangesProcessing();

            this.saveButton.Visible = false;
        }
        #endregion constructor

        #region events

        private void dataTable_BeginEditing(object sender, XPTable.Events.CellEditEventArgs e)
        {
            // The cast requires the edited column to be a NumberColumn; the empty cell is seeded
            // with that column's Minimum before editing starts.
            if (e.Cell.Data is DBNull)
            {
                //wenn leer, ist es egal
                e.Cell.Data = ((NumberColumn)dataTable.ColumnModel.Columns[e.Column]).Minimum;
            }
        }

        private void dataTable_EditingStopped(object sender, XPTable.Events.CellEditEventArgs e)
        {
            string txt = ((NumberCellEditor) e.Editor).TextBox.Text;


            // Empty text, or text whose value equals the column Minimum within double.Epsilon, is
            // stored as DBNull. Example: with Minimum 0, typing "0" leaves the cell empty.
            if (string.IsNullOrEmpty(txt) || (!string.IsNullOrEmpty(txt) && (Math.Abs(Tools.OtoF(txt) - decimal.ToDouble(((NumberColumn)dataTable.ColumnModel.Columns[e.Column]).Minimum)) < double.Epsilon)))
            {
                e.Cell.Data = DBNull.Value;
                e.Handled = true;
            }

            e.Cell.Text = txt;
            

            // Copies the typed value into the same column of every selected row; text that
            // Int32.Parse rejects, such as "" or "1.5", leaves those rows unchanged because the
            // exception is swallowed.
            if (e.Editor is NumberCellEditor)
            {
                string t = ((NumberCellEditor)e.Editor).TextBox.Text;
                foreach (Row r in e.Table.SelectedItems)
                {
                    try
                    {
                        r.Cells[e.Column].Data = Int32.Parse(t);
                    }
                    catch {}
                }
            }
        }

        #endregion events

        #region methods

        /// <summary>
        /// The search string is stored even when no table is bound yet, before the null TableModel
        /// check returns.
        /// </summary>
        public void FilterRows(string searchStr)
        {
            if (!RemoteServiceProvider.FeatureIsAllowed(Features.Feature.TaxManagement))
            {
                return;
            }

            searchString = searchStr;
            if (this.dataTable.TableModel == null)
            {
                return;
            }

            List<Row> filteredRows = new List<Row>();
            foreach (Row obj in dataTable.TableModel.AllRows)
            {
                if (hide(obj))
                {
                    filteredRows.Add(obj);
                }
            }

            dataTable.TableModel.HideRows(filteredRows);
        }

        /// <summary>
        /// Every output row gets the passed taxId in its Id column and the name from the grid row's
        /// bound DataRow; rows without a DataRow tag are skipped.
        /// </summary>
        public DataTable GenerateTable(int taxId)
        {
            DataTable jp = new DataTable();
            jp.Columns.Add(new DataColumn(ColumnType.Id.ToString(), typeof (int)));
            jp.Columns.Add(new DataColumn(ColumnType.Name.ToString(), typeof (string)));

            foreach (Row r in dataTable.TableModel.AllRows)
            {
                DataRow dr = r.Tag as DataRow;
                if (dr != null)
                {
                    jp.Rows.Add(taxId, ((string)dr[ColumnType.Name.ToString()]));
                }
            }

            return jp;
        }

        /// <summary>
        /// Returns true when the row should be hidden; any exception while reading the Name cell
        /// yields false, so the row stays visible.
        /// </summary>
        private bool hide(Row row)
        {
            if (!RemoteServiceProvider.FeatureIsAllowed(Features.Feature.TaxManagement))
            {
                return false;
            }

            if (string.IsNullOrEmpty(searchString))
            {
                return false;
            }

            bool hi = false;
            try
            {
                //nach fester spalte filtern
                if (!isCellContainsSearchString(row, ColumnType.Name))
                {
                    hi = true;
                }
            }
            catch { }

            return hi;
        }

        private bool isCellContainsSearchString(Row row, ColumnType columnType)
        {
            // Example: "vat;;sales" gives the terms "vat" and "sales", the empty term is skipped,
            // and "Sales Tax" matches. A search of only ";" gives no terms, so Any is false and
            // every row is hidden.
            string[] searchArray = searchString.Split(';');
            string rowName = row.Cells[(int)columnType].Text.ToLower();
            return searchArray
                      .Where(sa => !string.IsNullOrEmpty(sa)).Any(sa => rowName.Contains(sa, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Subscribers receive the button as sender.
        /// </summary>
        void saveButton_Click(object sender, EventArgs e)
        {
            if (OnSave != null)
            {
                OnSave(sender, e);
            }
        }

        public void RefreshColors()
        {
            InterfaceSettings.PaintXpTable(dataTable);
        }

        public void UpdateTable(DataTable table, string searchStr)
        {
            // Change tracking is reset before the new table is bound so old edits are not carried
            // over.
            changesProcessing.PreviousValues = new Dictionary<string, string>();
            changesProcessing.Changes = new List<Changes>();

            dataTable.DataTable = table;

            if (RemoteServiceProvider.FeatureIsAllowed(Features.Feature.TaxManagement))
            {
                searchString = searchStr;
            }

            //anhand der gegeben auskunft zeilen filtern
            
            List<Row> filteredRows = new List<Row>();
            foreach (Row obj in dataTable.TableModel.Rows)
            {
                if (RemoteServiceProvider.FeatureIsAllowed(Features.Feature.TaxManagement) && !string.IsNullOrEmpty(searchString)
                && hide(obj))
                {
                    filteredRows.Add(obj);
                }
            }

            if (RemoteServiceProvider.FeatureIsAllowed(Features.Feature.TaxManagement) && !string.IsNullOrEmpty(searchString))
            {
                dataTable.TableModel.HideRows(filteredRows);
            }

            //automatisch nach spalte 0 sortieren
            dataTable.Sort(0, SortOrder.Ascending);
        }
        #endregion methods

        /// <summary>
        /// The values double as grid column indices and as DataColumn names.
        /// </summary>
        private enum ColumnType
        {
            Id = 0,
            Name
        }
        
        private void createButton_Click(object sender, EventArgs e)
        {
            string name = this.TaxNameTextBox.Text.Trim();
            // The name is trimmed first, so a whitespace-only name is rejected too.
            if(String.IsNullOrEmpty(name))
            {
                MessageBox.Show("Tax name can not be empty!!");
                return;
            }
            try
            {
                // Only a positive id from the server adds a row; any other result does nothing
                // visible.
                int id = RemoteServiceProvider.Bridge.AddTax(RemoteServiceProvider.ClientId, name);
                if(id > 0)
                {
                    //add new row in our control
                    this.dataTable.DataTable.Rows.Add(id, name);
                    // Rebinding with an empty search clears any active filter and the change
                    // tracking.
                    UpdateTable(this.dataTable.DataTable, string.Empty);
                }
            }
            catch(Exception)
            {
                // Failures in the server call, the row add or the rebind all end here with the
                // same generic message.
                MessageBox.Show("Exception on server!!");
            }
        }
    }
}
