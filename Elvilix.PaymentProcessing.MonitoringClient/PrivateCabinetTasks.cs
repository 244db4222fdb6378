/*
 * Shows a table of private cabinet tasks loaded from the remote bridge and lets the user run,
 * cancel or delete the selected ones. Each button handler sets transactionType and then calls the
 * base class's RunTransaction. DoTransaction makes the remote call for that type, switches the
 * type to TableUpdate and reloads the task list into tableCache. CompleteTransaction binds that
 * cache to the grid, reformats the amount and status cells, colors each row by status and
 * recomputes which buttons are enabled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Elvilix.PaymentProcessing.Common;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using CommonMethods = Elvilix.PaymentProcessing.MyTools.CommonMethods;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
	public partial class PrivateCabinetTasks : AsyncTransactionControl
	{
		/// <summary>
		/// Picks the remote action DoTransaction performs; every handler sets it right before
		/// RunTransaction.
		/// </summary>
		private enum TransactionType
		{
			TableUpdate = 0,
			Run = 1,
			Cancel = 2,
			Delete = 3,
		}

		private TransactionType transactionType;
		private DataTable tableCache = null;

		/// <summary>
		/// The order matches dataColumnModel's columns, so a member's int value indexes a row's
		/// cells; LAST equals the column count (10).
		/// </summary>
		private enum ColumnType
		{
			TaskID = 0,
			PhoneNumber,
			Name,
			OperatorName,
			Params,
			Amount,
			ExecuteDateTime,
			LastExecDateTime,
			Period,
			Status,
			LAST,
		}

		public void RefreshColors()
		{
			fillPanel.BackColor = InterfaceSettings.ColorStatus;

			InterfaceSettings.PaintXpTable(dataTable);
			InterfaceSettings.PaintHeaderGroup(actionHeaderGroup);
			InterfaceSettings.PaintHeaderGroup(filterHeaderGroup);
		}


		public PrivateCabinetTasks()
		{
			InitializeComponent();
			RefreshColors();
			dataTable.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();

			dataTable.ColumnsNameMap = new Dictionary<int, string>();

			// Maps each column index to its enum name, e.g. 0 to "TaskID" and 9 to "Status".
			for (var i = 0; i < (int) ColumnType.LAST; i++)
				dataTable.ColumnsNameMap.Add(i, ((ColumnType) i).ToString());
		}

		public PrivateCabinetTasks UpdateIfNeeded()
		{
			UpdateTable();

			return this;
		}

		public void UpdateTable()
		{
			transactionType = TransactionType.TableUpdate;
			RunTransaction();
		}

		/// <summary>
		/// The first selected row's DataRow, or null when nothing is selected.
		/// </summary>
		private DataRow SelectedDataRow =>
			dataTable.SelectedItems.Length == 0 ? null : (DataRow) dataTable.SelectedItems[0].Tag;

		protected override Control GagParent
		{
			get { return dataTable; }
		}

		protected override void DoTransaction()
		{
			var ids = new List<int>();
			// Run skips tasks in Wait or Running, and Cancel skips tasks in Canceled or Running.
			// For example, pressing Run with one Wait task and one Canceled task selected sends
			// only the Canceled task's ID.
			foreach (XPTable.Models.Row r in dataTable.SelectedItems)
			{
				DataRow row = r.Tag as DataRow;
				var status = (CommandStatus) row["Status"];
				if (transactionType == TransactionType.Run)
				{
					if (status == CommandStatus.Wait || status == CommandStatus.Running)
						continue;
				}

				if (transactionType == TransactionType.Cancel)
				{
					if (status == CommandStatus.Canceled || status == CommandStatus.Running)
						continue;
				}

				ids.Add((int) row["TaskID"]);
			}

			switch (transactionType)
			{
				case TransactionType.Run:
					// With no eligible IDs the remote call is skipped, but the table still reloads
					// below.
					if (ids.Count != 0)
						RemoteServiceProvider.Bridge.UpdatePrivateCabinetTasksStatus(RemoteServiceProvider.ClientId, ids.ToArray(),
							CommandStatus.Wait);
					transactionType = TransactionType.TableUpdate;
					break;
				case TransactionType.Cancel:
					if (ids.Count != 0)
						RemoteServiceProvider.Bridge.UpdatePrivateCabinetTasksStatus(RemoteServiceProvider.ClientId, ids.ToArray(),
							CommandStatus.Canceled);
					transactionType = TransactionType.TableUpdate;
					break;
				case TransactionType.Delete:
					// Delete acts only when exactly one row is selected; otherwise it just
					// reloads.
					if (dataTable.SelectedItems.Length == 1)
					{
						var row = dataTable.SelectedItems[0].Tag as DataRow;
						RemoteServiceProvider.Bridge.DeletePrivateCabinetTask(RemoteServiceProvider.ClientId, (int) row["TaskID"]);
					}
					transactionType = TransactionType.TableUpdate;
					break;
			}
			// Every branch above ends in TableUpdate, so each action reloads the list. The flag
			// passed is the inverse of the view toggle's Checked state.
			if (transactionType == TransactionType.TableUpdate)
			{
				var s = RemoteServiceProvider.Bridge.GetPrivateCabinetTasks(RemoteServiceProvider.ClientId, !viewActiveButton.Checked);
				tableCache = Tools.DataTableFromString(s);
			}
		}

		protected override void CompleteTransaction(bool successFlag)
		{
			base.CompleteTransaction(successFlag);
			dataTable.DataTable = tableCache;
			// When binding produced no table model, row formatting and the button update are
			// skipped.
			if (dataTable.TableModel == null)
				return;
			foreach (XPTable.Models.Row row in dataTable.TableModel.Rows)
			{
				var data = (DataRow) row.Tag;
				var amountCell = row.Cells[(int) ColumnType.Amount];
				var statusCell = row.Cells[(int) ColumnType.Status];

				// The amount text is passed through Tools.OtoF and then Tools.CurrencyToS. Status
				// text and row color come from the numeric Status value.
				amountCell.Text = Tools.CurrencyToS(Tools.OtoF(amountCell.Text));
				statusCell.Text = CommonMethods.GetCommandStatusText((CommandStatus) (int) data["Status"]);
				row.BackColor = InterfaceSettings.GetCommandStatusColor((CommandStatus) (int) data["Status"]);
			}

			// Reloading rebinds the rows, so button states are recomputed from the current
			// selection.
			dataTable_SelectionChanged(null, null);
		}

		private void dataTable_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
		{
			// The buttons follow only the first selected row: Canceled enables Run, Wait enables
			// Cancel, Running disables both, and any other status enables both.
			if (dataTable.SelectedItems.Length == 0)
			{
				runButton.Enabled = false;
				cancelButton.Enabled = false;
			}
			else
			{
				var status = (CommandStatus) (dataTable.SelectedItems[0].Tag as DataRow)["Status"];
				if (status == CommandStatus.Canceled)
				{
					cancelButton.Enabled = false;
					runButton.Enabled = true;
				}
				else if (status == CommandStatus.Wait)
				{
					cancelButton.Enabled = true;
					runButton.Enabled = false;
				}
				else if (status == CommandStatus.Running)
				{
					cancelButton.Enabled = false;
					runButton.Enabled = false;
				}
				else
				{
					cancelButton.Enabled = true;
					runButton.Enabled = true;
				}
			}
		}

		private void refreshButton_Click(object sender, EventArgs e)
		{
			UpdateTable();
		}


		public void SetCaptions()
		{
		}

		private void runButton_Click(object sender, EventArgs e)
		{
			transactionType = TransactionType.Run;
			RunTransaction();
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			transactionType = TransactionType.Cancel;
			RunTransaction();
		}

		private void deleteButton_Click(object sender, EventArgs e)
		{
			transactionType = TransactionType.Delete;
			RunTransaction();
		}

		private void viewMyFilterButton_Click(object sender, EventArgs e)
		{
			UpdateTable();
		}
	}
}
