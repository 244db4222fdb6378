/*
 * Shows a checkable table of payment terminals fetched from the remote service and keeps the set
 * of chosen terminal IDs across reloads and search filtering. DoTransaction downloads and parses
 * the terminals table. CompleteTransaction binds it to the grid, fills the derived cells, drops
 * rows that SkipRow handlers or the search filter reject, and then re-applies the pending
 * selection. The field selectionRequest is shared state: the Selection and SubdealerSelection
 * accessors read and rewrite it, so IDs whose rows are currently hidden are kept.
 * SubdealerSelection encodes each subdealer as a positive ID when all of its terminals are chosen
 * and as a negative ID when only some are.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Color = System.Drawing.Color;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using Elvilix.PaymentProcessing.Features;
using System.Xml;
using System.Data;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;
using Image = System.Drawing.Image;
using XPTable.Events;
using XPDataTable;
using XPTable.Models;
using XPTable.Renderers;

namespace Elvilix.PaymentProcessing.MonitoringClient
{    
    public class TerminalSelectionControl : AsyncTransactionControl
    {
        /// <summary>
        /// Static, so every instance of this control shares the same prefix when SetVisibleColumns
        /// builds its column keys.
        /// </summary>
        public static ObjectId TableId;

        /// <summary>
        /// Number of rows that no SkipRow handler rejected in the last CompleteTransaction; it is
        /// counted before the search filter, so IsAllSelected compares against it.
        /// </summary>
        int count = 0;
        /// <summary>
        /// Pending terminal IDs to check. It is never null after construction, and
        /// CompleteTransaction re-applies it to the rebuilt rows.
        /// </summary>
        int[] selectionRequest;

        /// <summary>
        /// Members are cast to cell and column indexes, so their order must match the column order
        /// added to dataColumnModel in InitializeComponent. Last is the count used to fill
        /// ColumnsNameMap.
        /// </summary>
        private enum columnType
        {
            Check,
            SubdealerName,
            Name,
            Address,
            Memo,
            TerminalId,
            EuroId,
            Blocked,
            TerminalType,
            Model,
            Last
        }

        // Form elements:
        private System.ComponentModel.IContainer components;
        private ColumnModel dataColumnModel;
        private XPDataTable.XPDataTable dataTable;
        private CheckBoxColumn checkBoxColumn;
        private TextColumn nameColumn;
        private TextColumn blockedColumn;
        private TextColumn addressColumn;
        private TextColumn memoColumn;
        private TextColumn subdealerColumn;
        private NumberColumn idColumn;
        private TextColumn euroIDColumn;
        private ImageColumn typeColumn;
        private TextColumn modelColumn;
        
        
        // Overrides:
        protected override Control GagParent
        {
            // Supplies the table as the control that the base class uses as the parent for its
            // gag.
            get
            {
                return this.dataTable;
            }
        }

        // Properties:
        public int[] SubdealerSelection
        {
            get
            {
                // Before the first load there are no rows to group, so the result is null rather
                // than empty.
                if (dataTable.TableModel == null)
                    return null;
                
                List<int> selection = new List<int>();
                Dictionary<int,List<int>> subdealerTerminalMap = new Dictionary<int,List<int>>();
                foreach (Row row in dataTable.TableModel.Rows)
                {
                    DataRow dataRow = (DataRow)row.Tag;
                    // Groups the checked terminals, plus selected IDs whose rows are hidden, by
                    // their SubdealerID. Only terminals that still have a row in the table can be
                    // grouped.
                    if ( new List<int>(Selection).Contains((int)dataRow["TerminalID"]) )
                    {
                        if (!subdealerTerminalMap.ContainsKey((int)dataRow["SubdealerID"]))
                            subdealerTerminalMap[(int)dataRow["SubdealerID"]] = new List<int>();
                        subdealerTerminalMap[(int)dataRow["SubdealerID"]].Add((int)dataRow["TerminalID"]);
                    }
                }
                // A subdealer is positive only if every terminal that SubdealerTerminalMap lists
                // for it is present. For example, if subdealer 5 owns terminals 10 and 11, a
                // selection of {10} gives -5 and {10, 11} gives 5. When SubdealerTerminalMap is
                // null, every group counts as complete.
                foreach (int subdealerId in subdealerTerminalMap.Keys)
                {
                    bool all = true;
                    if (SubdealerTerminalMap != null)
                        foreach ( int terminalId in SubdealerTerminalMap[subdealerId] )
                        {
                            if (!subdealerTerminalMap[subdealerId].Contains(terminalId))
                            {
                                all = false;
                                break;
                            }
                        }
                    if (all)
                        selection.Add(subdealerId);
                    else
                        selection.Add(-subdealerId);
                }
                return selection.ToArray();
            }
            set
            {
                if (dataTable.TableModel == null)
                    return;

                // A null value clears all checks.
                List<int> subdealerSelection = value == null ? new List<int>() : new List<int>(value);
                List<int> selection = new List<int>();
                Dictionary<int, List<int>> subdealerTerminalMap = new Dictionary<int, List<int>>();
                foreach (Row row in dataTable.TableModel.Rows)
                {
                    DataRow dataRow = (DataRow)row.Tag;
                    // Collects, per subdealer, the terminals from the previous selectionRequest
                    // that still have rows. This lets a negative (partial) entry restore just
                    // those terminals.
                    if (new List<int>(selectionRequest).Contains((int)dataRow["TerminalID"]))
                    {
                        if (!subdealerTerminalMap.ContainsKey((int)dataRow["SubdealerID"]))
                            subdealerTerminalMap[(int)dataRow["SubdealerID"]] = new List<int>();
                        subdealerTerminalMap[(int)dataRow["SubdealerID"]].Add((int)dataRow["TerminalID"]);
                    }
                }
                foreach (int subdealerId in subdealerSelection)
                {
                    int sign = Math.Abs(subdealerId);
                    // A positive ID expands to all terminals of that subdealer. A negative ID, or
                    // one unknown to SubdealerTerminalMap, restores its earlier partial set. For
                    // example, value {5, -7} with a previous request {20, 30}, where subdealer 7
                    // owns 20 and 21, selects all of 5's terminals plus 20.
                    if (subdealerId > 0 && SubdealerTerminalMap.ContainsKey(subdealerId))
                        selection.AddRange(SubdealerTerminalMap[subdealerId]);
                    else if (subdealerTerminalMap.ContainsKey(sign))
                        selection.AddRange(subdealerTerminalMap[sign]);

                }
                foreach (Row row in dataTable.TableModel.Rows)
                {
                    DataRow dataRow = (DataRow)row.Tag;
                    if (selection.Contains((int)dataRow["TerminalID"]))
                        row.Cells[0].Checked = true;
                    else
                        row.Cells[0].Checked = false;
                }
                // Stored so that a later reload re-checks the same terminals.
                selectionRequest = selection.ToArray();
            }
        }
        public int[] Selection
        {
            get
            {
                if ( dataTable.TableModel == null)
                    return null;

                List<int> newSelection = new List<int>();
                // IDs requested earlier that have no row in the table, such as those hidden by the
                // search filter, stay selected. Removing each visible row's ID leaves only those
                // hidden ones.
                List<int> allResponded = new List<int>(selectionRequest);

                foreach (Row row in dataTable.TableModel.Rows)
                {
                    DataRow dataRow = (DataRow) row.Tag;
                    allResponded.Remove( (int)dataRow["TerminalID"] );
                    if (row.Cells[0].Checked)
                        newSelection.Add( (int)dataRow["TerminalID"] );
                }
                newSelection.AddRange(allResponded.ToArray());
                // Reading Selection also rewrites selectionRequest from the current checkboxes.
                selectionRequest = newSelection.ToArray();
                return selectionRequest;
            }
            set
            {
                // Stored before the null check, so a selection set before the first load is
                // applied when CompleteTransaction runs.
                selectionRequest = value;
                if (dataTable.TableModel == null)
                    return;

                List<int> selection = value == null ? new List<int>() : new List<int>(value);
                foreach (Row row in dataTable.TableModel.Rows)
                {
                    DataRow dataRow = (DataRow)row.Tag;
                    if (selection.Contains((int)dataRow["TerminalID"]))
                        row.Cells[0].Checked = true;
                    else
                        row.Cells[0].Checked = false;

                }
            }
        }

        /// <summary>
        /// The first load uses Sort; later reloads use Resort.
        /// </summary>
        bool firstTimeSorting = true;
        public int MinVersion
        {
            get
            {
                // get min version from selected terminals
                if (dataTable.TableModel == null)
                    return 0;
                // A checked terminal with no Version counts as 0. If nothing is checked the
                // sentinel stays at int.MaxValue and 0 is returned.
                int minVersion = int.MaxValue;
                foreach (Row row in dataTable.TableModel.Rows)
                {
                    if (row.Cells[0].Checked)
                    {
                        DataRow dataRow = (DataRow)row.Tag;
                        minVersion = Math.Min(minVersion, dataRow["Version"] is DBNull ? 0 : (int)dataRow["Version"]);
                    }
                }
                if (minVersion == int.MaxValue)
                    return 0;
                return minVersion;
            }
        }
        public bool IsAllSelected
        {
            get
            {
                // Compares the number of selected IDs with the rows that survived SkipRow, so
                // terminals hidden only by the search filter still count as selected through
                // selectionRequest.
                return terminalsTableCache != null && Selection.Length == count;
            }
        }
        public string[] SelectionNames
        {
            get
            {
                List<string> names = new List<string>();
                // Uses the last stored selectionRequest rather than the live checkboxes. It needs
                // the cache that DoTransaction loaded, and rows that SkipRow hid are included.
                List<int> selection = new List<int>( selectionRequest );
                
                foreach (DataRow row in terminalsTableCache.Rows)
                {
                    if ( selection.Contains((int)row["TerminalID"]) )
                        names.Add( (string)row["Name"].ToString() );
                }
                return names.ToArray();
            }
        }
        
        string searchFilter = "";

        /// <summary>
        /// When true, dataTable_CellCheckChanged clears every other row as soon as a row is
        /// checked.
        /// </summary>
        public bool SelectOnlyOne = false;    // keeps only one terminal checked
        /// <summary>
        /// Passed to GetTerminalsTable in DoTransaction. The constructor also sets it to -1.
        /// </summary>
        protected int SelectSubdealerId = -1;    
        /// <summary>
        /// Rebuilt from all rows on each CompleteTransaction, before any rows are removed, so it
        /// also lists terminals that are skipped or filtered out.
        /// </summary>
        public Dictionary<int, List<int>> SubdealerTerminalMap; // Key: SubdealerID; Value: List of TerminalID
        DataTable terminalsTableCache;

        /// <summary>
        /// Raised once per row in CompleteTransaction. A handler sets Skip to hide the row and
        /// leave it out of count.
        /// </summary>
        public event EventHandler<TerminalSelectionControlEventArgs> SkipRow;

        public TerminalSelectionControl()
        {
            InitializeComponent();
            InterfaceSettings.PaintXpTable(dataTable);
            dataTable.HeaderRenderer = new GradientHeaderRenderer();
            // Maps each column index to its enum name. SetVisibleColumns uses these names to build
            // visibility keys.
            dataTable.ColumnsNameMap = new Dictionary<int, string>();
            for (int i = 0; i < (int)columnType.Last; i++)
                dataTable.ColumnsNameMap.Add(i, ((columnType)i).ToString());
            // The EuroId column is sorted with DoubleComparer instead of the default text order.
            euroIDColumn.Comparer = typeof(DoubleComparer);
            SelectSubdealerId = -1;
            SetCaptions();
            selectionRequest = new int[0];
        }

        // Methods:
        protected override void DoTransaction()
        {
            // Runs as the base class's transaction step and only stores the parsed table. Binding
            // it to the grid is left to CompleteTransaction.
            string tableString = RemoteServiceProvider.Bridge.GetTerminalsTable( RemoteServiceProvider.ClientId, SelectSubdealerId );
            terminalsTableCache = Tools.DataTableFromString(tableString);
        }

        private bool isTerminalIdFound(Cell cell) 
        {
            bool isFound = false;
            // Splits searchFilter into ';'-separated terms through StringList. The cell matches if
            // its text contains any term, ignoring case. For example, "abc;12" matches "xABCx" and
            // "3120".
            StringList s2b = new StringList(searchFilter,";");
            foreach (string searchValue in s2b.Keys)
            {
                if (cell.Text.Contains(searchValue, StringComparison.OrdinalIgnoreCase))
                {
                    isFound = true;
                    break;
                }
            }
            return isFound;
        }            
        
        protected override void CompleteTransaction(bool successFlag)
        {
            base.CompleteTransaction(successFlag);
            // The old rows are about to be replaced, so a remembered focused cell would point at a
            // discarded row.
            focusedCell = null;
            // Assigning the cached DataTable rebuilds TableModel, and each Row.Tag carries its
            // source DataRow. The later steps depend on that tag.
            dataTable.DataTable = terminalsTableCache;
            if (dataTable.TableModel == null)
                return;

            SubdealerTerminalMap = new Dictionary<int, List<int>>();
            // Rows are collected here and removed after the loop, because the Rows collection
            // cannot change while it is being enumerated.
            List<Row> removableRows = new List<Row>();
            count = 0;
            foreach (Row row in dataTable.TableModel.Rows)
            {
                bool skip = false;
                DataRow dataRow = (DataRow)row.Tag;
                Cell subdealerCell = row.Cells[(int)columnType.SubdealerName];
                int flags = dataRow["Flags"] is DBNull ? 0 : (int)dataRow["Flags"];
                if ((flags & (int)TerminalBehaviorFlags.IsDeleted) != 0)
                {
                    row.BackColor = InterfaceSettings.DeletedTerminalColor;
                }
                if (!SubdealerTerminalMap.ContainsKey((int)dataRow["SubdealerID"]))
                    SubdealerTerminalMap[(int)dataRow["SubdealerID"]] = new List<int>();
                SubdealerTerminalMap[(int)dataRow["SubdealerID"]].Add((int)dataRow["TerminalID"]);
                // If the subdealer lookup throws for any reason, the cell is left blank instead of
                // aborting the whole load.
                try
                {
                    subdealerCell.Text = Program.MainForm.GetSubdealer((int)dataRow["SubdealerID"]).row["Name"] as string;
                }
                catch
                {
                    subdealerCell.Text = "";
                }

                Cell blocked = row.Cells[(int)columnType.Blocked];
                blocked.Text = Resources.CellTextNo;
                // A terminal shows as blocked if either its Blocked status bit or its
                // DisableBlockServerFunction flag is set. A null Status is treated as not blocked.
                if (!(dataRow["Status"] is DBNull) && ((int)dataRow["Status"] & (int)TerminalStatus.Blocked) != 0)
                    blocked.Text = Resources.CellTextYes;
                if ((flags & (int)TerminalBehaviorFlags.DisableBlockServerFunction) != 0)
                    blocked.Text = Resources.CellTextYes;

                try
                {
                    Cell typeCell = row.Cells[(int)columnType.TerminalType];
                    int type = (int)dataRow["Type"];
                    // The checks run in order POS, TCO6, TCO5, so a type with several of these
                    // bits takes the first match. If none match, the row gets no image and the
                    // one-monitor text.
                    if ((type & (int)TerminalType.POS) != 0)
                    {
                        typeCell.Image = MainForm.Imagelist.Images[(int)ImageIndex.TypePOS];
                        typeCell.Text = typeCell.ToolTipText = Resources.TerminalsMonitoringTab_POSTerminal;
                    }
                    else if ((type & (int)TerminalType.TCO6) != 0)
                    {
                        typeCell.Image = MainForm.Imagelist.Images[(int)ImageIndex.TypeLightBox];
                        typeCell.Text = typeCell.ToolTipText = Resources.TerminalsMonitoringTab_TCOWithLightBox;
                    }
                    else if ((type & (int)TerminalType.TCO5) != 0)
                    {
                        typeCell.Image = MainForm.Imagelist.Images[(int)ImageIndex.TypeSecondMon];
                        typeCell.Text = typeCell.ToolTipText = Resources.TerminalsMonitoringTab_TCOWithSecondMonitor;
                    }
                    else
                    {
                        typeCell.Image = null;
                        typeCell.Text = typeCell.ToolTipText = Resources.TerminalsMonitoringTab_TCOWithOneMonitor;
                    }
                }
                catch
                {
                }

                if (RemoteServiceProvider.FeatureIsAllowed(Feature.TCO_Model))
                {
                    try
                    {
                        // A missing or non-integer Model stays 0, and no model lookup is made for
                        // it.
                        int model = 0;
                        try
                        {
                            model = (int)dataRow["Model"];
                        }
                        catch
                        {
                        }
                        // Finds the terminal model whose id attribute equals the number. It shows
                        // that model's ShortName and paints the cell with the color named in its
                        // Color element. Any XML error leaves the cell untouched.
                        if ((model != 0) && (InterfaceSettings.XmlTerminalModels != null))
                            foreach (XmlNode item in InterfaceSettings.XmlTerminalModels)
                                if (item.Attributes["id"].Value == model.ToString())
                                {
                                    Cell modelCell = row.Cells[(int)columnType.Model];
                                    modelCell.Text = item["ShortName"].InnerText;
                                    modelCell.BackColor = Color.FromName(item["Color"].InnerText);
                                    break;
                                }
                    }
                    catch
                    {
                    }
                }

                if (RemoteServiceProvider.FeatureIsAllowed(Feature.Euroimpex))
                {
                    try
                    {
                        Cell euroIDCell = row.Cells[(int)columnType.EuroId];
                        euroIDCell.Text = "";
                        // ExtraInfo is parsed as XML, and only a euro_id child of the root element
                        // is shown. A null value or malformed XML leaves the cell empty.
                        string extraInfo = (string)dataRow["ExtraInfo"];
                        if (!string.IsNullOrEmpty(extraInfo))
                        {
                            XmlDocument extraInfoXML = new XmlDocument();
                            extraInfoXML.LoadXml(extraInfo);
                            if (extraInfoXML.DocumentElement["euro_id"] != null)
                            {
                                euroIDCell.Text = extraInfoXML.DocumentElement["euro_id"].InnerText;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                if (SkipRow != null)
                {
                    TerminalSelectionControlEventArgs e = new TerminalSelectionControlEventArgs(dataRow);
                    SkipRow(this, e);
                    if (e.Skip)
                        skip = true;
                }
                
                // Counted before the search test, so a search does not change count.
                if ( !skip)
                    count++;
                // A row survives the search if any of its cells matches any term. An empty filter
                // keeps every row.
                if (searchFilter != "")
                {
                    bool searchFlag = false;
                    foreach (Cell cell in row.Cells)
                    {
                        if (isTerminalIdFound(cell))
                        {
                            searchFlag = true;
                            break;
                        }
                    }
                    if (!searchFlag)
                        skip = true;
                }
                if (skip)
                    removableRows.Add(row);
            }
            foreach (Row row in removableRows)
                dataTable.TableModel.Rows.Remove(row);

            // Re-checks the rebuilt rows from the pending IDs, so the user's choice survives
            // reloads and filter changes.
            Selection = selectionRequest;
            if (firstTimeSorting)
            {
                dataTable.Sort((int)columnType.Name, SortOrder.Ascending);
                firstTimeSorting = false;
            }
            else
            {
                dataTable.Resort((int)columnType.Name, SortOrder.Ascending);
            }
        }

        public virtual void SetSearchFilter(string value)
        {
            // Changes the filter and, when no transaction is running, rebuilds the grid from the
            // cached table without fetching again. During a transaction, the new filter is applied
            // when that transaction completes.
            searchFilter = value;
            if (!InProgress)
            {
                // Saves the current checkboxes into selectionRequest before the rows are rebuilt.
                // Selection returns null before the first load, so the old request is kept in that
                // case.
                selectionRequest = Selection ?? selectionRequest;
                CompleteTransaction(true);
            }
        }
        // Events:
        public virtual void InheritedFunc()
        {
        }
        /// <summary>
        /// Checks only the rows currently shown, then calls InheritedFunc as a hook.
        /// </summary>
        public void SelectAll() 
        {
            // Throws if called before any data is loaded, because TableModel is still null.
            foreach (Row row in this.dataTable.TableModel.Rows)
                row.Cells[0].Checked = true;
            InheritedFunc();
        }
        public void DeselectAll()
        {
            foreach (Row row in this.dataTable.TableModel.Rows)
                row.Cells[0].Checked = false;
            InheritedFunc();
        }
        /// <summary>
        /// Starts the fetch only when nothing is loaded yet and the control is not in the designer.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (this.dataTable.TableModel == null && !this.DesignMode)
                RunTransaction();
        }
        /// <summary>
        /// Clicking the checkbox column header toggles every row, using the first row's state to
        /// decide. If the first row is checked, all rows are cleared; otherwise all are checked.
        /// </summary>
        private void dataTable_HeaderClick(object sender, XPTable.Events.HeaderMouseEventArgs e)
        {
            if (e.Column != this.dataTable.ColumnModel.Columns[0] || this.dataTable.TableModel == null)
                return;
            if (this.dataTable.TableModel.Rows.Count > 0)
                if (this.dataTable.TableModel.Rows[0].Cells[0].Checked)
                    DeselectAll();
                else
                    SelectAll();
        }
        Cell focusedCell;
        /// <summary>
        /// Space sets every selected row to the opposite of the first selected row's check state.
        /// The check cell last recorded by dataTable_CellGotFocus is left out of this loop.
        /// </summary>
        private void dataTable_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ' && dataTable.SelectedItems.Length > 0)
            {
                bool check = !dataTable.SelectedItems[0].Cells[0].Checked;
                foreach (XPTable.Models.Row row in dataTable.SelectedItems)
                    if (row.Cells[0] != focusedCell)
                        row.Cells[0].Checked = check;
            }
        }
        private void dataTable_CellGotFocus(object sender, XPTable.Events.CellFocusEventArgs e)
        {
            this.focusedCell = e.Cell;
        }
        public void SetCaptions()
        {
            subdealerColumn.Text = InterfaceSettings.GetText(Caption.Subdealer, true);
            idColumn.Text = InterfaceSettings.GetText(Caption.Id);
        }
        /// <summary>
        /// Unchecking the other rows raises this event again with Checked false, so it does not
        /// recurse further. Rows are compared by the text of their TerminalId cell.
        /// </summary>
        private void dataTable_CellCheckChanged(object sender, XPTable.Events.CellCheckBoxEventArgs e)
        {
            if (SelectOnlyOne && e.Cell.Checked)
            {
                string terminalId = e.Cell.Row.Cells[(int)columnType.TerminalId].Text;
                foreach (Row row in dataTable.TableModel.Rows)
                    if( row.Cells[(int)columnType.TerminalId].Text != terminalId )
                        row.Cells[0].Checked = false;
            }
        }

        /// <summary>
        /// Hides a column when RemoteServiceProvider.InvisibleColumns contains TableId, a dot and
        /// its enum name; for example, a key ending in ".Memo" hides the memo column. The EuroId
        /// column is also hidden without the Euroimpex feature, and every other column is made
        /// visible before the columns are refitted.
        /// </summary>
        public void SetVisibleColumns()
        {
            for (int i = 0; i < dataTable.ColumnModel.Columns.Count; i++)
            {
                if (RemoteServiceProvider.InvisibleColumns.Contains(TableId + "."
                        + dataTable.ColumnsNameMap[i]))
                {
                    dataTable.ColumnModel.Columns[i].Visible = false;
                }
                else if (!RemoteServiceProvider.FeatureIsAllowed(Feature.Euroimpex)
                    && (i == (int)columnType.EuroId))
                {
                    dataTable.ColumnModel.Columns[i].Visible = false;
                }
                else
                {
                    dataTable.ColumnModel.Columns[i].Visible = true;
                }
            }
            dataTable.FitColumns();
        }

        #region Form Generated Code
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer code. The columns are added in the same order as columnType, and the cells are
        /// indexed by that enum.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TerminalSelectionControl));
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer1 = new XPTable.Renderers.DragDropRenderer();
            this.dataColumnModel = new XPTable.Models.ColumnModel();
            this.checkBoxColumn = new XPTable.Models.CheckBoxColumn();
            this.subdealerColumn = new XPTable.Models.TextColumn();
            this.nameColumn = new XPTable.Models.TextColumn();
            this.addressColumn = new XPTable.Models.TextColumn();
            this.memoColumn = new XPTable.Models.TextColumn();
            this.idColumn = new XPTable.Models.NumberColumn();
            this.euroIDColumn = new XPTable.Models.TextColumn();
            this.blockedColumn = new XPTable.Models.TextColumn();
            this.typeColumn = new XPTable.Models.ImageColumn();
            this.modelColumn = new XPTable.Models.TextColumn();
            this.dataTable = new XPDataTable.XPDataTable();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
            this.SuspendLayout();
            // 
            // DownloadingGag
            // 
            resources.ApplyResources(this.DownloadingGag, "DownloadingGag");
            // 
            // dataColumnModel
            // 
            this.dataColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.checkBoxColumn,
            this.subdealerColumn,
            this.nameColumn,
            this.addressColumn,
            this.memoColumn,
            this.idColumn,
            this.euroIDColumn,
            this.blockedColumn,
            this.typeColumn,
            this.modelColumn});
            this.dataColumnModel.HeaderHeight = 30;
            // 
            // checkBoxColumn
            // 
            resources.ApplyResources(this.checkBoxColumn, "checkBoxColumn");
            this.checkBoxColumn.IsTextTrimmed = false;
            this.checkBoxColumn.Resizable = false;
            this.checkBoxColumn.Sortable = false;
            // 
            // subdealerColumn
            // 
            resources.ApplyResources(this.subdealerColumn, "subdealerColumn");
            this.subdealerColumn.Editable = false;
            this.subdealerColumn.IsTextTrimmed = false;
            // 
            // nameColumn
            // 
            resources.ApplyResources(this.nameColumn, "nameColumn");
            this.nameColumn.Editable = false;
            this.nameColumn.IsTextTrimmed = false;
            // 
            // addressColumn
            // 
            resources.ApplyResources(this.addressColumn, "addressColumn");
            this.addressColumn.Editable = false;
            this.addressColumn.IsTextTrimmed = false;
            // 
            // memoColumn
            // 
            resources.ApplyResources(this.memoColumn, "memoColumn");
            this.memoColumn.Editable = false;
            this.memoColumn.IsTextTrimmed = false;
            // 
            // idColumn
            // 
            resources.ApplyResources(this.idColumn, "idColumn");
            this.idColumn.IsTextTrimmed = false;
            // 
            // euroIDColumn
            // 
            resources.ApplyResources(this.euroIDColumn, "euroIDColumn");
            this.euroIDColumn.Editable = false;
            this.euroIDColumn.IsTextTrimmed = false;
            // 
            // blockedColumn
            // 
            resources.ApplyResources(this.blockedColumn, "blockedColumn");
            this.blockedColumn.Editable = false;
            this.blockedColumn.IsTextTrimmed = true;
            // 
            // typeColumn
            // 
            resources.ApplyResources(this.typeColumn, "typeColumn");
            this.typeColumn.DrawText = false;
            this.typeColumn.IsTextTrimmed = false;
            this.typeColumn.Resizable = false;
            // 
            // modelColumn
            // 
            resources.ApplyResources(this.modelColumn, "modelColumn");
            this.modelColumn.Editable = false;
            this.modelColumn.IsTextTrimmed = false;
            this.modelColumn.Resizable = false;
            // 
            // dataTable
            // 
            resources.ApplyResources(this.dataTable, "dataTable");
            this.dataTable.AlternatingRowColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(237)))), ((int)(((byte)(245)))));
            this.dataTable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.dataTable.BorderColor = System.Drawing.Color.Black;
            this.dataTable.ColumnModel = this.dataColumnModel;
            this.dataTable.DataMember = null;
            this.dataTable.DataSourceColumnBinder = dataSourceColumnBinder1;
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
            this.dataTable.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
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
            this.dataTable.CellCheckChanged += new XPTable.Events.CellCheckBoxEventHandler(this.dataTable_CellCheckChanged);
            this.dataTable.HeaderClick += new XPTable.Events.HeaderMouseEventHandler(this.dataTable_HeaderClick);
            this.dataTable.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dataTable_KeyPress);
            // 
            // TerminalSelectionControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.dataTable);
            this.Name = "TerminalSelectionControl";
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }

    /// <summary>
    /// Carries one terminal's DataRow to SkipRow handlers. Skip starts false, and a handler sets it
    /// to true to drop that row.
    /// </summary>
    public class TerminalSelectionControlEventArgs : EventArgs
    {
        public DataRow Row;
        public bool Skip;

        public TerminalSelectionControlEventArgs(DataRow row)
            : base()
        {
            Row = row;
            Skip = false;
        }
    }
}
