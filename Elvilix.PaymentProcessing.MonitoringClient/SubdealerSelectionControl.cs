/*
 * Shows the caller's subdealer hierarchy as an indented, checkable, expandable XPTable list.
 * DoTransaction downloads the subdealers table as a string, parses it into subdealersTableCache
 * and builds a SubdealerNode tree rooted at the client's own subdealer. CompleteTransaction then
 * flattens the opened part of that tree into rows, applying the search filter and the SkipRow
 * event. Checked subdealer IDs are kept in selectionRequest, which is read back before and
 * reapplied after every rebuild, so checks survive expanding, collapsing and filtering. Both the
 * tree build and the row build run under the static updateLock.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using XPTable.Events;
using XPTable.Models;
using XPTable.Renderers;
using XPDataTable;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
  public class SubdealerSelectionControl : AsyncTransactionControl
  {
    private static ObjectId tableId = ObjectId.TERMINALS_SELECT;

    public Dictionary<int, SubdealerNode> subdealerMap = new System.Collections.Generic.Dictionary<int, SubdealerNode>();
    public SubdealerNode subdealerTree = new SubdealerNode();
    /// <summary>
    /// Static, so every instance of this control shares one lock, and downloads and row builds in
    /// any of them do not overlap.
    /// </summary>
    public static object updateLock = new object();

    /// <summary>
    /// Number of rows left visible by the last buildSubdealersTable pass. It is reset at level 0
    /// and compared against Selection in IsAllSelected.
    /// </summary>
    private int count = 0;
    /// <summary>
    /// Set in CompleteTransaction while a search filter is active. In that mode every branch is
    /// expanded, the open/close image is hidden and clicks on it are ignored.
    /// </summary>
    private bool filteredMode;
    private string searchFilter = "";
    private Cell focusedCell = null;
    /// <summary>
    /// IDs to check, kept across rebuilds, which can include IDs that have no visible row. In
    /// three-state mode a negative ID marks an indeterminate box.
    /// </summary>
    private int[] selectionRequest;
    protected System.Data.DataTable subdealersTableCache = null;

    /// <summary>
    /// Both settings are fixed, so _compareSubdealers always sorts children by name in ascending
    /// order.
    /// </summary>
    private static readonly ColumnType _buildSubdealersTableSortColumn = ColumnType.Name;
    private static readonly SortOrder _buildSubdealersTableSortOrder = SortOrder.Ascending;

    public bool ThreeState;

    private System.ComponentModel.IContainer components = null;
    private ColumnModel dataColumnModel;
    private XPDataTable.XPDataTable dataTable;
    private CheckBoxColumn checkBoxColumn;
    private TextColumn blockedColumn;
    private TextColumn numberColumn;
    private TextColumn moneyColumn;
    private TextColumn minMoneyColumn;
    private ImageColumn openColumn;
    private TextColumn rewardColumn;
    private TextColumn subcomColumn;
    private TextColumn amountColumn;
    private TextColumn gateProfileColumn;
    private TextColumn nameColumn;
    private TextColumn terminalsCount;
    private TextColumn accountsCount;

    // ================================================================================

    public SubdealerSelectionControl()
    {
      InitializeComponent();
      Elvilix.PaymentProcessing.MonitoringClient.InterfaceSettings.PaintXpTable(dataTable);
      dataTable.HeaderRenderer = new GradientHeaderRenderer();
      // Maps each column index to its ColumnType name, 0 Check through 4 Blocked.
      // SetVisibleColumns builds its hide keys from these names.
      dataTable.ColumnsNameMap = new System.Collections.Generic.Dictionary<int, string>();
      for (int i = 0; i < (int)ColumnType.LAST; i++)
      {
        dataTable.ColumnsNameMap.Add(i, ((ColumnType)i).ToString());
      }
      SetCaptions();
      // Starts empty rather than null, so Selection returns an empty array instead of null once a
      // table model exists.
      selectionRequest = new int[0];
    }

    // ================================================================================

    protected override Control GagParent
    {
      get
      {
        return dataTable;
      }
    }

    // ================================================================================

    public bool IsAllSelected
    {
      get
      {
        // count covers only visible rows, while Selection also carries remembered IDs that have no
        // row. Reading Selection here also rewrites selectionRequest.
        return (subdealersTableCache != null && Selection.Length == count);
      }
    }

    // ================================================================================

    public int[] Selection
    {
      get
      {
        if (dataTable.TableModel == null)
        {
          return null;
        }

        if (selectionRequest == null)
        {
          return null;
        }

        List<int> result = new System.Collections.Generic.List<int>();
        // Working copy of the stored request. Every ID that has a row is struck out below, so what
        // remains are IDs hidden by collapse, filter or SkipRow.
        List<int> request = new System.Collections.Generic.List<int>(selectionRequest);

        foreach (Row row in dataTable.TableModel.Rows)
        {
          SubdealerNode node = (SubdealerNode)row.Tag;
          // Both signs are removed because an indeterminate entry is stored negated.
          request.Remove(node.subdealerID);
          request.Remove(-node.subdealerID);
          if (ThreeState)
          {
            switch (row.Cells[0].CheckState)
            {
              case CheckState.Checked:
                result.Add(node.subdealerID);
                break;
              case CheckState.Indeterminate:
                result.Add(-node.subdealerID);
                break;
            }
          }
          else
          {
            if (row.Cells[0].Checked)
            {
              result.Add(node.subdealerID);
            }
          }
        }

        // Example: request {5, 7} with rows 5 (checked) and 9 (unchecked) gives result {5} and
        // leftover {7}, so {5, 7} is returned and stored.
        result.AddRange(request.ToArray());
        selectionRequest = result.ToArray();
        return selectionRequest;
      }
      set
      {
        // The same array object is kept, so the Math.Abs loop below also changes the caller's
        // array. With no table model the request is only stored until the next rebuild.
        selectionRequest = value;

        if (dataTable.TableModel == null)
        {
          return;
        }

        List<int> list = (value == null) ? new System.Collections.Generic.List<int>() : new System.Collections.Generic.List<int>(value);

        foreach (Row row in dataTable.TableModel.Rows)
        {
          SubdealerNode node = (SubdealerNode)row.Tag;
          // Reset on each row; only a row whose negated ID is listed gets three-state behaviour
          // back.
          row.Cells[0].ThreeState = false;
          if (list.Contains(node.subdealerID))
          {
            row.Cells[0].Checked = true;
          }
          else if (list.Contains(-node.subdealerID))
          {
            row.Cells[0].ThreeState = ThreeState;
            row.Cells[0].CheckState = CheckState.Indeterminate;
          }
          else
          {
            row.Cells[0].Checked = false;
          }
        }

        // Negative markers are made positive once they have been applied, so afterwards the stored
        // request holds plain IDs.
        for (int i = 0; selectionRequest != null && i < selectionRequest.Length; i++)
        {
          selectionRequest[i] = Math.Abs(selectionRequest[i]);
        }
      }
    }

    // ================================================================================

    public string[] SelectionNames
    {
      get
      {
        List<string> result = new System.Collections.Generic.List<string>();
        // Reads the stored request directly rather than the Selection getter, so it reflects the
        // last stored or applied request, and negative IDs match nothing. Names come out in cache
        // row order.
        List<int> selection = new System.Collections.Generic.List<int>(selectionRequest);

        foreach (DataRow row in subdealersTableCache.Rows)
        {
          if (selection.Contains((int)row["SubdealerID"]))
          {
            string name = row["Name"].ToString();
            // Strips leading four-character indent blocks; for example, four spaces followed by "
            // .  Alpha" becomes "Alpha".
            while (name.StartsWith(" .  ") || name.StartsWith("    "))
              name = name.Remove(0, 4);

            result.Add(name);
          }
        }

        return result.ToArray();
      }
    }

    // ================================================================================

    private static int _compareSubdealers(SubdealerNode x, SubdealerNode y)
    {
      int result = 0;

      switch (_buildSubdealersTableSortColumn)
      {
        case ColumnType.TerminalsCount:
          int xnum = (int)x.row["TerminalsCount"];
          int ynum = (int)y.row["TerminalsCount"];
          result = xnum < ynum ? -1 : (xnum > ynum ? 1 : 0);
          break;

        default:
          string xt = x.row["Name"] as string;
          string yt = y.row["Name"] as string;
          // Only the common prefix length is compared, case-insensitively, so "Ab" and "abc"
          // compare as equal. Because List.Sort is not stable, their relative order is not fixed.
          int minlen = xt.Length < yt.Length ? xt.Length : yt.Length;
          result = string.Compare(xt, 0, yt, 0, minlen, true);
          break;
      }

      if (_buildSubdealersTableSortOrder == SortOrder.Descending)
      {
        result = -result;
      }

      return result;
    }

    // ================================================================================

    protected void buildSubdealersTable(SubdealerNode node, int level)
    {
      // Depth-first flattening of the tree into rows. Level 0 gets no indent, level 1 gets " .  ",
      // and level 2 gets four spaces plus " .  ". Each deeper level adds four more spaces before
      // the marker.
      string spaces = "";
      if (level == 0)
      {
        // Only the top call clears the rows and the visible count; recursive calls append to them.
        dataTable.TableModel.Rows.Clear();
        count = 0;
      }
      else
      {
        for (int i = 1; i < level; i++)
          spaces += "    ";

        spaces += " .  ";
      }

      // Inactive nodes get no row, but their children are still visited below.
      if ((int)node.row["Active"] != 0)
      {
        // Cells follow ColumnType order: check, open, indented name, terminal count, and a blocked
        // cell that is filled in just below.
        Row newRow = dataTable.TableModel.Rows[dataTable.TableModel.Rows.Add(new Row(new string[]{/*<checkbox>*/
                  "",/*<open>*/"",
                  spaces + (node.row["Name"] as string),/*<name>*/
                  node.row["TerminalsCount"].ToString(),/*<count>*/""}))];

        bool hideRow = false;
        // The row is added first and removed later if it must be hidden, so the search can test
        // the finished cell texts.
        if (SkipRow != null)
        {
          TerminalSelectionControlEventArgs e = new TerminalSelectionControlEventArgs(node.row);
          SkipRow(this, e);
          if (e.Skip)
            hideRow = true;
        }

        Cell cell = newRow.Cells[4];
        if (((int)node.row["Flags"] & (int)SubdealerFlags.TerminalControl_SubLocked) != 0)
        {
          cell.Text = Properties.Resources.CellTextYes;
        }
        else
        {
          cell.Text = Properties.Resources.CellTextNo;
        }

        // Matches any cell text case-insensitively, so the indent and the Yes/No text of the
        // blocked cell can also produce a match.
        if (searchFilter != "")
        {
          bool find = false;
          foreach (Cell rowCell in newRow.Cells)
          {
            if (rowCell.Text.Contains(searchFilter, StringComparison.OrdinalIgnoreCase))
            {
              find = true;
            }
          }

          if (find == false)
          {
            hideRow = true;
          }
        }

        if (hideRow)
        {
          dataTable.TableModel.Rows.Remove(newRow);
        }
        else
        {
          count++;
          // The open toggle exists only for nodes with children outside filtered mode. Minus marks
          // an expanded node and plus a collapsed one.
          newRow.Cells[1].Enabled = ((node.children.Count > 0) && !filteredMode);
          newRow.Cells[1].Image = ((node.children.Count > 0) && !filteredMode) ? (node.opened ? global::Elvilix.PaymentProcessing.MonitoringClient.Properties.Resources.minus : global::Elvilix.PaymentProcessing.MonitoringClient.Properties.Resources.plus) : null;
          // Tag links the row back to its node; Selection, SelectionChanged and CellClick all read
          // it.
          newRow.Tag = node;
        }
      }

      if (node.opened || filteredMode)
      {
        // Children are sorted in place, and SetSubCheck later walks node.children in this same
        // order to find the matching rows.
        node.children.Sort(_compareSubdealers);
        foreach (SubdealerNode child in node.children)
        {
          buildSubdealersTable(child, level + 1);
        }
      }
    }

    // ================================================================================

    protected void buildSubdealerTree(SubdealerNode node)
    {
      // Registers the node, then scans the whole cache. A row with the node's ID becomes its row,
      // and rows whose ParentID is the node's ID become opened children, each built recursively
      // with another full pass over the table.
      subdealerMap[node.subdealerID] = node;

      if (subdealersTableCache == null)
      {
        return;
      }

      foreach (DataRow row in subdealersTableCache.Rows)
      {
        // A row whose fields cannot be cast to int is passed over without stopping the scan.
        try
        {
          if ((int)row["SubdealerID"] == node.subdealerID)
          {
            node.row = row;
          }

          if ((int)row["ParentID"] == node.subdealerID)
          {
            SubdealerNode child = new SubdealerNode();
            child.opened = true;
            child.parentID = node.subdealerID;
            child.subdealerID = (int)row["SubdealerID"];
            child.row = row;
            node.children.Add(child);
            buildSubdealerTree(child);
          }
        }
        catch { }
      }
    }

    // ================================================================================

    protected override void CompleteTransaction(bool successFlag)
    {
      base.CompleteTransaction(successFlag);
      // Focus is dropped because the rows are about to be rebuilt.
      focusedCell = null;

      if (successFlag == false)
      {
        return;
      }

      // The gate profile column follows the server-side permission, and columns are refitted only
      // when that permission changes.
      if (gateProfileColumn.Visible != RemoteServiceProvider.AllowSetGateProfiles)
      {
        gateProfileColumn.Visible = RemoteServiceProvider.AllowSetGateProfiles;
        dataTable.FitColumns();
      }

      if (searchFilter != "")
      {
        filteredMode = true;
      }
      else
      {
        filteredMode = false;
      }

      dataTable.DataTable = new System.Data.DataTable();
      if (dataTable.TableModel != null)
      {
        // Rebuilt under the shared lock, so a concurrent DoTransaction cannot replace the tree
        // while it is being walked.
        lock (updateLock)
        {
          buildSubdealersTable(subdealerTree, 0);
          dataTable.FitColumns();
        }
        dataTable.TableModel.Selections.Clear();
        dataTable_SelectionChanged(this, new SelectionEventArgs(dataTable.TableModel, new int[0], new int[0]));
      }
      // The rebuilt rows start unchecked, so the remembered request is applied again.
      Selection = selectionRequest;
    }

    // ================================================================================

    private void dataTable_CellClick(object sender, CellMouseEventArgs e)
    {
      // Only the open column toggles, and only when its cell is enabled, which means the node has
      // children and filtered mode is off.
      if (e.Column == 1 && !filteredMode &&
       e.Cell.Enabled)
      {
        SubdealerNode node = (SubdealerNode)e.Cell.Row.Tag;
        // Checks are read into selectionRequest before the rebuild throws the rows away, then
        // reapplied afterwards.
        selectionRequest = Selection;
        node.opened = !node.opened;

        lock (updateLock)
        {
          buildSubdealersTable(subdealerTree, 0);
        }
        Selection = selectionRequest;
        dataTable_SelectionChanged(this, new SelectionEventArgs(dataTable.TableModel, new int[0], new int[0]));
        // On expand, the newly shown descendants start directly below the clicked row and take
        // that row's check state.
        if (node.opened)
        {
          int currentRow = e.Row + 1;
          SetSubCheck(dataTable.TableModel.Rows, ref currentRow, node, dataTable.TableModel.Rows[e.Row].Cells[0].Checked);
        }
      }
    }

    // ================================================================================

    private void dataTable_CellGotFocus(object sender, CellFocusEventArgs e)
    {
      focusedCell = e.Cell;
    }

    // ================================================================================

    private void dataTable_HeaderClick(object sender, HeaderMouseEventArgs e)
    {
      // Only the checkbox column header acts. It clears all boxes when the first row is checked
      // and otherwise checks them all.
      if (e.Column != dataTable.ColumnModel.Columns[0] || dataTable.TableModel == null)
      {
        return;
      }

      if (dataTable.TableModel.Rows.Count != 0)
      {
        if (dataTable.TableModel.Rows[0].Cells[0].Checked)
        {
          DeselectAll();
        }
        else
        {
          SelectAll();
        }
      }
    }

    // ================================================================================

    private void dataTable_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Space sets every selected row's box to the opposite of the first selected row's state,
      // leaving out the box that holds focus.
      if (e.KeyChar == ' ' && dataTable.SelectedItems.Length != 0)
      {
        bool check = !dataTable.SelectedItems[0].Cells[0].Checked;
        foreach (Row row in dataTable.SelectedItems)
        {
          if (row.Cells[0] != focusedCell)
          {
            row.Cells[0].Checked = check;
          }
        }
      }
    }

    // ================================================================================

    private void dataTable_SelectionChanged(object sender, SelectionEventArgs e)
    {
      bool subdealerSelected = e.TableModel.Table.SelectedItems.Length != 0;
      int subdealerQuantity = e.TableModel.Table.SelectedItems.Length;
      SubdealerNode node = subdealerSelected ? (SubdealerNode)(dataTable.SelectedItems[0].Tag) : null;
      bool parentSelected = subdealerSelected ? node.subdealerID == RemoteServiceProvider.SubdealerId : false;
      bool terminalsFilter = subdealerSelected ? (node.children.Count > 0 ? true : (int)node.row["TerminalsCount"] > 0) : false;
    }

    // ================================================================================

    public void DeselectAll()
    {
      foreach (Row row in dataTable.TableModel.Rows)
      {
        row.Cells[0].Checked = false;
      }
      // Hook for derived classes, called after every box has been set.
      inheritedFunc();
    }

    // ================================================================================

    protected override void DoTransaction()
    {
      lock (updateLock)
      {
        // The table arrives as a string and is parsed with Tools.DataTableFromString.
        string subdealersTableBin = RemoteServiceProvider.Bridge.GetSubdealersTable(RemoteServiceProvider.ClientId);
        subdealersTableCache = Tools.DataTableFromString(subdealersTableBin);
        subdealerMap.Clear();
        subdealerTree.parentID = 0;
        // The root is the client's own subdealer. Its placeholder is a blank NewRow of the cache,
        // which buildSubdealerTree replaces if the table holds a row with that ID.
        subdealerTree.subdealerID = RemoteServiceProvider.SubdealerId;
        subdealerTree.row = subdealersTableCache.NewRow();
        subdealerTree.children.Clear();
        buildSubdealerTree(subdealerTree);
        subdealerTree.opened = true;
      }
    }

    /// <summary>
    /// Empty by default; SelectAll and DeselectAll call it after changing the boxes.
    /// </summary>
    public virtual void inheritedFunc()
    {

    }

    // ================================================================================

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      // Loads data only at run time, and only while no table model exists yet.
      if (dataTable.TableModel == null && !DesignMode)
      {
        RunTransaction();
      }
    }

    // ================================================================================

    public void SelectAll()
    {
      foreach (Row row in dataTable.TableModel.Rows)
      {
        row.Cells[0].Checked = true;
      }
      inheritedFunc();
    }

    // ================================================================================

    public void SetCaptions()
    {
      terminalsCount.Text = InterfaceSettings.GetText(Caption.Terminals, true);
    }

    // ================================================================================

    public virtual void SetSearchFilter(string value)
    {
      searchFilter = value;
      // When idle, the current checks are saved and the rows are rebuilt from the cached tree
      // without a new download. During a transaction only the field changes, and
      // CompleteTransaction reads it when it runs.
      if (InProgress == false)
      {
        selectionRequest = Selection;
        CompleteTransaction(true);
      }
    }

    // ================================================================================

    private void SetSubCheck(RowCollection rows, ref int currentRow, SubdealerNode subnode, bool value)
    {
      // Walks children in the same order as buildSubdealersTable and advances currentRow once per
      // child that has a row, so each value lands on that child's row. It descends only into
      // opened children.
      foreach (SubdealerNode child in subnode.children)
      {
        // True here means the child has a row of its own; an inactive or skipped child has none,
        // so the index is not moved for it.
        bool hideRow = (int)child.row["Active"] != 0;
        if (hideRow && SkipRow != null)
        {
          TerminalSelectionControlEventArgs e = new TerminalSelectionControlEventArgs(child.row);
          SkipRow(this, e);
          if (e.Skip)
            hideRow = false;
        }
        if (hideRow)
          rows[currentRow++].Cells[0].Checked = value;

        if (child.children.Count > 0 && child.opened)
        {
          SetSubCheck(rows, ref currentRow, child, value);
        }
      }
    }

    // ================================================================================

    public void SetVisibleColumns()
    {
      for (int i = 0; i < dataTable.ColumnModel.Columns.Count; i++)
      {
        // The key is tableId, a dot and the column's ColumnType name. Listed keys are hidden and
        // all other columns are shown.
        if (RemoteServiceProvider.InvisibleColumns.Contains((string)(tableId + "." + dataTable.ColumnsNameMap[i])))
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

    // ================================================================================
    public event EventHandler<TerminalSelectionControlEventArgs> SkipRow;

    // ================================================================================

    private enum ColumnType
    {
      /// <summary>
      /// Column indices in row-cell order; LAST is the column count used by the constructor loop.
      /// </summary>
      Check = 0,
      Open,
      Name,
      TerminalsCount,
      Blocked,
      LAST
    }

    protected override void Dispose(bool disposing)
    {
      // Releases the designer components before the base disposal.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    // ================================================================================

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubdealerSelectionControl));
      DataSourceColumnBinder dataSourceColumnBinder = new DataSourceColumnBinder();
      DragDropRenderer dragDropRenderer = new DragDropRenderer();
      dataTable = new XPDataTable.XPDataTable();
      dataColumnModel = new ColumnModel();
      checkBoxColumn = new CheckBoxColumn();
      openColumn = new ImageColumn();
      nameColumn = new TextColumn();
      terminalsCount = new TextColumn();
      blockedColumn = new TextColumn();
      numberColumn = new TextColumn();
      accountsCount = new TextColumn();
      moneyColumn = new TextColumn();
      minMoneyColumn = new TextColumn();
      subcomColumn = new TextColumn();
      gateProfileColumn = new TextColumn();
      amountColumn = new TextColumn();
      rewardColumn = new TextColumn();
      ((System.ComponentModel.ISupportInitialize)dataTable).BeginInit();
      SuspendLayout();
      //
      // DownloadingGag
      //
      resources.ApplyResources(DownloadingGag, "DownloadingGag");
      //
      // dataTable
      //
      resources.ApplyResources(dataTable, "dataTable");
      dataTable.AlternatingRowColor = Color.FromArgb(230, 237, 245);
      dataTable.BackColor = Color.FromArgb(237, 242, 249);
      dataTable.BorderColor = Color.Black;
      dataTable.ColumnModel = dataColumnModel;
      dataTable.DataMember = null;
      dataTable.DataSourceColumnBinder = dataSourceColumnBinder;
      dragDropRenderer.ForeColor = Color.Red;
      dataTable.DragDropRenderer = dragDropRenderer;
      dataTable.EnableHeaderContextMenu = false;
      dataTable.EnableToolTips = true;
      dataTable.ExtraRowHeight = 4;
      dataTable.ForeColor = Color.FromArgb(14, 66, 121);
      dataTable.FullRowSelect = true;
      dataTable.GridColor = Color.FromArgb(210, 222, 239);
      dataTable.GridLines = GridLines.Both;
      dataTable.GridLinesContrainedToData = false;
      dataTable.GridLineStyle = GridLineStyle.Dot;
      dataTable.HeaderFont = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
      dataTable.MultiSelect = true;
      dataTable.Name = "dataTable";
      dataTable.SelectionBackColor = Color.FromArgb(169, 183, 201);
      dataTable.SelectionForeColor = Color.FromArgb(14, 66, 121);
      dataTable.SortedColumnBackColor = Color.Transparent;
      dataTable.TableModel = null;
      dataTable.UnfocusedBorderColor = Color.Black;
      dataTable.UnfocusedSelectionBackColor = Color.FromArgb(201, 210, 221);
      dataTable.UnfocusedSelectionForeColor = Color.FromArgb(14, 66, 121);
      dataTable.CellGotFocus += new CellFocusEventHandler(dataTable_CellGotFocus);
      dataTable.CellClick += new CellMouseEventHandler(dataTable_CellClick);
      dataTable.HeaderClick += new HeaderMouseEventHandler(dataTable_HeaderClick);
      dataTable.SelectionChanged += new SelectionEventHandler(dataTable_SelectionChanged);
      dataTable.KeyPress += new KeyPressEventHandler(dataTable_KeyPress);
      //
      // dataColumnModel
      //
      dataColumnModel.Columns.AddRange(new Column[] {
            checkBoxColumn,
            openColumn,
            nameColumn,
            terminalsCount,
            blockedColumn});
      dataColumnModel.HeaderHeight = 30;
      //
      // checkBoxColumn
      //
      resources.ApplyResources(checkBoxColumn, "checkBoxColumn");
      checkBoxColumn.IsTextTrimmed = false;
      checkBoxColumn.Resizable = false;
      checkBoxColumn.Sortable = false;
      //
      // openColumn
      //
      resources.ApplyResources(openColumn, "openColumn");
      openColumn.DrawText = false;
      openColumn.IsTextTrimmed = false;
      openColumn.Resizable = false;
      openColumn.Selectable = false;
      openColumn.Sortable = false;
      //
      // nameColumn
      //
      resources.ApplyResources(nameColumn, "nameColumn");
      nameColumn.Editable = false;
      nameColumn.IsTextTrimmed = false;
      //
      // terminalsCount
      //
      resources.ApplyResources(terminalsCount, "terminalsCount");
      terminalsCount.Editable = false;
      terminalsCount.IsTextTrimmed = true;
      //
      // blockedColumn
      //
      resources.ApplyResources(blockedColumn, "blockedColumn");
      blockedColumn.Editable = false;
      blockedColumn.IsTextTrimmed = true;
      blockedColumn.Selectable = false;
      //
      // numberColumn
      //
      resources.ApplyResources(numberColumn, "numberColumn");
      numberColumn.Editable = false;
      numberColumn.IsTextTrimmed = false;
      numberColumn.Resizable = false;
      numberColumn.Selectable = false;
      numberColumn.Sortable = false;
      //
      // accountsCount
      //
      resources.ApplyResources(accountsCount, "accountsCount");
      accountsCount.IsTextTrimmed = false;
      //
      // moneyColumn
      //
      resources.ApplyResources(moneyColumn, "moneyColumn");
      moneyColumn.IsTextTrimmed = false;
      //
      // minMoneyColumn
      //
      resources.ApplyResources(minMoneyColumn, "minMoneyColumn");
      minMoneyColumn.IsTextTrimmed = false;
      //
      // subcomColumn
      //
      resources.ApplyResources(subcomColumn, "subcomColumn");
      subcomColumn.IsTextTrimmed = false;
      //
      // gateProfileColumn
      //
      resources.ApplyResources(gateProfileColumn, "gateProfileColumn");
      gateProfileColumn.IsTextTrimmed = false;
      //
      // amountColumn
      //
      resources.ApplyResources(amountColumn, "amountColumn");
      amountColumn.IsTextTrimmed = false;
      //
      // rewardColumn
      //
      resources.ApplyResources(rewardColumn, "rewardColumn");
      rewardColumn.IsTextTrimmed = false;
      //
      // SubdealerSelectionControl
      //
      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Font;
      AutoValidate = AutoValidate.EnablePreventFocusChange;
      BorderStyle = BorderStyle.Fixed3D;
      Controls.Add(dataTable);
      Name = "SubdealerSelectionControl";
      ((System.ComponentModel.ISupportInitialize)dataTable).EndInit();
      ResumeLayout(false);
    }
  }
}
