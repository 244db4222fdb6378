/*
 * Shows the account list, optionally nested under a subdealer tree, and runs the add, edit,
 * delete, block and access-assignment actions for the selected account. UpdateTable and the block
 * and delete handlers set transactionType and call RunTransaction; the DoTransaction override does
 * the remote call that transactionType picks and leaves the fresh account table in tableCache.
 * CompleteTransaction then binds tableCache, rebuilds the tree rows and makes one pass over the
 * rows to number, colour and drop rows by the subdealer, group-tab, first-letter and extended
 * filters. Filter changes, tab switches and tree expand/collapse call CompleteTransaction(true)
 * directly, so they re-filter the cached table without fetching again. The selection is remembered
 * in selectedLogin or selectedSubdealerId and reapplied after every rebuild.
 */
#region Using

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Elvilix.PaymentProcessing.Common;
using Elvilix.PaymentProcessing.Features;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using ComponentFactory.Krypton.Toolkit;
using XPDataTable;
using XPTable.Events;
using XPTable.Models;
using XPTable.Renderers;

#endregion

namespace Elvilix.PaymentProcessing.MonitoringClient
{
	/// <summary>
	///     Tab stop. Shows and manages accounts list.
	/// </summary>
	public partial class AccountsManagementTab : AsyncTransactionControl
	{
		#region Global vars

		/// <summary>
		/// Keys this table in three places: the group tabs loaded by GroupProcessing, the numeric
		/// and named keys in InvisibleColumns, and the extra-info filter fields.
		/// </summary>
		public static ObjectId TableId = ObjectId.Accounts;
		/// <summary>
		/// Static, so every instance shares it; held while the subdealer rows are rebuilt and while
		/// a tree toggle re-runs CompleteTransaction.
		/// </summary>
		public static object UpdateLock = new object();
		/// <summary>
		/// Static lock that lets only one CompleteTransaction body, across all instances, work on
		/// its table at a time.
		/// </summary>
		private static readonly object htmlLock = new object();
		/// <summary>
		/// Sibling order used by compareSubdealers; Descending would negate each comparison result.
		/// </summary>
		private static readonly SortOrder buildSubdealersTableSortOrder = SortOrder.Ascending;

		/// <summary>
		/// Zero means no subdealer restriction. A non-zero value hides accounts of other
		/// subdealers, but only for users with AllowViewAllTerminals. Writes are ignored while
		/// PreventSubdealerIdChanging is true.
		/// </summary>
		public int SubdealerId
		{
			get => subdealerId;
			set
			{
				if (!PreventSubdealerIdChanging)
				{
					subdealerId = value;
				}
			}
		}

		/// <summary>
		/// Hands the base class dataTable as the control for its gag.
		/// </summary>
		protected override Control GagParent => dataTable;


		private readonly SimpleGag accessGag;
		private readonly AccountEditControl accountEditControl;
		private readonly QuestionGag deleteAccountGag;
		private readonly GroupProcessing groupProcessing;
		/// <summary>
		/// Null until SetVisibleColumns or the filter dialog sets it; null or empty means no
		/// extended filtering.
		/// </summary>
		private List<ExtendedFilterNode> extendedFilter;
		/// <summary>
		/// Empty means no letter filter; otherwise rows are kept only when the upper-cased Name
		/// starts with it.
		/// </summary>
		private string filteredLetter = "";
		/// <summary>
		/// Ids of subdealers that lie on the path to a visible account; while any filter is active,
		/// subdealer rows not listed here are removed. It is rebuilt only on a pass where
		/// firstFilter is true, and later passes reuse it.
		/// </summary>
		private List<int> filteredSubdealerList = new List<int>();
		/// <summary>
		/// Set whenever a filter or tab changes, so the next CompleteTransaction rebuilds
		/// filteredSubdealerList; cleared at the end of that pass.
		/// </summary>
		private bool firstFilter;
		public bool PreventSubdealerIdChanging;
		/// <summary>
		/// New active flag sent by UpdateAccount, copied from blockButton.Tag: 0 blocks an active
		/// account, 1 unblocks a blocked one.
		/// </summary>
		private int savingEnabled;
		private int subdealerId;
		protected DataTable SubdealersTableCache;
		/// <summary>
		/// Accounts from the last fetch. It is null before the first load and is also set to null
		/// by BuildSubdealersTable when the tree is not ready, which makes UpdateIfNeeded fetch
		/// again.
		/// </summary>
		private DataTable tableCache;
		/// <summary>
		/// Login of the selected account row, or empty; reapplied by restoreSelection.
		/// </summary>
		private string selectedLogin = "";
		/// <summary>
		/// Id of the selected subdealer row, or -1; when set it takes priority over selectedLogin
		/// in restoreSelection.
		/// </summary>
		private int selectedSubdealerId = -1;

		/// <summary>
		/// Chooses the branch in DoTransaction; every path that calls RunTransaction sets it first.
		/// </summary>
		private transType transactionType;

		#endregion

		#region Init

