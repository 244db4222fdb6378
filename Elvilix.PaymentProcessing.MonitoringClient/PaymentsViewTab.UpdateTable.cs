/*
 * Builds the payments tab's filter list from the provider's view permissions and, if terminals are
 * filtered, starts a table-update transaction; otherwise it covers the view with a gag. It also
 * fills the side views: a popup of validator error counts placed under the clicked cell, a
 * resurrect-payment panel seeded from the selected row, and a notes table fetched for all cached
 * rows. UpdateTable must read the combo selection before UpdateTableWithCurrentFilter rebuilds the
 * items.
 */
using Elvilix.PaymentProcessing.Features;
using Elvilix.ToolsAndExtensions;
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using XPTable.Events;
using XPTable.Models;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
	public partial class PaymentsViewTab : AsyncTransactionControl
	{
		private void showErrorInformation()
		{
			InformationForm form = new InformationForm();
			form.Readonly = true;
			form.Title = "Детализация выбросов купюроприёмника";
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("Кол-во   Описание");
			sb.AppendLine("");
			for (int i = 0; i < tableValErrorsDetail.Rows.Count; i++)
			{
				DataRow dr = tableValErrorsDetail.Rows[i];
				// Count is right-aligned to six characters so the descriptions line up; for
				// example 12 becomes "    12".
				sb.AppendLine(dr["Count"].ToString().PadLeft(6, ' ') + "   -   " + dr["Description"]);
			}
			form.Info = sb.ToString();
			form.Show();
			// The popup's right edge lines up with the clicked cell's right edge, and its top sits
			// just below the cell. The cell rectangle comes from the stored cellMouseEventArgs and
			// is converted with PointToScreen.
			Point pos = this.PointToScreen(cellMouseEventArgs.CellRect.Location);
			form.Location = new Point(pos.X + cellMouseEventArgs.CellRect.Width - form.Width, pos.Y + cellMouseEventArgs.CellRect.Height);
		}

		private void showResurrectDialog()
		{
			// This expects at least one selected row, and the row's Tag holds its source DataRow.
			XPTable.Models.Row selectedRow = dataTable.SelectedItems[0];
			DataRow drc = (DataRow)selectedRow.Tag;
			// OrigOperatorId is set only when the column holds a value.
			if (!(drc["OperatorID"] is DBNull)) resurrectPaymentControl.OrigOperatorId = (int)drc["OperatorID"];
			resurrectPaymentControl.OrigParams = drc["Params"].ToString();
			resurrectPaymentControl.Flags = (int)drc["Flags"];
			resurrectPaymentControl.Currency = (string)drc["CurrencyName"];

			var fromTo = new string[] { "", "" };
			// Cells 8 and 7 give the "from" and "to" texts; a missing cell leaves an empty string
			// instead of throwing.
			try { fromTo[0] = selectedRow.Cells[8].Text; } catch { }
			try { fromTo[1] = selectedRow.Cells[7].Text; } catch { }
			resurrectPaymentControl.SetOriginalPayment(fromTo);

			// The preprocessing flag is true for the preprocessing filter. Under the combined
			// filter it is true for rows not in monitoringRowList, because && binds tighter than
			// ||.
			resurrectPaymentControl.UpdateTable((int)drc["TerminalID"], getInitialSessionNumber(drc) as String, drc["Params"] as String, this.PaymentFilter == PaymentFilter.PreprocessingPayments || this.PaymentFilter == PaymentFilter.MonitoringAndPreproc && !monitoringRowList.Contains(drc), (double)drc["AmountAll"], (double)drc["OriginalAmount"]);

			bottomMostPanel.Controls.Add(resurrectPaymentControl);
			resurrectPaymentControl.BringToFront();
			resurrectPaymentControl.Blocked = false;
		}

		private void terminalFilterTextBox_TextChanged(System.Object sender, System.EventArgs e)
		{
			// New payments need create rights, exactly one filtered terminal, a filter that
			// includes preprocessing, and the TerminalPayments feature. Registry import is
			// narrower and needs the pure preprocessing filter.
			btnNewPayment.Enabled = RemoteServiceProvider.AllowCreatePayments && filteredTerminals.Length == 1
				&& (this.PaymentFilter == PaymentFilter.PreprocessingPayments || this.PaymentFilter == PaymentFilter.MonitoringAndPreproc)
				&& RemoteServiceProvider.FeatureIsAllowed(Feature.TerminalPayments);
			btnImportRegistry.Enabled = RemoteServiceProvider.AllowImportXlsRegistry && filteredTerminals.Length == 1
				&& this.PaymentFilter == PaymentFilter.PreprocessingPayments
				&& RemoteServiceProvider.FeatureIsAllowed(Feature.ImportRegistry);
		}

		public PaymentsViewTab UpdateIfNeeded()
		{
			return this;
		}

		private void updateNotesDetails()
		{
			StringBuilder terminals = new StringBuilder();
			StringBuilder invoices = new StringBuilder();
			// Builds two parallel space-separated lists with one entry per cached row, so the n-th
			// terminal pairs with the n-th invoice; two rows give " 5 7" and " 101 102".
			foreach (DataRow dr in tableCache.Rows)
			{
				// Номер сесии в аггрегаторе, отображенный для предпроцессинговых реестров
				string aggregatorSession = getInitialSessionNumber(dr) as string;

				var sesNumber = dr["SessionNumber"] is DBNull ? "" : dr["SessionNumber"] as String;

				// Under the monitoring filter the row's own session number is used, and a DBNull
				// value becomes an empty string.
				string InvNum = PaymentFilter == PaymentFilter.MonitoringPayments ? sesNumber : aggregatorSession;
				var TerminalID = dr["TerminalID"].ToString();

				invoices.AppendFormat(" {0}", InvNum);
				terminals.AppendFormat(" {0}", TerminalID);
			}

			// The notes table is replaced by the one parsed from the server's string.
			dtNotes.Clear();
			string strNotes = RemoteServiceProvider.Bridge.GetPaymentNotes(RemoteServiceProvider.ClientId, terminals.ToString(), invoices.ToString());
			dtNotes = Tools.DataTableFromString(strNotes);
		}


		public void UpdateTable()
		{
			// Read the selection here, because UpdateTableWithCurrentFilter clears and refills the
			// combo box items.
			if (paymentFilterBox.Items.Count > 0)
			{
				PaymentFilter = ((PaymentFilterItem)paymentFilterBox.SelectedItem).PaymentFilter;
			}
			UpdateTableWithCurrentFilter();
		}

		public void UpdateTableWithCurrentFilter()
		{
			// No refresh runs while a payment confirmation transaction is in progress.
			if (transType == transactionType.PaymentConfirmation) return;

			dataTable.TableModel?.Selections.Clear();

			if (paymentFilterBox.Items.Count > 0) paymentFilterBox.Items.Clear();
			if (RemoteServiceProvider.AllowViewPayments)
			{
				paymentFilterBox.Items.Add(new PaymentFilterItem(PaymentFilter.MonitoringPayments));
			}
			else if (PaymentFilter == PaymentFilter.MonitoringPayments)
			{
				// When neither view is allowed, a monitoring filter is switched to preprocessing
				// here and then back to monitoring below.
				PaymentFilter = PaymentFilter.PreprocessingPayments;
			}
			if (RemoteServiceProvider.AllowViewPreprocessing)
			{
				paymentFilterBox.Items.Add(new PaymentFilterItem(PaymentFilter.PreprocessingPayments));
			}
			else if (PaymentFilter == PaymentFilter.PreprocessingPayments)
			{
				PaymentFilter = PaymentFilter.MonitoringPayments;
			}

			if (RemoteServiceProvider.AllowViewPayments && RemoteServiceProvider.FeatureIsAllowed(Feature.BaddestOfPayments))
				paymentFilterBox.Items.Add(new PaymentFilterItem(PaymentFilter.Paybacks));

			if (RemoteServiceProvider.AllowViewBoth && RemoteServiceProvider.FeatureIsAllowed(Feature.TechnicianRole))
			{
				paymentFilterBox.Items.Add(new PaymentFilterItem(PaymentFilter.MonitoringAndPreproc));
			}
			if (paymentFilterBox.Items.Count > 0)
			{
				// Обновляем текущий выбор для комбобокста
				foreach (PaymentFilterItem itm in paymentFilterBox.Items)
					if (itm.PaymentFilter == PaymentFilter)
						paymentFilterBox.SelectedItem = itm;
			}


			// transType is set before RunTransaction so the transaction runs as a table update.
			// With no terminals, the gag prompts the user to set up a filter.
			if (filteredTerminals != null && filteredTerminals.Length > 0)
			{
				extendedFilterButton.Enabled = true;
				GagParent.Controls.Remove(setupFilterGag);
				transType = transactionType.TableUpdate;
				RunTransaction();
			}
			else
			{
				extendedFilterButton.Enabled = false;
				GagParent.Controls.Add(setupFilterGag);
				setupFilterGag.BringToFront();
			}
		}

		private void warningGag_No(object sender, System.EventArgs e)
		{
			sideBarSplitContainer.Panel1.Controls.Remove(warningGag);
		}

		#region Designer generated code

		/// <summary>
		/// Designer components are disposed only on explicit disposal, and the base class cleanup
		/// then runs in both cases.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}
