/*
 * Event handlers for a tab that manages four kinds of named records, chosen by modeComboBox index:
 * 0 profiles, 1 tickets, 2 commissions, 3 menus. onSwitchProfile rebuilds the name list and the
 * editor panels for the current mode, restoring the stored selection for that mode. The save,
 * copy, delete, import, download and send handlers set transactionType and the matching saving*
 * fields, then call RunTransaction, which reads that shared state. The handlers therefore have to
 * fill those fields before that call. The config table is edited through overlay controls whose
 * Tag holds the target cell until their Leave handler writes the value back. Commission rules can
 * be tried out against a sample amount, time and day.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using XPTable.Models;

namespace Normeno.PriroNia.MonitoringClient
{
	public partial class ProfilesManagementTab : AsyncTransactionControl
	{
		/// <summary>
		/// Rebuilds the name list for the current mode and restores that mode's stored name. It
		/// then shows only the panel for that mode, and only when a real name is selected. It also
		/// fills the subdealer combo and, for profiles, the processors table and menu combo.
		/// </summary>
		private void onSwitchProfile()
		{
			profileComboBox.Items.Clear();
			
			// Stays UndefinedName when the list for the mode is null or the index matches no mode,
			// so no panel is shown later.
			string name = UndefinedName;
			if (modeComboBox.SelectedIndex == 0)
			{
				if (profileList != null)
				{
					foreach (ProfileListData profile in profileList)
						profileComboBox.Items.Add(profile);
					name = selectedProfileName;
				}
			}
			else if (modeComboBox.SelectedIndex == 1)
			{
				if (ticketList != null)
				{
					foreach (NameIDPair profile in ticketList)
						profileComboBox.Items.Add(profile);
					name = selectedTicketName;
				}
			}
			else if (modeComboBox.SelectedIndex == 3)
			{
				if (menuList != null)
				{
					foreach (NameIDPair profile in menuList)
						profileComboBox.Items.Add(profile);
					name = selectedMenuName;
				}
			}
            else if (modeComboBox.SelectedIndex == 2)
            {
                if (comissionList != null)
                {
                    foreach (NameIDPair profile in comissionList)
                        profileComboBox.Items.Add(profile);
                    name = selectedComissionName;
                }
            }

			// Items are matched by their ToString text against the stored name. Setting
			// SelectedItem raises profileComboBox_SelectedIndexChanged, which does nothing when
			// the name is already stored.
			bool found = false;
			foreach (object obj in profileComboBox.Items)
				if (obj.ToString() == name)
				{
					found = true;
					profileComboBox.SelectedItem = obj;
					break;
				}
			// On a miss, the first item is selected before the name is stored, so the change
			// handler sees a different name, stores it and calls UpdateTable. An empty list resets
			// the stored name to UndefinedName.
			if (!found)
			{
				if (profileComboBox.Items.Count > 0)
				{
					profileComboBox.SelectedItem = profileComboBox.Items[0];
					if (modeComboBox.SelectedIndex == 0)
						selectedProfileName = profileComboBox.SelectedItem.ToString();
					else if (modeComboBox.SelectedIndex == 1)
						selectedTicketName = profileComboBox.SelectedItem.ToString();
					else if (modeComboBox.SelectedIndex == 3)
						selectedMenuName = profileComboBox.SelectedItem.ToString();
                    else if (modeComboBox.SelectedIndex == 2)
                        selectedComissionName = profileComboBox.SelectedItem.ToString();
				}
				else if (modeComboBox.SelectedIndex == 0)
					selectedProfileName = UndefinedName;
				else if (modeComboBox.SelectedIndex == 1)
					selectedTicketName = UndefinedName;
				else if (modeComboBox.SelectedIndex == 3)
					selectedMenuName = UndefinedName;
                else if (modeComboBox.SelectedIndex == 2)
                    selectedComissionName = UndefinedName;
			}
			profileComboBox.Enabled = (profileComboBox.Items.Count > 0);

			// Each panel is visible only for its own mode and a defined name. All of them are
			// docked to Fill, so the one visible panel takes the whole area.
			ticketCryptonPanel.Visible =
				(modeComboBox.SelectedIndex == 1) &&
				(selectedTicketName != UndefinedName);

			menuCryptonPanel.Visible =
				(modeComboBox.SelectedIndex == 3) &&
				(selectedMenuName != UndefinedName);

			profilesKryptonPanel.Visible =
				(modeComboBox.SelectedIndex == 0) &&
				(selectedProfileName != UndefinedName);

			actionsHeaderGroup.Visible = profilesKryptonPanel.Visible;
			accessHeaderGroup.Visible = actionsHeaderGroup.Visible;
			// The templates group also needs subdealer management rights on top of the profile
			// panel being visible.
			templatesHeaderGroup.Visible = actionsHeaderGroup.Visible && RemoteServiceProvider.AllowManageSubdealers;

            comissionsKryptonPanel.Visible =
                (modeComboBox.SelectedIndex == 2) &&
                (selectedComissionName != UndefinedName);

            ticketCryptonPanel.Dock = DockStyle.Fill;
			menuCryptonPanel.Dock = DockStyle.Fill;
			profilesKryptonPanel.Dock = DockStyle.Fill;
            comissionsKryptonPanel.Dock = DockStyle.Fill;

            profileSubdealerComboBox.Enabled = RemoteServiceProvider.AllowManageSubdealers;
			ticketSubdealerComboBox.Enabled = RemoteServiceProvider.AllowManageSubdealers;
			menuSubdealerComboBox.Enabled = RemoteServiceProvider.AllowManageSubdealers;
            comissionSubdealerComboBox.Enabled = RemoteServiceProvider.AllowManageSubdealers;

            // The subdealer stored for the selected record is picked by id. With no id match
            // SelectedItem stays null, which keeps the combo disabled even when subdealer
            // management is allowed.
            if (modeComboBox.SelectedIndex == 0 && selectedProfileName != UndefinedName)
			{
				profileSubdealerComboBox.Items.Clear();
				profileSubdealerComboBox.SelectedItem = null;

				int subdealerID = GetSubdealerID(ViewMode.Profiles, selectedProfileName);
				foreach (NameIDPair subdealer in subdealerList)
				{
					profileSubdealerComboBox.Items.Add(subdealer);
					if (subdealer.id == subdealerID)
						profileSubdealerComboBox.SelectedItem = profileSubdealerComboBox.Items[profileSubdealerComboBox.Items.Count - 1];
				}

				profileSubdealerComboBox.Enabled = RemoteServiceProvider.AllowManageSubdealers && profileSubdealerComboBox.SelectedItem != null;

				profileMenuComboBox.Items.Clear();
				profileMenuComboBox.SelectedItem = null;

				string menuName = "";
				// Finds the selected profile by name to read its menu name and its processor list.
				foreach (ProfileListData profile in profileList)
					if (profile.name == selectedProfileName)
					{
						menuName = profile.menu;

						// The processor text holds lines of the form "id|url". The table always
						// gets ten rows, ids 0 to 9, and an id with no line gets an empty URL. For
						// example, lines "0|a" and "3|b" fill rows 0 and 3, and rows 1, 2 and 4 to
						// 9 stay empty.
						string[] lines = profile.processors.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
						DataTable table = new DataTable();
						table.Columns.Add("Id", typeof(string));
						table.Columns.Add("Url", typeof(string));
						for (int i = 0; i < 10; i ++)
						{
							bool found2 = false;
							foreach (string line in lines)
							{
								string[] url_pair = line.Split(new char[] { '|' });
								if (url_pair[0] == i.ToString())
								{
									found2 = true;
									table.Rows.Add(new string[] { i.ToString(), url_pair[1] });
									break;
								}
							}

							if (!found2)
								table.Rows.Add(new string[] { i.ToString(), "" });
						}
						processorsTable.DataTable = table;
						// Rows without a URL are drawn 15 units darker in each color channel than
						// the table background.
						foreach (Row r in processorsTable.TableModel.Rows)
							if (r.Cells[1].Text == "")
								r.BackColor = Color.FromArgb(
									processorsTable.BackColor.R - 15,
									processorsTable.BackColor.G - 15,
									processorsTable.BackColor.B - 15);

						// Turns each "id|value" line from the table into "[id] value". For
						// example, "3|b" becomes "[3] b".
						processorNames = GetProcessorsTable().Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
						for (int i = 0; i < processorNames.Length; i++)
						{
							string[] buffer = processorNames[i].Split(new char[] { '|' });
							processorNames[i] = "[" + buffer[0] + "] " + buffer[1];
						}

						break;
					}
				// Selects the menu named by the profile, or falls back to the first menu when no
				// name matches.
				foreach (NameIDPair menu in menuList)
				{
					profileMenuComboBox.Items.Add(menu);
					if (menu.name == menuName)
						profileMenuComboBox.SelectedItem = profileMenuComboBox.Items[profileMenuComboBox.Items.Count - 1];
				}
				if (profileMenuComboBox.SelectedItem == null && profileMenuComboBox.Items.Count > 0)
					profileMenuComboBox.SelectedItem = profileMenuComboBox.Items[0];
			}
			else if (modeComboBox.SelectedIndex == 1 && selectedTicketName != UndefinedName)
			{
				ticketSubdealerComboBox.Items.Clear();
				ticketSubdealerComboBox.SelectedItem = null;

				int subdealerID = GetSubdealerID(ViewMode.Tickets, selectedTicketName);
				foreach (NameIDPair subdealer in subdealerList)
				{
					ticketSubdealerComboBox.Items.Add(subdealer);
					if (subdealer.id == subdealerID)
						ticketSubdealerComboBox.SelectedItem = ticketSubdealerComboBox.Items[ticketSubdealerComboBox.Items.Count - 1];
				}

				ticketSubdealerComboBox.Enabled = RemoteServiceProvider.AllowManageSubdealers && ticketSubdealerComboBox.SelectedItem != null;
			}
			else if (modeComboBox.SelectedIndex == 3 && selectedMenuName != UndefinedName)
			{
				menuSubdealerComboBox.Items.Clear();
				menuSubdealerComboBox.SelectedItem = null;

				int subdealerID = GetSubdealerID(ViewMode.Menus, selectedMenuName);
				foreach (NameIDPair subdealer in subdealerList)
				{
					menuSubdealerComboBox.Items.Add(subdealer);
					if (subdealer.id == subdealerID)
						menuSubdealerComboBox.SelectedItem = menuSubdealerComboBox.Items[menuSubdealerComboBox.Items.Count - 1];
				}

				menuSubdealerComboBox.Enabled = RemoteServiceProvider.AllowManageSubdealers && menuSubdealerComboBox.SelectedItem != null;
			}
            else if (modeComboBox.SelectedIndex == 2 && selectedComissionName != UndefinedName)
            {
                comissionSubdealerComboBox.Items.Clear();
                comissionSubdealerComboBox.SelectedItem = null;

                int subdealerID = GetSubdealerID(ViewMode.Comissions, selectedComissionName);
                foreach (NameIDPair subdealer in subdealerList)
                {
                    comissionSubdealerComboBox.Items.Add(subdealer);
                    if (subdealer.id == subdealerID)
                        comissionSubdealerComboBox.SelectedItem = comissionSubdealerComboBox.Items[comissionSubdealerComboBox.Items.Count - 1];
                }

                comissionSubdealerComboBox.Enabled = RemoteServiceProvider.AllowManageSubdealers && comissionSubdealerComboBox.SelectedItem != null;
            }
		}
		/// <summary>
		/// Any mode change goes through UpdateTable.
		/// </summary>
		private void modeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateTable();
		}
		/// <summary>
		/// Stores the newly chosen name for the current mode and refreshes. The comparison skips
		/// the refresh when the selection already equals the stored name.
		/// </summary>
		private void profileComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (modeComboBox.SelectedIndex == 0 && selectedProfileName != profileComboBox.SelectedItem.ToString())
			{
				selectedProfileName = profileComboBox.SelectedItem.ToString();
				UpdateTable();
			}
			else if (modeComboBox.SelectedIndex == 1 && selectedTicketName != profileComboBox.SelectedItem.ToString())
			{
				selectedTicketName = profileComboBox.SelectedItem.ToString();
				UpdateTable();
			}
			else if (modeComboBox.SelectedIndex == 3 && selectedMenuName != profileComboBox.SelectedItem.ToString())
			{
				selectedMenuName = profileComboBox.SelectedItem.ToString();
				UpdateTable();
			}
            else if (modeComboBox.SelectedIndex == 2 && selectedComissionName != profileComboBox.SelectedItem.ToString())
            {
                selectedComissionName = profileComboBox.SelectedItem.ToString();
                UpdateTable();
            }
        }

		/// <summary>
		/// Gathers everything RunTransaction needs to save a profile into the saving* fields. A
		/// disabled subdealer combo sends -1 instead of an id, and no selected menu sends an empty
		/// name.
		/// </summary>
		private void profileSaveButton_Click(object sender, EventArgs e)
		{
			transactionType = TransactionType.ProfileSave;
			savingName = profileNameTextBox.Text;
			savingData = GetProfileDataTable();
			savingData2 = GetProfileConfigTable();
			savingMenuName = profileMenuComboBox.SelectedItem == null ? "" : profileMenuComboBox.SelectedItem.ToString();
			savingSubdealerID = profileSubdealerComboBox.Enabled ? ((NameIDPair)profileSubdealerComboBox.SelectedItem).id : -1;
			savingProcessors = GetProcessorsTable();

			RunTransaction();
		}

		/// <summary>
		/// The ticket body is sent as a one-row, one-column table, with the text box lines joined
		/// by CRLF.
		/// </summary>
		private void ticketSaveButton_Click(object sender, EventArgs e)
		{
			transactionType = TransactionType.TicketSave;
			savingName = ticketNameTextBox.Text;
			savingData = new DataTable();
			savingData.Columns.Add("Body", typeof(string));
			savingData.Rows.Add(new object[] { string.Join("\r\n", ticketTextBox.Lines) });
			savingSubdealerID = ticketSubdealerComboBox.Enabled ? ((NameIDPair)ticketSubdealerComboBox.SelectedItem).id : -1;

			RunTransaction();
		}

		/// <summary>
		/// Same single "Body" cell layout as tickets, taken from the menu text box.
		/// </summary>
		private void menuSaveButton_Click(object sender, EventArgs e)
		{
			transactionType = TransactionType.MenuSave;
			savingName = menuNameTextBox.Text;
			savingData = new DataTable();
			savingData.Columns.Add("Body", typeof(string));
			savingData.Rows.Add(new object[] { string.Join("\r\n", menuTextBox.Lines) });
			savingSubdealerID = menuSubdealerComboBox.Enabled ? ((NameIDPair)menuSubdealerComboBox.SelectedItem).id : -1;

			RunTransaction();
		}

        /// <summary>
        /// The commission rules come from GetComissionDataTable. The subdealer id is -1 when its
        /// combo is disabled.
        /// </summary>
        private void saveComissionButton_Click(object sender, EventArgs e)
        {
            transactionType = TransactionType.ComissionSave;
            savingName = comissionNameTextBox.Text;
            savingData = GetComissionDataTable();
            savingSubdealerID = comissionSubdealerComboBox.Enabled ? ((NameIDPair)comissionSubdealerComboBox.SelectedItem).id : -1;
            RunTransaction();
        }

        /// <summary>
        /// Rebuilds the table from its current data and re-runs the check. It then re-enables
        /// saving and checking, which comissionTable_BeginEditing switched off.
        /// </summary>
        private void commitComissionButton_Click(object sender, EventArgs e)
        {
            buildComissionTable(GetComissionDataTable());
            comissionCheck();
            saveComissionButton.Enabled = true;
            comissionCheckPanel.Enabled = true;
        }

        /// <summary>
        /// Starting any cell edit blocks save and check until commitComissionButton_Click runs.
        /// Combo editors get a fresh list on every edit: day names in column 1, commission type
        /// names in column 8.
        /// </summary>
        private void comissionTable_BeginEditing(object sender, XPTable.Events.CellEditEventArgs e)
        {
            saveComissionButton.Enabled = false;
            comissionCheckPanel.Enabled = false;

            if (e.Editor is XPTable.Editors.ComboBoxCellEditor)
                if (e.Column == 1)
                {
                    ((XPTable.Editors.ComboBoxCellEditor)e.Editor).Items.Clear();
                    ((XPTable.Editors.ComboBoxCellEditor)e.Editor).Items.AddRange(dayNames);
                }
                else if (e.Column == 8)
                {
                    ((XPTable.Editors.ComboBoxCellEditor)e.Editor).Items.Clear();
                    ((XPTable.Editors.ComboBoxCellEditor)e.Editor).Items.AddRange(comissionTypeNames);
                }
        }

        private void comissionCheckAmountTextBox_TextChanged(object sender, EventArgs e)
        {
            comissionCheck();
        }

        private void comissionCheckTimeTextBox_TextChanged(object sender, EventArgs e)
        {
            comissionCheck();
        }

        private void comissionCheckDayComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            comissionCheck();
        }

        /// <summary>
        /// Finds the commission for the sample amount, time and day, and shows it as a fixed sum or
        /// as a percentage. Any parse failure shows "---".
        /// </summary>
        private void comissionCheck()
        {
            try
            {
                int nominal = int.Parse(comissionCheckAmountTextBox.Text);
                // The time is read as "hours:minutes" and turned into minutes. For example, "9:30"
                // becomes 9*60+30 = 570. Text without ':' makes Substring throw, which lands in
                // the catch.
                int time =
                    int.Parse(comissionCheckTimeTextBox.Text.Substring(0, comissionCheckTimeTextBox.Text.IndexOf(':'))) * 60 +
                    int.Parse(comissionCheckTimeTextBox.Text.Substring(comissionCheckTimeTextBox.Text.IndexOf(':') + 1));
                // The day index is 1-based. The loop checks only the first six day names, so a
                // seventh name or text that matches none both leave day at 7.
                int day = 1;
                for (; day < 7; day++)
                    if (dayNames[day - 1] == comissionCheckDayComboBox.Text)
                        break;

                DataTable table = GetComissionDataTable();
                // Scans from the last row backwards and stops at the first row whose Day, Time and
                // Nominal thresholds are all met. Later rows therefore win over earlier ones.
                for (int i = table.Rows.Count - 1; i >= 0; i--)
                {
                    DataRow row = table.Rows[i];
                    if (day >= (int)row["Day"] && time >= (int)row["Time"] && nominal >= (int)row["Nominal"])
                    {
                        double comission = (double)row["Comission"];
                        // A value of zero or more is a fixed amount. A negative value is a
                        // percentage of the nominal. For example, -2.5 with nominal 1000 shows
                        // "2.5 %" and 25.
                        if (comission >= 0)
                        {
                            comissionCheckResultTextBox.Text = comission.ToString() + " ден.ед.";
                            break;
                        }
                        else
                        {
                            double money = nominal * (-comission) / 100;
                            comissionCheckResultTextBox.Text = (-comission).ToString() + " % (" + money.ToString() + " ден.ед.)";
                            break;
                        }
                    }
                }

            }
            catch
            {
                comissionCheckResultTextBox.Text = "---";
            }
        }

        /// <summary>
        /// Clicking the checkbox column header unchecks every row when at least one is checked, and
        /// otherwise checks them all.
        /// </summary>
        private void operatorsTable_HeaderClick(object sender, XPTable.Events.HeaderMouseEventArgs e)
		{
			if (e.Column != operatorsTable.ColumnModel.Columns[0] ||
				operatorsTable.TableModel == null) return;

			bool newCheckedValue = true;
			foreach (Row row in operatorsTable.TableModel.Rows)
				if (row.Cells[0].Checked)
				{
					newCheckedValue = false;
					break;
				}
			foreach (Row row in operatorsTable.TableModel.Rows)
				row.Cells[0].Checked = newCheckedValue;
		}

		/// <summary>
		/// Space sets every selected row to the opposite of the first selected row's state. The
		/// cell recorded in focused_cell is skipped.
		/// </summary>
		private void operatorsTable_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == ' ')
				if (operatorsTable.SelectedItems.Length > 0)
				{
					bool newCheckedValue = !operatorsTable.SelectedItems[0].Cells[0].Checked;
					foreach (Row row in operatorsTable.SelectedItems)
						if (row.Cells[0] != focused_cell)
							row.Cells[0].Checked = newCheckedValue;
				}
		}

		/// <summary>
		/// Remembers the focused cell for operatorsTable_KeyPress.
		/// </summary>
		private void operatorsTable_CellGotFocus(object sender, XPTable.Events.CellFocusEventArgs e)
		{
			focused_cell = e.Cell;
		}

		/// <summary>
		/// Picks the delete transaction for the current mode. An index outside 0 to 3 leaves
		/// transactionType as it was.
		/// </summary>
		private void deleteButton_Click(object sender, EventArgs e)
		{
			if (modeComboBox.SelectedIndex == 0)
				transactionType = TransactionType.ProfileDelete;
			else if (modeComboBox.SelectedIndex == 1)
				transactionType = TransactionType.TicketDelete;
			else if (modeComboBox.SelectedIndex == 3)
				transactionType = TransactionType.MenuDelete;
            else if (modeComboBox.SelectedIndex == 2)
                transactionType = TransactionType.ComissionDelete;

			RunTransaction();
		}

		/// <summary>
		/// Picks the copy transaction for the current mode, like deleteButton_Click.
		/// </summary>
		private void copyButton_Click(object sender, EventArgs e)
		{
			if (modeComboBox.SelectedIndex == 0)
				transactionType = TransactionType.ProfileCopy;
			else if (modeComboBox.SelectedIndex == 1)
				transactionType = TransactionType.TicketCopy;
			else if (modeComboBox.SelectedIndex == 3)
				transactionType = TransactionType.MenuCopy;
            else if (modeComboBox.SelectedIndex == 2)
                transactionType = TransactionType.ComissionCopy;

            RunTransaction();
		}

		/// <summary>
		/// Reads the row's Mask and opens an overlay editor for the list, sarray, int and bool
		/// types, cancelling the table's own editor. Other types fall through to the built-in
		/// editor.
		/// </summary>
		private void configTable_BeginEditing(object sender, XPTable.Events.CellEditEventArgs e)
		{
			// The mask must contain "(", "//" and ")" in that order, or Substring throws. For
			// example, "{int(0,100)//x}" gives type "int" and arguments "0" and "100".
			string mask = ((e.Cell.Row.Tag as DataRow)["Mask"] as string).Trim(new char[] { '{', '}' });
			string maskType = mask.Substring(0, mask.IndexOf("("));
			mask = mask.Substring(0, mask.IndexOf("//"));
			mask = mask.Substring(mask.IndexOf("(") + 1);
			mask = mask.Substring(0, mask.LastIndexOf(")"));
			string[] maskArgs = mask.Split(',');
			if (maskType == "list" || maskType == "sarray")
			{
				for (int i = 0; i < maskArgs.Length; i++)
					maskArgs[i] = maskArgs[i].Trim(new char[] { '\'' });
				if (maskType == "list")
				{
					// Tag stays null while items are loaded and preselected, so
					// configEditComboBox_SelectedIndexChanged ignores those programmatic changes.
					// The cell is stored in Tag only at the end.
					configEditComboBox.Tag = null;
					configEditComboBox.Location = e.CellRect.Location;
					configEditComboBox.Size = e.CellRect.Size;
					configEditComboBox.Visible = true;
					configEditComboBox.Items.Clear();
					configEditComboBox.Items.AddRange(maskArgs);

					// Walks the items, selecting each in turn, and stops at the one equal to the
					// current cell text.
					for (int i = 0; i < configEditComboBox.Items.Count - 1; i++)
					{
						configEditComboBox.SelectedItem = configEditComboBox.Items[i];
						if ((configEditComboBox.Items[i] as string) == e.Cell.Text) break;
					}

					configEditComboBox.DroppedDown = true;
					configEditComboBox.Focus();
					configEditComboBox.Tag = e.Cell;
				}
				else if (maskType == "sarray")
				{
					// The cell text may use CRLF or LF. The editor is enlarged to four times the
					// cell width and eight times its height.
					configEditTextBox.Lines = e.Cell.Text.Replace("\r\n", "\n").Split(new char[] { '\n' });
					configEditTextBox.Location = e.CellRect.Location;
					configEditTextBox.Size = e.CellRect.Size;
					configEditTextBox.Height *= 8;
					configEditTextBox.Width *= 4;
					configEditTextBox.Visible = true;
					configEditTextBox.Focus();
					configEditTextBox.Tag = e.Cell;
				}
				e.Cancel = true;
				return;
			}
			else if (maskType == "int")
			{
				try
				{
					// A missing or non-numeric minimum becomes 0, and a missing or non-numeric
					// maximum becomes 100000000.
					configNumericUpDown.Minimum = (decimal)int.Parse(maskArgs[0]);
				}
				catch
				{
					configNumericUpDown.Minimum = 0;
				}
				try
				{
					configNumericUpDown.Maximum = (decimal)int.Parse(maskArgs[1]);
				}
				catch
				{
					configNumericUpDown.Maximum = 100000000;
				}
				try
				{
					// If the cell text is not a number, or falls outside the range so that Value
					// throws, the editor starts at the maximum.
					configNumericUpDown.Value = (decimal)int.Parse(e.Cell.Text);
				}
				catch
				{
					configNumericUpDown.Value = configNumericUpDown.Maximum;
				}
				configNumericUpDown.Location = e.CellRect.Location;
				configNumericUpDown.Size = e.CellRect.Size;
				configNumericUpDown.Visible = true;
				configNumericUpDown.Focus();
				configNumericUpDown.Tag = e.Cell;
				e.Cancel = true;
				return;
			}
			else if (maskType == "bool")
			{
				configCheckBox.Location = e.CellRect.Location;
				configCheckBox.Size = e.CellRect.Size;
				configCheckBox.Visible = true;
				try
				{
					// Only the text "0" means unchecked. Any other text, including an empty cell,
					// shows as checked.
					configCheckBox.Checked = e.Cell.Text != "0"; 
				}
				catch
				{
					configCheckBox.Checked = false;
				}
				configCheckBox.Focus();
				configCheckBox.Tag = e.Cell;
				e.Cancel = true;
				return;
			}
		}

		/// <summary>
		/// Runs only once Tag holds a cell. It writes the chosen item into that cell, hides the
		/// combo and repaints the table.
		/// </summary>
		private void configEditComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (configEditComboBox.Tag != null)
			{
				if (configEditComboBox.SelectedItem != null)
					((Cell)configEditComboBox.Tag).Text = configEditComboBox.SelectedItem.ToString();
				configEditComboBox.Visible = false;
				configTable.Update();
			}
		}
		/// <summary>
		/// Leaving the combo without a selection change hides it and writes nothing.
		/// </summary>
		private void configEditComboBox_Leave(object sender, EventArgs e)
		{
			configEditComboBox.Visible = false;
			configTable.Update();
		}

		/// <summary>
		/// Writes the lines back joined by LF. configTable_BeginEditing accepts both CRLF and LF
		/// when it reopens the cell.
		/// </summary>
		private void configEditTextBox_Leave(object sender, EventArgs e)
		{
			((Cell)configEditTextBox.Tag).Text = string.Join("\n", configEditTextBox.Lines);
			configEditTextBox.Visible = false;
			configTable.Update();
		}

		private void configNumericUpDown_Leave(object sender, EventArgs e)
		{
			((Cell)configNumericUpDown.Tag).Text = configNumericUpDown.Value.ToString();
			configNumericUpDown.Visible = false;
			configTable.Update();
		}

		/// <summary>
		/// Stores the checkbox as "1" or "0", the form configTable_BeginEditing reads back.
		/// </summary>
		private void configCheckBox_Leave(object sender, EventArgs e)
		{
			((Cell)configCheckBox.Tag).Text = (configCheckBox.Checked ? "1" : "0");
			configCheckBox.Visible = false;
			configTable.Update();
		}

		/// <summary>
		/// Shows column 3 of the first selected row as the comment. A row without that cell leaves
		/// the text as it was.
		/// </summary>
		private void configTable_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
		{
			if (e.TableModel.Table.SelectedItems.Length > 0)
			{
				try
				{
					commentTextBox.Text = e.TableModel.Table.SelectedItems[0].Cells[3].Text;
				}
				catch { }
			}
			else commentTextBox.Text = "";
		}

		/// <summary>
		/// Reads the chosen file with code page 1251 and hands its text to RunTransaction through
		/// savingProfileXML.
		/// </summary>
		private void importOperatorsButton_Click(object sender, EventArgs e)
		{
			try
			{
				OpenFileDialog dialog = new OpenFileDialog();
				dialog.Filter = "Operators profile|*.xml";
				dialog.InitialDirectory = Path.Combine(Application.StartupPath, "cfgs\\");
				dialog.FileName = "operators_profile.xml";
				dialog.Multiselect = false;
				if (dialog.ShowDialog() != DialogResult.OK) return;
				if (File.Exists(dialog.FileName))
				{
					savingProfileXML = File.ReadAllText(dialog.FileName, Encoding.GetEncoding(1251));
					transactionType = TransactionType.UploadOperatorsProfile;
					RunTransaction();
				}
				else
					MessageBox.Show("Файл не найден", "Ошибка");
			}
			catch (Exception ex)
			{
				MessageBox.Show("Произошла ошибка при попытке отправить шаблон операторов.\n" + ex.ToString(), "Ошибка");
			}
		}

		/// <summary>
		/// Same flow as the operators import, with the config upload transaction.
		/// </summary>
		private void importConfigButton_Click(object sender, EventArgs e)
		{
			try
			{
				OpenFileDialog dialog = new OpenFileDialog();
				dialog.Filter = "Config profile|*.xml";
				dialog.InitialDirectory = Path.Combine(Application.StartupPath, "cfgs\\");
				dialog.FileName = "config_profile.xml";
				dialog.Multiselect = false;
				if (dialog.ShowDialog() != DialogResult.OK) return;
				if (File.Exists(dialog.FileName))
				{
					savingProfileXML = File.ReadAllText(dialog.FileName, Encoding.GetEncoding(1251));
					transactionType = TransactionType.UploadConfigProfile;
					RunTransaction();
				}
				else
					MessageBox.Show("Файл не найден", "Ошибка");
			}
			catch (Exception ex)
			{
				MessageBox.Show("Произошла ошибка при попытке отправить конфигурационный шаблон.\n" + ex.ToString(), "Ошибка");
			}
		}

		private void getOperatorsButton_Click(object sender, EventArgs e)
		{
			transactionType = TransactionType.DownloadOperatorsProfile;
			RunTransaction();
		}

		private void getConfigButton_Click(object sender, EventArgs e)
		{
			transactionType = TransactionType.DownloadConfigProfile;
			RunTransaction();
		}
		/// <summary>
		/// Sends the chosen file's text, read with code page 1251, for profile generation. The
		/// dialog does not preset a folder or file name.
		/// </summary>
		private void generateProfileButton_Click(object sender, EventArgs e)
		{
			try
			{
				OpenFileDialog dialog = new OpenFileDialog();
				dialog.Filter = "Config.xml|*.xml";
				dialog.Multiselect = false;
				if (dialog.ShowDialog() != DialogResult.OK) return;
				if (File.Exists(dialog.FileName))
				{
					savingProfileXML = File.ReadAllText(dialog.FileName, Encoding.GetEncoding(1251));
					transactionType = TransactionType.GenerateProfile;
					RunTransaction();
				}
				else
					MessageBox.Show("Файл не найден", "Ошибка");
			}
			catch (Exception ex)
			{
				MessageBox.Show("Произошла ошибка при попытке проверить профиль.\n" + ex.ToString(), "Ошибка");
			}
		}

		/// <summary>
		/// After OK, stores the new selection and sets the summary text: all terminals, the
		/// selected names, or the empty-filter text. The assignment is then sent at once.
		/// </summary>
		private void selectTerminalsAccessButton_Click(object sender, EventArgs e)
		{
			TerminalSelectionForm frm = new TerminalSelectionForm();
			frm.Selection = profileTerminals;
			if (frm.ShowDialog() == DialogResult.OK)
			{
				profileTerminals = frm.Selection;
				if (frm.IsAllSelected)
					terminalsAccessTextBox.Text = Normeno.PriroNia.MonitoringClient.Properties.Resources.AllTerminalFilterText;
				else
					if (frm.Selection != null && frm.Selection.Length > 0)
						terminalsAccessTextBox.Text = string.Join(", ", frm.SelectionNames);
					else
						terminalsAccessTextBox.Text = Normeno.PriroNia.MonitoringClient.Properties.Resources.EmptyTerminalFilterText;
				savingProfileTerminals = profileTerminals;
				transactionType = TransactionType.AssignProfile;
				RunTransaction();
			}
		}

		/// <summary>
		/// Hides rows whose ProfileName differs from the selected profile. It also hides rows where
		/// that column cannot be read.
		/// </summary>
		private void OnSkipTerminalSelectionRow(object sender, TerminalSelectionControlEventArgs e)
		{
			try
			{
				if ((e.Row["ProfileName"] as string) != selectedProfileName)
					e.Skip = true;
			}
			catch
			{
				e.Skip = true;
			}
		}

		/// <summary>
		/// The selection form lists only terminals of the selected profile, and the chosen
		/// terminals receive the profile.
		/// </summary>
		private void SendProfileButton_Click(object sender, EventArgs e)
		{
			TerminalSelectionForm frm = new TerminalSelectionForm();
			frm.Selection = profileTerminals;
			frm.SkipRow += new EventHandler<TerminalSelectionControlEventArgs>(OnSkipTerminalSelectionRow);
			if (frm.ShowDialog() == DialogResult.OK)
			{
				savingProfileTerminals = frm.Selection;
				transactionType = TransactionType.SendProfile;
				RunTransaction();
			}
		}

		/// <summary>
		/// Sends to the stored terminal selection without showing a dialog.
		/// </summary>
		private void SendAllProfilesButton_Click(object sender, EventArgs e)
		{
			savingProfileTerminals = profileTerminals;
			transactionType = TransactionType.SendProfile;
			RunTransaction();
		}

		/// <summary>
		/// Recomputes processorNames from the edited table. Unlike onSwitchProfile, the entries
		/// keep their "id|value" form.
		/// </summary>
		private void processorsTable_EditingStopped(object sender, XPTable.Events.CellEditEventArgs e)
		{
			processorNames = GetProcessorsTable().Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
		}
	}
}
