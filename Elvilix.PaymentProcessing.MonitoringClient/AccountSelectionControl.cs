/*
 * Shows the accounts fetched from the remote bridge as a checkbox grid, and keeps a set of checked
 * logins that survives reloads and search filtering. DoTransaction only fetches the table and
 * parses it into accountsTableCache. CompleteTransaction then rebinds the grid, fills in subdealer
 * names, drops rows that SkipRow handlers or the search filter reject, reapplies the remembered
 * selection and sorts by login. selectionRequest is the shared state: the Selection getter
 * refreshes it from the grid, and the setter stores it so it can be applied to rows built later.
 * SetSearchFilter reruns CompleteTransaction on the cached data without fetching again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using XPTable.Events;
using XPTable.Models;
using XPDataTable;
using Elvilix.ToolsAndExtensions;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public class AccountSelectionControl : AsyncTransactionControl
    {
        public static MonitoringClientRemoting.ObjectId tableId = MonitoringClientRemoting.ObjectId.AccountGroupEditor;

        /// <summary>
        /// Column indices of the grid. The order must match the columns added to dataColumnModel,
        /// because cells are read by these values. LAST is the column count, and each name also
        /// becomes part of the key used for column visibility.
        /// </summary>
        private enum ColumnType
        {
            Check,
            SubdealerName,
            Name,
            Login,
            RoleName,
            LAST
        }


        /// <summary>
        /// Rows that passed SkipRow on the last build, counted before the search filter. Rows
        /// hidden only by the search still count, and IsAllSelected compares against this number.
        /// </summary>
        private int Count;
        /// <summary>
        /// Logins to check, including logins whose rows are not in the grid at the moment.
        /// </summary>
        private string[] selectionRequest;
        private DataTable accountsTableCache;
        /// <summary>
        /// Check cell that last got focus, used by the space-key handler. It is reset on each
        /// rebuild because the old cell belongs to rows that are replaced.
        /// </summary>
        Cell focused_cell = null;

        #region Designer block
        private System.ComponentModel.IContainer components = null;
        private XPTable.Models.ColumnModel dataColumnModel;
        private XPDataTable.XPDataTable dataTable;
        private XPTable.Models.CheckBoxColumn checkBoxColumn;
        private XPTable.Models.TextColumn nameColumn;
        private XPTable.Models.TextColumn loginColumn;
        private XPTable.Models.TextColumn subdealerColumn;
        private XPTable.Models.TextColumn roleNameColumn;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountSelectionControl));
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer1 = new XPTable.Renderers.DragDropRenderer();
            this.dataColumnModel = new XPTable.Models.ColumnModel();
            this.checkBoxColumn = new XPTable.Models.CheckBoxColumn();
            this.subdealerColumn = new XPTable.Models.TextColumn();
            this.nameColumn = new XPTable.Models.TextColumn();
            this.loginColumn = new XPTable.Models.TextColumn();
            this.roleNameColumn = new XPTable.Models.TextColumn();
            this.dataTable = new XPDataTable.XPDataTable();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
            this.SuspendLayout();
            // 
            // dataColumnModel
            // 
            this.dataColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.checkBoxColumn,
            this.subdealerColumn,
            this.nameColumn,
            this.loginColumn,
            this.roleNameColumn});
            this.dataColumnModel.HeaderHeight = 30;
            // 
            // checkBoxColumn
            // 
            this.checkBoxColumn.IsTextTrimmed = false;
            this.checkBoxColumn.Resizable = false;
            this.checkBoxColumn.Sortable = false;
            resources.ApplyResources(this.checkBoxColumn, "checkBoxColumn");
            // 
            // subdealerColumn
            // 
            this.subdealerColumn.Editable = false;
            this.subdealerColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.subdealerColumn, "subdealerColumn");
            // 
            // nameColumn
            // 
            this.nameColumn.Editable = false;
            this.nameColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.nameColumn, "nameColumn");
            // 
            // loginColumn
            // 
            this.loginColumn.Editable = false;
            this.loginColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.loginColumn, "loginColumn");
            // 
            // roleNameColumn
            // 
            this.roleNameColumn.Editable = false;
            this.roleNameColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.roleNameColumn, "roleNameColumn");
            // 
            // dataTable
            // 
            this.dataTable.AlternatingRowColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(237)))), ((int)(((byte)(245)))));
            this.dataTable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.dataTable.BorderColor = System.Drawing.Color.Black;
            this.dataTable.ColumnModel = this.dataColumnModel;
            this.dataTable.DataMember = null;
            this.dataTable.DataSourceColumnBinder = dataSourceColumnBinder1;
            resources.ApplyResources(this.dataTable, "dataTable");
            dragDropRenderer1.ForeColor = System.Drawing.Color.Red;
            this.dataTable.DragDropRenderer = dragDropRenderer1;
            this.dataTable.EnableHeaderContextMenu = false;
            this.dataTable.EnableToolTips = true;
            this.dataTable.ExtraRowHeight = 4;
            this.dataTable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
            this.dataTable.FullRowSelect = true;
            this.dataTable.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(222)))), ((int)(((byte)(239)))));
            this.dataTable.GridLines = XPTable.Models.GridLines.Both;
            this.dataTable.GridLinesContrainedToData = false;
            this.dataTable.GridLineStyle = XPTable.Models.GridLineStyle.Dotted;
            this.dataTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dataTable.MultiSelect = true;
            this.dataTable.Name = "dataTable";
            this.dataTable.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(183)))), ((int)(((byte)(201)))));
            this.dataTable.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
            this.dataTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.dataTable.TableModel = null;
            this.dataTable.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.dataTable.UnfocusedSelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(210)))), ((int)(((byte)(221)))));
            this.dataTable.UnfocusedSelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(66)))), ((int)(((byte)(121)))));
            this.dataTable.CellGotFocus += new XPTable.Events.CellFocusEventHandler(this.dataTable_CellGotFocus);
            this.dataTable.HeaderClick += new XPTable.Events.HeaderMouseEventHandler(this.dataTable_HeaderClick);
            this.dataTable.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dataTable_KeyPress);
            // 
            // AccountSelectionControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.dataTable);
            this.Name = "AccountSelectionControl";
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        public event EventHandler<AccountSelectionControlEventArgs> SkipRow;
        protected override Control GagParent { get { return dataTable; } }

        public AccountSelectionControl()
        {
            InitializeComponent();
            
            InterfaceSettings.PaintXpTable(this.dataTable);
            ((Table)this.dataTable).HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();

            // Maps each column index to its ColumnType name, e.g. 3 to Login; SetVisibleColumns
            // combines this name with tableId.
            dataTable.ColumnsNameMap = new Dictionary<int, string>();
            for (int i = 0; i < (int)ColumnType.LAST; i++)
                dataTable.ColumnsNameMap.Add(i, ((ColumnType)i).ToString());

            selectionRequest = new string[] { };
        }

        protected override void DoTransaction()
        {
            // Fetches the accounts as a string and parses it into the cache; all grid work is left
            // to CompleteTransaction.
            var tableString = RemoteServiceProvider.Bridge.GetAccountTable(RemoteServiceProvider.ClientId);
            accountsTableCache = tableString.DataTableFromString();
        }

        /// <summary>
        /// The first build uses Sort and later builds use Resort, both on the Login column.
        /// </summary>
        private bool firstTimeSorting = true;
        private string searchFilter = "";


        protected override void CompleteTransaction(bool successFlag)
        {
            base.CompleteTransaction(successFlag);
            focused_cell = null;

            // Rebinding from the cache rebuilds the rows, so rows removed by an earlier filter
            // come back and are filtered again below.
            dataTable.DataTable = accountsTableCache;

            var to_delete = new List<Row>();

            Count = 0;
            foreach (Row row in dataTable.TableModel.Rows)
            {
                bool skip = false;
                var dataRow = (DataRow)row.Tag;
                var cell = row.Cells[(int)ColumnType.SubdealerName];
                // Any failure while looking up the subdealer leaves the cell blank instead of
                // stopping the build.
                try
                {
                    var subdealerRow = Program.MainForm.GetSubdealer((int)dataRow["SubdealerID"]);
                    cell.Text = subdealerRow.row["Name"] as string;
                }
                catch
                {
                    cell.Text = "";
                }

                if (SkipRow != null)
                {
                    // Every handler on the event receives this same args object, and any of them
                    // can set Skip.
                    var args = new AccountSelectionControlEventArgs((DataRow)row.Tag);
                    SkipRow(this, args);
                    if (args.Skip)
                    {
                        skip = true;
                    }
                }


                if (!skip)
                {
                    // Counted before the search check, so Count reflects the rows SkipRow allows,
                    // not the rows shown.
                    Count++;
                }
                

                // A row stays only if some cell contains the filter text, ignoring case; with
                // filter "adm", a row with login "Admin1" stays. The text of the check column is
                // searched too.
                if (searchFilter != "")
                {
                    bool found = false;
                    foreach (Cell c in row.Cells)
                    {
                        if (c.Text.Contains(searchFilter, StringComparison.OrdinalIgnoreCase))
                        {
                            found = true;
                        }
                    }
                    if (!found)
                    {
                        skip = true;
                    }
                }


                if (skip)
                {
                    to_delete.Add(row);
                }



            }
            // Rows are collected first and removed here, because removing them inside the foreach
            // over the same collection would break the enumeration.
            foreach (Row row in to_delete)
            {
                dataTable.TableModel.Rows.Remove(row);
            }




            // Reapplies the remembered logins to the rebuilt rows, checking those present and
            // clearing the rest.
            Selection = selectionRequest;

            if (firstTimeSorting)
            {
                dataTable.Sort((int)ColumnType.Login, SortOrder.Ascending);
                firstTimeSorting = false;
            }
            else
            {
                dataTable.Resort((int)ColumnType.Login, SortOrder.Ascending);
            }
            return;

        }

        public virtual void SetSearchFilter(string value)
        {
            searchFilter = value;
            // While a load runs, only the filter is stored, and that load's CompleteTransaction
            // applies it. Otherwise the current checks are saved first, because the rebuild
            // replaces the rows.
            if (!InProgress)
            {
                selectionRequest = Selection;
                CompleteTransaction(true);
            }
        }

        public string[] Selection
        {
            // Returns null before the grid has a table model. Otherwise it returns the checked
            // logins in grid order, followed by requested logins that have no row, and stores the
            // result back in selectionRequest. Example: request {a, b}, grid rows a unchecked and
            // c checked, b filtered out: the result is {c, b}.
            get
            {
                if (dataTable.TableModel == null)
                {
                    return null;
                }
                var selection = new List<string>();
                var not_present = new List<string>(selectionRequest);

                foreach (Row row in dataTable.TableModel.Rows)
                {
                    var dataRow = (DataRow)row.Tag;
                    not_present.Remove((string)dataRow["Login"]);
                    if (row.Cells[(int)ColumnType.Check].Checked)
                    {
                        selection.Add((string)dataRow["Login"]);
                    }
                }
                selection.AddRange(not_present.ToArray());
                selectionRequest = selection.ToArray();
                return selectionRequest;
            }

            set
            {
                // Stored even when no table exists yet, so the next CompleteTransaction applies
                // it.
                selectionRequest = value;
                if (dataTable.TableModel == null)
                {
                    return;
                }
                // A null value clears every check.
                var request_list = (value == null) ? (new List<string>()) : (new List<string>(value));
                foreach (Row row in dataTable.TableModel.Rows)
                {
                    var dataRow = (DataRow)row.Tag;
                    if (request_list.Contains((string)dataRow["Login"]))
                    {
                        row.Cells[(int)ColumnType.Check].Checked = true;
                    }
                    else
                    {
                        row.Cells[(int)ColumnType.Check].Checked = false;
                    }
                }
            }
        }

        public bool IsAllSelected
        {
            get
            {
                // Selection also returns checked logins whose rows are filtered out, so this stays
                // true while a search hides some rows. Example: 10 allowed rows are all checked
                // and the filter leaves 3; Selection gives 3 + 7 = 10, which equals Count.
                return (accountsTableCache != null) && (Selection.Length == Count);
            }
        }

        /// <summary>
        /// Only rows now in the grid are changed; remembered logins of filtered-out rows are
        /// untouched.
        /// </summary>
        public void SelectAll()
        {
            foreach (Row row in dataTable.TableModel.Rows)
            {
                row.Cells[(int)ColumnType.Check].Checked = true;
            }
        }

        public void DeselectAll()
        {
            foreach (Row row in dataTable.TableModel.Rows)
            {
                row.Cells[(int)ColumnType.Check].Checked = false;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            RunTransaction();
        }

        private void dataTable_HeaderClick(object sender, HeaderMouseEventArgs e)
        {
            if (e.Column != this.dataTable.ColumnModel.Columns[(int)ColumnType.Check])
            {
                return;
            }

            if (dataTable.TableModel == null)
            {
                return;
            }

            if (dataTable.TableModel.Rows.Count == 0)
            {
                return;
            }

            // Clicking the check column header toggles every visible row, taking the new state
            // from the first row: if it is checked, all are cleared, otherwise all are checked.
            if (dataTable.TableModel.Rows[0].Cells[(int)ColumnType.Check].Checked)
            {
                DeselectAll();
            }
            else
            {
                SelectAll();
            }
        }

        private void dataTable_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ')
            {
                if (dataTable.SelectedItems.Length == 0)
                    return;

                // The new state is the inverse of the first selected row's check. It is applied to
                // every selected row except the one whose check cell holds focus.
                var mustBeSelected = !dataTable.SelectedItems[0].Cells[(int)ColumnType.Check].Checked;
                
                foreach (Row row in dataTable.SelectedItems)
                    if (row.Cells[(int)ColumnType.Check] != focused_cell)
                        row.Cells[(int)ColumnType.Check].Checked = mustBeSelected;
            }
        }

        private void dataTable_CellGotFocus(object sender, CellFocusEventArgs e)
        {
            focused_cell = e.Cell;
        }

        public void SetCaptions()
        {
            subdealerColumn.Text = InterfaceSettings.GetText(Caption.Subdealer, true);
        }

        public void SetVisibleColumns()
        {
            for (int i = 0; i < dataTable.ColumnModel.Columns.Count; i++)
            {
                // The key looks like "AccountGroupEditor.Login". A column is hidden only when its
                // key is in the list, otherwise it is shown.
                if (RemoteServiceProvider.InvisibleColumns.Contains(tableId.ToString() + "." + dataTable.ColumnsNameMap[i]))
                    dataTable.ColumnModel.Columns[i].Visible = false;
                   else
                    dataTable.ColumnModel.Columns[i].Visible = true;
            }

            dataTable.FitColumns();
        }
    }

    /// <summary>
    /// Passed to SkipRow handlers. Skip starts false, and a handler sets it to true to drop the row
    /// from the grid and from Count.
    /// </summary>
    public class AccountSelectionControlEventArgs : EventArgs
    {
        public DataRow Row;
        public bool Skip;

        public AccountSelectionControlEventArgs(DataRow row)
        {
            Row = row;
            Skip = false;
        }
    }


}