		public AccountsManagementTab()
		{
			SubdealerId = 0;
			PreventSubdealerIdChanging = false;

			// The designer controls must exist before RefreshColors and the setup below touch
			// them.
			InitializeComponent();
			RefreshColors();

			dataTable.ColumnsNameMap = new Dictionary<int, string>();

			// Maps each column index 0 to 12 to its columnType name, so the enum has to list the
			// designer columns in the same order. These names feed printing and the "TableId.Name"
			// keys in SetVisibleColumns.
			for (var i = 0; i < (int)columnType.Last; i++)
			{
				dataTable.ColumnsNameMap.Add(i, ((columnType)i).ToString());
			}

			// Covers the access panel until an account row is selected; SelectionChanged hides and
			// shows it.
			accessGag = new SimpleGag
			{
				Dock = DockStyle.Fill
			};
			accessHeaderGroup.Panel.Controls.Add(accessGag);
			accessGag.BringToFront();

			// The editor and the delete question are created once but added to bottomMostPanel
			// only when opened, and their handlers remove them again.
			accountEditControl = new AccountEditControl
			{
				Dock = DockStyle.Fill
			};
			accountEditControl.OK += accountEditControl_OK;
			accountEditControl.Cancel += accountEditControl_Cancel;

			deleteAccountGag = new QuestionGag
			{
				Dock = DockStyle.Fill
			};
			deleteAccountGag.YesButtonClick += deleteAccount_Yes;
			deleteAccountGag.NoButtonClick += deleteAccount_No;

			// Builds the group tabs of tabControl for this table's id. The first tab carries no
			// group, and the row filter reads the Group from the selected tab's Tag.
			groupProcessing = new GroupProcessing(tabControl, new[] { TableId });
			groupProcessing.LoadGroups();

			// Renders the last-login column as dates and sorts it with DateComparer instead of by
			// text.
			lastDateTimeColumn.Renderer = new DateTimeCellRenderer();
			lastDateTimeColumn.Comparer = typeof(DateComparer);
		}

		public void RefreshColors()
		{
			// Takes all colours from InterfaceSettings, so calling it again repaints the tab after
			// those settings change.
			fillPanel.BackColor = InterfaceSettings.ColorStatus;

			InterfaceSettings.PaintXpTable(dataTable);
			InterfaceSettings.PaintHeaderGroup(filterHeaderGroup);
			InterfaceSettings.PaintHeaderGroup(accessHeaderGroup);
			InterfaceSettings.PaintHeaderGroup(actionsHeaderGroup);
		}


		/// <summary>
		/// DoTransaction deletes the account in dataTable.SelectedItems[0], so the selection must
		/// still be on that account row when this runs.
		/// </summary>
		private void deleteAccount_Yes(object sender, EventArgs e)
		{
			bottomMostPanel.Controls.Remove(deleteAccountGag);
			transactionType = transType.DeleteSubdealer;
			RunTransaction();
		}


		private void deleteAccount_No(object sender, EventArgs e)
		{
			bottomMostPanel.Controls.Remove(deleteAccountGag);
		}


		/// <summary>
		/// Refetches the table so the list shows what the editor saved.
		/// </summary>
		private void accountEditControl_OK(object sender, EventArgs e)
		{
			bottomMostPanel.Controls.Remove(accountEditControl);
			UpdateTable();
		}


		private void accountEditControl_Cancel(object sender, EventArgs e)
		{
			bottomMostPanel.Controls.Remove(accountEditControl);
		}


		public void UpdateTable()
		{
			transactionType = transType.UpdateTable;
			RunTransaction();
		}

		/// <summary>
		/// Fetches only when nothing is cached yet or a subdealer restriction is active, and resets
		/// that restriction to 0. If PreventSubdealerIdChanging blocks the reset, it still fetches.
		/// Returns this so calls can be chained.
		/// </summary>
		public AccountsManagementTab UpdateIfNeeded()
		{
			if (tableCache == null || SubdealerId != 0)
			{
				SubdealerId = 0;
				UpdateTable();
			}
			return this;
		}

		#endregion

		#region Async

		protected override void DoTransaction()
		{
			// Starts from an empty table, so a branch that never assigns tableCache leaves it
			// empty rather than holding the old data.
			tableCache = new DataTable();

			switch (transactionType)
			{
				case transType.UpdateTable:
					tableCache = RemoteServiceProvider.Bridge.GetAccountTable(RemoteServiceProvider.ClientId)
						.DataTableFromString();
					break;

				case transType.UpdateAccount:
					{
						// The update and delete branches cast the first selected row's Tag to
						// DataRow, so an account row, not a subdealer row, must be selected; the
						// buttons are enabled only in that case.
						DataRow action = (DataRow)dataTable.SelectedItems[0].Tag;

						// Sends the row's current name, login, password and credit limit back, so
						// only the active flag taken from savingEnabled changes.
						RemoteServiceProvider.Bridge.UpdateAccount(RemoteServiceProvider.ClientId,
							(int)action["SubdealerID"],
							action["Name"].ToString(),
							action["Login"].ToString(),
							action["Login"].ToString(),
							action["Password"].ToString(),
							-1,
							null,
							savingEnabled,
							null,
							(double)action["MaxCredit"]);
						// Each branch ends by reloading the whole table so CompleteTransaction
						// shows the server's state.
						tableCache = RemoteServiceProvider.Bridge.GetAccountTable(RemoteServiceProvider.ClientId)
							.DataTableFromString();
					}
					break;

				case transType.DeleteSubdealer:
					{
						DataRow action = (DataRow)dataTable.SelectedItems[0].Tag;
						RemoteServiceProvider.Bridge.DeleteAccount(RemoteServiceProvider.ClientId, (int)action["SubdealerID"],
							action["Login"].ToString());
						tableCache = RemoteServiceProvider.Bridge.GetAccountTable(RemoteServiceProvider.ClientId)
							.DataTableFromString();
					}
					break;
			}
		}

