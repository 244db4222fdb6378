/*
 * Shows a checkable table of operators loaded from the remote bridge, and keeps a list of
 * requested operator IDs that survives reloads and filtering. DoTransaction fetches the operator
 * table into operatorsTableCache. CompleteTransaction then rebinds the grid, removes rows
 * according to the SkipRow handlers and the search filter, marks operators found in the attached
 * tree as indeterminate, and reapplies the pending selection. The Selection property merges
 * checked rows with requested IDs that have no visible row, so IDs hidden by the filter are kept.
 * Check changes, header clicks and the space key all act on the column 0 checkboxes, and
 * SelectionChanged reports the merged selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using XPTable.Events;
using XPTable.Models;
using XPTable.Renderers;
using Column = XPTable.Models.Column;
using Row = XPTable.Models.Row;
using XPTableColumnModel = XPTable.Models.ColumnModel;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
	public class OperatorSelectionControl : AsyncTransactionControl
	{
		private int profileId;
		/// <summary>
		/// The order matches the grid columns. LAST is the count used to fill ColumnsNameMap, so
		/// index i names column i.
		/// </summary>
		private enum columnType
		{
			Check, Name, OperatorID, GatewayName, LAST
		}
		
		public delegate void SelectionChangedDelegate(int[] selection);

		private bool firstTimeSorting = true;
		/// <summary>
		/// IDs the caller wants checked, including those with no current row. The Selection getter
		/// rebuilds it, and CompleteTransaction trims it to the IDs that were loaded.
		/// </summary>
		private int[] selectionRequest;
		private string searchFilter = "";

		public bool SelectOnlyOne;
		public SelectionChangedDelegate SelectionChanged;
		public bool AllOperators;
		public bool Resurrect;
		public bool Show999Operator;

		/// <summary>
		/// Number of loaded operators that no SkipRow handler skipped; rows hidden only by the
		/// search filter still count. IsAllSelected compares it with the selection length.
		/// </summary>
		private int count;
		private int subdealerId;
		private DataTable operatorsTableCache;
		private Cell focusedCell;
		public TreeView TreeView;
		/// <summary>
		/// Prefix of the keys looked up in SetVisibleColumns.
		/// </summary>
		private static Elvilix.PaymentProcessing.MonitoringClientRemoting.ObjectId tableId =
			Elvilix.PaymentProcessing.MonitoringClientRemoting.ObjectId.OperatorSelectionControl;

		private IContainer components;
		private XPTableColumnModel dataColumnModel;
		private XPDataTable.XPDataTable dataTable;
		private CheckBoxColumn checkBoxColumn;
		private TextColumn nameColumn;
		private NumberColumn idColumn;
		private TextColumn gatewayColumn;

		public OperatorSelectionControl()
		{
			this.InitializeComponent();

			InterfaceSettings.PaintXpTable(dataTable);

			dataTable.HeaderRenderer = new GradientHeaderRenderer();

			dataTable.ColumnsNameMap = new Dictionary<int, string>();
			for (int i = 0; i < (int)OperatorSelectionControl.columnType.LAST; i++)
			{
				dataTable.ColumnsNameMap.Add(i, ((OperatorSelectionControl.columnType) i).ToString());
			}

			this.selectionRequest = new int[0];
		}

		protected override Control GagParent
		{
			get { return dataTable; }
		}

		public bool IsAllSelected
		{
			get { return operatorsTableCache != null && Selection.Length == count; }
		}

		public int ProfileId
		{
			set { profileId = value; }
		}

		public int[] Selection
		{
			get
			{
				if( dataTable.TableModel == null )
				{
					return null;
				}

				// Rows checked in the grid come first, then requested IDs that match no row. For
				// example, a request of {5, 9} with only row 5 present and unchecked gives {9}.
				// The result also replaces selectionRequest, so every read updates it.
				System.Collections.Generic.List<int> ids = new List<int>();
				System.Collections.Generic.List<int> restRequest = new List<int>( this.selectionRequest );
				foreach( Row row in dataTable.TableModel.Rows )
				{
					DataRow dr = (DataRow) row.Tag;
					restRequest.Remove( (int)dr["OperatorID"] );
					if( row.Cells[0].Checked )
					{
						ids.Add( (int)dr["OperatorID"] );
					}
				}

				ids.AddRange( restRequest.ToArray() );
				this.selectionRequest = ids.ToArray();
				return this.selectionRequest;
			}
			set
			{
				// The request is stored even when no table model exists yet, so
				// CompleteTransaction can apply it after the load; null clears it.
				this.selectionRequest = value ?? new int[0];
				if( dataTable.TableModel == null )
				{
					return;
				}

				System.Collections.Generic.List<int> ids = value == null ? new List<int>() : new List<int>( value );
				foreach( Row row in dataTable.TableModel.Rows )
				{
					DataRow dr = (DataRow) row.Tag;
					if( ids.Contains( (int)dr["OperatorID"] ) )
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

		public string[] SelectionNames
		{
			get
			{
				System.Collections.Generic.List<string> result = new List<string>();
				System.Collections.Generic.List<int> ids = new List<int>( this.selectionRequest );
				foreach( DataRow row in this.operatorsTableCache.Rows )
				{
					if( ids.Contains( (int)row["OperatorID"] ) )
					{
						result.Add( row["Name"].ToString() );
					}
				}
				return result.ToArray();
			}
		}


		public int SubdealerId
		{
			set { subdealerId = value; }
		}

		protected override void CompleteTransaction(bool successFlag)
		{
			base.CompleteTransaction(successFlag);

			focusedCell = null;
			// Rebinding to the cache rebuilds the rows, so filtering and check state below are
			// recomputed from the full data each time.
			dataTable.DataTable = operatorsTableCache;

			System.Collections.Generic.List<int> operatorIds = new List<int>();
			System.Collections.Generic.List<Row> rowList = new List<Row>();
			count = 0;
			foreach( Row row in dataTable.TableModel.Rows )
			{
				DataRow operatorRow = (DataRow) row.Tag;
				bool remove = false;

				if( SkipRow != null )
				{
					OperatorSelectionControlEventArgs e = new OperatorSelectionControlEventArgs( (DataRow)row.Tag );
					SkipRow( this, e );
					if( e.Skip )
					{
						remove = true;
					}
				}

				// Every loaded ID, skipped or not, goes into operatorIds, which later limits
				// selectionRequest to IDs present in the data.
				operatorIds.Add( (int)operatorRow["OperatorID"] );
				if (!remove)
					++count;

				if( searchFilter != "" )
				{
					bool findOperator = false;
					// A filter containing ';' is a list of IDs matched exactly, so "12;40" keeps
					// rows with ID 12 or 40. Otherwise a row stays if any of its cells contains
					// the filter text, ignoring case.
					if (searchFilter.Contains(";"))
					{
						remove = !this.isOperatorIdFound(row);
					}
					else
					{
						foreach( Cell cell in row.Cells )
						{
							if( cell.Text.Contains( searchFilter, StringComparison.OrdinalIgnoreCase ) )
							{
								findOperator = true;
							}
						}

						if( !findOperator )
						{
							remove = true;
						}
					}

				}

				if( remove )
				{
					rowList.Add( row );
				}
			}

			// Rows are collected first and removed afterwards because the Rows collection cannot
			// change while it is being enumerated.
			foreach( Row row in rowList )
			{
				dataTable.TableModel.Rows.Remove( row );
			}

			foreach( Row row in dataTable.TableModel.Rows )
			{
				DataRow operatorRow = (DataRow) row.Tag;
				// Operators already visible in the attached tree get an indeterminate checkbox,
				// which OperatorChecked reports as not checked.
				if( NodeExists( (int) operatorRow["OperatorID"] ) )
				{
					row.Cells[0].CheckState = CheckState.Indeterminate;
				}
			}

			System.Collections.Generic.List<int> resultSelectionRequest = new List<int>();
			foreach( int theId in selectionRequest )
			{
				if( operatorIds.Contains( theId ) )
				{
					resultSelectionRequest.Add( theId );
				}
			}

			selectionRequest = resultSelectionRequest.ToArray();
			// Assigning through the Selection setter checks exactly the rows whose IDs are still
			// requested.
			Selection = selectionRequest;

			// The first load sorts by the name column (index 1); later loads call Resort on the
			// same column.
			if( firstTimeSorting )
			{
				dataTable.Sort( 1, SortOrder.Ascending );
				firstTimeSorting = false;
			}
			else
			{
				dataTable.Resort( 1, SortOrder.Ascending );
			}

			// The control sits in a split container panel, so three Parent steps reach the hosting
			// OperatorSelectionForm to refresh its all-operators captions. In any other host the
			// cast gives null and this step is skipped.
			OperatorSelectionForm parent = Parent.Parent.Parent as OperatorSelectionForm;
			if (parent != null)
			{
				parent.SetAllOperatorsButtonText();
			}
		}

		private void dataTable_CellCheckChanged(object sender, CellCheckBoxEventArgs e)
		{
			// In single-select mode, checking a row unchecks every row whose ID cell (index 2) has
			// different text.
			if( SelectOnlyOne && e.Cell.Checked )
			{
				string operatorColumn = e.Cell.Row.Cells[2].Text;
				foreach( Row row in dataTable.TableModel.Rows )
				{
					if( row.Cells[2].Text != operatorColumn )
					{
						row.Cells[0].Checked = false;
					}
				}
			}

			if( SelectionChanged != null )
			{
				SelectionChanged( Selection );
			}
		}

		private void dataTable_CellGotFocus(object sender, CellFocusEventArgs e)
		{
			this.focusedCell = e.Cell;
		}

		private void dataTable_HeaderClick(object sender, HeaderMouseEventArgs e)
		{
			// Only clicks on the checkbox column header act here. The first row's state decides
			// the action: if it is checked, every row is cleared; otherwise every row is checked.
			if( e.Column != this.dataTable.ColumnModel.Columns[0] || dataTable.TableModel == null )
			{
				return;
			}

			if( dataTable.TableModel.Rows.Count == 0 )
			{
				return;
			}

			if( dataTable.TableModel.Rows[0].Cells[0].Checked )
			{
				this.DeselectAll();
				return;
			}

			this.SelectAll();
		}

		private void dataTable_KeyPress(object sender, KeyPressEventArgs e)
		{
			if( e.KeyChar != ' ' )
			{
				return;
			}
			if( dataTable.SelectedItems.Length == 0 )
			{
				return;
			}

			// Space sets all selected rows to the opposite of the first selected row's state,
			// skipping the row whose checkbox cell has focus.
			bool check = !dataTable.SelectedItems[0].Cells[0].Checked;
			foreach( Row row in dataTable.SelectedItems )
			{
				if( row.Cells[0] == focusedCell )
				{
					continue;
				}
				row.Cells[0].Checked = check;
			}
		}

		public void DeselectAll()
		{
			foreach( Row row in dataTable.TableModel.Rows )
			{
				row.Cells[0].Checked = false;
			}

			InheritedFunc();
		}

		protected override void DoTransaction()
		{
			// With Resurrect set, the menu-aware call is used, which can write AllOperators back
			// by ref; otherwise the plain call gets an empty ID array. Both return a string that
			// Tools.DataTableFromString turns into the cache.
			if (this.Resurrect)
			{
				string returnString = RemoteServiceProvider.Bridge.GetOperatorsTableWithMenuReturn(RemoteServiceProvider.ClientId, profileId, subdealerId, ref this.AllOperators);
				operatorsTableCache = Tools.DataTableFromString(returnString);
			}
			else
			{
				string returnString = RemoteServiceProvider.Bridge.GetOperatorsTable(RemoteServiceProvider.ClientId, profileId, subdealerId, new int[] { });
				operatorsTableCache = Tools.DataTableFromString(returnString);
			}

			if( Show999Operator )
			{
				// The values fill the first two columns of the loaded table in order: ID 999 and a
				// resource caption as the name.
				operatorsTableCache.Rows.Add( 999, Resources.OperatorSelectionControl_Operator );
			}
		}

		/// <summary>
		/// Depth-first search under node for an XML node named operator_id whose visible attribute
		/// is "1" and whose id equals operatorId. It stops visiting children once find is set.
		/// Every node's Tag must be an XmlNode.
		/// </summary>
		private void FindOperator( TreeNode node, int operatorId, out bool find )
		{
			find = false;
			XmlNode xnode = (XmlNode) node.Tag;

			if( xnode.Name == "operator_id" &&
				xnode.Attributes["visible"] != null &&
				xnode.Attributes["visible"].Value == "1" &&
				int.Parse( xnode.Attributes["id"].Value ) == operatorId )
			{
				find = true;
				return;
			}

			foreach( TreeNode subnode in node.Nodes )
			{
				if( find )
				{
					return;
				}

				this.FindOperator( subnode, operatorId, out find );
			}
		}

		public int GetColumnsCount()
		{
			return dataTable.ColumnModel.Columns.Count;
		}

		public string GetColumnText( int col )
		{
			if( dataTable.ColumnModel.Columns[col].Text == null )
			{
				return dataTable.ColumnModel.Columns[col].ToolTipText;
			}
			return dataTable.ColumnModel.Columns[col].Text;
		}

		public string GetVisibleColumnName(int col)
		{
			// Column 0 is the checkbox column and has no name; other indexes map through
			// ColumnsNameMap to the columnType names.
			if (col == 0)
				return null;
			return this.dataTable.ColumnsNameMap[col];
		}

		public string GetVisibleColumnText(int col)
		{
			if (dataTable.ColumnModel.Columns[col].Visible)
				return GetColumnText(col);
			return null;
		}

		/// <summary>
		/// Virtual and empty here; runs after SelectAll and DeselectAll.
		/// </summary>
		public virtual void InheritedFunc() { }

		private bool isOperatorIdFound(Row row)
		{
			bool findOperator = false;
			// The filter is split on ';' and each key is compared with the row's ID cell data
			// rendered as text.
			StringList vcList = new StringList(searchFilter, ";");
			foreach (string operatorId in vcList.Keys)
			{
				if (((int)row.Cells[2].Data).ToString().Equals(operatorId, StringComparison.OrdinalIgnoreCase))
				{
					findOperator = true;
					break;
				}
			}
			return findOperator;
		}

		protected bool NodeExists( int operatorId )
		{
			if( TreeView == null )
			{
				return false;
			}

			foreach( TreeNode node in TreeView.Nodes )
			{
				bool find;
				this.FindOperator( node, operatorId, out find );
				if( find )
				{
					return true;
				}
			}

			return false;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			if( !DesignMode )
			{
				this.RunTransaction();
			}
		}

		public bool OperatorChecked(int id)
		{
			// Returns true for a row with matching ID text that is checked or unchecked, and false
			// when no row matches or the match is indeterminate.
			foreach (Row row in this.dataTable.TableModel.Rows)
			{
				if (row.Cells[2].Text == id.ToString())
				{
					if (row.Cells[0].CheckState != CheckState.Indeterminate)
						return true;
				}
			}
			return false;
		}

		public void SelectAll()
		{
			foreach( Row row in dataTable.TableModel.Rows )
			{
				row.Cells[0].Checked = true;
			}

			InheritedFunc();
		}

		public void SetCaptions()
		{
			this.idColumn.Text = InterfaceSettings.GetText( Caption.Id );
		}

		/// <summary>
		/// Re-filters the cached table without a server call. The current selection is captured
		/// first so that checks on rows about to be hidden are kept. While a load is in progress,
		/// only the filter is stored, for CompleteTransaction to use.
		/// </summary>
		public virtual void SetSearchFilter(string value)
		{
			searchFilter = value;
			if( !InProgress )
			{
				selectionRequest = Selection;
				this.CompleteTransaction( true );
			}
		}

		/// <summary>
		/// A column is hidden when RemoteServiceProvider.InvisibleColumns contains tableId, a dot
		/// and the column's name, such as "OperatorSelectionControl.GatewayName".
		/// </summary>
		public void SetVisibleColumns()
		{
			for (int i = 0; i < dataTable.ColumnModel.Columns.Count; i++)
			{
				if (RemoteServiceProvider.InvisibleColumns.Contains(tableId + "." + dataTable.ColumnsNameMap[i]))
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

		public event EventHandler<OperatorSelectionControlEventArgs> SkipRow;

		protected override void Dispose(bool disposing)
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(OperatorSelectionControl));
			DataSourceColumnBinder dataSourceColumnBinder = new DataSourceColumnBinder();
			DragDropRenderer dragDropRenderer = new DragDropRenderer();
			this.dataColumnModel = new XPTableColumnModel();
			this.checkBoxColumn = new CheckBoxColumn();
			this.nameColumn = new TextColumn();
			this.idColumn = new NumberColumn();
			this.gatewayColumn = new TextColumn();
			this.dataTable = new XPDataTable.XPDataTable();
			((ISupportInitialize)(this.dataTable)).BeginInit();
			this.SuspendLayout();
			// 
			// dataColumnModel
			// 
			this.dataColumnModel.Columns.AddRange(new Column[] {
				this.checkBoxColumn,
				this.nameColumn,
				this.idColumn,
				this.gatewayColumn});
			this.dataColumnModel.HeaderHeight = 30;
			// 
			// checkBoxColumn
			// 
			this.checkBoxColumn.IsTextTrimmed = false;
			this.checkBoxColumn.Resizable = false;
			this.checkBoxColumn.Sortable = false;
			resources.ApplyResources(this.checkBoxColumn, "checkBoxColumn");
			// 
			// nameColumn
			// 
			this.nameColumn.Editable = false;
			this.nameColumn.IsTextTrimmed = false;
			resources.ApplyResources(this.nameColumn, "nameColumn");
			// 
			// idColumn
			// 
			this.idColumn.Editable = false;
			this.idColumn.IsTextTrimmed = false;
			resources.ApplyResources(this.idColumn, "idColumn");
			// 
			// gatewayColumn
			// 
			this.gatewayColumn.Editable = false;
			this.gatewayColumn.IsTextTrimmed = false;
			resources.ApplyResources(this.gatewayColumn, "gatewayColumn");
			// 
			// dataTable
			// 
			this.dataTable.AlternatingRowColor = Color.FromArgb(230, 237, 245);
			this.dataTable.BackColor = Color.FromArgb(237, 242, 249);
			this.dataTable.BorderColor = Color.Black;
			this.dataTable.ColumnModel = this.dataColumnModel;
			this.dataTable.DataMember = null;
			this.dataTable.DataSourceColumnBinder = dataSourceColumnBinder;
			resources.ApplyResources(this.dataTable, "dataTable");
			dragDropRenderer.ForeColor = Color.Red;
			this.dataTable.DragDropRenderer = dragDropRenderer;
			this.dataTable.EnableHeaderContextMenu = false;
			this.dataTable.EnableToolTips = true;
			this.dataTable.ExtraRowHeight = 4;
			this.dataTable.ForeColor = Color.FromArgb(14, 66, 121);
			this.dataTable.FullRowSelect = true;
			this.dataTable.GridColor = Color.FromArgb(210, 222, 239);
			this.dataTable.GridLines = GridLines.Both;
			this.dataTable.GridLinesContrainedToData = false;
			this.dataTable.GridLineStyle = GridLineStyle.Dot;
			this.dataTable.HeaderFont = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
			this.dataTable.MultiSelect = true;
			this.dataTable.Name = "dataTable";
			this.dataTable.SelectionBackColor = Color.FromArgb(169, 183, 201);
			this.dataTable.SelectionForeColor = Color.FromArgb(14, 66, 121);
			this.dataTable.SortedColumnBackColor = Color.Transparent;
			this.dataTable.TableModel = null;
			this.dataTable.UnfocusedBorderColor = Color.Black;
			this.dataTable.UnfocusedSelectionBackColor = Color.FromArgb(201, 210, 221);
			this.dataTable.UnfocusedSelectionForeColor = Color.FromArgb(14, 66, 121);
			this.dataTable.CellGotFocus += new CellFocusEventHandler(this.dataTable_CellGotFocus);
			this.dataTable.CellCheckChanged += new CellCheckBoxEventHandler(this.dataTable_CellCheckChanged);
			this.dataTable.HeaderClick += new HeaderMouseEventHandler(this.dataTable_HeaderClick);
			this.dataTable.KeyPress += new KeyPressEventHandler(this.dataTable_KeyPress);
			// 
			// OperatorSelectionControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoValidate = AutoValidate.EnablePreventFocusChange;
			this.BorderStyle = BorderStyle.Fixed3D;
			this.Controls.Add(this.dataTable);
			this.Name = "OperatorSelectionControl";
			((ISupportInitialize)(this.dataTable)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
