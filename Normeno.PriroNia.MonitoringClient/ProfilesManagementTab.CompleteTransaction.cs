/*
 * Finishes the tab's asynchronous transactions and converts data both ways between the XPTable
 * grids and DataTables. When a transaction ends, CompleteTransaction does one of four things: it
 * refreshes the table after an upload, offers to save downloaded profile XML, opens a generated
 * file, or rebuilds the name lists from the cached DataTables and fills the operators, config,
 * ticket, menu or commission editor. The Get... methods work the other way, reading edited grid
 * rows back into DataTables or a text block. buildComissionTable expands day/time/nominal
 * commission records into range rows, and GetComissionDataTable reverses this by keeping only each
 * row's start values. The editing handlers keep operator rows consistent: enableRow decides which
 * cells are editable, and combo editors are filled from the lists rebuilt on completion.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using System.Data;
using Normeno.MyTools;
using Normeno.MyTools.PriroNia;
using MonitorClientRemoting;
using XPTable.Models;
using XPTable.Renderers;
using XPTable.Events;
using XPTable.Editors;
using Normeno.MyTools.Net;
using System.Drawing;
using System.IO;

namespace Normeno.PriroNia.MonitoringClient
{
	public partial class ProfilesManagementTab : AsyncTransactionControl
	{
		protected override void CompleteTransaction(bool success)
		{
			// The base completion runs first; only then does the switch act on transactionType,
			// which createButton_Click and similar callers set before RunTransaction.
			base.CompleteTransaction(success);
			switch (transactionType)
			{
				case TransactionType.UploadOperatorsProfile:
				case TransactionType.UploadConfigProfile:
					this.UpdateTable();
					break;
				case TransactionType.DownloadOperatorsProfile:
				case TransactionType.DownloadConfigProfile:
					if (success)
					{
						try
						{
							SaveFileDialog dlg = new SaveFileDialog();
							// The save dialog opens in the cfgs folder under the application's
							// startup directory.
							dlg.InitialDirectory = Path.Combine(Application.StartupPath, @"cfgs\");
							if (transactionType == TransactionType.DownloadConfigProfile)
							{
								dlg.Filter = "Config profile|*.xml";
								dlg.FileName = "config_profile.xml";
							}
							else
							{
								dlg.Filter = "Operators profile|*.xml";
								dlg.FileName = "operators_profile.xml";
							}
							if (dlg.ShowDialog() == DialogResult.OK)
								File.WriteAllText(dlg.FileName, savingProfileXML, Encoding.GetEncoding(1251));
						}
						catch (Exception ex)
						{
							// A failure in the dialog or the file write is reported with the full
							// exception text and does not propagate.
							MessageBox.Show("Произошла ошибка при попытке записать конфигурационный шаблон.\n" + ex.ToString(), "Ошибка");
						}
					}
					break;
				case TransactionType.GenerateProfile:
					try
					{
						// Process.Start opens savingName with the shell's default handler, and any
						// failure is swallowed.
						System.Diagnostics.Process.Start(savingName);
					}
					catch{}
					break;
				default:

					//clone lists
					subdealerList = new List<NameIDPair>();
					// "as string" turns a DBNull name into null, but the (int) cast needs
					// SubdealerID to hold an int.
					foreach (DataRow row in subdealersCache.Rows)
						subdealerList.Add(new NameIDPair(row["Name"] as string, (int)row["SubdealerID"]));

					profileList = new List<ProfileListData>();
					foreach (DataRow row in profilesCache.Rows)
						profileList.Add(new ProfileListData(row["ProfileName"] as string, row["MenuName"] as string, row["Processors"] as string, (int)row["SubdealerID"]));

					ticketList = new List<NameIDPair>();
					foreach (DataRow row in ticketsCache.Rows)
						ticketList.Add(new NameIDPair(row["TicketName"] as string, (int)row["SubdealerID"]));

					menuList = new List<NameIDPair>();
					foreach (DataRow row in menusCache.Rows)
						menuList.Add(new NameIDPair(row["MenuName"] as string, (int)row["SubdealerID"]));

					comissionList = new List<NameIDPair>();
					foreach (DataRow row in comissionsCache.Rows)
						comissionList.Add(new NameIDPair(row["ComissionName"] as string, (int)row["SubdealerID"]));

					this.onSwitchProfile();
					switch (transactionType)
					{
						case TransactionType.ProfileUpdate:
							profileNameTextBox.Text = selectedProfileName;
							operatorsTable.DataTable = tableCache;
							configTable.DataTable = tableCache2;
							// If either grid has no TableModel after its DataTable is bound, the
							// method stops before touching any rows.
							if (operatorsTable.TableModel == null || configTable.TableModel == null)
								break;

							terminalsAccessTextBox.Text = "...";

							foreach (Row row in operatorsTable.TableModel.Rows)
							{
								DataRow dateRow = (DataRow)row.Tag;

								Cell check = row.Cells[0];
								Cell id = row.Cells[1];
								Cell nm = row.Cells[2];
								Cell pr = row.Cells[4];
								Cell md = row.Cells[3];
								Cell mpa = row.Cells[5];
								Cell tap = row.Cells[6];
								Cell nt = row.Cells[7];
								Cell ent = row.Cells[8];
								Cell ett = row.Cells[9];
								Cell cmsn = row.Cells[10];

								// A row with DataID of zero or more starts checked and enabled; a
								// negative DataID leaves it unchecked and shown as "Disabled".
								bool enable = ((int)dateRow["DataID"]) >= 0;

								check.Checked = enable;
								id.Data = (int)dateRow["OperatorID"];
								nm.Text = dateRow["OperatorName"] as string;

								string url = dateRow["Url"] as string;
								string cgiprefix = "/cgi-bin/";
								string genericprefix = "generic/";
								// The two prefixes are removed in order, so "/cgi-bin/generic/pay"
								// becomes "pay" and "/cgi-bin/x" becomes "x". A leading "generic/"
								// is also stripped without the cgi prefix.
								if (url.StartsWith(cgiprefix))
									url = url.Substring(cgiprefix.Length);
								if (url.StartsWith(genericprefix))
									url = url.Substring(genericprefix.Length);

								md.Text = url;

								try
								{
									int proid = (int)dateRow["ProcessorID"];
									// Processor entries are expected as "[id] text". The text
									// before ']' is compared with "[" + id, so id 5 matches "[5]
									// Name" but not "[50] Name". With no match, the first entry is
									// kept; any exception shows "[0] Error".
									pr.Text = processorNames[0];
									foreach (string s in processorNames)
										if (s.Split(']')[0] == "[" + proid)
										{
											pr.Text = s;
											break;
										}
								}
								catch
								{
									pr.Text = "[0] Error";
								}

								try
								{
									// Mode is used as an index into onlineNames; an index out of
									// range or a non-int value shows "Unknown".
									mpa.Text = enable ? onlineNames[(int)dateRow["Mode"]] : "Disabled";
								}
								catch
								{
									mpa.Text = "Unknown";
								}
								tap.Data = (int)dateRow["MinPayment"];
								nt.Data = (int)dateRow["MaxPayment"];
								ent.Text =	dateRow["TicketName"] is DBNull? "" : dateRow["TicketName"] as string;
								ett.Text = dateRow["ErrorTicketName"] is DBNull ? "" : dateRow["ErrorTicketName"] as string;

								try
								{
									// "as string" does not throw on DBNull. The catch handles a
									// failing lookup and falls back to the first commission name.
									cmsn.Text = dateRow["ComissionName"] as string;
								}
								catch
								{
									cmsn.Text = comissionList.Count > 0? comissionList[0].name : "Error";
								}

								// enableRow also replaces mode, ticket and commission texts that
								// match no known choice.
								enableRow(row, enable);
							}
							operatorsTable.Sort(1, SortOrder.Ascending);

							// Derived columns are shaded 15 units darker per channel than the
							// table background.
							Color backcolor = Color.FromArgb(configTable.BackColor.R - 15, configTable.BackColor.G - 15, configTable.BackColor.B - 15);
							// point_address rows are collected here and removed after the loop,
							// because removing while enumerating the collection would fail.
							List<Row> toRemove = new List<Row>();
							foreach (Row row in configTable.TableModel.Rows)
							{
								DataRow dateRow = (DataRow)row.Tag;

								Cell path = row.Cells[0];
								Cell val = row.Cells[1];
								Cell equ = row.Cells[3];
								Cell min = row.Cells[2];

								string meqn = "Unknown";
								string equation = "Error!!!";
								string vmin = "Unknown";

								// Worked mask: "{int(1,100,10)}//x*2;" gives equation "x*2" with
								// the last character dropped. The mask cuts to "int(1,100,10", so
								// the type is "int" and the arguments are "1,100,10". That yields
								// meqn "10 [1;100]" and vmin "10".
								string mask = dateRow["Mask"] as string;

								try
								{
									int i = mask.IndexOf("//");
									if (i >= 0)
									{
										equation = mask.Substring(i + 2);
										equation = equation.Substring(0, equation.Length - 1);
										mask = mask.Substring(0, i);
									}
									else
										equation = "";

									i = mask.LastIndexOf(")");
									if (i >= 0)
										mask = mask.Substring(0, i);

									mask = mask.Substring(mask.IndexOf("{") + 1);

									i = mask.IndexOf("(");
									string type;
									if (i >= 0)
									{
										type = mask.Substring(0, i);
										mask = mask.Substring(i + 1);
									}
									else
									{
										// With no parenthesis, the type runs up to '}' and the
										// argument list is empty; "{bool}" gives type "bool" and
										// ss = [""].
										type = mask.Substring(0, mask.IndexOf("}"));
										mask = "";
									}

									string[] ss = mask.Split(',');
									if (type == "int")
									{
										meqn = ss[2] + " [" + ss[0] + ";" + ss[1] + "]";
										vmin = ss[2];
									}
									else if (type == "bool")
									{
										meqn = ss[0] + " [0;1]";
										vmin = ss[0];
									}
									else if (type == "string")
									{
										// For string and list, the first argument is shown with
										// its surrounding single quotes trimmed.
										vmin = meqn = ss[0].Trim('\'');
									}
									else if (type == "list")
									{
										vmin = meqn = ss[0].Trim('\'');
									}
									else if (type == "sarray")
									{
										meqn = "";
										for (int ii = 0; ii < ss.Length; ii++)
											ss[ii] = ss[ii].Trim('\'');
										// For sarray, every element is quote-trimmed and the
										// elements are shown one per line.
										vmin = meqn = string.Join("\n", ss);
									}
									else if (type == "point_address")
									{
										toRemove.Add(row);
										// continue skips the path and value filling, because the
										// row is removed afterwards.
										continue;
									}
									else
									{
										// Any other type shows its last argument.
										vmin = meqn = ss[ss.Length - 1];
									}
								}
								catch { }
								path.Text = dateRow["Path"] as string;

								if (path.Text.StartsWith(@"#text\"))
									path.Text = path.Text.Substring(6);

								// The path display drops a leading "#text\" (6 characters) and
								// keeps the text up to the next backslash; "#text\Server\Port"
								// shows "Server".
								path.Text = path.Text.Substring(0, path.Text.IndexOf('\\'));

								// A DBNull value shows the default parsed from the mask.
								val.Text = dateRow["Value"] is DBNull? vmin : dateRow["Value"] as string;
								equ.Text = equation;
								min.Text = meqn;
								path.BackColor = backcolor;
								equ.BackColor = backcolor;
								min.BackColor = backcolor;
							}
							foreach (Row row in toRemove)
								configTable.TableModel.Rows.Remove(row);
							break;
						case TransactionType.TicketUpdate:
							if (tableCache != null)
							{
								ticketNameTextBox.Text = selectedTicketName;
								if (tableCache.Rows.Count > 0)
									ticketTextBox.Lines = (tableCache.Rows[0]["Body"] as string).Split(new string[] { "\r\n" }, StringSplitOptions.None);
							}
							break;
						case TransactionType.MenuUpdate:
							if (tableCache != null)
							{
								menuNameTextBox.Text = selectedMenuName;
								if (tableCache.Rows.Count > 0)
									menuTextBox.Lines = (tableCache.Rows[0]["Body"] as string).Split(new string[] { "\r\n" }, StringSplitOptions.None);
							}
							break;
						case TransactionType.ComissionUpdate:
							if (tableCache != null)
							{
								comissionNameTextBox.Text = selectedComissionName;
								// tableCache is stored as comissionsDataTable before the grid is
								// rebuilt from it.
								comissionsDataTable = tableCache;
								buildComissionTable(tableCache);
							}
							break;
					}
					break;
			}
		}

		/// <summary>
		/// Only checked operator rows are exported, and the object[] order must match the columns
		/// added above. A row whose cells fail to parse is dropped without notice. The processor id
		/// is parsed from "[12] Name" → "[12" → 12.
		/// </summary>
		private DataTable GetProfileDataTable()
		{
			DataTable table = new DataTable();

			table.Columns.Add("ProcessorID", typeof(int));
			table.Columns.Add("OperatorID", typeof(int));
			table.Columns.Add("NormenoOperatorID", typeof(int));
			table.Columns.Add("Mode", typeof(int));
			table.Columns.Add("MinPayment", typeof(int));
			table.Columns.Add("MaxPayment", typeof(int));
			table.Columns.Add("TicketName", typeof(string));
			table.Columns.Add("ErrorTicketName", typeof(string));
			table.Columns.Add("ComissionName", typeof(string));

			foreach (Row row in operatorsTable.TableModel.Rows)
			{
				if (!row.Cells[0].Checked)
					continue;

				DataRow dataRow = (DataRow)row.Tag;
				try
				{
					string slid = row.Cells[4].Text.Split(']')[0];
					int intlid = int.Parse(slid.Substring(1));
					int intoid = (int)dataRow["OperatorID"];
					int ntoid = (int)dataRow["NormenoOperatorID"];
					int intmode = 0;
					// The loop stops at the last index, so mode text that matches no entry exports
					// the last onlineNames index.
					for (; intmode < onlineNames.Length - 1; intmode++)
						if (row.Cells[5].Text == onlineNames[intmode])
							break;
					int intmin = int.Parse(row.Cells[6].Data.ToString());
					int intmax = int.Parse(row.Cells[7].Data.ToString());
					string textt = row.Cells[8].Text;
					string textet = row.Cells[9].Text;
					string textcmsn = row.Cells[10].Text;
					table.Rows.Add(new object[] { intlid, intoid, ntoid, intmode, intmin, intmax, textt, textet , textcmsn});
				}
				catch { }
			}

			return table;
		}

		private DataTable GetProfileConfigTable()
		{
			DataTable table = new DataTable();

			table.Columns.Add("Path", typeof(string));
			table.Columns.Add("Value", typeof(string));

			foreach (Row row in configTable.TableModel.Rows)
			{
				DataRow dataRow = (DataRow)row.Tag;
				try
				{
					// The full Path comes from the underlying DataRow, not the shortened display
					// text; Value is the edited cell text. Removed point_address rows are not
					// exported.
					table.Rows.Add(new object[] { dataRow["Path"] as string, row.Cells[1].Text });
				}
				catch { }
			}

			return table;
		}

		private string GetProcessorsTable()
		{
			// Each row with a non-empty column 1 becomes "col0|col1\r\n"; if no row qualifies, an
			// empty string is returned.
			string pt = "";
			foreach (Row row in processorsTable.TableModel.Rows)
				if (row.Cells[1].Text != "")
					pt += row.Cells[0].Text + "|" + row.Cells[1].Text + "\r\n";
			return pt;
		}


		private string formatTime(int minutes)
		{
			int hour = minutes / 60;
			// Only the minutes are zero-padded: 605 → "10:05", 1440 → "24:00", 0 → "0:00".
			return (string)(hour.ToString() + ":" + (minutes % 60 > 9 ? "" : "0") + (minutes % 60).ToString());
		}

		private void buildComissionTable(DataTable inputTable)
		{
			DataTable table = new DataTable();
			// The column order here must match the object[] built for each row below.
			table.Columns.Add(this.comissionTable.ColumnsNameMap[0], typeof(int));
			table.Columns.Add(this.comissionTable.ColumnsNameMap[1], typeof(string));
			table.Columns.Add(this.comissionTable.ColumnsNameMap[2], typeof(string));
			table.Columns.Add(this.comissionTable.ColumnsNameMap[3], typeof(string));
			table.Columns.Add(this.comissionTable.ColumnsNameMap[4], typeof(string));
			table.Columns.Add(this.comissionTable.ColumnsNameMap[5], typeof(int));
			table.Columns.Add(this.comissionTable.ColumnsNameMap[6], typeof(int));
			table.Columns.Add(this.comissionTable.ColumnsNameMap[7], typeof(string));
			table.Columns.Add(this.comissionTable.ColumnsNameMap[8], typeof(string));

			// Row ids count down from maxNominal, so the ascending sort at the end reverses the
			// generation order. Generation runs from day 7, latest time and largest nominal
			// downwards; the sort then puts day 1, time 0 and nominal 0 first.
			int rowID = this.maxNominal;

			// day -> time -> nominal -> comission
			Dictionary<int, DayNode> days = new Dictionary<int, DayNode>();
			foreach (DataRow inputRow in inputTable.Rows)
			{
				int day = (int)inputRow["Day"];
				// An out-of-range day is skipped. The day node is created before the time check,
				// so a record with a bad time still registers its day. Likewise, a negative
				// nominal is skipped after its time node exists.
				if (day < 1 || day > 7)
					continue;

				DayNode dayNode;
				if (days.ContainsKey(day))
					dayNode = days[day];
				else
				{
					dayNode = new DayNode();
					dayNode.timeMap = new Dictionary<int, TimeNode>();
					days[day] = dayNode;
				}

				int time = (int)inputRow["Time"];
				if (time < 0 || time > 1440)
					continue;

				TimeNode timeNode;
				if (dayNode.timeMap.ContainsKey(time))
					timeNode = dayNode.timeMap[time];
				else
				{
					timeNode = new TimeNode();
					timeNode.amountMap = new Dictionary<int, double>();
					dayNode.timeMap[time] = timeNode;
				}

				int nominal = (int)inputRow["Nominal"];
				if (nominal < 0)
					continue;

				double comission = (double)inputRow["Comission"];
				timeNode.amountMap[nominal] = comission;
			}

			// Day 1 always exists, every day has time 0, and every time has nominal 0 (with
			// commission 0 if absent). This ensures the generated ranges start at the lowest
			// bounds.
			if (!days.ContainsKey(1))
			{
				DayNode dayNode = new DayNode();
				dayNode.timeMap = new Dictionary<int, TimeNode>();
				days[1] = dayNode;
			}

			foreach (DayNode dayNode in days.Values)
			{
				if (!dayNode.timeMap.ContainsKey(0))
				{
					TimeNode timeNode = new TimeNode();
					timeNode.amountMap = new Dictionary<int, double>();
					dayNode.timeMap[0] = timeNode;
				}

				foreach(TimeNode timeNode in dayNode.timeMap.Values)
				{
					if (!timeNode.amountMap.ContainsKey(0))
						timeNode.amountMap[0] = 0;
				}
			}

			// sday is the end day of the current range, so each present day extends up to the day
			// before the next present day. For days {1,4}, day 4 covers 4–7 and day 1 covers 1–3.
			int sday = 7;
			for (int currDay = 7; currDay >= 1; currDay--)
				if (days.ContainsKey(currDay))
				{
					Dictionary<int, TimeNode> timeMap = days[currDay].timeMap;

					List<int> timeList = new List<int>();
					foreach (int time in timeMap.Keys)
						timeList.Add(time);

					timeList.Sort();

					// Times are walked in descending order, and each covers the span up to the
					// next later time; the latest ends at 1440. Times {0,480} give 8:00–24:00 and
					// 0:00–8:00.
					int maxtimene = 1440;
					for (int tidx = timeList.Count - 1; tidx >= 0; tidx--)
					{
						int currtime = timeList[tidx];
						Dictionary<int, double> amountMap = timeMap[currtime].amountMap;

						List<int> amountList = new List<int>();
						foreach (int amount in amountMap.Keys)
							amountList.Add(amount);

						amountList.Sort();

						// Nominals are walked in descending order, and each covers up to one less
						// than the next larger nominal; the largest ends at maxNominal. With
						// {0,100} and maxNominal 1000, this gives 100–1000 and 0–99.
						int maxamount = this.maxNominal;
						for (int aidx = amountList.Count - 1; aidx >= 0; aidx--)
						{
							int curramount = amountList[aidx];

							double comission = amountMap[curramount];

							// A negative commission is stored as its absolute value with type
							// index 1; zero or a positive value uses index 0.
							table.Rows.Add(new object[] { 
									rowID--,
									this.dayNames[currDay - 1],
									this.dayNames[sday - 1],
									formatTime(currtime),
									formatTime(maxtimene),
									curramount,
									maxamount,
									comission >= 0? comission: -comission,
									comissionTypeNames[comission >= 0? 0 : 1]
							});

							maxamount = curramount - 1;
						}
						maxtimene = currtime;
					}
					sday = currDay - 1;
				}
			this.comissionTable.DataTable = table;

			// Shaded cells are the row number and the computed end day, end time and upper amount.
			Color backcolor = Color.FromArgb(this.comissionTable.BackColor.R - 15, this.comissionTable.BackColor.G - 15, this.comissionTable.BackColor.B - 15);
			foreach (Row row in this.comissionTable.TableModel.Rows)
			{
				DataRow dateRow = (DataRow)row.Tag;

				Cell c0 = row.Cells[0];
				Cell c2 = row.Cells[2];
				Cell c4 = row.Cells[4];
				Cell c6 = row.Cells[6];
				c0.BackColor = backcolor;
				c2.BackColor = backcolor;
				c4.BackColor = backcolor;
				c6.BackColor = backcolor;
			}
			// Sorting is enabled only for this programmatic sort on column 0 and is turned off
			// again afterwards.
			numberColumn.Sortable = true;
			this.comissionTable.Sort(0, SortOrder.Ascending);
			numberColumn.Sortable = false;
		}

		private void comissionTable_EndSort(object sender, ColumnEventArgs e)
		{
			// After any sort, column 0 is renumbered 1..n in display order.
			int rowCounter = 0;
			foreach (Row row in this.comissionTable.TableModel.Rows)
				row.Cells[0].Data = ++rowCounter;
		}

		/// <summary>
		/// Only range starts are exported (start day, start time, lower nominal, signed
		/// commission); end columns are ignored and recomputed on the next build.
		/// </summary>
		private DataTable GetComissionDataTable()
		{
			DataTable table = new DataTable();

			table.Columns.Add("Day", typeof(int));
			table.Columns.Add("Time", typeof(int));
			table.Columns.Add("Nominal", typeof(int));
			table.Columns.Add("Comission", typeof(double));

			foreach (Row row in this.comissionTable.TableModel.Rows)
			{
				int Day = 1;
				// A day name that matches nothing leaves Day at 8, which buildComissionTable skips
				// as out of range.
				for (; Day <= 7; Day++)
					if (this.dayNames[Day - 1] == row.Cells[1].Text) break;

				int Time = 0;
				int Nominal = 0;
				double Comission = 0;

				try
				{
					string t = row.Cells[3].Text;
					// "h:mm" converts to minutes, so "8:05" → 485. Values after a parse failure
					// stay 0.
					Time = int.Parse(t.Substring(0, t.IndexOf(':'))) * 60 + int.Parse(t.Substring(t.IndexOf(':') + 1));
					Nominal = int.Parse(row.Cells[5].Data.ToString());
					Comission = Tools.otof(row.Cells[7].Text);
				}
				catch { }
				// Type text equal to comissionTypeNames[0] gives a positive commission; any other
				// type negates it.
				table.Rows.Add(new object[] { Day, Time, Nominal, (row.Cells[8].Text == comissionTypeNames[0] ? 1 : -1) * Comission });
			}

			return table;
		}

		private void deleteComissionStringsButton_Click(object sender, EventArgs e)
		{
			// SelectedItems is re-read after each removal, because removing a row changes the
			// selection.
			while(comissionTable.SelectedItems.Length > 0)
				comissionTable.TableModel.Rows.Remove(comissionTable.SelectedItems[0]);
		}

		private void dataTable_EndSort(object sender, ColumnEventArgs e)
		{
		}

		private void dataTable_SelectionChanged(object sender, SelectionEventArgs e)
		{
		}

		private void dataTable_CellDoubleClick(object sender, CellMouseEventArgs e)
		{
		}

		private void refreshButton_Click(object sender, EventArgs e)
		{
		}

		private void operatorsTable_BeginEditing(object sender, CellEditEventArgs e)
		{
			// Combo items are refilled just before editing: column 5 gets modes, 8/9 get tickets
			// plus a blank choice, 10 gets commissions, 4 gets processors. A non-combo editor on
			// these columns is cancelled.
			if (e.Editor is ComboBoxCellEditor)
			{
				if (e.Column == 5)
				{
					((ComboBoxCellEditor)e.Editor).Items.Clear();
					((ComboBoxCellEditor)e.Editor).Items.AddRange(onlineNames);
				}
				else if (e.Column == 8 || e.Column == 9)
				{
					((ComboBoxCellEditor)e.Editor).Items.Clear();
					((ComboBoxCellEditor)e.Editor).Items.Add("");
					foreach (NameIDPair pair in ticketList)
						((ComboBoxCellEditor)e.Editor).Items.Add(pair);
				}
				else if (e.Column == 10)
				{
					((ComboBoxCellEditor)e.Editor).Items.Clear();
					foreach (NameIDPair pair in comissionList)
						((ComboBoxCellEditor)e.Editor).Items.Add(pair);
				}
				else if (e.Column == 4)
				{
					((ComboBoxCellEditor)e.Editor).Items.Clear();
					((ComboBoxCellEditor)e.Editor).Items.AddRange(processorNames);
				}
			}
			else
				if (e.Column == 5 || e.Column == 8 || e.Column == 9 || e.Column == 10 || e.Column == 4)
					e.Cancel = true;
		}

		private void operatorsTable_CellCheckChanged(object sender, CellCheckBoxEventArgs e)
		{
			if (e.Column == 0)
			{
				enableRow(e.Cell.Row, e.Cell.Checked);

				// When a row is checked, any other checked row with the same OperatorID passes its
				// mode, tickets and commission to this row and is unchecked.
				if (e.Cell.Checked)
					foreach (Row row in e.Cell.Row.TableModel.Rows)
						if (row != e.Cell.Row && row.Cells[0].Checked && (int)((DataRow)row.Tag)["OperatorID"] == (int)((DataRow)e.Cell.Row.Tag)["OperatorID"])
						{
							e.Cell.Row.Cells[5].Text = row.Cells[5].Text;
							e.Cell.Row.Cells[8].Text = row.Cells[8].Text;
							e.Cell.Row.Cells[9].Text = row.Cells[9].Text;
							e.Cell.Row.Cells[10].Text = row.Cells[10].Text;
							row.Cells[0].Checked = false;
						}
			}
		}

		// Enables ComboBox, TextBox
		private void enableRow(Row row, bool enable)
		{
			Cell cmode = row.Cells[5];
			Cell loid = row.Cells[1];
			Cell cmin = row.Cells[6];
			Cell cmax = row.Cells[7];
			Cell cett = row.Cells[8];
			Cell cbtt = row.Cells[9];
			Cell ccmsn = row.Cells[10];
			Cell cproc = row.Cells[4];

			// ellow is false when the id is 666 or 999, or when Data is not an int; such rows keep
			// only the mode cell editable.
			bool ellow = false;
			try
			{
				ellow = (int)loid.Data != 666 && !((int)loid.Data == 999);
			}
			catch { }
			cmode.Enabled = enable;
			cmin.Enabled = enable ? ellow : false;
			cmax.Enabled = enable ? ellow : false;
			cett.Enabled = enable ? ellow : false;
			cbtt.Enabled = enable ? ellow : false;
			ccmsn.Enabled = enable ? ellow : false;
			cproc.Enabled = enable ? ellow : false;
			row.BackColor = enable ? operatorsTable.BackColor : Color.FromArgb(operatorsTable.BackColor.R - 15, operatorsTable.BackColor.G - 15, operatorsTable.BackColor.B - 15);

			if (enable)
			{
				// Text matching no valid choice is replaced: mode becomes the first name, tickets
				// become blank, and commission becomes the first commission. An exception, such as
				// an empty commission list, silently stops these replacements.
				try
				{
					int i = 0;
					for (; i < onlineNames.Length; i++)
						if (cmode.Text == onlineNames[i])
							break;
					if (i >= onlineNames.Length)
						cmode.Text = onlineNames[0];

					i = 0;
					for (; i < ticketList.Count; i++)
						if (cett.Text == ticketList[i].name)
							break;
					if (i >= ticketList.Count)
						cett.Text = "";

					i = 0;
					for (; i < ticketList.Count; i++)
						if (cbtt.Text == ticketList[i].name)
							break;
					if (i >= ticketList.Count)
						cbtt.Text = "";

					i = 0;
					for (; i < comissionList.Count; i++)
						if (ccmsn.Text == comissionList[i].name)
							break;
					if (i >= comissionList.Count)
						ccmsn.Text = comissionList[0].name;
				}
				catch{}
			}
			else
				cmode.Text = "Disabled";
		}

		private void operatorsTable_EditingStopped(object sender, CellEditEventArgs e)
		{
			if (e.Editor is ComboBoxCellEditor)
			{
				// The chosen value is copied to every selected row whose cell in that column is
				// enabled and editable, which lets a user edit several rows at once.
				string text = ((ComboBoxCellEditor)e.Editor).SelectedItem.ToString();

				foreach (Row row in e.Table.SelectedItems)
					if (row.Cells[e.Column].Enabled && row.Cells[e.Column].Editable)
						row.Cells[e.Column].Text = text;
			}
			else
				if (e.Editor is NumberCellEditor)
				{
					// The number is applied to every selected row regardless of Enabled, and text
					// that is not an integer is ignored.
					string val = ((NumberCellEditor)e.Editor).TextBox.Text;
					foreach (Row row in e.Table.SelectedItems)
						try
						{
							row.Cells[e.Column].Data = int.Parse(val);
						}
						catch { }
				}
		}

		private void createButton_Click(object sender, EventArgs e)
		{
			// Mode index 0 creates a profile, 1 a ticket, 2 a commission and 3 a menu; any other
			// index does nothing. transactionType must be set before RunTransaction, because
			// CompleteTransaction branches on it.
			if (modeComboBox.SelectedIndex == 0)
			{
				transactionType = TransactionType.ProfileAdd;
				RunTransaction();
				return;
			}
			if (modeComboBox.SelectedIndex == 1)
			{
				transactionType = TransactionType.TicketAdd;
				RunTransaction();
				return;
			}
			if (modeComboBox.SelectedIndex == 3)
			{
				transactionType = TransactionType.MenuAdd;
				RunTransaction();
				return;
			}
			if (modeComboBox.SelectedIndex == 2)
			{
				transactionType = TransactionType.ComissionAdd;
				RunTransaction();
				return;
			}
		}
	}
}