		protected override void CompleteTransaction(bool successFlag)
		{
			// On failure the base handles it and the old rows stay on screen.
			base.CompleteTransaction(successFlag);

			if (!successFlag)
			{
				return;
			}

			lock (htmlLock)
			{
				// Edit, delete and block are switched off because the selection is cleared below;
				// only SelectionChanged turns them on again.
				addAccountButton.Enabled = RemoteServiceProvider.AllowManageAccounts;
				editAccountButton.Enabled = false;
				deleteAccountButton.Enabled = false;
				blockButton.Enabled = false;
				accessHeaderGroup.Visible = RemoteServiceProvider.AllowManageAccounts;

				// If binding the table yields no TableModel, there are no rows to build or filter.
				dataTable.DataTable = tableCache;
				// Swaps LightCyan's channels: LightCyan is (224, 255, 255) and passing G, R, R
				// gives (255, 224, 224), the colour of rows with no special Sign.
				Color oddRowColor = Color.FromArgb(Color.LightCyan.G, Color.LightCyan.R, Color.LightCyan.R);
				if (dataTable.TableModel == null)
				{
					return;
				}
				// With the Subdealers feature, the bound rows are replaced by tree rows built from
				// the main form's subdealer tree, under UpdateLock.
				if (RemoteServiceProvider.FeatureIsAllowed(Feature.Subdealers))
				{
					lock (UpdateLock)
					{
						BuildSubdealersTable(Program.MainForm.SubdealerTree, 0);
						dataTable.FitColumns();
					}
				}
				dataTable.TableModel.Selections.Clear();
				accessGag.Show();
				List<Row> rowsToRemove = new List<Row>();
				Dictionary<int, Row> notFilteredSubdealers = new Dictionary<int, Row>();
				if (firstFilter)
				{
					filteredSubdealerList = new List<int>();
				}
				var i = 0;
				var someChecked = false;
				// A row whose Tag is not a DataRow is a subdealer tree row. It is recorded by id
				// for the visibility check after the loop and skips all account filters.
				foreach (Row row in dataTable.TableModel.Rows)
				{
					DataRow dataRow = row.Tag as DataRow;
					if (dataRow == null)
					{
						SubdealerNode sub = row.Tag as SubdealerNode;
						notFilteredSubdealers.Add(sub.subdealerID, row);
						row.BackColor = InterfaceSettings.TableBackColor;
						continue;
					}
					// Rows with a null SubdealerID or a different one are dropped. A row can be
					// added to rowsToRemove by several filters on the same pass.
					if (RemoteServiceProvider.AllowViewAllTerminals && SubdealerId != 0)
					{
						if (dataRow["SubdealerID"] is DBNull)
						{
							rowsToRemove.Add(row);
						}
						else if ((int)dataRow["SubdealerID"] != SubdealerId)
						{
							rowsToRemove.Add(row);
						}
					}
					// A Tag on the selected tab means a group tab: the row stays only if its Login
					// is one of the group's ids. someChecked records that some filter is active.
					if (tabControl.SelectedTab.Tag != null)
					{
						someChecked = true;
						var found = false;
						var ids = ((Group)tabControl.SelectedTab.Tag).ids;
						foreach (var id in ids)
						{
							if (dataRow["Login"].ToString() != id)
							{
								continue;
							}
							found = true;
							break;
						}
						if (!found)
						{
							rowsToRemove.Add(row);
						}
					}
					if (filteredLetter != "")
					{
						someChecked = true;
						if (!dataRow["Name"].ToString().ToUpper().StartsWith(filteredLetter))
						{
							rowsToRemove.Add(row);
						}
					}
					// Without the Subdealers feature, column 2 gets the subdealer's name from the
					// main form. Any failure, or an inactive subdealer, blanks the cell and drops
					// the row.
					if (!RemoteServiceProvider.FeatureIsAllowed(Feature.Subdealers))
					{
						Cell subdealerCell = row.Cells[2];
						try
						{
							SubdealerNode subdealer = Program.MainForm.GetSubdealer((int)dataRow["SubdealerID"]);
							if ((int)subdealer.row["Active"] == 0)
							{
								throw new Exception("Subdealer disabled");
							}
							subdealerCell.Text = subdealer.row["Name"] as string;
						}
						catch
						{
							subdealerCell.Text = "";
							rowsToRemove.Add(row);
							continue;
						}
						try
						{
							subdealerCell.Text = Program.MainForm.GetSubdealer((int)dataRow["SubdealerID"]).row["Name"] as string;
						}
						catch
						{
							subdealerCell.Text = "";
						}
					}
					// A zero terminal count shows the "all" text for the admin login or the
					// View_all_terminals bit, otherwise the "all local" text; a null Permissions
					// counts as 0.
					Cell terminalCountCell = row.Cells[8];
					var terminalCount = (int)dataRow["TerminalCount"];
					if (terminalCount > 0)
					{
						terminalCountCell.Text = terminalCount.ToString(CultureInfo.CurrentCulture);
					}
					else if (dataRow["Login"].ToString() == "admin" || ((dataRow["Permissions"] is DBNull ? 0L : (long)dataRow["Permissions"]) & (long)AccessLevel.View_all_terminals) != 0)
					{
						terminalCountCell.Text = Resources.AccountsManagementTab_AllCells;
					}
					else
					{
						terminalCountCell.Text = Resources.AccountsManagementTab_AllLocalCells;
					}
					Cell operatorCountCell = row.Cells[9];
					var operatorCount = (int)dataRow["OperatorCount"];
					// For operators and subdealers, zero means no limit, so it shows the "all"
					// text instead of 0.
					operatorCountCell.Text = operatorCount > 0 ? operatorCount.ToString(CultureInfo.CurrentCulture) : Resources.AccountsManagementTab_AllCells;
					Cell subdealerCountCell = row.Cells[10];
					var subdealerCount = (int)dataRow["SubdealerCount"];
					subdealerCountCell.Text = subdealerCount > 0 ? subdealerCount.ToString(CultureInfo.CurrentCulture) : Resources.AccountsManagementTab_AllCells;
					var sign = (int)dataRow["Sign"];
					var active = (int)dataRow["Active"] != 0;
					Cell loginCell = row.Cells[4];
					Cell blockedCell = row.Cells[5];
					// A blocked account (Active = 0) gets a red login cell with a tooltip and
					// "yes" in the blocked column.
					if (!active)
					{
						loginCell.BackColor = Color.Red;
						loginCell.ToolTipText = Resources.AccountsManagementTab_LoginCell;
						blockedCell.Text = Resources.CellTextYes;
					}
					else
					{
						loginCell.ToolTipText = "";
						blockedCell.Text = Resources.CellTextNo;
					}
					// The row colour shows the Sign state: in progress, committed with errors,
					// automatic, or the default colour.
					if (sign == (int)DbCommonFields.Sign.WorkInProgress)
					{
						row.BackColor = Color.LightBlue;
					}
					else if (sign == (int)DbCommonFields.Sign.Committed_with_errors)
					{
						row.BackColor = Color.Gold;
					}
					else if (sign == (int)DbCommonFields.Sign.Automatic)
					{
						row.BackColor = Color.LightCyan;
					}
					else
					{
						row.BackColor = oddRowColor;
					}
					// The row is dropped as soon as one node of the extended filter hides it;
					// later nodes are not checked.
					if (extendedFilter != null && extendedFilter.Count != 0)
					{
						someChecked = true;

						foreach (ExtendedFilterNode node in extendedFilter)
						{
							if (ExtendedFilterControl.HideRow(row, dataRow, node))
							{
								rowsToRemove.Add(row);
								break;
							}
						}
					}
					// Dropped rows get no number and add no subdealers to the visible list.
					if (rowsToRemove.Contains(row))
					{
						continue;
					}
					// On the first pass after a filter change, the account's subdealer and its
					// parents are recorded, so the tree path to every visible account stays shown.
					if (someChecked && firstFilter && !(dataRow["SubdealerID"] is DBNull))
					{
						filteredSubdealerList.AddRange(Program.MainForm.GetParentSubdealers((int)dataRow["SubdealerID"]));
					}
					// Numbers only the rows that stay, e.g. rows A (dropped), B, C become B = 1, C
					// = 2.
					i++;
					row.Cells[0].Text = i.ToString(CultureInfo.CurrentCulture);
				}
				// With a filter active, subdealer rows with no visible account below them are
				// dropped. With no filter every subdealer row stays.
				if (someChecked)
				{
					foreach (int key in notFilteredSubdealers.Keys)
					{
						if (!filteredSubdealerList.Contains(key))
						{
							rowsToRemove.Add(notFilteredSubdealers[key]);
						}
					}
				}
				dataTable.TableModel.Rows.RemoveRange(rowsToRemove.ToArray());
				firstFilter = false;
				// Reselects the row the user had before the rebuild cleared the selections.
				restoreSelection();
			}
		}

