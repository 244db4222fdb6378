/*
 * Wraps an XPTable grid that shows a DataTable as rows with a checkbox column and a name column.
 * It exposes the checked rows as integer IDs or as names. LoadTable binds the data. Each row's Tag
 * is read as its DataRow, and the ID comes from the column named by IDFieldName or, when that is
 * empty, from the first column. Clicking the checkbox header toggles all rows, and space toggles
 * the selected rows. Each cell check change is passed on through CheckedChanged, and
 * SetSearchFilter hides rows whose name lacks the search text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using XPDataTable;
using XPTable.Models;
using XPTable.Events;
using XPTable.Renderers;

namespace Elvilix.PaymentProcessing.MonitoringClient {
    public partial class SelectionControl : UserControl {
        /// <summary>
        /// Raised with the table's sender and event args each time the table reports a checkbox
        /// cell change.
        /// </summary>
        public event EventHandler CheckedChanged;

        /// <summary>
        /// Rows hidden by the latest search filter; emptied at the start of each new filter.
        /// </summary>
        List<Row> rowsToHide = new List<Row>();

        public SelectionControl() {
            InitializeComponent();

            InterfaceSettings.PaintXpTable(dataTable);
            dataTable.HeaderRenderer = new GradientHeaderRenderer();
            // Maps the name column's index to the "Name" data column, which SelectionNames also
            // reads.
            dataTable.ColumnsNameMap = new Dictionary<int, string>();
            dataTable.ColumnsNameMap[(int)ColumnType.Name] = "Name";
        }

        public void LoadTable(DataTable table) {
            dataTable.DataTable = table;
            dataTable.FitColumns();
        }

        
        /// <summary>
        /// Returns the native IDs of the selected data rows
        /// </summary>
        public List<int> Selection {
            // Returns an empty list when no table model exists. The ID column must hold int
            // values; any other type fails the unboxing cast with an InvalidCastException.
            get {
                List<int> result = new List<int>();
                if (dataTable.TableModel == null) {
                    return result;
                }

                foreach (Row row in dataTable.TableModel.Rows) {
                    DataRow dataRow = (DataRow)row.Tag;
                    if (row.Cells[(int)ColumnType.Check].Checked) {
                        if (String.IsNullOrEmpty(IDFieldName)) {
                            result.Add((int)dataRow[0]);
                        } else {
                            result.Add((int)dataRow[IDFieldName]);
                        }
                    }
                }
                return result;
            }
            // Checks exactly the rows whose ID is in the value and clears all others. A null value
            // throws as soon as a row is visited, because Contains is called on it.
            set {
                if (dataTable.TableModel == null) {
                    return;
                }
                foreach (Row row in dataTable.TableModel.Rows) {
                    DataRow dataRow = (DataRow)row.Tag;
                    int id = String.IsNullOrEmpty(IDFieldName) ? (int)dataRow[0] : (int)dataRow[IDFieldName];
                    if (value.Contains(id)) {
                        row.Cells[(int)ColumnType.Check].Checked = true;
                    } else {
                        row.Cells[(int)ColumnType.Check].Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the Name text of the checked rows, in row order.
        /// </summary>
        public string[] SelectionNames {
            get {
                List<string> result = new List<string>();

                foreach (Row row in dataTable.TableModel.Rows) {
                    DataRow dataRow = (DataRow)row.Tag;
                    if (row.Cells[(int)ColumnType.Check].Checked) {
                        result.Add(dataRow["Name"].ToString());
                    }
                }

                return result.ToArray();
            }
        }

        public void SelectAll() {
            foreach (Row row in dataTable.TableModel.Rows) {
                row.Cells[(int)ColumnType.Check].Checked = true;
            }
        }
        public void DeselectAll() {
            foreach (Row row in dataTable.TableModel.Rows) {
                row.Cells[(int)ColumnType.Check].Checked = false;
            }
        }
        /// <summary>
        /// A checkbox header click follows the first row's state: if it is checked, all rows are
        /// cleared, otherwise all are checked. For rows that are checked, unchecked and checked,
        /// every row ends up cleared.
        /// </summary>
        private void dataTable_HeaderClick(object sender, HeaderMouseEventArgs e) {
            if (dataTable.TableModel == null) {
                return;
            }

            if ((dataTable.TableModel.Rows.Count != 0) && (e.Column == dataTable.ColumnModel.Columns[(int)ColumnType.Check])) {
                if (dataTable.TableModel.Rows[0].Cells[(int)ColumnType.Check].Checked) {
                    DeselectAll();
                } else {
                    SelectAll();
                }
            }

            if (e.Column == dataTable.ColumnModel.Columns[(int)ColumnType.Name]) {
                // A click on the name header resorts that column with SortOrder.None.
                dataTable.Resort((int)ColumnType.Name, SortOrder.None);
            }
        }

        private void dataTable_CellGotFocus(object sender, CellFocusEventArgs e) {
            // Remembers the focused cell so the space-key handler can skip it.
            focused_cell = e.Cell;
        }

        public Color BackTableColor {
            get { return dataTable.BackColor; }
            set { dataTable.BackColor = value; }
        }

        /// <summary>
        /// Space sets every selected row to the opposite of the first selected row's state. For
        /// example, if the first row is unchecked, all become checked. A row whose check cell
        /// currently has focus is skipped.
        /// </summary>
        private void dataTable_KeyPress(object sender, KeyPressEventArgs e) {
            if ((e.KeyChar == ' ') && (dataTable.SelectedItems.Length > 0)) {

                bool newCheckedState = !dataTable.SelectedItems[0].Cells[(int)ColumnType.Check].Checked;

                foreach (Row row in dataTable.SelectedItems) {
                    if (row.Cells[(int)ColumnType.Check] != focused_cell) {
                        row.Cells[(int)ColumnType.Check].Checked = newCheckedState;
                    }
                }
            }
        }

        private void dataTable_CellCheckChanged(object sender, XPTable.Events.CellCheckBoxEventArgs e) {
            if (CheckedChanged != null) {
                CheckedChanged(sender, e);
            }
        }

        /// <summary>
        /// Empties the hidden-row list and refreshes the model before matching. Empty or
        /// whitespace-only text stops there. Matching is a case-sensitive substring test that uses
        /// the untrimmed text, and a null searchText throws at Trim.
        /// </summary>
        public void SetSearchFilter(string searchText) {
            rowsToHide.Clear();
            dataTable.TableModel.Refresh();
            if (string.IsNullOrEmpty(searchText.Trim())) return;

            foreach (Row row in dataTable.TableModel.Rows) {
                if (!row.Cells[(int)ColumnType.Name].Text.Contains(searchText)) {
                    rowsToHide.Add(row);
                }
            }
            dataTable.TableModel.HideRows(rowsToHide);
        }
    }
}
