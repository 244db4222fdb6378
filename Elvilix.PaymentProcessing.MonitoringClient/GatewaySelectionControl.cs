/*
 * Shows the gateways fetched from the remote service as a grid with one checkbox per row, and
 * keeps the checked gateway ids across reloads and searches. DoTransaction parses the fetched
 * table into gatewaysTableCache. CompleteTransaction then rebinds the grid to that cache, removes
 * rows rejected by SkipRow handlers or by the search filter, re-applies selectionRequest and sorts
 * by id. selectionRequest holds the checked ids between rebuilds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Elvilix.ToolsAndExtensions;
using XPTable.Events;
using XPTable.Models;
using XPTable.Renderers;

namespace Elvilix.PaymentProcessing.MonitoringClient {
	/// <summary>
	/// A SkipRow handler sets Skip to true to remove the row from the grid and from Count.
	/// </summary>
	public class GatewaySelectionControlEventArgs : EventArgs {
		public DataRow Row;
		public bool Skip;

		public GatewaySelectionControlEventArgs(DataRow row) {
			this.Row = row;
			this.Skip = false;
		}
	}

	public partial class GatewaySelectionControl : AsyncTransactionControl {
		public event EventHandler<GatewaySelectionControlEventArgs> SkipRow;

		private DataTable gatewaysTableCache;

		#region Init and interface management methods
		/// <summary>
		/// The map ties grid column indexes to the DataTable columns, and the checkbox column has
		/// no entry. selectionRequest starts empty so the Selection getter can copy it before
		/// anything is selected.
		/// </summary>
		public GatewaySelectionControl() {
			this.InitializeComponent();

			InterfaceSettings.PaintXpTable(this.dataTable);
			this.dataTable.HeaderRenderer = new GradientHeaderRenderer();

			// Initialize column names map
			this.dataTable.ColumnsNameMap = new Dictionary<int, string>();
			this.dataTable.ColumnsNameMap[(int) ColumnType.Name] = "Name";
			this.dataTable.ColumnsNameMap[(int) ColumnType.Id] = "GatewayID";

			this.selectionRequest = new int[0];
		}

		protected override Control GagParent {
			get { return this.dataTable; }
		}

		#region Methods of synhronous updating
		/// <summary>
		/// Method requests a fresh data from remote repository for showing it for user.
		/// </summary>
		protected override void DoTransaction() {
			// Fills only the cache; CompleteTransaction binds it to the grid.
			string gatewaysTable = RemoteServiceProvider.Bridge.GetGatewaysTable(RemoteServiceProvider.ClientId);
			this.gatewaysTableCache = Tools.DataTableFromString(gatewaysTable);
		}

		protected override void CompleteTransaction(bool successFlag) {
			base.CompleteTransaction(successFlag);

			// Rebinding replaces the rows, so the old focused cell no longer belongs to the grid.
			this.focused_cell = null;

			this.dataTable.DataTable = this.gatewaysTableCache;

			// Rows are gathered here and removed after the loop, not while the collection is being
			// enumerated. Count includes rows the search filter hides: 5 gateways, with 1 skipped
			// by a handler and 2 matching the filter, show 2 rows and give Count 4.
			List<Row> removing = new List<Row>();
			this.Count = 0;
			foreach(Row row in this.dataTable.TableModel.Rows) {
				bool skip = false;

				if(this.SkipRow != null) {
					GatewaySelectionControlEventArgs args = new GatewaySelectionControlEventArgs((DataRow) row.Tag);
					this.SkipRow(this, args);

					if(args.Skip) {
						skip = true;
					}
				}

				if(!skip) {
					this.Count++;
				}

				// A row stays only if some cell contains the filter text, ignoring case.
				if(this.searchFilter != "") {
					bool found = false;
					foreach(Cell cell in row.Cells) {
						if(cell.Text.Contains(this.searchFilter, StringComparison.OrdinalIgnoreCase)) {
							found = true;
						}
					}

					if(!found) {
						skip = true;
					}
				}

				if(skip) {
					removing.Add(row);
				}
			}

			foreach(Row row in removing) {
				this.dataTable.TableModel.Rows.Remove(row);
			}

			// Re-checks the rows whose ids were remembered before the rebuild.
			this.Selection = this.selectionRequest;

			if(this.firstTimeSorting) {
				this.dataTable.Sort((int) ColumnType.Id, SortOrder.Ascending);
				this.firstTimeSorting = false;
			} else {
				this.dataTable.Resort((int) ColumnType.Id, SortOrder.Ascending);
			}
		}

		private bool firstTimeSorting = true;
		#endregion

		private string searchFilter = "";

		#region Methods for asynchronous update of some computer parameters
		/// <summary>
		/// During a fetch only the filter is stored, and the pending completion applies it.
		/// Otherwise the current checks are saved first and the cached table is filtered again with
		/// no new fetch, which brings back rows an earlier filter hid.
		/// </summary>
		public virtual void SetSearchFilter(string value) {
			this.searchFilter = value;

			if(!this.InProgress) {
				this.selectionRequest = this.Selection;
				CompleteTransaction(true);
			}
		}

		#endregion
		#endregion

		#region Methods for access to control's parameters

		// CompleteTransaction clears the selection, so we have to restore it later
		private int[] selectionRequest;
		/// <summary>
		/// The getter returns the checked visible ids plus remembered ids whose rows aren't shown,
		/// and stores the result. For example, remembered {3, 7} with row 3 unchecked and row 5
		/// checked gives {5, 7}. The setter keeps the ids even without a grid model, so
		/// CompleteTransaction can apply them later.
		/// </summary>
		public int[] Selection {
			get {
				if(this.dataTable.TableModel == null) {
					return null;
				}

				List<int> result = new List<int>();
				List<int> remains = new List<int>(this.selectionRequest);

				foreach(Row row in this.dataTable.TableModel.Rows) {
					DataRow dataRow = (DataRow) row.Tag;

					remains.Remove((int) dataRow["GatewayID"]);

					if(row.Cells[0].Checked) {
						result.Add((int) dataRow["GatewayID"]);
					}
				}
				result.AddRange(remains.ToArray());

				this.selectionRequest = result.ToArray();

				return this.selectionRequest;
			}
			set {
				this.selectionRequest = value ?? new int[0];
				if(this.dataTable.TableModel == null) {
					return;
				}

				List<int> valueAsList = value == null ? new List<int>() : new List<int>(value);

				foreach(Row row in this.dataTable.TableModel.Rows) {
					DataRow dataRow = (DataRow) row.Tag;

					if(valueAsList.Contains((int) dataRow["GatewayID"])) {
						row.Cells[0].Checked = true;
					} else {
						row.Cells[0].Checked = false;
					}
				}
			}
		}

		/// <summary>
		/// Remembered ids of rows hidden by the search count toward the selection, and Count
		/// includes those rows too.
		/// </summary>
		public bool IsAllSelected {
			get {
				return this.gatewaysTableCache != null && this.Selection.Length == this.Count;
			}
		}
		#endregion

		/// <summary>
		/// Names follow the row order of the whole cache and selectionRequest as last stored, which
		/// matches the checkboxes only after Selection has been read.
		/// </summary>
		public string[] SelectionNames {
			get {
				List<string> result = new List<string>();
				List<int> remains = new List<int>(this.selectionRequest);

				foreach(DataRow dataRow in this.gatewaysTableCache.Rows) {
					if(remains.Contains((int) dataRow["GatewayID"])) {
						result.Add(dataRow["Name"].ToString());
					}
				}

				return result.ToArray();
			}
		}

		public void SelectAll() {
			foreach(Row row in this.dataTable.TableModel.Rows) {
				row.Cells[0].Checked = true;
			}
		}

		public void DeselectAll() {
			foreach(Row row in this.dataTable.TableModel.Rows) {
				row.Cells[0].Checked = false;
			}
		}

		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);

			// Skips the remote fetch inside the designer.
			if(!this.DesignMode) {
				this.RunTransaction();
			}
		}

		#region Events handling
		private void dataTable_HeaderClick(object sender, HeaderMouseEventArgs e) {
			// Only the checkbox column header toggles. The first row's state decides whether all
			// rows are cleared or all are checked.
			if(e.Column != this.dataTable.ColumnModel.Columns[0] || this.dataTable.TableModel == null) {
				return;
			}

			if(this.dataTable.TableModel.Rows.Count != 0) {
				if(this.dataTable.TableModel.Rows[0].Cells[0].Checked) {
					this.DeselectAll();
				} else {
					this.SelectAll();
				}
			}
		}

		private void dataTable_KeyPress(object sender, KeyPressEventArgs e) {
			// Space sets every selected row to the opposite of the first selected row's state,
			// leaving out the cell that last got focus.
			if(e.KeyChar == ' ' && this.dataTable.SelectedItems.Length != 0) {
				bool value = !this.dataTable.SelectedItems[0].Cells[0].Checked;

				foreach(Row row in this.dataTable.SelectedItems) {
					if(row.Cells[0] != this.focused_cell) {
						row.Cells[0].Checked = value;
					}
				}
			}
		}

		private Cell focused_cell;

		private void dataTable_CellGotFocus(object sender, CellFocusEventArgs e) {
			this.focused_cell = e.Cell;
		}
		#endregion

		/// <summary>
		/// Method sets captions for controls dependently of current language and culture.
		/// </summary>
		#region Caption setting
		public void SetCaptions() {
			this.idColumn.Text = InterfaceSettings.GetText(Caption.Id, true);
		}
		#endregion
	}
}