		/// <summary>
		/// Compares names only over their common length, ignoring case in the current culture, so
		/// "Alpha" and "Alphabet" compare equal. A null node or name makes the result -1.
		/// </summary>
		private static int compareSubdealers(SubdealerNode x, SubdealerNode y)
		{
			if (x == null || y == null)
			{
				return -1;
			}

			var xName = x.row["Name"] as string;

			var yName = y.row["Name"] as string;

			if (xName == null || yName == null)
			{
				return -1;
			}

			var minLen = xName.Length < yName.Length ? xName.Length : yName.Length;

			var result = string.Compare(xName.Substring(0, minLen), yName.Substring(0, minLen), StringComparison.CurrentCultureIgnoreCase);

			if (buildSubdealersTableSortOrder == SortOrder.Descending)
			{
				result = -result;
			}

			return result;
		}

		/// <summary>
		/// Adds rows depth-first: a subdealer row, then its own accounts when it is opened, then
		/// its children sorted by name. Level 0 clears the table first. Any exception ends the
		/// build quietly, keeping the rows added so far.
		/// </summary>
		public void BuildSubdealersTable(SubdealerNode node, int level)
		{
			try
			{
				// A tree that is not ready empties tableCache, so UpdateIfNeeded fetches again
				// later.
				if (!node.ready)
				{
					tableCache = null;
					return;
				}
				string padd = "";
				// Indent for level n is 4 × (n − 1) spaces plus " .  ": level 1 gets " .  ", level
				// 3 gets eight spaces then " .  ".
				if (level == 0)
				{
					dataTable.TableModel.Rows.Clear();
				}
				else
				{
					for (var i = 1; i < level; i++)
					{
						padd += "    ";
					}
					padd += " .  ";
				}
				// An inactive subdealer is left out together with its whole subtree.
				if ((int)node.row["Active"] == 0)
				{
					return;
				}
				// Column 1 holds the plus/minus toggle image and is enabled only when the node has
				// children; the Tag marks the row as a subdealer row for the other handlers.
				Row temp = dataTable.TableModel.Rows[dataTable.TableModel.Rows.Add(new Row(new[] { "", "", padd + (node.row["Name"] as string), "", "", "", "", "", "" }))];
				temp.Cells[1].Enabled = node.children.Count > 0;
				temp.Cells[1].Image = node.children.Count > 0 ? (node.opened ? Resources.minus : Resources.plus) : (null);
				temp.Tag = node;
				if (!node.opened)
				{
					return;
				}
				// Accounts keep tableCache order under their subdealer. The count columns filled
				// here by the "as string" casts are rewritten from the integer values in
				// CompleteTransaction.
				foreach (DataRow row in tableCache.Rows)
				{
					if (!(row["SubdealerId"] is DBNull) && node.subdealerID == (int)row["SubdealerId"])
					{
						Row accountRow = dataTable.TableModel.Rows[
							dataTable.TableModel.Rows.Add(new Row(new[] { "", "", padd + node, row["Name"] as string, row["Login"] as string, "",
							row["RoleName"] as string, Tools.FtoS((double)row["MaxCredit"]), row["TerminalCount"] as string,
							row["OperatorCount"] as string, row["SubdealerCount"] as string, row["LastIp"] as string, ""
						}))];
						if (!(row["LastDateTime"] is DBNull))
						{
							accountRow.Cells[12].Data = (DateTime)row["LastDateTime"];
						}
						// Account rows cannot toggle, since CellClick acts only on enabled cells
						// in column 1.
						accountRow.Cells[1].Enabled = false;
						accountRow.Tag = row;
					}
				}
				node.children.Sort(compareSubdealers);
				foreach (SubdealerNode child in node.children)
				{
					BuildSubdealersTable(child, level + 1);
				}
			}
			catch { }
		}

