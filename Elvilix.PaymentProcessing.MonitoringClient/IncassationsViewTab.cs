/*
 * Shows terminal cash collections in a grid with a side panel of filters, actions and receipt
 * printing, backed by calls to the remote bridge. Each server action sets transactionType and
 * calls RunTransaction. DoTransaction makes the bridge calls for that type and fills tableCache,
 * ticketsCache, ticketBody or configs, and CompleteTransaction then prints receipts or rebuilds
 * the grid from tableCache. Three radio modes choose the view: collected and not-collected render
 * in the grid here, while payback swaps in a DeincassationControl that renders the same cache
 * field. Filter state lives in fields and controls that are read at query time, and the setup gag
 * covers the table while no terminals are chosen. Printing and PrintAmount edits fill incassData,
 * which a following UpdateIncassations run sends to the server.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using Elvilix.PaymentProcessing.Features;
using XPTable.Events;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
	/// <summary>
	/// Hosts the incassation grid and its side panel. DoTransaction, CompleteTransaction and
	/// GagParent override members of the AsyncTransactionControl base, and RunTransaction from that
	/// base starts each server action once transactionType is set.
	/// </summary>
	public class IncassationsViewTab : AsyncTransactionControl
	{
		#region TabAbstractMembers
		/// <summary>
		/// Panel1 holds both the grid and the deincassation control, so the setup gag placed here
		/// covers whichever of them is showing.
		/// </summary>
		protected override Control GagParent { get { return sideBarSplitContainer.Panel1; } }
		#endregion
        const ObjectId tableId = ObjectId.Incassations;

		/// <summary>
		/// A single field holds the current value, so the type set before RunTransaction decides
		/// both what DoTransaction fetches or sends and what CompleteTransaction does next.
		/// PrintTicket and PrintTickets end in a follow-up UpdateIncassations run.
		/// </summary>
		private enum TransactionType
		{
			TableUpdate,
			UpdateIncassations,
			PrintTickets,
			PrintTicket,
		}
		/// <summary>
		/// Values double as grid column indexes. LAST equals 17, the number of columns added to
		/// dataColumnModel. Code elsewhere also uses raw indexes that must match: 1 for
		/// SubdealerName, 4 for EuroID, 10 for DiffAmount and 12 for PrintAmount.
		/// </summary>
		private enum ColumnType
		{
			Number,
			SubdealerName,
            TerminalName,
            TerminalId,
            EuroID,
            EventDateTime,
            ServerDateTime,
            Amount,
			FullMonitoringAmount,
			MonitoringAmount,
			DiffAmount,
			FullMonitoringAmountForDay,
            PrintAmount,
            FiscalAmount,
            FiscalMemoryAmount,
            CurrencyName,
            CasseteId,
			LAST
		}

		/// <summary>
		/// Cover panel laid over the table area while there is nothing to query; its Go button is
		/// wired to the same handler as the filter header button.
		/// </summary>
		private readonly SetupFilterGag setupFilterGag;
		/// <summary>
		/// Resource text of the all-firms entry in idComboBox; when selectedId equals it, the firm
		/// filter is off.
		/// </summary>
		private readonly string allIds = String.Empty;
		/// <summary>
		/// Updates sent by an UpdateIncassations run, one bridge call per item; printTickets and a
		/// PrintAmount edit clear and refill it before starting that run.
		/// </summary>
		private readonly List<IncassationData> incassData = new List<IncassationData>();
		private readonly DeincassationControl deincassationTable;

		/// <summary>
		/// True until the first render that has a table, which does a full Sort; every later render
		/// calls Resort instead.
		/// </summary>
		private bool firstTimeSorting = true;
		/// <summary>
		/// Set by UpdateFilteredTerminals and cleared by DoTransaction once the all-terminals list
		/// is fetched. While it is set, UpdateTable and the mode radios run a query even with no
		/// terminal chosen.
		/// </summary>
		private volatile bool autoUpdateAllTerminals;
		/// <summary>
		/// Maps a terminal id to its config XML; filled through the out parameter of
		/// GetIncassReceipt and read per row by printTickets.
		/// </summary>
		private Dictionary<int, string> configs;
		/// <summary>
		/// Terminal ids sent with every table query; it starts as an empty array, so the Length
		/// checks see no selection and the gag stays up.
		/// </summary>
		private int[] filteredTerminals;
		/// <summary>
		/// Kept from CellGotFocus so the copy commands and selectedDataRow still know the focused
		/// cell and row after the selection changes.
		/// </summary>
		private XPTable.Models.Cell lastFocusCell;
		private XPTable.Models.Row lastFocusRow;
		private bool predefinedChanged;
		/// <summary>
		/// Firm id chosen in idComboBox. It is applied only while rendering, so changing it
		/// re-renders tableCache without a new query.
		/// </summary>
		private string selectedId;
		/// <summary>
		/// True while CompleteTransaction refills idComboBox, so the selection events raised by
		/// that refill don't trigger another render.
		/// </summary>
		private bool skipSelection;
		/// <summary>
		/// Last table fetched by DoTransaction. Renders read it, and the firm filter, the problem
		/// check and PrintAmount edits re-render from it without a query.
		/// </summary>
		private DataTable tableCache;
		/// <summary>
		/// Receipt template from GetIncassReceipt; printTickets makes a copy per row and replaces
		/// its %NAME% placeholders.
		/// </summary>
		private string ticketBody;
		/// <summary>
		/// Receipt profiles with Name and TicketID columns, fetched with each table update when
		/// printing is allowed; stays null until the first such fetch.
		/// </summary>
		private DataTable ticketsCache;
		/// <summary>
		/// Summary lines shown in the note box whenever the selection becomes empty; replaced on
		/// every grid render of the collected or not-collected view.
		/// </summary>
		private List<String> summaryText = new List<String>();
		private TransactionType transactionType;
		/// <summary>
		/// Order matters here. allIds is read before selectedId copies it, InitializeComponent
		/// builds the controls that every later line touches, and the gag is placed only after
		/// GagParent exists.
		/// </summary>
		public IncassationsViewTab()
		{
			allIds = Properties.Resources.IncassationsViewTab_AllIDs;
			selectedId = allIds;
			InitializeComponent();
			RefreshColors();
			// Created once and kept out of the panel until payback mode swaps it in for the grid.
			deincassationTable = new DeincassationControl();

            dataTable.ColumnsNameMap = new Dictionary<int, string>();
		    // Keys are column indexes and values are ColumnType names, so ColumnType must list
		    // columns in the same order as dataColumnModel. SetVisibleColumns builds
		    // "Incassations.<name>" keys from these names.
		    for (int i = 0; i < (int)ColumnType.LAST; ++i)
		        dataTable.ColumnsNameMap.Add(i, ((ColumnType)i).ToString());

            // Both date columns take renderer and comparer types from XPDataTable, so they display
            // and sort as dates rather than as text.
            dateTimeColumn.Renderer = new XPDataTable.DateTimeCellRenderer();
            dateTimeColumn.Comparer = typeof(XPDataTable.DateComparer);
            serverTimeColumn.Renderer = new XPDataTable.DateTimeCellRenderer();
            serverTimeColumn.Comparer = typeof(XPDataTable.DateComparer);
            // EuroID is a text column but sorts numerically.
            euroIDColumn.Comparer = typeof(XPDataTable.DoubleComparer);
            
			// The gag is docked over Panel1 at start-up, so the empty grid stays hidden until
			// UpdateTable finds something to query.
			setupFilterGag = new SetupFilterGag();
			setupFilterGag.Dock = DockStyle.Fill;
			GagParent.Controls.Add(setupFilterGag);
			setupFilterGag.BringToFront();
			// Default range runs from midnight seven days ago to 23:59:59 today.
			dateFromFilterBox.Value = DateTime.Now.Date - new TimeSpan(7, 0, 0, 0);
			dateToFilterBox.Value = DateTime.Now.Date + new TimeSpan(23, 59, 59);
			// The filter header's first button spec and the gag's Go button both lead to
			// UpdateTable.
			filterHeaderGroup.ButtonSpecs[0].Click += goFilterButton_Click;
			setupFilterGag.GoButtonClick += goFilterButton_Click;
			// Replaces the initial value with an empty array, so the Length checks treat it as no
			// selection.
			filteredTerminals = new int[0];
			// Picks the first time type, whose index is sent with date-range incassation queries.
			timeTypeComboBox.SelectedIndex = 0;
		}
		/// <summary>
		/// Prefers the focused row when it is among the selected ones, otherwise the first selected
		/// row. With nothing selected it still returns the last focused row, and null only when no
		/// row was ever focused.
		/// </summary>
		private DataRow selectedDataRow
		{
			get
			{
                if(dataTable.SelectedItems.Length == 0)
                {
                    if (lastFocusRow != null)
                        return (DataRow)lastFocusRow.Tag;                 
                    return null;
                }

                DataRow result = (DataRow)dataTable.SelectedItems[0].Tag;

                if ( lastFocusRow != null)
                    foreach (XPTable.Models.Row r in dataTable.SelectedItems)
                        if (r == lastFocusRow)
                        {
                            result = (DataRow)lastFocusRow.Tag; 
                            break;
                        }

                return result;
			}
		}
		/// <summary>
		/// Returns dataTable only while incassRadioButton is checked; both other modes get the
		/// deincassation control's table. UpdateTable and the radio handler clear its selection,
		/// and the problem-check handler compares it with dataTable.
		/// </summary>
		protected XPDataTable.XPDataTable ActiveTable
		{
			get
			{
                // Payback mode shows the deincassation control; the other two modes use dataTable.
                if ( incassRadioButton.Checked )
                    return dataTable;
                else
                    return deincassationTable.XPDataTable;
			}
		}
		private static string htmlText(string text)
		{
            // Empty text becomes &nbsp; so an HTML cell keeps its height. text must not be null.
            if (text.Length <= 0)
                return "&nbsp;";

            return text;
		}
		private static readonly Object htmlLock = new Object();

        private void columnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                String c = String.Empty;
                // Copies the focused column of every selected row, one per line. With no focused
                // cell, or an empty result, the exception is swallowed and the clipboard is left
                // unchanged.
                int i = lastFocusCell.Index;
                foreach (XPTable.Models.Row r in dataTable.SelectedItems)
                    c += r.Cells[i].Text + "\r\n";

                Clipboard.SetText(c);
            }
            catch { }
        }

        /// <summary>
        /// Runs after DoTransaction. Print types print the receipts fetched there; table and
        /// incassation updates rebuild the grid from tableCache.
        /// </summary>
        protected override void CompleteTransaction(bool successFlag)
		{
			// The print cases return before base.CompleteTransaction is called, so only the two
			// update types reach the base call and the grid rebuild.
			switch (transactionType)
			{
				default:
					return;
				case TransactionType.PrintTicket:
					printTickets(false);
					return;
				case TransactionType.PrintTickets:
					printTickets(true);
					return;
				case TransactionType.TableUpdate:
				case TransactionType.UpdateIncassations:
					// The lock object is static, so table rebuilds are serialised across every
					// instance of this tab.
					lock (htmlLock)
					{
						// Rendering below reads tableCache whatever successFlag holds.
						base.CompleteTransaction(successFlag);
						if (paybackRadioButton.Checked)
						{
							// In payback mode the deincassation control renders the cache and
							// supplies the summary lines.
							noteDataTextBox.Lines = deincassationTable.UpdateDataTable(tableCache, viewProblemIncassationsCheck.Checked);
						}
						else
						{
							// Uses the same feature and permission test as DoTransaction, so
							// ticketsCache is read only in the setup that fetches it. A null cache
							// leaves the combo empty.
							if (RemoteServiceProvider.FeatureIsAllowed(Feature.IncassationTickets) && RemoteServiceProvider.AllowPrintIncassations)
							{
								ticketsComboBox.Items.Clear();
								// Profiles are collected as NameIdPair items and sorted with a
								// NameIdPair instance as the comparer before they reach the combo.
								var indexMap = new ArrayList();
								if (ticketsCache != null)
									foreach (DataRow pa in ticketsCache.Rows)
										indexMap.Add(new NameIdPair(pa["Name"].ToString(), (int)pa["TicketID"]));
								indexMap.Sort(new NameIdPair());
								foreach (NameIdPair nip in indexMap)
								{
									int index = ticketsComboBox.Items.Add(nip);
									// Assigning SelectedIndex raises
									// ticketsComboBox_SelectedIndexChanged, which saves the chosen
									// id to the settings. When the saved profile is absent, the
									// first one is selected.
									if (nip.Id == Program.AppSettings.PrintIncassTicketId)
										ticketsComboBox.SelectedIndex = index;
								}
								if (ticketsComboBox.SelectedIndex == -1 && ticketsComboBox.Items.Count != 0)
									ticketsComboBox.SelectedIndex = 0;
							}
							// Binding the cache builds the grid rows; the pass below casts each
							// row's Tag back to its DataRow.
							dataTable.DataTable = tableCache;

							// Summary totals over the rows that the firm filter keeps: totalAmount
							// sums Amount, resultAmount sums MonitoringAmount and paymentAmount
							// sums FullMonitoringAmount.
							double resultAmount = 0;
							double totalAmount = 0;
							double paymentAmount = 0;
							// Each shade subtracts from the table's back colour. Every channel
							// reduced must be at least the amount taken away, or Color.FromArgb
							// throws. A white background gives 255,180,180 here.
							Color colorAmount = Color.FromArgb(dataTable.BackColor.R, dataTable.BackColor.G - 75, dataTable.BackColor.B - 75);
							Color colorMonitoringAmount = Color.FromArgb(dataTable.BackColor.R, dataTable.BackColor.G - 20, dataTable.BackColor.B - 20);
							Color colorMonitoringDiff = Color.FromArgb(dataTable.BackColor.R - 35, dataTable.BackColor.G - 35, dataTable.BackColor.B);
							Color colorNotIncassed = Color.FromArgb(dataTable.BackColor.R, dataTable.BackColor.G, dataTable.BackColor.B - 35);
							Color colorProblem = Color.FromArgb(dataTable.BackColor.R - 25, dataTable.BackColor.G, dataTable.BackColor.B - 25);
						    // Read once so the whole pass uses one setting.
						    bool showOnlyProblems = viewProblemIncassationsCheck.Checked;

							// With no table, the row pass, combo refill and sort are skipped, but
							// the summary is still rebuilt and shows zero totals.
							if (dataTable.DataTable != null)
							{
								// Distinct non-empty firm ids found in this data, later sorted
								// into idComboBox.
								List<String> idList = new List<string>();
								List<XPTable.Models.Row> removedRowsList = new List<XPTable.Models.Row>();
								
								foreach (XPTable.Models.Row row_iterator in dataTable.TableModel.Rows)
								{
									double monitoringAmount = 0;
									double fullMonitoringAmount = 0;
									double fullMonitoringAmountForDay = 0;
									double amount = 0;
									bool rowIsCalc = false;

									// firm_id and settlement_account are read from the row's
									// ExtraInfo XML with the XmlGetField extension; an empty
									// firm_id is not listed in the combo.
									DataRow dr = (DataRow) row_iterator.Tag;
									String id = dr["ExtraInfo"].ToString().XmlGetField("firm_id");
									String settl_acc = dr["ExtraInfo"].ToString().XmlGetField("settlement_account");

                                    if (!idList.Contains(id) && id != "")
                                        idList.Add(id);

                                    // When one firm id is chosen, rows of other firms and rows
                                    // without a settlement account are hidden and skip the totals.
                                    // The id goes into idList first, so the combo box keeps
                                    // offering every firm in the fetched data.
                                    if ((selectedId != allIds) && ((id != selectedId) || (settl_acc == "")))
                                    {
                                        removedRowsList.Add(row_iterator);
                                        continue;
                                    }
										

									XPTable.Models.Cell idCell = row_iterator.Cells[(int)ColumnType.SubdealerName];
									try
									{
										// An unknown subdealer leaves the name empty and rendering
										// continues.
										idCell.Text = Program.MainForm.GetSubdealer((int) dr["SubdealerID"]).row["Name"] as String;
									}
									catch
									{
										idCell.Text = "";
									}

									// A row counts as calculated only when both monitoring amounts
									// are present. Otherwise its monitoring and difference cells
									// stay empty and it adds 0 to the monitoring totals.
									if (!((dr["MonitoringAmount"] is DBNull) || (dr["FullMonitoringAmount"] is DBNull)))
									{
										// Only MonitoringAmount and FullMonitoringAmount are
										// tested for DBNull; FullMonitoringAmountForDay goes
										// through OtoF without that test.
										monitoringAmount = dr["MonitoringAmount"].OtoF();
										fullMonitoringAmount = dr["FullMonitoringAmount"].OtoF();
                                        fullMonitoringAmountForDay = dr["FullMonitoringAmountForDay"].OtoF();

										rowIsCalc = true;
									}

									if (!(dr["Amount"] is DBNull))
									{
										amount = dr["Amount"].OtoF();
									}
									// Rows flagged Stopped get their PrintAmount cell highlighted.
									if ((((IncassationFlags)dr["Flags"]) & IncassationFlags.Stopped) != 0)
									{
										row_iterator.Cells[(int)ColumnType.PrintAmount].BackColor = InterfaceSettings.StoppedColor;
									}
                                    // A DBNull Amount shows as an empty cell, while amount stays 0
                                    // for the difference and the totals.
                                    row_iterator.Cells[(int)ColumnType.Amount].Text = dr["Amount"] is DBNull ? "" : amount.CurrencyToS();
                                    row_iterator.Cells[(int)ColumnType.FullMonitoringAmount].Text = !rowIsCalc ? "" : fullMonitoringAmount.CurrencyToS();
                                    row_iterator.Cells[(int)ColumnType.FullMonitoringAmountForDay].Text = !rowIsCalc ? "" : (fullMonitoringAmountForDay).CurrencyToS();
						            row_iterator.Cells[(int)ColumnType.MonitoringAmount].Text = !rowIsCalc ? "" : monitoringAmount.CurrencyToS();
									// Difference is collected minus processed monitoring:
									// collected 1500 and processed 1450 show 50. A null Amount
									// counts as 0.
									row_iterator.Cells[(int)ColumnType.DiffAmount].Text = !rowIsCalc ? "" : (amount - monitoringAmount).CurrencyToS();
									// PrintAmount is converted without a DBNull test, unlike the
									// two fiscal columns after it, which show empty for DBNull.
									row_iterator.Cells[(int)ColumnType.PrintAmount].Text = Tools.OtoF(dr["PrintAmount"]).CurrencyToS();
                                    row_iterator.Cells[(int)ColumnType.FiscalAmount].Text = dr["FiscalAmount"] is DBNull ? "" : Tools.OtoF(dr["FiscalAmount"]).CurrencyToS();
                                    row_iterator.Cells[(int)ColumnType.FiscalMemoryAmount].Text = dr["FiscalMemoryAmount"] is DBNull ? "" : Tools.OtoF(dr["FiscalMemoryAmount"]).CurrencyToS();

									// EuroID is filled only when this feature is on; without it,
									// SetVisibleColumns hides the column.
									if (RemoteServiceProvider.FeatureIsAllowed(Feature.EuroToNationalCurrency))
									{
										try
										{
											// Index 4 is the EuroID column. Missing or unparsable
											// ExtraInfo leaves it empty.
											XPTable.Models.Cell euroIDCell = row_iterator.Cells[4];

											euroIDCell.Text = "";
											String ExtraInfo = (String)dr["ExtraInfo"];

											if (!String.IsNullOrEmpty(ExtraInfo))
											{
												XmlDocument doc = new XmlDocument();
												doc.LoadXml(ExtraInfo);
												if (doc.DocumentElement["euro_id"] != null)
												{
													euroIDCell.Text = doc.DocumentElement["euro_id"].InnerText;
												}
											}
										}
										catch { ; }
									}

									resultAmount += monitoringAmount;
									totalAmount += amount;
									paymentAmount += fullMonitoringAmount;

									bool rowProblem = false;

									// Colour priority: not-collected mode overrides everything.
									// Next come collected differing from full monitoring, then
									// full differing from processed monitoring, then not yet
									// calculated. Only a row passing all checks gets the problem
									// colour.
									if (incassNoRadioButton.Checked)
										row_iterator.BackColor = colorNotIncassed;
									else if ((fullMonitoringAmount != amount) && (rowIsCalc))
										row_iterator.BackColor = colorAmount;
									else if ((fullMonitoringAmount != monitoringAmount) && (rowIsCalc))
										row_iterator.BackColor = colorMonitoringAmount;
									else if (!rowIsCalc)
										row_iterator.BackColor = colorMonitoringDiff;
									else
									{
										// Example: Amount 1500, full 1500 and processed 1500 land
										// here. With Amount 1450 instead, the row would take
										// colorAmount; with processed 1450, colorMonitoringAmount.
										row_iterator.BackColor = colorProblem;
										rowProblem = true;
									}


									// A problem row is a calculated one whose collected, full and
									// processed amounts all agree. With the check on, those rows
									// are dropped, so only mismatching, uncalculated or
									// not-collected rows stay. Dropped rows are still counted in
									// the totals above.
									if (showOnlyProblems && rowProblem)
										removedRowsList.Add(row_iterator);
								}

								// Rows are gathered and removed after the loop because removing
								// them while enumerating the row collection would break the
								// enumeration.
								dataTable.TableModel.Rows.RemoveRange(removedRowsList.ToArray());

								//
								// Combobox
								//
								skipSelection = true;
								// The combo is rebuilt from this data on each render: the
								// all-firms entry first, then the sorted firm ids.
								idComboBox.Items.Clear();
								idComboBox.Items.Add(Properties.Resources.IncassationsViewTab_AllIDs);
								idList.Sort();
								idComboBox.Items.AddRange(idList.ToArray());                              
								idComboBox.SelectedItem = selectedId;
								// Cleared only after the refill. While it was set, the selection
								// handler still updated selectedId but did not re-render.
								skipSelection = false;

								//
								// Сортировка
								//
								if (firstTimeSorting == true)
								{
                                    // Newest event first. dataTable_EndSort handles the table's
                                    // EndSort event and renumbers the Number column.
                                    dataTable.Sort((int)ColumnType.EventDateTime, SortOrder.Descending);
									firstTimeSorting = false;
								}
								else
								{
                                    dataTable.Resort((int)ColumnType.EventDateTime, SortOrder.Descending);
								}
							}
							// A fresh list on each render; the selection handler shows it again
							// when the selection empties.
							summaryText = new List<string>();
							summaryText.AddRange(new string[] {
								Properties.Resources.IncassationsViewTab_SummaryTextResult,
								String.Format(Properties.Resources.IncassationsViewTab_SummaryTextCollected, totalAmount.CurrencyToS() ),
								String.Format(Properties.Resources.IncassationsViewTab_SummaryTextPayments, paymentAmount.CurrencyToS() ),
								String.Format(Properties.Resources.IncassationsViewTab_SummaryTextProcessed, resultAmount.CurrencyToS() )
							} );
							noteDataTextBox.Lines = summaryText.ToArray();
						}
					}
					break;
			}
		}

		private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{

		}
		private void copyCellToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// Clipboard.SetText rejects an empty string, hence the check.
				if (lastFocusCell.Text != "")
				{
					Clipboard.SetText(lastFocusCell.Text);
				}
			}
            catch { ; }
		}

		/// <summary>
		/// Builds one comma-separated line per selected row from the raw DataRow values, so dates
		/// and amounts use their default ToString rather than the grid's currency text. DBNull
		/// fields become empty.
		/// </summary>
		private void copyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				String result = String.Empty;
				foreach (XPTable.Models.Row row in dataTable.SelectedItems)
				{
					DataRow dr = (DataRow) row.Tag;

					result = textAdd(result, dr["TerminalName"] is DBNull ? "" : dr["TerminalName"].ToString());
					result = textAdd(result, dr["EventDateTime"] is DBNull ? "" : dr["EventDateTime"].ToString());
					result = textAdd(result, dr["ServerDateTime"] is DBNull ? "" : dr["ServerDateTime"].ToString());
					result = textAdd(result, dr["Amount"] is DBNull ? "" : dr["Amount"].ToString());
					result = textAdd(result, dr["FullMonitoringAmount"] is DBNull ? "" : dr["FullMonitoringAmount"].ToString());
					result = textAdd(result, dr["MonitoringAmount"] is DBNull ? "" : dr["MonitoringAmount"].ToString());
					// Cells[1] is the subdealer name filled in during rendering.
					result = textAdd(result, row.Cells[1].Text);
                    result += "\r\n";
				}

				Clipboard.SetText(result);
			}
            catch { ; }
		}

        private String textAdd(String text, String whatToAdd)
        {
            // Every field gets a trailing comma, the last one too, before the line break.
            return text + whatToAdd + ",";
        }

		private void dataTable_CellDoubleClick(object sender, CellMouseEventArgs e)
		{
			// Column 12 is PrintAmount, which can be editable, so double-clicking it edits the
			// cell instead of opening payments.
			if (viewPaymentsButton.Enabled && e.Column != 12)
			{
                viewPaymentsButton_Click(sender, e);
			}
		}
		/// <summary>
		/// Both fields feed selectedDataRow and the copy commands.
		/// </summary>
		private void dataTable_CellGotFocus(object sender, XPTable.Events.CellFocusEventArgs e)
		{
			lastFocusCell = e.Cell;
            lastFocusRow = e.Cell.Row;
		}
		/// <summary>
		/// Only PrintAmount edits are sent to the server; edits to other columns end here.
		/// </summary>
		private void dataTable_EditingStopped(object sender, CellEditEventArgs e)
		{
            if (e.Column == (int)ColumnType.PrintAmount)
            {
                var dr = (DataRow)e.Cell.Row.Tag;
                var id = new IncassationData();
                incassData.Clear();
                id.IncassId = (int)dr["IncassID"];
                id.Flags = (int)dr["Flags"];
                // The new value is also written into the cached DataRow, so later re-renders from
                // tableCache show it without a reload. incassData is cleared first so only this
                // row is sent, with its Flags unchanged.
                dr["PrintAmount"] = (id.PrintAmount = ((XPTable.Editors.TextCellEditor)e.Editor).TextBox.Text.OtoF());
                incassData.Add(id);
                ((XPTable.Editors.TextCellEditor)e.Editor).TextBox.Text = id.PrintAmount.CurrencyToS();
                transactionType = TransactionType.UpdateIncassations;
                // The run sends this single update and, on completion, re-renders the grid from
                // tableCache.
                RunTransaction();
            }
		}
		private void dataTable_EndSort(object sender, ColumnEventArgs e)
		{		
		    int i = 0;
            foreach (XPTable.Models.Row row in dataTable.TableModel.Rows)
		    {
                // Renumbers the Number column 1..n after every sort so it follows display order.
                row.Cells[0].Text = (++i).ToString();
            }
		}
		private void dataTable_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
		{
            if (e.NewSelectedIndicies.Length == 0)
            {
                // With nothing selected, the side panel falls back to the totals summary.
                viewPaymentsButton.Enabled = false;
                recalculateButton.Enabled = false;
                noteDataTextBox.Lines = summaryText.ToArray();
                printReceiptButton.Enabled = false;

            }
            else
            {
                // A receipt can be printed only for a single selected row. The note details sum
                // Amount over all selected rows and use the currency of the last one.
                printReceiptButton.Enabled = e.NewSelectedIndicies.Length == 1;
                viewPaymentsButton.Enabled = RemoteServiceProvider.AllowViewPayments;
                // Recalculate is offered only in collected mode.
                recalculateButton.Enabled = incassRadioButton.Checked;

                List<string> noteDataList = new List<string>();
                double notesAmount = 0;
                string curr = "";

                foreach (XPTable.Models.Row r in dataTable.SelectedItems)
                {
                    DataRow dr = (DataRow)r.Tag;
                    notesAmount += dr["Amount"].OtoF();
                    curr = dr["CurrencyName"].ToString();
                    // Rows without NoteData still add their Amount to the total.
                    if (!(dr["NoteData"] is DBNull))
                    {
                        string nt = (string)dr["NoteData"];
                        noteDataList.Add(nt);
                    }
                }
                // The formatted text is split on ';' into text-box lines.
                noteDataTextBox.Lines = String.Format(Properties.Resources.IncassationsViewTab_NoteDetails,
                    MonitoringTools.ConvertNoteData(noteDataList, notesAmount, curr)).Split(';');
            }         
		}
		
		
		private void dateFromFilterBox_CloseUp(object sender, EventArgs e)
		{
			// Skipped while a preset is being applied. Otherwise moves the To box so From is never
			// later, then re-selects the matching preset.
			if (predefinedChanged == false)
			{
				// Compares dates only, so the time parts set by fixDateTime don't matter.
				if (dateFromFilterBox.Value.Date > dateToFilterBox.Value.Date)
				{
					dateToFilterBox.Value = dateFromFilterBox.Value;
				}
				setDatePredefined();
			}
			fixDateTime();
		}
		private void datePredefinedFilterBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			DayOfWeek fdoW = Thread.CurrentThread.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
			// wd is the number of days since the start of the week in the current culture; with
			// Monday first, a Wednesday gives 2. When the week starts on Sunday, the raw DayOfWeek
			// is already that count.
			int wd = (((int)DateTime.Now.DayOfWeek) - ((int)fdoW) + 7) % 7;
			if (((int)fdoW) == 0)
			{
				wd = ((int)DateTime.Now.DayOfWeek);
			}

			predefinedChanged = true;
			switch (datePredefinedFilterBox.SelectedIndex)
			{
				// Index 0, and any index not listed, leaves both boxes unchanged apart from
				// fixDateTime. Indexes 1 to 3 are today, yesterday and the day before.
				case 1:
					dateFromFilterBox.Value = DateTime.Now;
					dateToFilterBox.Value = DateTime.Now;
					break;
				case 2:
					dateFromFilterBox.Value = DateTime.Now.AddDays(-1);
					dateToFilterBox.Value = DateTime.Now.AddDays(-1);
					break;
				case 3:
					dateFromFilterBox.Value = DateTime.Now.AddDays(-2);
					dateToFilterBox.Value = DateTime.Now.AddDays(-2);
					break;
				// Week to date: on a Wednesday with Monday first, From goes back 2 days to Monday
				// and To is today.
				case 4:
					dateFromFilterBox.Value = DateTime.Now.AddDays(-wd);
					dateToFilterBox.Value = DateTime.Now;
					break;
				case 5:
					// Previous week: the seven days ending the day before this week's start.
					dateFromFilterBox.Value = DateTime.Now.AddDays(-wd - 7);
					dateToFilterBox.Value = DateTime.Now.AddDays(-wd - 1);
					break;
				// Month to date: on day 15, From goes back 14 days to day 1.
				case 6:
					dateFromFilterBox.Value = DateTime.Now.AddDays(1-(DateTime.Now.Day));
					dateToFilterBox.Value = DateTime.Now;
					break;
				case 7:
					// Steps back one month, then back to day 1 of that month.
					dateFromFilterBox.Value = DateTime.Now.AddMonths(-1).AddDays(1-(DateTime.Now.AddMonths(-1)).Day);
					// Subtracting today's day number lands on the last day of the previous month;
					// on the 15th that is 15 days back.
					dateToFilterBox.Value = DateTime.Now.AddDays(-DateTime.Now.Day);
					break;

			}
			// Snaps From to midnight and To to 23:59:59.999, whatever time of day the preset set.
			predefinedChanged = false;
			fixDateTime();
		}
		/// <summary>
		/// The date controls follow the date-range radio; the time type box also needs its feature
		/// before it is enabled.
		/// </summary>
		private void dateRangeFilterRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			bool state = dateRangeFilterRadioButton.Checked;
			dateFromFilterBox.Enabled = state;
			dateToFilterBox.Enabled = state;
			datePredefinedFilterBox.Enabled = state;
            timeTypeComboBox.Enabled = state && RemoteServiceProvider.FeatureIsAllowed(Feature.IncassationsTimeTypeFilter);
		}
		/// <summary>
		/// Mirror of the From handler: a From later than the new To is pulled back to it.
		/// </summary>
		private void dateToFilterBox_CloseUp(object sender, EventArgs e)
		{
			if (predefinedChanged == false)
			{
				if (dateFromFilterBox.Value.Date > dateToFilterBox.Value.Date)
				{
					dateFromFilterBox.Value = dateToFilterBox.Value;
				}
				setDatePredefined();
			}
			fixDateTime();
		}
		/// <summary>
		/// Fetches data for the current transactionType; CompleteTransaction renders it.
		/// </summary>
		protected override void DoTransaction()
		{
			// Each case only fills fields (ticketBody, configs, tableCache or ticketsCache) or
			// sends incassData; nothing is rendered here.
			switch (transactionType)
			{
				default:
					return;
				case TransactionType.PrintTicket:
					// The profile id comes from the current ticketsComboBox item and the terminal
					// from selectedDataRow; configs is filled through the out parameter.
					ticketBody = RemoteServiceProvider.Bridge.GetIncassReceipt(RemoteServiceProvider.ClientId, new Int32[] { (int)selectedDataRow["TerminalID"] },
						((NameIdPair)ticketsComboBox.SelectedItem).Id, out configs);
					return;
				case TransactionType.PrintTickets:
					// Distinct terminal ids, in first-seen order.
					List<int> terminals = new List<int>();

					// Requests configs for every distinct terminal in the fetched table, including
					// rows hidden by the firm filter.
					foreach (DataRow row in tableCache.Rows)
					{
						if (!terminals.Contains((int)row["TerminalID"]))
							terminals.Add((int)row["TerminalID"]);
					}

					ticketBody = RemoteServiceProvider.Bridge.GetIncassReceipt(RemoteServiceProvider.ClientId, terminals.ToArray(),
						((NameIdPair)ticketsComboBox.SelectedItem).Id, out configs);
					return;
				case TransactionType.UpdateIncassations:
					// One bridge call per pending item, in list order, each sending PrintAmount
					// and Flags for its IncassId.
					foreach (IncassationData data in incassData)
					{
						RemoteServiceProvider.Bridge.UpdateIncassation(RemoteServiceProvider.ClientId, data.IncassId, data.PrintAmount, data.Flags);
					}
					break;
				case TransactionType.TableUpdate:
					// The all-terminals list is fetched once per request. The flag is cleared even
					// when the server returns no terminals, which leaves the previous selection in
					// place.
					if (autoUpdateAllTerminals == true)
					{
					    DataTable dt =
                            Tools.DataTableFromString(RemoteServiceProvider.Bridge.GetTerminalsTable(
							  RemoteServiceProvider.ClientId, -1));

                        if (dt.Rows.Count > 0)
                        {
                            // Copies every TerminalID of the returned table into a new array that
                            // replaces filteredTerminals.
                            int[] arr = new int[dt.Rows.Count];
                            int i = 0;
                            foreach (DataRow vr in dt.Rows)
                                arr[i++] = (int)vr["TerminalID"];

                            filteredTerminals = arr;
                          
                        }				    

					    autoUpdateAllTerminals = false;
					}

					// Date-range queries send From at midnight and To extended to the last
					// millisecond of its day, so a To on day 10 covers all of day 10.
					if (dateRangeFilterRadioButton.Checked)
					{
						if (paybackRadioButton.Checked)
						{
							string tableString = RemoteServiceProvider.Bridge.GetDeincassationsTableByDate(RemoteServiceProvider.ClientId,
                                filteredTerminals,
								dateFromFilterBox.Value.Date, dateToFilterBox.Value.Date + TimeSpan.FromDays(1) - TimeSpan.FromMilliseconds(1));
							tableCache = tableString.DataTableFromString();
						}
						else
						{
							// The final argument is 0 in collected mode and 1 in not-collected
							// mode; the time type index is passed just before it.
							string tableString = RemoteServiceProvider.Bridge.GetIncassationsTableByDate(RemoteServiceProvider.ClientId,
								filteredTerminals,
								dateFromFilterBox.Value.Date, dateToFilterBox.Value.Date + TimeSpan.FromDays(1) - TimeSpan.FromMilliseconds(1),
								timeTypeComboBox.SelectedIndex, incassRadioButton.Checked ? 0 : 1);
							tableCache = tableString.DataTableFromString();
						}
					}
					else
					{
						// Payback queries go to the deincassation calls and take neither the time
						// type nor the mode argument.
						if (paybackRadioButton.Checked)
						{
							string tableString = RemoteServiceProvider.Bridge.GetDeincassationsTable(RemoteServiceProvider.ClientId,
                                filteredTerminals,
								(int) latestFilterBox.Value);
							tableCache = tableString.DataTableFromString();
						}
						else
						{
							string tableString = RemoteServiceProvider.Bridge.GetIncassationsTable(RemoteServiceProvider.ClientId,
                                filteredTerminals,
								(int) latestFilterBox.Value, incassRadioButton.Checked ? 0 : 1);
							tableCache = tableString.DataTableFromString();
						}
					}


					// Receipt profiles are fetched only under the same condition that fills
					// ticketsComboBox during completion.
					if (RemoteServiceProvider.FeatureIsAllowed(Feature.IncassationTickets) && RemoteServiceProvider.AllowPrintIncassations)
					{
						string tableString = RemoteServiceProvider.Bridge.GetProfileList(RemoteServiceProvider.ClientId, ProfileType.Receipt, false);
						ticketsCache = tableString.DataTableFromString();
					}
					break;
			}
		}

        /// <summary>
        /// Writes a semicolon-separated register of the rows currently in the grid, so rows dropped
        /// by the firm filter or the problem check are left out.
        /// </summary>
        private void exportReestrButton_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            DateTime maxDate = DateTime.MinValue;
            foreach (XPTable.Models.Row r in dataTable.TableModel.Rows)
            {
                DataRow dr = (DataRow)r.Tag;
                if ((DateTime)dr["ServerDateTime"] > maxDate)
                    maxDate = (DateTime)dr["ServerDateTime"];

                double amount = Tools.OtoF(dr["PrintAmount"]);
                // Example: print amount 1000 with ComisPercent 2 gives a commission of 20.
                double comisPercent = Tools.OtoF(dr["ComisPercent"]);
                // Writes one register line per visible row: firm_id;settlement_account;print
                // amount;commission, with decimal points turned into commas.
                sb.AppendFormat("{0};{1};{2};{3}\r\n", Tools.XmlGetField(dr["ExtraInfo"].ToString(), "firm_id"),
                    Tools.XmlGetField(dr["ExtraInfo"].ToString(), "settlement_account"),
                    amount.CurrencyToS().Replace(".", ","), ((amount * comisPercent)/100.0).CurrencyToS().Replace(".", ","));
            }

            // With no rows, maxDate stays at DateTime.MinValue and the file name uses the day
            // after it.
            maxDate = maxDate.AddDays(1);

            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                // File name uses the day after the latest server time, as yyyyMMdd-<selected
                // id>-1-2.csv.
                saveFileDialog.FileName = String.Format("{0:yyyyMMdd}-{1}-1-2.csv", maxDate, selectedId);
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    File.WriteAllText(saveFileDialog.FileName, sb.ToString(), Tools.DefaultEncoding);
            }
        }

        /// <summary>
        /// In collected mode, exports every grid row as tab-separated text inside a resource title
        /// template; the other two modes hand the file to the deincassation control.
        /// </summary>
        private void exportAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				using (var saveFileDialog = new SaveFileDialog())
				{
					saveFileDialog.Filter = @"Exel book|*.xls";
					saveFileDialog.FileName = String.Format(Properties.Resources.IncassationsViewTab_ExportFileName,
														System.DateTime.Now.ToString(" yyyy-MM-dd"));
					if (saveFileDialog.ShowDialog() == DialogResult.OK)
					{
						if (incassRadioButton.Checked)
						{
                            // getIncassationText takes an array, so the row collection is copied
                            // first.
                            XPTable.Models.Row[] rows =
                                new XPTable.Models.Row[dataTable.TableModel.Rows.Count];
                            for (int i = 0; i < rows.Length; i++)
                                rows[i] = dataTable.TableModel.Rows[i];

							// The resource template stores tab and line break as escape text, and
							// these become real characters before formatting. The code page number
							// also comes from resources.
							File.WriteAllText(saveFileDialog.FileName,
											  String.Format(Properties.Resources.IncassationsViewTab_TitleInExportFile.Replace(@"\t", "\t").Replace(@"\r\n", "\r\n"),
												getIncassationText(rows, "\t")),
											  Encoding.GetEncoding(int.Parse(Properties.Resources.IncassationsViewTab_ExportFileEncoding)));
						}
						else
						{
							deincassationTable.ExportAll(saveFileDialog.FileName);
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(String.Format(Properties.Resources.IncassationsViewTab_WritingToExportFileError.Replace(@"\r\n", "\r\n"), ex),
								Properties.Resources.IncassationsViewTab_WritingToExportFileErrorTitle.Replace(@"\r\n", "\r\n"));
			}
		}

		/// <summary>
		/// Same as the export-all handler, but limited to the selected rows.
		/// </summary>
		private void exportToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				using (var saveFileDialog = new SaveFileDialog())
				{
					saveFileDialog.Filter = @"Exel book|*.xls";
					saveFileDialog.FileName = String.Format(Properties.Resources.IncassationsViewTab_ExportFileName,
														System.DateTime.Now.ToString(" yyyy-MM-dd"));
					if (saveFileDialog.ShowDialog() == DialogResult.OK)
					{
						if (incassRadioButton.Checked)
						{
							File.WriteAllText(saveFileDialog.FileName,
											  String.Format(Properties.Resources.IncassationsViewTab_TitleInExportFile.Replace(@"\t", "\t").Replace(@"\r\n", "\r\n"),
                                                getIncassationText(dataTable.SelectedItems, "\t")),
											  Encoding.GetEncoding(int.Parse(Properties.Resources.IncassationsViewTab_ExportFileEncoding)));
						}
						else
						{
							deincassationTable.ExportSelected(saveFileDialog.FileName);
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(String.Format(Properties.Resources.IncassationsViewTab_WritingToExportFileError.Replace(@"\r\n", "\r\n"), ex),
								Properties.Resources.IncassationsViewTab_WritingToExportFileErrorTitle.Replace(@"\r\n", "\r\n"));
			}
		}

        /// <summary>
        /// Writes nine fields per row: terminal name, terminal id, event time, server time, Amount,
        /// FullMonitoringAmount, MonitoringAmount, difference and subdealer name. Each field is
        /// followed by the delimiter except the last, which ends the line with CRLF.
        /// </summary>
        private string getIncassationText(XPTable.Models.Row[] rows, string delimiter)
        {
            StringBuilder result = new StringBuilder();
            // An exception stops the loop, and the text built up to that point is returned.
            try
            {
                foreach (XPTable.Models.Row row in rows)
                {
                    DataRow dr = (DataRow)row.Tag;

                    result.Append((dr["TerminalName"] is DBNull ? "" : dr["TerminalName"].ToString()) + delimiter);
                    result.Append((dr["TerminalID"] is DBNull ? "" : dr["TerminalID"].ToString()) + delimiter);
                    result.Append((dr["EventDateTime"] is DBNull ? "" : dr["EventDateTime"].ToString()) + delimiter);
                    result.Append((dr["ServerDateTime"] is DBNull ? "" : dr["ServerDateTime"].ToString()) + delimiter);
                    // Amounts use the invariant culture, so the decimal separator is a point in
                    // every locale.
                    result.Append((dr["Amount"] is DBNull ? "" :Tools.OtoF(dr["Amount"]).ToString(CultureInfo.InvariantCulture)) + delimiter);
                    result.Append((dr["FullMonitoringAmount"] is DBNull ? "" :Tools.OtoF(dr["FullMonitoringAmount"]).ToString(CultureInfo.InvariantCulture)) + delimiter);
                    result.Append((dr["MonitoringAmount"] is DBNull ? "" :Tools.OtoF(dr["MonitoringAmount"]).ToString(CultureInfo.InvariantCulture)) + delimiter);
                    try
                    {
                        // Cells[10] is the DiffAmount display text parsed back. A parse failure
                        // leaves the field empty, while the delimiter below still keeps columns
                        // aligned.
                        result.Append(row.Cells[10].Text.OtoF().ToString(CultureInfo.InvariantCulture));
                    }
                    catch
                    {
                    }
                    result.Append(delimiter);
                    // Cells[1] is the subdealer name as rendered.
                    result.Append(row.Cells[1].Text + "\r\n");
                }
            }
            catch { ; }

            return result.ToString();
        }

		private void fillPanel_Click(object sender, EventArgs e)
		{
            try
            {
                // Clicking the empty side area clears the selection; a missing TableModel is
                // ignored.
                dataTable.TableModel.Selections.Clear();
            }
            catch { ; }
		}
		/// <summary>
		/// Called after every date change, so From sits at midnight and To at the end of its day
		/// before any query.
		/// </summary>
		private void fixDateTime()
		{
			dateFromFilterBox.Value = dateFromFilterBox.Value.Date;
			// A To at any time of a day becomes that day at 23:59:59.999.
			dateToFilterBox.Value = dateToFilterBox.Value.Date + TimeSpan.FromDays(1) - TimeSpan.FromMilliseconds(1);
		}

        /// <summary>
        /// These column helpers take grid column indexes, the same ones ColumnType uses.
        /// </summary>
        public int GetColumnsCount()
        {
            return dataTable.ColumnModel.Columns.Count;
        }

        /// <summary>
        /// Returns the ColumnType name stored in ColumnsNameMap for that index.
        /// </summary>
        public string GetVisibleColumnName(int col)
        {
            return dataTable.ColumnsNameMap[col];
        }

        public string GetColumnText(int col)
        {
            // Falls back to the tooltip when a column has no header text.
            return dataTable.ColumnModel.Columns[col].Text ?? dataTable.ColumnModel.Columns[col].ToolTipText;
        }

        public string GetVisibleColumnText(int col)
        {
            // Returns null for hidden columns.
            return dataTable.ColumnModel.Columns[col].Visible ? GetColumnText( col ) : null;
        }

		private void goFilterButton_Click(object sender, EventArgs e)
		{
			UpdateTable();
		}
		private void idComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			selectedId = idComboBox.SelectedItem.ToString();
			if (skipSelection == false)
			{
				// Re-renders tableCache with the new firm id without a server call.
				// UpdateIncassations is used because CompleteTransaction rebuilds the grid for it.
				// incassData is not sent, since DoTransaction does not run.
				transactionType = TransactionType.UpdateIncassations;
				CompleteTransaction(true);
			}
		}
		private void incassRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			// Shared by both incassation radios and also fired on uncheck, so it acts only while
			// one of them is checked.
			if (incassRadioButton.Checked || incassNoRadioButton.Checked)
			{
				// Swaps the deincassation control out and the grid in. The gag is removed first,
				// so it can be re-added on top below when there is nothing to query.
				sideBarSplitContainer.Panel1.Controls.Remove(deincassationTable);
				GagParent.Controls.Remove(setupFilterGag);
				sideBarSplitContainer.Panel1.Controls.Add(dataTable);
				dataTable.Dock = DockStyle.Fill;
				dataTable.Show();
				dataTable.BringToFront();
                if (ActiveTable.TableModel != null)
				    ActiveTable.TableModel.Selections.Clear();
				// Reloads only when there is something to query; otherwise the setup gag is shown.
				if ((filteredTerminals != null && filteredTerminals.Length != 0) ||
                    autoUpdateAllTerminals == true)
				{
					UpdateTable();
				}
				else
				{
					GagParent.Controls.Add(setupFilterGag);
					setupFilterGag.BringToFront();
				}
			}
		}
		private void latestFilterRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			bool state = latestFilterRadioButton.Checked;
			latestFilterBox.Enabled = state;
		}
		/// <summary>
		/// Turns semicolon-separated note data into one text line per bill nominal and returns the
		/// total bill count through billCount. An empty input gives an empty string and 0.
		/// </summary>
		private String ParseNoteData(string input, out int billCount)
		{
			billCount = 0;
			var sb = new StringBuilder();
			string[] billStrings = input.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
			foreach (var billString in billStrings)
			{
				// Matches entries such as "v[0,XXX]=(100:5)": a three-character currency, then
				// nominal and count. That one yields a line with sum 500 and adds 5 to billCount.
				// Entries that don't match are skipped.
				var match = Regex.Match(billString, @"v\[0,(?<CURR>...)\]=\((?<NOMINAL>\d+)\:(?<COUNT>\d+)\)");
				if (match.Success)
				{
					int nominal = int.Parse(match.Groups["NOMINAL"].Value);
					int count = int.Parse(match.Groups["COUNT"].Value);
					// The line label text is fixed here rather than taken from resources; the sum
					// is nominal times count.
					sb.AppendFormat("Купюры     {0}:   \t{1}. Сумма:   {2} {3}\r\n", nominal, count, nominal * count, match.Groups["CURR"].Value);
					billCount += count;
				}
			}
			return sb.ToString();
		}
		/// <summary>
		/// Payback counterpart of the incassation radio handler. It swaps the deincassation control
		/// in and does not clear a table selection itself, though UpdateTable does.
		/// </summary>
		private void paybackRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			if (paybackRadioButton.Checked == true)
			{
                sideBarSplitContainer.Panel1.Controls.Remove(dataTable);
				GagParent.Controls.Remove(setupFilterGag);
				sideBarSplitContainer.Panel1.Controls.Add(deincassationTable);
				deincassationTable.Dock = DockStyle.Fill;
				deincassationTable.Show();
				deincassationTable.BringToFront();
				if ((filteredTerminals != null && filteredTerminals.Length != 0) ||
                    autoUpdateAllTerminals == true)
                {
					UpdateTable();
                }
				else
				{
					GagParent.Controls.Add(setupFilterGag);
					setupFilterGag.BringToFront();
				}
			}
		}
		/// <summary>
		/// Starts a PrintTickets run: DoTransaction fetches the template and configs, then
		/// CompleteTransaction calls printTickets(true).
		/// </summary>
		private void printAllButton_Click(object sender, EventArgs e)
		{
			transactionType = TransactionType.PrintTickets;
			RunTransaction();
		}
		/// <summary>
		/// Starts a PrintTicket run for the selected row; completion calls printTickets(false).
		/// </summary>
		private void printReceiptButton_Click(object sender, EventArgs e)
		{
			transactionType = TransactionType.PrintTicket;
			RunTransaction();
		}
		/// <summary>
		/// Builds one receipt per grid row, or one for the selected row, by filling ticketBody's
		/// placeholders from the terminal's config XML and the row data. Terminals without a usable
		/// config are listed in a warning that can stop printing. incassData is cleared at the
		/// start and then holds the Stopped flag and amount of each printed row; an
		/// UpdateIncassations run sends it after printing.
		/// </summary>
		private void printTickets(bool all)
		{
			var list = new List<string>();
			incassData.Clear();
			DataRow dr;
			var ignoredTerminals = new List<int>();

			DateTime maxDate = DateTime.MinValue;
			foreach (XPTable.Models.Row r in dataTable.TableModel.Rows)
			{
				// For a single receipt every pass uses the selected row, so maxDate is that row's
				// server time. The second loop breaks after its first pass.
				if (!all)
					dr = selectedDataRow;
				else
					dr = (DataRow)r.Tag;

				if ((DateTime)dr["ServerDateTime"] > maxDate)
					maxDate = (DateTime)dr["ServerDateTime"];
			}
			
			// Receipts carry the day after the latest server time, written as dd.MM.yyyy into
			// %INCASS_DATE%.
			maxDate = maxDate.AddDays(1);

			foreach (XPTable.Models.Row r in dataTable.TableModel.Rows)
			{
				if (!all)
					dr = selectedDataRow;
				else
					dr = (DataRow)r.Tag;

				// The amount sent to the server and printed on the receipt is taken from Amount.
				var id = new IncassationData { IncassId = (int)dr["IncassID"] };
				// Sets the Stopped flag on the cached row, so the next re-render paints its
				// PrintAmount cell with StoppedColor.
				dr["Flags"] = (id.Flags = ((int)dr["Flags"] | (int)IncassationFlags.Stopped));
				id.PrintAmount = dr["Amount"].OtoF();
				incassData.Add(id);

				double comisPercent = dr["ComisPercent"].OtoF();

				var replaceList = new Dictionary<string, string>();
				try
				{
					var doc = new XmlDocument();
					doc.LoadXml(configs[(int)dr["TerminalID"]]);
					foreach (XmlNode node in doc.DocumentElement["dealer_info"])
					{
						string v = node.InnerText;
						if (v.Length > 35)
						{
							// Breaks long dealer values every 35 characters. The step is 37
							// because each inserted CRLF adds two characters, and the bound is
							// re-read as the string grows. An 80-character value gets breaks after
							// characters 35 and 70, giving lines of 35, 35 and 10.
							for (int i = 35; i < v.Length; v = v.Insert(i, "\r\n"), i += 37)
							{
							}
						}
						// dealer_info children become %INT_<NAME>% and receipt_data children
						// become %<NAME>%, with names upper-cased. Dictionary.Add throws on a
						// repeated key, which inside this try sends the terminal to the ignored
						// list.
						replaceList.Add(String.Format("%INT_{0}%", node.Name.ToUpper()), v);
					}
					foreach (XmlNode node in doc.DocumentElement["receipt_data"])
					{
						string v = node.InnerText;
						replaceList.Add(String.Format("%{0}%", node.Name.ToUpper()), v);
					}

				}
				catch
				{
					// A missing config or unreadable XML keeps the receipt but lists the terminal
					// in the warning. Entries added before the failure stay in replaceList. One
					// entry is added per failing row, so a terminal can repeat.
					ignoredTerminals.Add((int)dr["TerminalID"]);
				}
				// Row-based placeholders. %CASSETTEID% is fixed at 0, and the :8R and :15R
				// suffixes are part of the literal key text.
				replaceList.Add("%CHQ_TYPE%", Properties.Resources.IncassationsViewTab_CheckType);
				replaceList.Add("%TERMNUMBER%", dr["TerminalID"].ToString());
				replaceList.Add("%CHQNUMBER%", dr["IncassID"].ToString());
				replaceList.Add("%CASSETTEID%", "0");
				replaceList.Add("%BEGINDATETIME%", dr["IncassBeginDate"].ToString());
				replaceList.Add("%ENDDATETIME%", dr["EventDateTime"].ToString());
				replaceList.Add("%AMOUNTSTRING%", Properties.Resources.IncassationsViewTab_CheckAmountString);
				int billCount;
				replaceList.Add("%BILLS_DESCRIPTION%", ParseNoteData(dr["NoteData"].ToString(), out billCount));
				replaceList.Add("%TOTALBILLS:8R%", billCount.ToString());				
				replaceList.Add("%TOTALMONEY:15R%", id.PrintAmount.CurrencyToS());
				// The currency placeholder is fixed text, not the row's CurrencyName.
				replaceList.Add("%INT_CURRENCY%", "RUR");
				replaceList.Add("%INCASS_COMISPERCENT%", comisPercent.CurrencyToS());
				// Commission is print amount times percent over 100: 1000 at 2.5 gives 25.
				replaceList.Add("%INCASS_COMIS%", (id.PrintAmount * comisPercent / 100.0).CurrencyToS());
				replaceList.Add("%INCASS_DATE%", maxDate.ToString("dd.MM.yyyy"));

				string inStr = ticketBody;
				// Each key is replaced across the whole text, in dictionary enumeration order.
				foreach (string key in replaceList.Keys)
				{
					inStr = inStr.Replace(key, replaceList[key]);
				}
				list.Add(inStr);				
				if (!all)
					break;
			}
			// Choosing No ends here, so nothing is printed and the UpdateIncassations run does not
			// start.
			if (ignoredTerminals.Count > 0)
			{
				var sb = new StringBuilder();
				sb.Append(Properties.Resources.IncassationsViewTab_UnableToGenerateProfile);
				sb.Append(String.Join(",", ignoredTerminals.ToArray().IntToStr()));
				sb.AppendLine(Properties.Resources.IncassationsViewTab_ContinuePrintRequest);
				if (MessageBox.Show(sb.ToString(),
									Properties.Resources.IncassationsViewTab_PrintCheckRequestTitle,
									MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
				{
					return;
				}
			}

			// One StartPrint call per receipt, in list order, once PreparePrint succeeds.
			var p = new Printer();
			try
			{
				// A false result from PreparePrint ends here without printing anything.
				if (!p.PreparePrint())
					return;
				foreach (string addr in list.ToArray())
				{
					p.StartPrint(addr, false);
                    if (Program.AppSettings.IncassTicketDelay > 0)
					{
                        // Waits IncassTicketDelay seconds in 100 ms steps between receipts,
                        // blocking the calling thread. A delay of 3 means 30 sleeps.
                        for (var i = 0; i < Program.AppSettings.IncassTicketDelay * 10; ++i)
							Thread.Sleep(100);
					}
				}
				// Reached only when every receipt was handed to the printer; an exception skips
				// the update and shows its message instead.
				transactionType = TransactionType.UpdateIncassations;
				RunTransaction();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Properties.Resources.IncassationsViewTab_PrintCheckErrorTitle);
			}
		}
		/// <summary>
		/// Sends all selected ids in one bridge call, then reloads the table.
		/// </summary>
		private void recalculateButton_Click(object sender, EventArgs e)
		{
			if (dataTable.SelectedItems.Length == 0)
				return;

			List<int> ids = new List<int>();
            foreach (XPTable.Models.Row r in dataTable.SelectedItems)
			{
				DataRow dr = (DataRow)r.Tag;
                ids.Add((int)dr["IncassID"]);
			}
			// Recalculation is called directly on this thread, outside the transaction, and the
			// table is then reloaded.
			RemoteServiceProvider.Bridge.RecalculateIncassation(RemoteServiceProvider.ClientId, ids.ToArray());
			UpdateTable();
		}
		/// <summary>
		/// Reapplies InterfaceSettings colours to the side panel, the grid and the four header
		/// groups.
		/// </summary>
		public void RefreshColors()
		{
			fillPanel.BackColor = InterfaceSettings.ColorStatus;
            InterfaceSettings.PaintXpTable(dataTable);
			InterfaceSettings.PaintHeaderGroup(incassationInfoHeaderGroup);
			InterfaceSettings.PaintHeaderGroup(actionsHeaderGroup);
			InterfaceSettings.PaintHeaderGroup(filterHeaderGroup);
			InterfaceSettings.PaintHeaderGroup(printHeaderGroup);
		}
		/// <summary>
		/// The dialog opens with the current filteredTerminals as its selection.
		/// </summary>
		private void selectTerminalsFilterButton_Click(object sender, EventArgs e)
		{
			using (var selectionForm = new TermSubdealerSelectionForm())
			{
				selectionForm.Selection = filteredTerminals;
				if (selectionForm.ShowDialog() == DialogResult.OK)
				{
					// A cancelled dialog keeps the previous selection. The text box summarises the
					// new one as all terminals, a list of names, or empty.
					filteredTerminals = selectionForm.Selection;
					if (selectionForm.IsAllSelected)
					{
						terminalFilterTextBox.Text = Strings.AllTerminalFilterText;
					}
					else if (selectionForm.Selection.Length != 0)
					{
						terminalFilterTextBox.Text = String.Join(", ", selectionForm.SelectionNames);
					}
					else
					{
						terminalFilterTextBox.Text = Strings.EmptyTerminalFilterText;
					}
				}
			}
		}
		/// <summary>
		/// Captions come from InterfaceSettings, so terminal and subdealer wording follows its
		/// settings. The terminal filter text is reset to the select prompt, and the gag and
		/// deincassation control update their own captions.
		/// </summary>
		public void SetCaptions()
		{
            terminalNameColumn.Text = InterfaceSettings.GetText(Caption.Terminal, true);
            terminalIDColumn.Text = InterfaceSettings.GetText(Caption.Id) + " " + InterfaceSettings.GetText(Caption.Terminal, Padej.Rodit);
			terminalFilterLabel.Text = InterfaceSettings.GetText(Caption.Terminals, true) + ":";
            subdealerColumn.Text = InterfaceSettings.GetText(Caption.Subdealer, true);
			setupFilterGag.SetCaptions();
			deincassationTable.SetCaptions();
			terminalFilterTextBox.Text = String.Format(Properties.Resources.FilterTextBox_Select, InterfaceSettings.GetText(Caption.Terminals));

            //
            //фильтр по типу события. Доступен при наличии фичи
            //
            timeTypeComboBox.Enabled = RemoteServiceProvider.FeatureIsAllowed(Feature.IncassationsEventTimeFilter);
		}
		private void setDatePredefined()
		{
			DateTime fromDT = dateFromFilterBox.Value.Date;
			DateTime toDT = dateToFilterBox.Value.Date;
			DateTime nowDT = (DateTime.Now).Date;
			DayOfWeek fdoW = Thread.CurrentThread.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
			// Same week offset as in the preset handler, so both agree on where the week starts.
			int wd = (((int)DateTime.Now.DayOfWeek) - ((int)fdoW) + 7) % 7;
			if (((int)fdoW) == 0)
			{
				wd = ((int)DateTime.Now.DayOfWeek);
			}
			// Maps the chosen range back to a preset index, 0 when none fits. The week-to-date and
			// month-to-date presets accept any To on or after today. Assigning a different index
			// raises the preset handler, which rewrites both boxes with that preset's range.
			if ((fromDT == nowDT) && (toDT == nowDT))
			{
				datePredefinedFilterBox.SelectedIndex = 1;
			}
			else if ((fromDT == nowDT.AddDays(-1)) && (toDT == nowDT.AddDays(-1)))
			{
				datePredefinedFilterBox.SelectedIndex = 2;
			}
			else if ((fromDT == nowDT.AddDays(-2)) && (toDT == nowDT.AddDays(-2)))
			{
				datePredefinedFilterBox.SelectedIndex = 3;
			}
			else if ((fromDT == nowDT.AddDays(-wd)) && (toDT >= nowDT))
			{
				datePredefinedFilterBox.SelectedIndex = 4;
			}
			else if ((fromDT == nowDT.AddDays(-wd - 7)) && (toDT == nowDT.AddDays(-wd - 1)))
			{
				datePredefinedFilterBox.SelectedIndex = 5;
			}
			else if ((fromDT == nowDT.AddDays(1 - (nowDT.Day))) && (toDT >= nowDT))
			{
				datePredefinedFilterBox.SelectedIndex = 6;
			}
			else if ((fromDT == nowDT.AddMonths(-1).AddDays(1-(nowDT.AddMonths(-1)).Day)) && (toDT == nowDT.AddDays(-nowDT.Day)))
			{
				datePredefinedFilterBox.SelectedIndex = 7;
			}
			else
			{
				datePredefinedFilterBox.SelectedIndex = 0;
			}
		}
        /// <summary>
        /// Sets the terminal list and its summary text without the dialog; the next UpdateTable
        /// queries with it.
        /// </summary>
        public void SetFilteredTerminals(int[] terminals, string boxText)
        {
            filteredTerminals = terminals;
            terminalFilterTextBox.Text = boxText;
        }
		/// <summary>
		/// The first matching rule decides each column. A column in the server's invisible list
		/// stays hidden even when its feature is on, and CurrencyName and
		/// FullMonitoringAmountForDay are checked against their features only after that list.
		/// </summary>
		public void SetVisibleColumns()
		{
			for (int c = 0; c < dataTable.ColumnModel.Columns.Count; c++)
			{
				if (c == (int)ColumnType.PrintAmount)
				{
					// PrintAmount is always hidden in this view.
					dataTable.ColumnModel.Columns[c].Visible = false;
				}
                else if (c == (int)ColumnType.FiscalAmount && !RemoteServiceProvider.FeatureIsAllowed(Feature.FiscalPrint))
                {
                    dataTable.ColumnModel.Columns[c].Visible = false;
                }
                else if (c == (int)ColumnType.FiscalMemoryAmount && !RemoteServiceProvider.FeatureIsAllowed(Feature.FiscalPrint))
                {
                    dataTable.ColumnModel.Columns[c].Visible = false;
                }
                else if (c == (int)ColumnType.CasseteId && !RemoteServiceProvider.FeatureIsAllowed(Feature.CalculateIncassationsReportCassette)) 
                {
                    dataTable.ColumnModel.Columns[c].Visible = false;
                }
                else if (c == (int)ColumnType.EuroID && !RemoteServiceProvider.FeatureIsAllowed(Feature.EuroToNationalCurrency)) 
                {
                    dataTable.ColumnModel.Columns[c].Visible = false;
                }
                else if (RemoteServiceProvider.InvisibleColumns.Contains(ObjectId.Incassations + "." + dataTable.ColumnsNameMap[c]))
                {
                    dataTable.ColumnModel.Columns[c].Visible = false;
                }
				else if (c == (int)ColumnType.CurrencyName && !RemoteServiceProvider.FeatureIsAllowed(Feature.MultipleCashCodes))
				{
					dataTable.ColumnModel.Columns[c].Visible = false;
				}
                else if (c == (int)ColumnType.FullMonitoringAmountForDay && (!RemoteServiceProvider.FeatureIsAllowed(Feature.Restrictor)))
                {
                    dataTable.ColumnModel.Columns[c].Visible = false;
                }
				else
				{
					dataTable.ColumnModel.Columns[c].Visible = true;
				}
			}
            // Column widths are refit after the visibility changes.
            dataTable.FitColumns();
		}
        /// <summary>
        /// Passing false leaves the filter unchanged.
        /// </summary>
        public void SetWebModeFilter(bool enable)
	    {
            if ( enable )
            {
                dateRangeFilterRadioButton.Select();
                dateToFilterBox.Value = DateTime.Now.Date;
                // Covers the last ten days. The To box is set to midnight, but the query extends
                // it to the end of that day.
                dateFromFilterBox.Value = dateToFilterBox.Value - TimeSpan.FromDays( 10 );
            }
	    }
		private void ticketsComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{		    
			// The selected profile is saved at once.
			Program.AppSettings.PrintIncassTicketId = ((NameIdPair)ticketsComboBox.SelectedItem).Id;
		    Program.AppSettings.Save();
		}
		public void UpdateFilteredTerminals()
		{
			// Makes the next table update fetch all terminals instead of requiring a selection.
			autoUpdateAllTerminals = true;
			if (dateRangeFilterRadioButton.Checked)
			{
				// Keeps the range length but moves it to end today: a seven-day span becomes today
				// minus seven through today.
				TimeSpan s = dateToFilterBox.Value.Date - dateFromFilterBox.Value.Date;
				dateToFilterBox.Value = DateTime.Now.Date;
				dateFromFilterBox.Value = dateToFilterBox.Value - s;
			}
		}
		/// <summary>
		/// Entry point for reloads. It applies the feature and permission state of the print group,
		/// payback radio and PrintAmount column, clears the active selection, and starts a
		/// TableUpdate run only when there is something to query.
		/// </summary>
		public void UpdateTable()
		{
			transactionType = TransactionType.TableUpdate;
			if (!RemoteServiceProvider.FeatureIsAllowed(Feature.IncassationsPayment))
			{
				// Nothing in this class re-enables the radio.
				paybackRadioButton.Enabled = false;
			}

			printHeaderGroup.Visible = RemoteServiceProvider.FeatureIsAllowed(Feature.IncassationTickets) &&
										RemoteServiceProvider.AllowPrintIncassations;
		    // PrintAmount becomes editable only with the settings permission;
		    // dataTable_EditingStopped sends the edits.
		    printAmountColumn.Editable = RemoteServiceProvider.AllowIncassationsSettings; 
            if ( ActiveTable.TableModel != null )
			    ActiveTable.TableModel.Selections.Clear();
			// Without a terminal selection or a pending all-terminals fetch, the setup gag covers
			// the table and no query runs.
			if ((filteredTerminals != null && filteredTerminals.Length != 0) ||
				autoUpdateAllTerminals == true)
			{
				GagParent.Controls.Remove(setupFilterGag);
				RunTransaction();
			}
			else
			{
				GagParent.Controls.Add(setupFilterGag);
				setupFilterGag.BringToFront();
			}
		}
        /// <summary>
        /// Payments open for selectedDataRow, so a focused row among several selected ones wins.
        /// </summary>
        private void viewPaymentsButton_Click(object sender, EventArgs e)
        {
            if (dataTable.SelectedItems.Length == 0)
				return;

			var dr = selectedDataRow;
			// Opens payments for the terminal between the collection's begin date and its event
			// time.
			Program.MainForm.SwitchToPaymentsView(new [] { (int) dr["TerminalID"] }, (string) dr["TerminalName"],
				(DateTime) dr["IncassBeginDate"], (DateTime) dr["EventDateTime"], true);
        }
		/// <summary>
		/// Runs a full reload when ActiveTable does not match the checked mode; otherwise it
		/// re-renders from what is cached.
		/// </summary>
		private void viewProblemIncassationsCheck_Click(object sender, EventArgs e)
		{
			if ((incassRadioButton.Checked && ActiveTable != dataTable) ||
                (paybackRadioButton.Checked && ActiveTable == dataTable))
			{
				UpdateTable();
			}
			else
			{
				// CompleteTransaction dispatches on whatever transactionType was last set. It
				// re-renders the cached table only when that was a table update or an incassation
				// update.
				CompleteTransaction(true);
			}
		}

		/// <summary>
		/// Designer components are disposed only when disposing is true; the base control is
		/// disposed after them.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private System.ComponentModel.IContainer components;
		private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer sideBarSplitContainer;
		private System.Windows.Forms.DataGridView dataGridView;
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup incassationInfoHeaderGroup;
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup filterHeaderGroup;
		private System.Windows.Forms.RadioButton latestFilterRadioButton;
		private System.Windows.Forms.RadioButton dateRangeFilterRadioButton;
		/// <summary>
		/// Count for latest mode, 1 to 1000 with a default of 50, cast to int for the query.
		/// </summary>
		private System.Windows.Forms.NumericUpDown latestFilterBox;
		/// <summary>
		/// Main grid, using dataColumnModel for its columns and contextMenuStrip for copy and
		/// export.
		/// </summary>
		private XPDataTable.XPDataTable dataTable;
		private XPTable.Models.ColumnModel dataColumnModel;
		private XPTable.Models.TextColumn terminalNameColumn;
		private XPTable.Models.NumberColumn terminalIDColumn;
		private XPTable.Models.TextColumn euroIDColumn;
		private XPTable.Models.TextColumn amountColumn;
		/// <summary>
		/// Public fields, so the date range can be set from outside this class.
		/// </summary>
		public System.Windows.Forms.DateTimePicker dateToFilterBox;
		public System.Windows.Forms.DateTimePicker dateFromFilterBox;
		private ComponentFactory.Krypton.Toolkit.KryptonButton selectTerminalsFilterButton;
		private System.Windows.Forms.TextBox terminalFilterTextBox;
		private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup goFilterButton;
		private XPTable.Models.DateTimeColumn dateTimeColumn;
		private XPTable.Models.DateTimeColumn serverTimeColumn;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copyCellToolStripMenuItem;
		private XPTable.Models.TextColumn paymentAmountColumn;
		private XPTable.Models.TextColumn diffAmountColumn;
		/// <summary>
		/// UpdateTable sets Editable from the settings permission.
		/// </summary>
		private XPTable.Models.TextColumn printAmountColumn;
		private XPTable.Models.TextColumn fiscalAmountColumn;
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup actionsHeaderGroup;
		private ComponentFactory.Krypton.Toolkit.KryptonButton viewPaymentsButton;
		private System.Windows.Forms.TextBox noteDataTextBox;
		private XPTable.Models.TextColumn fullPaymentAmountColumn;
		private ComponentFactory.Krypton.Toolkit.KryptonButton recalculateButton;
		/// <summary>
		/// Toggles the problem filter that is applied while rendering.
		/// </summary>
		private ComponentFactory.Krypton.Toolkit.KryptonCheckButton viewProblemIncassationsCheck;
		private XPTable.Models.TextColumn numberColumn;
		private XPTable.Models.TextColumn subdealerColumn;
		private XPTable.Models.TextColumn currencyColumn;
		private System.Windows.Forms.Panel fillPanel;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// The three mode radios (collected, payback and not-collected) share panel1, so checking
		/// one unchecks the others.
		/// </summary>
		private System.Windows.Forms.RadioButton paybackRadioButton;
		private System.Windows.Forms.RadioButton incassRadioButton;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel dateToFilterLabel;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel dateFromFilterLabel;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel terminalFilterLabel;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem exportAllToolStripMenuItem;
		private ComponentFactory.Krypton.Toolkit.KryptonButton exportAllButton;
		private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
		private System.Windows.Forms.ComboBox datePredefinedFilterBox;
		private System.Windows.Forms.ComboBox timeTypeComboBox;
		private System.Windows.Forms.RadioButton incassNoRadioButton;
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup printHeaderGroup;
		private ComponentFactory.Krypton.Toolkit.KryptonButton printReceiptButton;
		private System.Windows.Forms.ComboBox ticketsComboBox;
		private ComponentFactory.Krypton.Toolkit.KryptonButton printAllButton;
		/// <summary>
		/// Firm filter combo, rebuilt on each render of the collected or not-collected view.
		/// </summary>
		private System.Windows.Forms.ComboBox idComboBox;
		private ComponentFactory.Krypton.Toolkit.KryptonButton exportReestrButton;
		private XPTable.Models.TextColumn fiscalMemoryColumn;
		private System.Windows.Forms.ToolStripMenuItem columnToolStripMenuItem;
		private XPTable.Models.TextColumn casseteIDColumn;
		private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup2;
		private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
		private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup3;
		private XPTable.Models.TextColumn fullMonitoringAmountForDayColumn;

		/// <summary>
		/// Creates the controls and wires every handler above: the grid and its 17 columns go in
		/// the split container's first panel, and the filter, info, action and print header groups
		/// in the second. Columns are added in the order ColumnType relies on. The defaults set
		/// here are collected mode, the date-range filter and a latest count of 50.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IncassationsViewTab));
			XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
			XPTable.Renderers.DragDropRenderer dragDropRenderer1 = new XPTable.Renderers.DragDropRenderer();
			this.sideBarSplitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
			this.dataTable = new XPDataTable.XPDataTable();
			this.dataColumnModel = new XPTable.Models.ColumnModel();
			this.numberColumn = new XPTable.Models.TextColumn();
			this.subdealerColumn = new XPTable.Models.TextColumn();
			this.terminalNameColumn = new XPTable.Models.TextColumn();
			this.terminalIDColumn = new XPTable.Models.NumberColumn();
			this.euroIDColumn = new XPTable.Models.TextColumn();
			this.dateTimeColumn = new XPTable.Models.DateTimeColumn();
			this.serverTimeColumn = new XPTable.Models.DateTimeColumn();
			this.amountColumn = new XPTable.Models.TextColumn();
			this.fullPaymentAmountColumn = new XPTable.Models.TextColumn();
			this.paymentAmountColumn = new XPTable.Models.TextColumn();
			this.diffAmountColumn = new XPTable.Models.TextColumn();
			this.printAmountColumn = new XPTable.Models.TextColumn();
			this.fiscalAmountColumn = new XPTable.Models.TextColumn();
			this.fiscalMemoryColumn = new XPTable.Models.TextColumn();
			this.currencyColumn = new XPTable.Models.TextColumn();
			this.casseteIDColumn = new XPTable.Models.TextColumn();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyCellToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.columnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dataGridView = new System.Windows.Forms.DataGridView();
			this.fillPanel = new System.Windows.Forms.Panel();
			this.printHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.buttonSpecHeaderGroup3 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
			this.exportReestrButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.printAllButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.ticketsComboBox = new System.Windows.Forms.ComboBox();
			this.printReceiptButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.actionsHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.buttonSpecHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
			this.exportAllButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.viewPaymentsButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.recalculateButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.incassationInfoHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.buttonSpecHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
			this.noteDataTextBox = new System.Windows.Forms.TextBox();
			this.filterHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.goFilterButton = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
			this.idComboBox = new System.Windows.Forms.ComboBox();
			this.timeTypeComboBox = new System.Windows.Forms.ComboBox();
			this.datePredefinedFilterBox = new System.Windows.Forms.ComboBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.incassNoRadioButton = new System.Windows.Forms.RadioButton();
			this.paybackRadioButton = new System.Windows.Forms.RadioButton();
			this.incassRadioButton = new System.Windows.Forms.RadioButton();
			this.viewProblemIncassationsCheck = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
			this.dateToFilterBox = new System.Windows.Forms.DateTimePicker();
			this.dateFromFilterBox = new System.Windows.Forms.DateTimePicker();
			this.selectTerminalsFilterButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.terminalFilterTextBox = new System.Windows.Forms.TextBox();
			this.dateToFilterLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.dateFromFilterLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.latestFilterBox = new System.Windows.Forms.NumericUpDown();
			this.latestFilterRadioButton = new System.Windows.Forms.RadioButton();
			this.dateRangeFilterRadioButton = new System.Windows.Forms.RadioButton();
			this.terminalFilterLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.fullMonitoringAmountForDayColumn = new XPTable.Models.TextColumn();
			ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			((System.ComponentModel.ISupportInitialize)(this.sideBarSplitContainer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sideBarSplitContainer.Panel1)).BeginInit();
			this.sideBarSplitContainer.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sideBarSplitContainer.Panel2)).BeginInit();
			this.sideBarSplitContainer.Panel2.SuspendLayout();
			this.sideBarSplitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
			this.contextMenuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.printHeaderGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.printHeaderGroup.Panel)).BeginInit();
			this.printHeaderGroup.Panel.SuspendLayout();
			this.printHeaderGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup.Panel)).BeginInit();
			this.actionsHeaderGroup.Panel.SuspendLayout();
			this.actionsHeaderGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.incassationInfoHeaderGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.incassationInfoHeaderGroup.Panel)).BeginInit();
			this.incassationInfoHeaderGroup.Panel.SuspendLayout();
			this.incassationInfoHeaderGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup.Panel)).BeginInit();
			this.filterHeaderGroup.Panel.SuspendLayout();
			this.filterHeaderGroup.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.latestFilterBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(bottomMostPanel)).BeginInit();
			bottomMostPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// sideBarSplitContainer
			// 
			this.sideBarSplitContainer.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.sideBarSplitContainer, "sideBarSplitContainer");
			this.sideBarSplitContainer.Name = "sideBarSplitContainer";
			// 
			// sideBarSplitContainer.Panel1
			// 
			this.sideBarSplitContainer.Panel1.Controls.Add(this.dataTable);
			this.sideBarSplitContainer.Panel1.Controls.Add(this.dataGridView);
			// 
			// sideBarSplitContainer.Panel2
			// 
			resources.ApplyResources(this.sideBarSplitContainer.Panel2, "sideBarSplitContainer.Panel2");
			this.sideBarSplitContainer.Panel2.Controls.Add(this.fillPanel);
			this.sideBarSplitContainer.Panel2.Controls.Add(this.printHeaderGroup);
			this.sideBarSplitContainer.Panel2.Controls.Add(this.actionsHeaderGroup);
			this.sideBarSplitContainer.Panel2.Controls.Add(this.incassationInfoHeaderGroup);
			this.sideBarSplitContainer.Panel2.Controls.Add(this.filterHeaderGroup);
			// 
			// dataTable
			// 
			this.dataTable.BorderColor = System.Drawing.Color.Black;
			this.dataTable.ColumnModel = this.dataColumnModel;
			this.dataTable.ContextMenuStrip = this.contextMenuStrip;
			this.dataTable.DataMember = null;
			this.dataTable.DataSourceColumnBinder = dataSourceColumnBinder1;
			resources.ApplyResources(this.dataTable, "dataTable");
			dragDropRenderer1.ForeColor = System.Drawing.Color.Red;
			this.dataTable.DragDropRenderer = dragDropRenderer1;
			this.dataTable.EnableHeaderContextMenu = false;
			this.dataTable.EnableToolTips = true;
			this.dataTable.ExtraRowHeight = 4;
			this.dataTable.FileNameSettings = null;
			this.dataTable.FullRowSelect = true;
			this.dataTable.GridLines = XPTable.Models.GridLines.Both;
			this.dataTable.GridLinesContrainedToData = false;
			this.dataTable.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
			this.dataTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.dataTable.MultiSelect = true;
			this.dataTable.Name = "dataTable";
			this.dataTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
			this.dataTable.TableModel = null;
			this.dataTable.ToolTipAutomaticDelay = 100;
			this.dataTable.ToolTipAutoPopDelay = 10000;
			this.dataTable.ToolTipInitialDelay = 100;
			this.dataTable.UnfocusedBorderColor = System.Drawing.Color.Black;
			this.dataTable.CellGotFocus += new XPTable.Events.CellFocusEventHandler(this.dataTable_CellGotFocus);
			this.dataTable.CellDoubleClick += new XPTable.Events.CellMouseEventHandler(this.dataTable_CellDoubleClick);
			this.dataTable.EditingStopped += new XPTable.Events.CellEditEventHandler(this.dataTable_EditingStopped);
			this.dataTable.EndSort += new XPTable.Events.ColumnEventHandler(this.dataTable_EndSort);
			this.dataTable.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.dataTable_SelectionChanged);
			// 
			// dataColumnModel
			// 
			this.dataColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
			this.numberColumn,
			this.subdealerColumn,
			this.terminalNameColumn,
			this.terminalIDColumn,
			this.euroIDColumn,
			this.dateTimeColumn,
			this.serverTimeColumn,
			this.amountColumn,
			this.fullPaymentAmountColumn,
			this.paymentAmountColumn,
			this.diffAmountColumn,
			this.fullMonitoringAmountForDayColumn,
			this.printAmountColumn,
			this.fiscalAmountColumn,
			this.fiscalMemoryColumn,
			this.currencyColumn,
			this.casseteIDColumn});
			this.dataColumnModel.HeaderHeight = 30;
			// 
			// numberColumn
			// 
			resources.ApplyResources(this.numberColumn, "numberColumn");
			this.numberColumn.Editable = false;
			this.numberColumn.IsTextTrimmed = false;
			this.numberColumn.Resizable = false;
			this.numberColumn.Selectable = false;
			this.numberColumn.Sortable = false;
			// 
			// subdealerColumn
			// 
			this.subdealerColumn.Editable = false;
			this.subdealerColumn.IsTextTrimmed = false;
			resources.ApplyResources(this.subdealerColumn, "subdealerColumn");
			// 
			// terminalNameColumn
			// 
			this.terminalNameColumn.Editable = false;
			this.terminalNameColumn.IsTextTrimmed = false;
			resources.ApplyResources(this.terminalNameColumn, "terminalNameColumn");
			// 
			// terminalIDColumn
			// 
			this.terminalIDColumn.Editable = false;
			this.terminalIDColumn.IsTextTrimmed = true;
			this.terminalIDColumn.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			resources.ApplyResources(this.terminalIDColumn, "terminalIDColumn");
			// 
			// euroIDColumn
			// 
			this.euroIDColumn.Editable = false;
			this.euroIDColumn.IsTextTrimmed = false;
			resources.ApplyResources(this.euroIDColumn, "euroIDColumn");
			// 
			// dateTimeColumn
			// 
			resources.ApplyResources(this.dateTimeColumn, "dateTimeColumn");
			this.dateTimeColumn.Editable = false;
			this.dateTimeColumn.IsTextTrimmed = true;
			this.dateTimeColumn.ShowDropDownButton = false;
			// 
			// serverTimeColumn
			// 
			resources.ApplyResources(this.serverTimeColumn, "serverTimeColumn");
			this.serverTimeColumn.Editable = false;
			this.serverTimeColumn.IsTextTrimmed = true;
			this.serverTimeColumn.ShowDropDownButton = false;
			// 
			// amountColumn
			// 
			resources.ApplyResources(this.amountColumn, "amountColumn");
			this.amountColumn.Editable = false;
			this.amountColumn.IsTextTrimmed = true;
			// 
			// fullPaymentAmountColumn
			// 
			resources.ApplyResources(this.fullPaymentAmountColumn, "fullPaymentAmountColumn");
			this.fullPaymentAmountColumn.Editable = false;
			this.fullPaymentAmountColumn.IsTextTrimmed = true;
			// 
			// paymentAmountColumn
			// 
			resources.ApplyResources(this.paymentAmountColumn, "paymentAmountColumn");
			this.paymentAmountColumn.Editable = false;
			this.paymentAmountColumn.IsTextTrimmed = true;
			// 
			// diffAmountColumn
			// 
			resources.ApplyResources(this.diffAmountColumn, "diffAmountColumn");
			this.diffAmountColumn.Editable = false;
			this.diffAmountColumn.IsTextTrimmed = true;
			// 
			// printAmountColumn
			// 
			resources.ApplyResources(this.printAmountColumn, "printAmountColumn");
			this.printAmountColumn.IsTextTrimmed = false;
			// 
			// fiscalAmountColumn
			// 
			resources.ApplyResources(this.fiscalAmountColumn, "fiscalAmountColumn");
			this.fiscalAmountColumn.IsTextTrimmed = false;
			// 
			// fiscalMemoryColumn
			// 
			resources.ApplyResources(this.fiscalMemoryColumn, "fiscalMemoryColumn");
			this.fiscalMemoryColumn.IsTextTrimmed = false;
			// 
			// currencyColumn
			// 
			this.currencyColumn.Editable = false;
			this.currencyColumn.IsTextTrimmed = false;
			resources.ApplyResources(this.currencyColumn, "currencyColumn");
			// 
			// casseteIDColumn
			// 
			this.casseteIDColumn.Editable = false;
			this.casseteIDColumn.IsTextTrimmed = false;
			resources.ApplyResources(this.casseteIDColumn, "casseteIDColumn");
			// 
			// contextMenuStrip
			// 
			resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.copyToolStripMenuItem,
			this.copyCellToolStripMenuItem,
			this.columnToolStripMenuItem,
			this.toolStripMenuItem1,
			this.exportToolStripMenuItem,
			this.exportAllToolStripMenuItem});
			this.contextMenuStrip.Name = "contextMenuStrip1";
			this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			// 
			// copyToolStripMenuItem
			// 
			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
			this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
			// 
			// copyCellToolStripMenuItem
			// 
			this.copyCellToolStripMenuItem.Name = "copyCellToolStripMenuItem";
			resources.ApplyResources(this.copyCellToolStripMenuItem, "copyCellToolStripMenuItem");
			this.copyCellToolStripMenuItem.Click += new System.EventHandler(this.copyCellToolStripMenuItem_Click);
			// 
			// columnToolStripMenuItem
			// 
			this.columnToolStripMenuItem.Name = "columnToolStripMenuItem";
			resources.ApplyResources(this.columnToolStripMenuItem, "columnToolStripMenuItem");
			this.columnToolStripMenuItem.Click += new System.EventHandler(this.columnToolStripMenuItem_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
			// 
			// exportToolStripMenuItem
			// 
			this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
			resources.ApplyResources(this.exportToolStripMenuItem, "exportToolStripMenuItem");
			this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
			// 
			// exportAllToolStripMenuItem
			// 
			this.exportAllToolStripMenuItem.Name = "exportAllToolStripMenuItem";
			resources.ApplyResources(this.exportAllToolStripMenuItem, "exportAllToolStripMenuItem");
			this.exportAllToolStripMenuItem.Click += new System.EventHandler(this.exportAllToolStripMenuItem_Click);
			// 
			// dataGridView
			// 
			this.dataGridView.AllowUserToAddRows = false;
			this.dataGridView.AllowUserToDeleteRows = false;
			this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			resources.ApplyResources(this.dataGridView, "dataGridView");
			this.dataGridView.Name = "dataGridView";
			this.dataGridView.ReadOnly = true;
			// 
			// fillPanel
			// 
			resources.ApplyResources(this.fillPanel, "fillPanel");
			this.fillPanel.Name = "fillPanel";
			this.fillPanel.Click += new System.EventHandler(this.fillPanel_Click);
			// 
			// printHeaderGroup
			// 
			resources.ApplyResources(this.printHeaderGroup, "printHeaderGroup");
			this.printHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
			this.buttonSpecHeaderGroup3});
			this.printHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
			this.printHeaderGroup.HeaderVisibleSecondary = false;
			this.printHeaderGroup.Name = "printHeaderGroup";
			this.printHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			// 
			// printHeaderGroup.Panel
			// 
			this.printHeaderGroup.Panel.Controls.Add(this.exportReestrButton);
			this.printHeaderGroup.Panel.Controls.Add(this.printAllButton);
			this.printHeaderGroup.Panel.Controls.Add(kryptonLabel1);
			this.printHeaderGroup.Panel.Controls.Add(this.ticketsComboBox);
			this.printHeaderGroup.Panel.Controls.Add(this.printReceiptButton);
			this.printHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.Black;
			this.printHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.Black;
			this.printHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Yellow;
			this.printHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.White;
			this.printHeaderGroup.ValuesPrimary.Heading = resources.GetString("printHeaderGroup.ValuesPrimary.Heading");
			this.printHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("printHeaderGroup.ValuesPrimary.Image")));
			// 
			// buttonSpecHeaderGroup3
			// 
			resources.ApplyResources(this.buttonSpecHeaderGroup3, "buttonSpecHeaderGroup3");
			this.buttonSpecHeaderGroup3.UniqueName = "0767ADCF77E046573792EA236C718ABC";
			// 
			// exportReestrButton
			// 
			resources.ApplyResources(this.exportReestrButton, "exportReestrButton");
			this.exportReestrButton.Name = "exportReestrButton";
			this.exportReestrButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.exportReestrButton.Values.Text = resources.GetString("exportReestrButton.Values.Text");
			this.exportReestrButton.Click += new System.EventHandler(this.exportReestrButton_Click);
			// 
			// printAllButton
			// 
			resources.ApplyResources(this.printAllButton, "printAllButton");
			this.printAllButton.Name = "printAllButton";
			this.printAllButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.printAllButton.Values.Text = resources.GetString("printAllButton.Values.Text");
			this.printAllButton.Click += new System.EventHandler(this.printAllButton_Click);
			// 
			// kryptonLabel1
			// 
			resources.ApplyResources(kryptonLabel1, "kryptonLabel1");
			kryptonLabel1.Name = "kryptonLabel1";
			kryptonLabel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			kryptonLabel1.TabStop = false;
			kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
			// 
			// ticketsComboBox
			// 
			resources.ApplyResources(this.ticketsComboBox, "ticketsComboBox");
			this.ticketsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ticketsComboBox.FormattingEnabled = true;
			this.ticketsComboBox.Name = "ticketsComboBox";
			this.ticketsComboBox.SelectedIndexChanged += new System.EventHandler(this.ticketsComboBox_SelectedIndexChanged);
			// 
			// printReceiptButton
			// 
			resources.ApplyResources(this.printReceiptButton, "printReceiptButton");
			this.printReceiptButton.Name = "printReceiptButton";
			this.printReceiptButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.printReceiptButton.Values.Text = resources.GetString("printReceiptButton.Values.Text");
			this.printReceiptButton.Click += new System.EventHandler(this.printReceiptButton_Click);
			// 
			// actionsHeaderGroup
			// 
			resources.ApplyResources(this.actionsHeaderGroup, "actionsHeaderGroup");
			this.actionsHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
			this.buttonSpecHeaderGroup2});
			this.actionsHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
			this.actionsHeaderGroup.HeaderVisibleSecondary = false;
			this.actionsHeaderGroup.Name = "actionsHeaderGroup";
			this.actionsHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			// 
			// actionsHeaderGroup.Panel
			// 
			this.actionsHeaderGroup.Panel.Controls.Add(this.exportAllButton);
			this.actionsHeaderGroup.Panel.Controls.Add(this.viewPaymentsButton);
			this.actionsHeaderGroup.Panel.Controls.Add(this.recalculateButton);
			this.actionsHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.Black;
			this.actionsHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.Black;
			this.actionsHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Yellow;
			this.actionsHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.White;
			this.actionsHeaderGroup.ValuesPrimary.Heading = resources.GetString("actionsHeaderGroup.ValuesPrimary.Heading");
			this.actionsHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("actionsHeaderGroup.ValuesPrimary.Image")));
			// 
			// buttonSpecHeaderGroup2
			// 
			resources.ApplyResources(this.buttonSpecHeaderGroup2, "buttonSpecHeaderGroup2");
			this.buttonSpecHeaderGroup2.UniqueName = "E73C8637EFD944EB3590F42360A548AD";
			// 
			// exportAllButton
			// 
			resources.ApplyResources(this.exportAllButton, "exportAllButton");
			this.exportAllButton.Name = "exportAllButton";
			this.exportAllButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.exportAllButton.Values.Text = resources.GetString("exportAllButton.Values.Text");
			this.exportAllButton.Click += new System.EventHandler(this.exportAllToolStripMenuItem_Click);
			// 
			// viewPaymentsButton
			// 
			resources.ApplyResources(this.viewPaymentsButton, "viewPaymentsButton");
			this.viewPaymentsButton.Name = "viewPaymentsButton";
			this.viewPaymentsButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.viewPaymentsButton.Values.Text = resources.GetString("viewPaymentsButton.Values.Text");
			this.viewPaymentsButton.Click += new System.EventHandler(this.viewPaymentsButton_Click);
			// 
			// recalculateButton
			// 
			resources.ApplyResources(this.recalculateButton, "recalculateButton");
			this.recalculateButton.Name = "recalculateButton";
			this.recalculateButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.recalculateButton.Values.Text = resources.GetString("recalculateButton.Values.Text");
			this.recalculateButton.Click += new System.EventHandler(this.recalculateButton_Click);
			// 
			// incassationInfoHeaderGroup
			// 
			resources.ApplyResources(this.incassationInfoHeaderGroup, "incassationInfoHeaderGroup");
			this.incassationInfoHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
			this.buttonSpecHeaderGroup1});
			this.incassationInfoHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
			this.incassationInfoHeaderGroup.HeaderVisibleSecondary = false;
			this.incassationInfoHeaderGroup.Name = "incassationInfoHeaderGroup";
			this.incassationInfoHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			// 
			// incassationInfoHeaderGroup.Panel
			// 
			this.incassationInfoHeaderGroup.Panel.Controls.Add(this.noteDataTextBox);
			resources.ApplyResources(this.incassationInfoHeaderGroup.Panel, "incassationInfoHeaderGroup.Panel");
			this.incassationInfoHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.Black;
			this.incassationInfoHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.Black;
			this.incassationInfoHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Yellow;
			this.incassationInfoHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.White;
			this.incassationInfoHeaderGroup.ValuesPrimary.Heading = resources.GetString("incassationInfoHeaderGroup.ValuesPrimary.Heading");
			this.incassationInfoHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("incassationInfoHeaderGroup.ValuesPrimary.Image")));
			// 
			// buttonSpecHeaderGroup1
			// 
			resources.ApplyResources(this.buttonSpecHeaderGroup1, "buttonSpecHeaderGroup1");
			this.buttonSpecHeaderGroup1.UniqueName = "EAE57C301CF74F9B6291E9ADFAC8CEA3";
			// 
			// noteDataTextBox
			// 
			this.noteDataTextBox.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.noteDataTextBox, "noteDataTextBox");
			this.noteDataTextBox.Name = "noteDataTextBox";
			this.noteDataTextBox.ReadOnly = true;
			// 
			// filterHeaderGroup
			// 
			this.filterHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
			this.goFilterButton});
			resources.ApplyResources(this.filterHeaderGroup, "filterHeaderGroup");
			this.filterHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
			this.filterHeaderGroup.HeaderVisibleSecondary = false;
			this.filterHeaderGroup.Name = "filterHeaderGroup";
			this.filterHeaderGroup.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			// 
			// filterHeaderGroup.Panel
			// 
			this.filterHeaderGroup.Panel.Controls.Add(kryptonLabel3);
			this.filterHeaderGroup.Panel.Controls.Add(this.idComboBox);
			this.filterHeaderGroup.Panel.Controls.Add(kryptonLabel2);
			this.filterHeaderGroup.Panel.Controls.Add(this.timeTypeComboBox);
			this.filterHeaderGroup.Panel.Controls.Add(this.datePredefinedFilterBox);
			this.filterHeaderGroup.Panel.Controls.Add(this.panel1);
			this.filterHeaderGroup.Panel.Controls.Add(this.viewProblemIncassationsCheck);
			this.filterHeaderGroup.Panel.Controls.Add(this.dateToFilterBox);
			this.filterHeaderGroup.Panel.Controls.Add(this.dateFromFilterBox);
			this.filterHeaderGroup.Panel.Controls.Add(this.selectTerminalsFilterButton);
			this.filterHeaderGroup.Panel.Controls.Add(this.terminalFilterTextBox);
			this.filterHeaderGroup.Panel.Controls.Add(this.dateToFilterLabel);
			this.filterHeaderGroup.Panel.Controls.Add(this.dateFromFilterLabel);
			this.filterHeaderGroup.Panel.Controls.Add(this.latestFilterBox);
			this.filterHeaderGroup.Panel.Controls.Add(this.latestFilterRadioButton);
			this.filterHeaderGroup.Panel.Controls.Add(this.dateRangeFilterRadioButton);
			this.filterHeaderGroup.Panel.Controls.Add(this.terminalFilterLabel);
			this.filterHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.Black;
			this.filterHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.Black;
			this.filterHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Yellow;
			this.filterHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.White;
			this.filterHeaderGroup.ValuesPrimary.Heading = resources.GetString("filterHeaderGroup.ValuesPrimary.Heading");
			this.filterHeaderGroup.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("filterHeaderGroup.ValuesPrimary.Image")));
			// 
			// goFilterButton
			// 
			this.goFilterButton.Image = Properties.Resources.Go;
			this.goFilterButton.UniqueName = "6E073E4355544A8743B053D8B3F69B11";
			// 
			// kryptonLabel3
			// 
			resources.ApplyResources(kryptonLabel3, "kryptonLabel3");
			kryptonLabel3.Name = "kryptonLabel3";
			kryptonLabel3.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			kryptonLabel3.TabStop = false;
			kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
			// 
			// idComboBox
			// 
			resources.ApplyResources(this.idComboBox, "idComboBox");
			this.idComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.idComboBox.FormattingEnabled = true;
			this.idComboBox.Items.AddRange(new object[] {
			resources.GetString("idComboBox.Items"),
			resources.GetString("idComboBox.Items1")});
			this.idComboBox.Name = "idComboBox";
			this.idComboBox.SelectedIndexChanged += new System.EventHandler(this.idComboBox_SelectedIndexChanged);
			// 
			// kryptonLabel2
			// 
			resources.ApplyResources(kryptonLabel2, "kryptonLabel2");
			kryptonLabel2.Name = "kryptonLabel2";
			kryptonLabel2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			kryptonLabel2.TabStop = false;
			kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
			// 
			// timeTypeComboBox
			// 
			resources.ApplyResources(this.timeTypeComboBox, "timeTypeComboBox");
			this.timeTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.timeTypeComboBox.FormattingEnabled = true;
			this.timeTypeComboBox.Items.AddRange(new object[] {
			resources.GetString("timeTypeComboBox.Items"),
			resources.GetString("timeTypeComboBox.Items1")});
			this.timeTypeComboBox.Name = "timeTypeComboBox";
			// 
			// datePredefinedFilterBox
			// 
			resources.ApplyResources(this.datePredefinedFilterBox, "datePredefinedFilterBox");
			this.datePredefinedFilterBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.datePredefinedFilterBox.FormattingEnabled = true;
			this.datePredefinedFilterBox.Items.AddRange(new object[] {
			resources.GetString("datePredefinedFilterBox.Items"),
			resources.GetString("datePredefinedFilterBox.Items1"),
			resources.GetString("datePredefinedFilterBox.Items2"),
			resources.GetString("datePredefinedFilterBox.Items3"),
			resources.GetString("datePredefinedFilterBox.Items4"),
			resources.GetString("datePredefinedFilterBox.Items5"),
			resources.GetString("datePredefinedFilterBox.Items6"),
			resources.GetString("datePredefinedFilterBox.Items7")});
			this.datePredefinedFilterBox.Name = "datePredefinedFilterBox";
			this.datePredefinedFilterBox.SelectedIndexChanged += new System.EventHandler(this.datePredefinedFilterBox_SelectedIndexChanged);
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackColor = System.Drawing.Color.Transparent;
			this.panel1.Controls.Add(this.incassNoRadioButton);
			this.panel1.Controls.Add(this.paybackRadioButton);
			this.panel1.Controls.Add(this.incassRadioButton);
			this.panel1.Name = "panel1";
			// 
			// incassNoRadioButton
			// 
			resources.ApplyResources(this.incassNoRadioButton, "incassNoRadioButton");
			this.incassNoRadioButton.Name = "incassNoRadioButton";
			this.incassNoRadioButton.UseVisualStyleBackColor = true;
			this.incassNoRadioButton.CheckedChanged += new System.EventHandler(this.incassRadioButton_CheckedChanged);
			// 
			// paybackRadioButton
			// 
			resources.ApplyResources(this.paybackRadioButton, "paybackRadioButton");
			this.paybackRadioButton.Name = "paybackRadioButton";
			this.paybackRadioButton.UseVisualStyleBackColor = true;
			this.paybackRadioButton.CheckedChanged += new System.EventHandler(this.paybackRadioButton_CheckedChanged);
			// 
			// incassRadioButton
			// 
			resources.ApplyResources(this.incassRadioButton, "incassRadioButton");
			this.incassRadioButton.Checked = true;
			this.incassRadioButton.Name = "incassRadioButton";
			this.incassRadioButton.TabStop = true;
			this.incassRadioButton.UseVisualStyleBackColor = true;
			this.incassRadioButton.CheckedChanged += new System.EventHandler(this.incassRadioButton_CheckedChanged);
			// 
			// viewProblemIncassationsCheck
			// 
			resources.ApplyResources(this.viewProblemIncassationsCheck, "viewProblemIncassationsCheck");
			this.viewProblemIncassationsCheck.Name = "viewProblemIncassationsCheck";
			this.viewProblemIncassationsCheck.Values.Text = resources.GetString("viewProblemIncassationsCheck.Values.Text");
			this.viewProblemIncassationsCheck.Click += new System.EventHandler(this.viewProblemIncassationsCheck_Click);
			// 
			// dateToFilterBox
			// 
			resources.ApplyResources(this.dateToFilterBox, "dateToFilterBox");
			this.dateToFilterBox.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateToFilterBox.Name = "dateToFilterBox";
			this.dateToFilterBox.CloseUp += new System.EventHandler(this.dateToFilterBox_CloseUp);
			// 
			// dateFromFilterBox
			// 
			resources.ApplyResources(this.dateFromFilterBox, "dateFromFilterBox");
			this.dateFromFilterBox.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateFromFilterBox.Name = "dateFromFilterBox";
			this.dateFromFilterBox.CloseUp += new System.EventHandler(this.dateFromFilterBox_CloseUp);
			// 
			// selectTerminalsFilterButton
			// 
			resources.ApplyResources(this.selectTerminalsFilterButton, "selectTerminalsFilterButton");
			this.selectTerminalsFilterButton.Name = "selectTerminalsFilterButton";
			this.selectTerminalsFilterButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.selectTerminalsFilterButton.Values.Text = resources.GetString("selectTerminalsFilterButton.Values.Text");
			this.selectTerminalsFilterButton.Click += new System.EventHandler(this.selectTerminalsFilterButton_Click);
			// 
			// terminalFilterTextBox
			// 
			resources.ApplyResources(this.terminalFilterTextBox, "terminalFilterTextBox");
			this.terminalFilterTextBox.Name = "terminalFilterTextBox";
			this.terminalFilterTextBox.ReadOnly = true;
			this.terminalFilterTextBox.TabStop = false;
			// 
			// dateToFilterLabel
			// 
			resources.ApplyResources(this.dateToFilterLabel, "dateToFilterLabel");
			this.dateToFilterLabel.Name = "dateToFilterLabel";
			this.dateToFilterLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.dateToFilterLabel.TabStop = false;
			this.dateToFilterLabel.Values.Text = resources.GetString("dateToFilterLabel.Values.Text");
			// 
			// dateFromFilterLabel
			// 
			resources.ApplyResources(this.dateFromFilterLabel, "dateFromFilterLabel");
			this.dateFromFilterLabel.Name = "dateFromFilterLabel";
			this.dateFromFilterLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.dateFromFilterLabel.TabStop = false;
			this.dateFromFilterLabel.Values.Text = resources.GetString("dateFromFilterLabel.Values.Text");
			// 
			// latestFilterBox
			// 
			resources.ApplyResources(this.latestFilterBox, "latestFilterBox");
			this.latestFilterBox.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.latestFilterBox.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.latestFilterBox.Name = "latestFilterBox";
			this.latestFilterBox.Value = new decimal(new int[] {
			50,
			0,
			0,
			0});
			// 
			// latestFilterRadioButton
			// 
			resources.ApplyResources(this.latestFilterRadioButton, "latestFilterRadioButton");
			this.latestFilterRadioButton.BackColor = System.Drawing.Color.Transparent;
			this.latestFilterRadioButton.Name = "latestFilterRadioButton";
			this.latestFilterRadioButton.UseVisualStyleBackColor = false;
			this.latestFilterRadioButton.CheckedChanged += new System.EventHandler(this.latestFilterRadioButton_CheckedChanged);
			// 
			// dateRangeFilterRadioButton
			// 
			resources.ApplyResources(this.dateRangeFilterRadioButton, "dateRangeFilterRadioButton");
			this.dateRangeFilterRadioButton.BackColor = System.Drawing.Color.Transparent;
			this.dateRangeFilterRadioButton.Checked = true;
			this.dateRangeFilterRadioButton.Name = "dateRangeFilterRadioButton";
			this.dateRangeFilterRadioButton.TabStop = true;
			this.dateRangeFilterRadioButton.UseVisualStyleBackColor = false;
			this.dateRangeFilterRadioButton.CheckedChanged += new System.EventHandler(this.dateRangeFilterRadioButton_CheckedChanged);
			// 
			// terminalFilterLabel
			// 
			resources.ApplyResources(this.terminalFilterLabel, "terminalFilterLabel");
			this.terminalFilterLabel.Name = "terminalFilterLabel";
			this.terminalFilterLabel.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.terminalFilterLabel.TabStop = false;
			this.terminalFilterLabel.Values.Text = resources.GetString("terminalFilterLabel.Values.Text");
			// 
			// bottomMostPanel
			// 
			bottomMostPanel.Controls.Add(this.sideBarSplitContainer);
			resources.ApplyResources(bottomMostPanel, "bottomMostPanel");
			bottomMostPanel.Name = "bottomMostPanel";
			// 
			// fullMonitoringAmountForDayColumn
			// 
			this.fullMonitoringAmountForDayColumn.IsTextTrimmed = false;
			resources.ApplyResources(this.fullMonitoringAmountForDayColumn, "fullMonitoringAmountForDayColumn");
			// 
			// IncassationsViewTab
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(bottomMostPanel);
			this.Name = "IncassationsViewTab";
			((System.ComponentModel.ISupportInitialize)(this.sideBarSplitContainer.Panel1)).EndInit();
			this.sideBarSplitContainer.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.sideBarSplitContainer.Panel2)).EndInit();
			this.sideBarSplitContainer.Panel2.ResumeLayout(false);
			this.sideBarSplitContainer.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.sideBarSplitContainer)).EndInit();
			this.sideBarSplitContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
			this.contextMenuStrip.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.printHeaderGroup.Panel)).EndInit();
			this.printHeaderGroup.Panel.ResumeLayout(false);
			this.printHeaderGroup.Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.printHeaderGroup)).EndInit();
			this.printHeaderGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup.Panel)).EndInit();
			this.actionsHeaderGroup.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).EndInit();
			this.actionsHeaderGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.incassationInfoHeaderGroup.Panel)).EndInit();
			this.incassationInfoHeaderGroup.Panel.ResumeLayout(false);
			this.incassationInfoHeaderGroup.Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.incassationInfoHeaderGroup)).EndInit();
			this.incassationInfoHeaderGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup.Panel)).EndInit();
			this.filterHeaderGroup.Panel.ResumeLayout(false);
			this.filterHeaderGroup.Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup)).EndInit();
			this.filterHeaderGroup.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.latestFilterBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(bottomMostPanel)).EndInit();
			bottomMostPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
