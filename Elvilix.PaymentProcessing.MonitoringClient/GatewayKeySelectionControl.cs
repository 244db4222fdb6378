/*
 * A checkbox list of gateway keys, filled from a table that RemoteServiceProvider.Bridge returns
 * as a string for the current client. DoTransaction only fills a cache. CompleteTransaction binds
 * the cache to the XPTable, drops rows that SkipRow handlers reject or that fail the search
 * filter, reapplies the stored checked key IDs and sorts by key ID. The checked state is kept as
 * KeyID values in selectionRequest, which survives rebuilds and filtering. A key that is checked
 * but hidden by the filter stays selected. SetSearchFilter rebuilds from the cache without a new
 * fetch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using XPTable.Models;
using XPTable.Renderers;
using Elvilix.ToolsAndExtensions;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// Passed once per row to SkipRow handlers; Row is the DataRow behind the table row.
    /// </summary>
    public class GatewayKeySelectionControlEventArgs : EventArgs
    {
        public DataRow Row;
        /// <summary>
        /// Starts false, so a row stays unless some handler sets this to true.
        /// </summary>
        public bool Skip;
        public GatewayKeySelectionControlEventArgs(DataRow row)
        {
            Row = row;
            Skip = false;
        }
    }

	public class GatewayKeySelectionControl : AsyncTransactionControl
	{
        /// <summary>
        /// Raised for every bound row on each rebuild; rows it marks as skipped are removed and not
        /// counted in Count.
        /// </summary>
        public event EventHandler<GatewayKeySelectionControlEventArgs> SkipRow;

        /// <summary>
        /// Chooses a full Sort on the first rebuild and Resort on later ones.
        /// </summary>
        private bool firstTimeSorting = true;

        /// <summary>
        /// Number of rows not skipped by SkipRow handlers, counted before the search filter, so
        /// rows hidden only by the filter still count.
        /// </summary>
        private int Count;
        /// <summary>
        /// KeyID values that should be checked; read back whenever the table is rebuilt, and
        /// refreshed by each read or write of Selection.
        /// </summary>
        private int[] selectionRequest;

        /// <summary>
        /// Last table fetched in DoTransaction, reused by every rebuild until the next fetch.
        /// </summary>
        private DataTable gatewaysTableCache;

        /// <summary>
        /// The check cell focused most recently; the space-bar handler leaves it out.
        /// </summary>
        private Cell focused_cell = null;

        /// <summary>
        /// The order of these values has to match the column order in dataColumnModel, because they
        /// are used as column indices, with Check as column 0.
        /// </summary>
        private enum ColumnType
        {
			Check,
			GateKeyId,
            GateName,
            ProfileId,
			ProfileName,
        }

        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ColumnModel dataColumnModel;
        private XPDataTable.XPDataTable dataTable;
        private CheckBoxColumn checkBoxColumn;
        private TextColumn gatewayNameColumn;
        private NumberColumn gatewayProfileIdColumn;
        private NumberColumn gatewayKeyIdColumn;
		private TextColumn gatewayProfileNameColumn;

        public GatewayKeySelectionControl()
		{
            // Требуется для поддержки конструктора форм Windows
            InitializeComponent();

            InterfaceSettings.PaintXpTable(this.dataTable);
            this.dataTable.HeaderRenderer = new GradientHeaderRenderer();
            // Maps column indices to DataRow field names; the checkbox column has no entry because
            // it has no data field.
            this.dataTable.ColumnsNameMap = new Dictionary<int, string>();
            this.dataTable.ColumnsNameMap[(int)ColumnType.GateKeyId] = "KeyID";
            this.dataTable.ColumnsNameMap[(int)ColumnType.GateName] = "GateName";
            this.dataTable.ColumnsNameMap[(int)ColumnType.ProfileId] = "GateProfileID";
            this.dataTable.ColumnsNameMap[(int)ColumnType.ProfileName] = "GateProfileName";

            // Starts empty so Selection works before any selection is assigned.
            selectionRequest = new int[0];
        }

        /// <summary>
        /// Returns only visible checked rows, so keys that are selected but hidden by the search
        /// filter are not included, unlike Selection.
        /// </summary>
        public List<DataRow> SelectedRows
        {
            get
            {
                List<DataRow> result = new List<DataRow>();
                foreach (Row row in this.dataTable.TableModel.Rows)
                {
                    if (row.Cells[0].Checked)
                    {
                        DataRow tag = (DataRow)row.Tag;
                        result.Add(tag);
                    }
                }
                return result;
            }
        }


        protected override Control GagParent
        { 
            get
            {
                return dataTable;
            }
        }

        protected override void DoTransaction()
        {
            string s =  RemoteServiceProvider.Bridge.GetGatewayKeys(RemoteServiceProvider.ClientId);
            gatewaysTableCache = Tools.DataTableFromString(s);
        }

        /// <summary>
        /// Rebuilds the visible rows from gatewaysTableCache. It runs both after a fetch and from
        /// SetSearchFilter.
        /// </summary>
        protected override void CompleteTransaction(bool successFlag)
        {
            base.CompleteTransaction(successFlag);

            // The rows are about to be rebuilt, so the old focused cell no longer belongs to the
            // table.
            focused_cell = null;

            dataTable.DataTable = gatewaysTableCache;

            List<Row> rows = new List<Row>();
            // Count is reset and recounted on every rebuild, so SkipRow handlers take effect each
            // time.
            Count = 0;
            foreach (Row row in this.dataTable.TableModel.Rows)
            {
                bool removeRow = false;
                if (SkipRow != null)
                {
                    GatewayKeySelectionControlEventArgs e = new GatewayKeySelectionControlEventArgs((DataRow)row.Tag);
                    SkipRow(this, e);
                    if (e.Skip)
                    {
                        removeRow = true;
                    }
                }

                if (!removeRow)
                {
                    Count++;
                }

                // A row survives the filter if any cell's text contains it, ignoring case; an
                // empty filter keeps every row.
                if (searchFilter != "")
                {
                    bool notfound = true;
                    foreach (Cell cell in row.Cells)
                    {
                        if (cell.Text.Contains(searchFilter, StringComparison.OrdinalIgnoreCase))
                        {
                            notfound = false;
                        }
                    }
                    if (notfound)
                    {
                        removeRow = true;
                    }
                }

                if (removeRow)
                {
                    rows.Add(row);
                }
            }
            // Rows are removed after the loop rather than during the enumeration of the same Rows
            // collection.
            foreach (Row row in rows)
            {
                dataTable.TableModel.Rows.Remove(row);
            }

            // Reapplies the stored key IDs to the rebuilt rows, which start unchecked after
            // rebinding.
            Selection = selectionRequest;

            if (firstTimeSorting)
            {
                this.dataTable.Sort(1, SortOrder.Ascending);
                firstTimeSorting = false;
            }
            else
            {
                this.dataTable.Resort(1, SortOrder.Ascending);
            }
        }

        string searchFilter = "";

        /// <summary>
        /// Stores the filter. If no transaction is running, it saves the current checks and
        /// rebuilds from the cache at once; otherwise the new filter is applied when the running
        /// transaction completes.
        /// </summary>
        public virtual void SetSearchFilter(string value)
        {
            searchFilter = value;
            if (!this.InProgress)
            {
                // Reading Selection here saves the current checkbox states into selectionRequest
                // before the rows are rebuilt.
                selectionRequest = this.Selection;
                CompleteTransaction(true);
            }
        }

        /// <summary>
        /// Key IDs of the checked rows, plus keys that were requested earlier but are not shown at
        /// present. It is null while no table model is bound.
        /// </summary>
        public int[] Selection
        {
            get
            {
                if (dataTable.TableModel == null)
                {
                    return null;
                }

                List<int> selection = new List<int>();
                // Starts from the previous request, and every visible key is taken out of it. What
                // is left are the selected keys that are hidden now; for example, a request of
                // {1,2,5} with visible rows 1 and 3, where only 3 is checked, leaves {2,5} and
                // gives {3,2,5}.
                List<int> removedRows = new List<int>(selectionRequest);
                foreach (Row row in this.dataTable.TableModel.Rows)
                {
                    DataRow tag = (DataRow)row.Tag;
                    removedRows.Remove((int)tag["KeyID"]);

                    if (row.Cells[0].Checked)
                    {
                        selection.Add((int)tag["KeyID"]);
                    }
                }


                selection.AddRange(removedRows.ToArray());
                // The getter also stores its result, so the request follows the user's latest
                // checks.
                selectionRequest = selection.ToArray();

                return selectionRequest;
            }
            set
            {
                // A null value is stored as an empty array, so the getter's copy of
                // selectionRequest never fails.
                selectionRequest = value ?? new int[0];
                if (dataTable.TableModel == null)
                {
                    return;
                }

                List<int> selection = value == null ? new List<int>() : new List<int>(value);
                foreach (Row row in this.dataTable.TableModel.Rows)
                {
                    DataRow tag = (DataRow)row.Tag;
                    if (selection.Contains((int)tag["KeyID"]))
                    {
                        row.Cells[0].Checked = true;
                    }
                    else
                    {
                        row.Cells[0].Checked = false;
                    }

                }
            }
        }

        /// <summary>
        /// True only after a fetch, when the number of selected keys, hidden ones included, equals
        /// Count.
        /// </summary>
        public bool IsAllSelected
        {
            get
            {
                return (gatewaysTableCache != null) && (this.Selection.Length == this.Count);
            }
        }

        /// <summary>
        /// Uses selectionRequest as last stored, so checkbox changes since the last read or write
        /// of Selection are not shown. Names come from the whole cache, so hidden selected keys are
        /// included.
        /// </summary>
        public string[] SelectionNames
        {
            get
            {
                List<string> selection = new List<string>(); 
                List<int> removedRows = new List<int>(selectionRequest);
				foreach (DataRow row in gatewaysTableCache.Rows)
				{
                    if (removedRows.Contains((int)row["KeyID"]))
                    {
						selection.Add(row["GateName"].ToString());
                    }
                }
                return selection.ToArray();
            }
        }

        public void SelectAll()
        {
            foreach (Row row in this.dataTable.TableModel.Rows)
            {
                row.Cells[0].Checked = true;
            }
        }

        public void DeselectAll()
        {
            foreach (Row row in this.dataTable.TableModel.Rows)
            {
                row.Cells[0].Checked = false;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Starts the load of gateway keys as soon as the control is loaded.
            RunTransaction();
        }

        /// <summary>
        /// Only a click on the checkbox column header counts. It toggles all rows at once, and the
        /// first row's state decides the direction.
        /// </summary>
        private void dataTable_HeaderClick(object sender, XPTable.Events.HeaderMouseEventArgs e)
        {
            if ((e.Column != this.dataTable.ColumnModel.Columns[0]) || (this.dataTable.TableModel == null))
            {
                return;
            }
            if (this.dataTable.TableModel.Rows.Count != 0)
            {
                // If the first row is checked, every row is cleared; otherwise every row is
                // checked, even if some were checked already.
                if (this.dataTable.TableModel.Rows[0].Cells[0].Checked)
                {
                    this.DeselectAll();
                }
                else
                {
                    this.SelectAll();
                }
            }
        }

        /// <summary>
        /// The space bar gives every selected row the opposite of the first selected row's check
        /// state, so a mixed selection ends up uniform.
        /// </summary>
        private void dataTable_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == ' ') && (this.dataTable.SelectedItems.Length != 0))
            {
                bool check = !this.dataTable.SelectedItems[0].Cells[0].Checked;
                foreach (Row row in this.dataTable.SelectedItems)
                {
                    // The row whose check cell holds focus is skipped.
                    if (row.Cells[0] != focused_cell)
                    {
                        row.Cells[0].Checked = check;
                    }
                }
            }
        }

        private void dataTable_CellGotFocus(object sender, XPTable.Events.CellFocusEventArgs e)
        {
            focused_cell = e.Cell;
        }

        public void SetCaptions()
        {
        }

		#region Код, автоматически созданный конструктором компонентов
		/// <summary> 
		/// Освободить все используемые ресурсы.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Требуемый метод для поддержки конструктора - не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GatewayKeySelectionControl));
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer1 = new XPTable.Renderers.DragDropRenderer();
            this.dataColumnModel = new XPTable.Models.ColumnModel();
            this.checkBoxColumn = new XPTable.Models.CheckBoxColumn();
            this.gatewayKeyIdColumn = new XPTable.Models.NumberColumn();
            this.gatewayNameColumn = new XPTable.Models.TextColumn();
            this.gatewayProfileIdColumn = new XPTable.Models.NumberColumn();
            this.gatewayProfileNameColumn = new XPTable.Models.TextColumn();
            this.dataTable = new XPDataTable.XPDataTable();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
            this.SuspendLayout();
            // 
            // dataColumnModel
            // 
            this.dataColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.checkBoxColumn,
            this.gatewayKeyIdColumn,
            this.gatewayNameColumn,
            this.gatewayProfileIdColumn,
            this.gatewayProfileNameColumn});
            this.dataColumnModel.HeaderHeight = 30;
            // 
            // checkBoxColumn
            // 
            this.checkBoxColumn.IsTextTrimmed = false;
            this.checkBoxColumn.Resizable = false;
            this.checkBoxColumn.Sortable = false;
            resources.ApplyResources(this.checkBoxColumn, "checkBoxColumn");
            // 
            // gatewayKeyIdColumn
            // 
            this.gatewayKeyIdColumn.Editable = false;
            this.gatewayKeyIdColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.gatewayKeyIdColumn, "gatewayKeyIdColumn");
            // 
            // gatewayNameColumn
            // 
            this.gatewayNameColumn.Editable = false;
            this.gatewayNameColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.gatewayNameColumn, "gatewayNameColumn");
            // 
            // gatewayProfileIdColumn
            // 
            this.gatewayProfileIdColumn.Editable = false;
            this.gatewayProfileIdColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.gatewayProfileIdColumn, "gatewayProfileIdColumn");
            // 
            // gatewayProfileNameColumn
            // 
            this.gatewayProfileNameColumn.Editable = false;
            this.gatewayProfileNameColumn.IsTextTrimmed = false;
            resources.ApplyResources(this.gatewayProfileNameColumn, "gatewayProfileNameColumn");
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
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.dataTable);
            this.Name = "GatewayKeySelectionControl";
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