		/// <summary>
		/// Renumbers every row 1..n in the new sort order, because the numbers set by
		/// CompleteTransaction follow the old order.
		/// </summary>
		private void dataTable_EndSort(object sender, ColumnEventArgs e)
		{
			var i = 0;
			foreach (Row r in dataTable.TableModel.Rows)
			{
				r.Cells[0].Text = (++i).ToString();
			}
		}
		/// <summary>
		/// Only the enabled toggle cell of a subdealer row acts. It flips opened and rebuilds from
		/// the cached table without a remote call; the nested UpdateLock is legal because C# locks
		/// can be re-entered on the same thread.
		/// </summary>
		private void dataTable_CellClick(object sender, CellMouseEventArgs e)
		{
			if (e.Column != 1 || !e.Cell.Enabled)
			{
				return;
			}
			SubdealerNode nodeData = e.Cell.Row.Tag as SubdealerNode;
			if (nodeData == null)
			{
				return;
			}
			nodeData.opened = !nodeData.opened;
			lock (UpdateLock)
			{
				transactionType = transType.UpdateTable;
				CompleteTransaction(true);
			}
			// Refreshes the buttons for the selection restored by the rebuild; the handler reads
			// dataTable.SelectedItems, not these empty arguments.
			dataTable_SelectionChanged(this, new SelectionEventArgs(dataTable.TableModel, new int[] { }, new int[] { }));
		}


		/// <summary>
		/// Sets the action and access controls from the first selected row: nothing selected, a
		/// subdealer row, or an account row.
		/// </summary>
		private void dataTable_SelectionChanged(object sender, SelectionEventArgs e)
		{
			if (dataTable.SelectedItems.Length == 0)
			{
				accessHeaderGroup.Enabled = true;
				editAccountButton.Enabled = false;
				deleteAccountButton.Enabled = false;
				blockButton.Enabled = false;

				accessGag.Show();

				return;
			}

			DataRow dataRow = dataTable.SelectedItems[0].Tag as DataRow;
			selectedSubdealerId = -1;
			selectedLogin = "";
			if (dataRow == null)
			{
				SubdealerNode sub = dataTable.SelectedItems[0].Tag as SubdealerNode;
				if (sub != null)
				{
					selectedSubdealerId = sub.subdealerID;
				}
				editAccountButton.Enabled = false;
				deleteAccountButton.Enabled = false;
				blockButton.Enabled = false;
				accessHeaderGroup.Enabled = false;
			}
			else
			{
				// The admin login can never be edited, deleted or blocked from here.
				if ((string)dataRow["Login"] == "admin")
				{
					editAccountButton.Enabled = false;
					deleteAccountButton.Enabled = false;
					blockButton.Enabled = false;
				}
				else
				{
					editAccountButton.Enabled = RemoteServiceProvider.AllowManageAccounts;
					deleteAccountButton.Enabled = RemoteServiceProvider.AllowManageAccounts;
					blockButton.Enabled = true;
					// blockButton.Tag tells blockButton_Click what to send: 0 blocks an active
					// account, 1 unblocks a blocked one.
					if ((int)dataRow["Active"] != 0)
					{
						blockButton.Tag = 0;
						blockButton.Text = Resources.AccountsManagementTab_BlockBtn_Lock;
					}
					else
					{
						blockButton.Tag = 1;
						blockButton.Text = Resources.AccountsManagementTab_BlockBtn_Unlock;
					}
				}
				selectedLogin = (string)dataRow["Login"];
				// Terminal and operator access need both AllowManageAccounts and the
				// Control_terminals_access bit; subdealer access needs only the View_all_terminals
				// bit.
				var tiacesBit = (dataRow["Permissions"] is DBNull ? 0L : (long)dataRow["Permissions"]) & (long)AccessLevel.Control_terminals_access;
				selectTerminalsAccessButton.Enabled = terminalsAccessTextBox.Enabled = RemoteServiceProvider.AllowManageAccounts && tiacesBit != 0;

				selectProvidersAccessButton.Enabled = operatorsAccessTextBox.Enabled = RemoteServiceProvider.AllowManageAccounts && tiacesBit != 0;

				var siacesBit = (dataRow["Permissions"] is DBNull ? 0L : (long)dataRow["Permissions"]) & (long)AccessLevel.View_all_terminals;
				selectSubdealersAccessButton.Enabled = subdealersAccessTextBox.Enabled = siacesBit != 0;

				accessHeaderGroup.Enabled = dataRow["login"].ToString() != "admin";

				accessGag.Hide();
			}
		}

		/// <summary>
		/// Selects the whole first matching row. A remembered subdealer id is matched only against
		/// subdealer rows; otherwise the remembered login is matched against account rows.
		/// </summary>
		private void restoreSelection()
		{
			foreach (Row r in dataTable.TableModel.Rows)
			{
				if (selectedSubdealerId != -1)
				{
					SubdealerNode sub = r.Tag as SubdealerNode;
					if (sub == null)
					{
						continue;
					}
					if (sub.subdealerID != selectedSubdealerId)
					{
						continue;
					}
					dataTable.TableModel.Selections.SelectCells(r.Index, 0, r.Index, (dataTable.ColumnCount - 1));
					break;
				}

				if (selectedLogin == "")
				{
					continue;
				}
				DataRow dataRow = r.Tag as DataRow;
				if (dataRow == null)
				{
					continue;
				}
				if (dataRow["Login"].ToString() != selectedLogin)
				{
					continue;
				}
				dataTable.TableModel.Selections.SelectCells(r.Index, 0, r.Index, (dataTable.ColumnCount - 1));
				break;
			}
		}

		#endregion

		#region Events

		private void addAccountButton_Click(object sender, EventArgs e)
		{
			if (!RemoteServiceProvider.AllowManageAccounts)
			{
				return;
			}

			accountEditControl.AdditionMode = true;
			accountEditControl.AccountName = "";
			accountEditControl.AccountLogin = "";
			accountEditControl.AccountPassword = "";
			accountEditControl.AccountBlocked = false;

			accountEditControl.MaxCredit = 0;

			// The new account goes to the restricted subdealer if one is set, otherwise to the
			// user's own subdealer, and a selected subdealer row overrides both.
			accountEditControl.SubdealerId = SubdealerId == 0 ? RemoteServiceProvider.SubdealerId : SubdealerId;
			if (dataTable.SelectedItems.Length != 0)
			{
				SubdealerNode sub = dataTable.SelectedItems[0].Tag as SubdealerNode;
				if (sub != null)
				{
					accountEditControl.SubdealerId = sub.subdealerID;
				}
			}

			lock (Program.MainForm.SubdealerTreeLock)
			{
				accountEditControl.SetSubdealers(Program.MainForm.SubdealerTree);
			}

			// The role list is fetched from the server each time the editor opens.
			accountEditControl.
				SetRoles(RemoteServiceProvider.Bridge.GetProfileList(RemoteServiceProvider.ClientId,
					ProfileType.GroupsOfAccessRights, false).DataTableFromString());

			accountEditControl.ExtraInfoData = null;
			accountEditControl.LockPermissions = !RemoteServiceProvider.AllowManageAccounts;

			bottomMostPanel.Controls.Add(accountEditControl);
			accountEditControl.UpdateTable();
			accountEditControl.BringToFront();
			accountEditControl.pictureBox.Image = Resources.AccountantAddition;
		}


		private void deleteAccountButton_Click(object sender, EventArgs e)
		{
			if (dataTable.SelectedItems.Length == 0)
			{
				return;
			}
#pragma warning disable IDE0019 // Use pattern matching
			var dataRow = (DataRow)dataTable.SelectedItems[0].Tag;
#pragma warning restore IDE0019 // Use pattern matching
			// Fills the question with the account caption in its accusative form and the account
			// name; nothing is deleted until Yes is clicked.
			deleteAccountGag.QuestionText = string.Format(Resources.AccountsManagementTab_DeleteAccountGag,
				InterfaceSettings.GetText(Caption.Account, Padej.Vinit), dataRow["Name"] as string);
			bottomMostPanel.Controls.Add(deleteAccountGag);
			deleteAccountGag.BringToFront();
		}


		private void editAccountButton_Click(object sender, EventArgs e)
		{
#pragma warning disable IDE0019 // Use pattern matching
			// Makes no selection check, so it must only run while an account row is selected, as
			// the enabled state of the button ensures.
			var dataRow = (DataRow)dataTable.SelectedItems[0].Tag;
#pragma warning restore IDE0019 // Use pattern matching
			accountEditControl.AdditionMode = false;
			accountEditControl.AccountName = (string)dataRow["Name"];
			accountEditControl.AccountLogin = (string)dataRow["Login"];
			accountEditControl.AccountPassword = (string)dataRow["Password"];
			accountEditControl.AccountBlocked = (int)dataRow["Active"] == 0;
			accountEditControl.pictureBox.Image = Resources.SubdealerEdit;
			accountEditControl.SubdealerId = (int)dataRow["SubdealerID"];
			accountEditControl.ExtraInfoData = dataRow["ExtraInfo"] as string;
			lock (Program.MainForm.SubdealerTreeLock)
			{
				accountEditControl.SetSubdealers(Program.MainForm.SubdealerTree);
			}

			accountEditControl.
				SetRoles(RemoteServiceProvider.Bridge.GetProfileList(RemoteServiceProvider.ClientId,
					ProfileType.GroupsOfAccessRights, false).DataTableFromString());

			// A null RoleId becomes -1.
			accountEditControl.RoleId = dataRow["RoleId"] is DBNull ? -1 : (int)dataRow["RoleId"];

			accountEditControl.MaxCredit = (double)dataRow["MaxCredit"];

			accountEditControl.LockPermissions = !RemoteServiceProvider.AllowManageAccounts;

			// Compares the login with "admin" ignoring case.
			accountEditControl.EditAdmin = accountEditControl.AccountLogin.Equals("admin", StringComparison.CurrentCultureIgnoreCase);

			accountEditControl.UpdateTable();
			bottomMostPanel.Controls.Add(accountEditControl);
			accountEditControl.BringToFront();
		}


		private void selectTerminalsAccessButton_Click(object sender, EventArgs e)
		{
			if (dataTable.SelectedItems.Length == 0)
			{
				return;
			}
#pragma warning disable IDE0019 // Use pattern matching
			var dataRow = (DataRow)dataTable.SelectedItems[0].Tag;
#pragma warning restore IDE0019 // Use pattern matching
			// Modal dialog; also passes whether the account has the View_all_terminals bit. The
			// table is reloaded after it closes, whatever the result.
			using (var f = new TerminalSiezeForm((int)dataRow["SubdealerID"], dataRow["Login"] as string,
				((dataRow["Permissions"] is DBNull ? 0L : (long)dataRow["Permissions"]) & (long)AccessLevel.View_all_terminals) != 0))
			{
				f.ShowDialog();
			}
			UpdateTable();
		}


		private void selectProvidersAccessButton_Click(object sender, EventArgs e)
		{
			if (dataTable.SelectedItems.Length == 0)
			{
				return;
			}
#pragma warning disable IDE0019 // Use pattern matching
			var dataRow = (DataRow)dataTable.SelectedItems[0].Tag;
#pragma warning restore IDE0019 // Use pattern matching
			// Modal dialog for this login and subdealer; the table is reloaded afterwards.
			new OperatorSiezeForm(dataRow["Login"] as string)
			{
				SubdealerId = (int)dataRow["SubdealerID"]
			}.ShowDialog();
			UpdateTable();
		}


		private void refreshButton_Click(object sender, EventArgs e)
		{
			UpdateTable();
		}


		private void selectSubdealersAccessButton_Click(object sender, EventArgs e)
		{
			if (dataTable.SelectedItems.Length == 0)
			{
				return;
			}
#pragma warning disable IDE0019 // Use pattern matching
			var dataRow = (DataRow)dataTable.SelectedItems[0].Tag;
#pragma warning restore IDE0019 // Use pattern matching
			// Modal dialog; the table is reloaded afterwards.
			using (var f = new SubdealerSiezeForm((int)dataRow["SubdealerID"], dataRow["Login"] as string))
			{
				f.ShowDialog();
			}
			UpdateTable();
		}


		private void blockButton_Click(object sender, EventArgs e)
		{
			savingEnabled = (int)blockButton.Tag;
			transactionType = transType.UpdateAccount;
			RunTransaction();
		}

		#region Printing

		/// <summary>
		/// Counts every column, hidden ones included.
		/// </summary>
		public int GetColumnsCount()
		{
			return dataTable.ColumnModel.Columns.Count;
		}

		/// <summary>
		/// Returns the columnType name of the column, whether it is visible or not.
		/// </summary>
		public string GetVisibleColumnName(int col)
		{
			return dataTable.ColumnsNameMap[col];
		}

		public string GetVisibleColumnText(int col)
		{
			// Null marks a hidden column.
			return dataTable.ColumnModel.Columns[col].Visible ? GetColumnText(col) : null;
		}

		public string GetColumnText(int col)
		{
			// Falls back to the tooltip when a column has no header text.
			return dataTable.ColumnModel.Columns[col].Text ?? dataTable.ColumnModel.Columns[col].ToolTipText;
		}

		#endregion
		#region Settings

		public void SetVisibleColumns()
		{
			for (var i = 0; i < dataTable.ColumnModel.Columns.Count; i++)
			{
				// A column is hidden if InvisibleColumns holds either 100 × (int)TableId + index
				// as text, or "TableId.Name" built from ColumnsNameMap.
				if (RemoteServiceProvider.InvisibleColumns.Contains(((i + (100 * (int)TableId)).ToString())))
				{
					dataTable.ColumnModel.Columns[i].Visible = false;
				}
				else if (RemoteServiceProvider.InvisibleColumns.Contains(TableId + "." + dataTable.ColumnsNameMap[i]))
				{
					dataTable.ColumnModel.Columns[i].Visible = false;
				}
				else
				{
					dataTable.ColumnModel.Columns[i].Visible = true;
				}
			}
			dataTable.FitColumns();

			// Every call also clears the extended filter and unchecks its button.
			extendedFilter = new List<ExtendedFilterNode>();
			extendedFilterButton.Checked = false;
		}

		/// <summary>
		/// Offers every visible column except Number, Open and the three count columns; with
		/// FlexibleAccessFilter, Name is left out too and the extra-info fields for TableId are
		/// added. Columns are keyed by their index as a string.
		/// </summary>
		private void initExtendedFilter(ExtendedFilterControl filterControl)
		{
			filterControl.Dock = DockStyle.Fill;
			List<columnType> exceptedColumns = new List<columnType> { columnType.Open, columnType.OperatorCount, columnType.SubdealerCount, columnType.TerminalCount, columnType.Number };
			if (RemoteServiceProvider.FeatureIsAllowed(Feature.FlexibleAccessFilter))
			{
				exceptedColumns.Add(columnType.Name);
			}
			for (var i = 1; i < GetColumnsCount(); i++)
			{
				if (!exceptedColumns.Contains((columnType)i) && dataTable.ColumnModel.Columns[i].Visible)
				{
					filterControl.AddFilterColumn(i.ToString(), GetColumnText(i));
				}
			}
			if (!RemoteServiceProvider.FeatureIsAllowed(Feature.FlexibleAccessFilter))
			{
				return;
			}
			filterControl.LoadExtraInfo(TableId.ToString());
		}

		#endregion
		#region Data Columns

		/// <summary>
		/// Values equal column positions in dataColumnModel, which the Cells[n] indexes above rely
		/// on; Last is the column count, 13.
		/// </summary>
		private enum columnType
		{
			Number = 0,
			Open = 1,
			SubdealerName = 2,
			Name = 3,
			Login = 4,
			Blocked = 5,
			RoleName = 6,
			Limit = 7,
			TerminalCount = 8,
			OperatorCount = 9,
			SubdealerCount = 10,
			IpAddress = 11,
			LastDateTime = 12,
			Last = 13,
		}

		private enum transType
		{
			UpdateTable = 0,
			DeleteSubdealer = 1,
			UpdateAccount = 2,
		}

		#endregion

		private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			// There is a single dataTable, so it is moved onto the newly selected page before the
			// cached data is re-filtered for that tab's group.
			tabControl.TabPages[tabControl.SelectedIndex].Controls.Add(dataTable);
			firstFilter = true;
			CompleteTransaction(true);
		}

		private void tabControl_MouseClick(object sender, MouseEventArgs e)
		{
			// The group menu opens only on a right click and only with the TabGroups feature.
			if (!RemoteServiceProvider.FeatureIsAllowed(Feature.TabGroups) || e.Button != MouseButtons.Right)
			{
				return;
			}
			groupMenuStrip.Show(tabControl, new Point(e.X, e.Y));
		}

		private void addGroupMenuItem_Click(object sender, EventArgs e)
		{
			using (var accountSelectionForm = new AccountSelectionForm())
			{
				accountSelectionForm.ShowGroupName();
				if (accountSelectionForm.ShowDialog() == DialogResult.OK)
				{
					// A new group is stored only when the dialog returns OK.
					groupProcessing.AddGroup(accountSelectionForm.GroupName, accountSelectionForm.Selection, TableId);
				}
			}
		}

		private void editGroupMenuItem_Click(object sender, EventArgs e)
		{
			using (var accountSelectionForm = new AccountSelectionForm())
			{
				// Pre-fills the dialog with the current group; the table is re-filtered afterwards
				// even if the dialog was cancelled.
				accountSelectionForm.Selection = groupProcessing.CurrentStrIDs;
				accountSelectionForm.GroupName = groupProcessing.CurrentName;
				accountSelectionForm.ShowGroupName();
				if (accountSelectionForm.ShowDialog() == DialogResult.OK)
				{
					groupProcessing.EditGroup(accountSelectionForm.GroupName, accountSelectionForm.Selection, TableId);
				}
			}
			CompleteTransaction(true);
		}

		private void deleteGroupMenuItem_Click(object sender, EventArgs e)
		{
			groupProcessing.RemoveCurrent();
		}

		private void groupMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The first tab shows all accounts and cannot be edited or deleted.
			if (tabControl.SelectedIndex != 0)
			{
				deleteGroupMenuItem.Enabled = true;
				editGroupMenuItem.Enabled = true;
			}
			else
			{
				deleteGroupMenuItem.Enabled = false;
				editGroupMenuItem.Enabled = false;
			}
		}

		private void tabControl_MouseDoubleClick(object sender, MouseEventArgs e)
		{
		}

		#endregion

		#region Captions

		public void SetCaptions()
		{
			// Labels and column headers take the configurable captions from InterfaceSettings, and
			// the access boxes are reset to their empty-filter texts.
			terminalAccessLabel.Text = InterfaceSettings.GetText(Caption.Terminals, true);
			kryptonLabel2.Text = InterfaceSettings.GetText(Caption.Subdealers, true) + @":";

			subdealerColumn.Text = InterfaceSettings.GetText(Caption.Subdealer, true);
			terminalCountColumn.Text = string.Format(
				Resources.AccountsManagementTab_SubdealersCountColumn, InterfaceSettings.GetText(Caption.Terminals, Padej.Rodit));
			subdealersCountColumn.Text = string.Format(Resources.AccountsManagementTab_TerminalCountColumn,
				InterfaceSettings.GetText(Caption.Subdealers, Padej.Rodit));


			terminalsAccessTextBox.Text = Strings.EmptyTerminalFilterText;
			operatorsAccessTextBox.Text = Resources.EmptyOperatorFilterText;
			subdealersAccessTextBox.Text = Strings.EmptySubdealersFilterText;

			accessGag.Text = Strings.AccountAccessGagText;

			accountEditControl.SetCaptions();
		}
		#endregion

		private void firstLetterButton_Click(object sender, EventArgs e)
		{
			// Opens a new non-modal letter picker on each click and places it at the right edge of
			// the side bar, level with the button, after it is shown.
			AlphabetForm alphabetForm = new AlphabetForm();
			alphabetForm.letterChosen += letterChosen;
			alphabetForm.Show();
			alphabetForm.Location = new Point(sideBarContainer.Size.Width - alphabetForm.Size.Width, firstLetterButton.Top);
		}

		private void letterChosen(string letter)
		{
			// "skip" only inverts the button's Checked state and leaves the letter and the table
			// as they were.
			if (letter == "skip")
			{
				firstLetterButton.Checked = !firstLetterButton.Checked;
			}
			else
			{
				filteredLetter = letter;
				// An empty letter clears the filter; a real one also sets firstFilter so the
				// visible subdealer list is rebuilt.
				if (filteredLetter != "")
				{
					firstLetterButton.Checked = true;
					firstLetterButton.Text = string.Format(Resources.AccountsManagementTab_FilteredLetter, filteredLetter);
					firstFilter = true;
				}
				else
				{
					firstLetterButton.Checked = false;
					firstLetterButton.Text = Resources.AccountsManagementTab_FirstLetter;
				}
				CompleteTransaction(true);
			}
			// Moves focus off the filter button.
			terminalsAccessTextBox.Focus();
		}

		private void extendedFilterButton_Click(object sender, EventArgs e)
		{
			using (var extendedFilterForm = new ExtendedFilterForm())
			{
				initExtendedFilter(extendedFilterForm.extendedFilterControl);
				extendedFilterForm.extendedFilterControl.Filter = extendedFilter;
				// Cancel leaves the current filter unchanged; an empty result unchecks the button
				// and shows all rows again.
				if (extendedFilterForm.ShowDialog() == DialogResult.OK)
				{
					extendedFilter = extendedFilterForm.extendedFilterControl.Filter;
					if (extendedFilter.Count > 0)
					{
						extendedFilterButton.Checked = true;
						firstFilter = true;
					}
					else
					{
						extendedFilterButton.Checked = false;
					}
					CompleteTransaction(true);
				}
			}
			terminalsAccessTextBox.Focus();
		}

		private void AccountsManagementTab_Load(object sender, EventArgs e)
		{

		}

		private void tabControl_Resize(object sender, EventArgs e)
		{
			tabControl.Refresh();
		}
	}
}
