/*
 * Drives the operators and profiles views of the profiles management tab. onSwitchProfile rebuilds
 * the profile combo box from `list` for the current selectedMode and restores the id remembered in
 * selectedIdMap. It then shows or hides panels, header groups and buttons from SelectedId, the
 * mode and the RemoteServiceProvider permission and feature flags, with -1 meaning nothing
 * selected. The operatorsTable handlers fill combo editors per column, set numeric bounds and copy
 * an edited value to every selected row and its backing DataRow. The save and apply-to handlers
 * set transactionType and savingData before calling showQuestionGag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Elvilix.PaymentProcessing.Features;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using Color = System.Drawing.Color;
using XPTable.Editors;
using XPTable.Events;
using XPTable.Models;
using Row = XPTable.Models.Row;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
	public partial class ProfilesManagementTab : AsyncTransactionControl
	{
		/// <summary>
		/// Returns false early, leaving every panel and button as it was, only when no remembered
		/// id matches, the combo holds more than one item and item 0 has an Id other than -1. Only
		/// OperatorTemplates mode adds no placeholder, so there item 0 is a real template. Every
		/// other path ends in the full refresh and returns true.
		/// </summary>
		private bool onSwitchProfile()
		{
			// The list is sorted with NameIdFour as the comparer before it is copied into the
			// combo, so the combo shows the sorted order.
			this.list.Sort(new NameIdFour());
			this.profileComboBox.Items.Clear();
			// Every mode but OperatorTemplates gets a leading "select profile" item with Id -1.
			// Configs mode needs a ConfigListData placeholder because the search loop below casts
			// items by mode.
			if (selectedMode != ProfilesManagementTab.ViewMode.OperatorTemplates)
			{
				this.profileComboBox.Items.Add(selectedMode == ProfilesManagementTab.ViewMode.Configs ? new ProfilesManagementTab.ConfigListData(Resources.ProfilesManagementTab_SelectProfileItem, "", -1, -1, -1) : new NameIdFour(Resources.ProfilesManagementTab_SelectProfileItem, -1, -1, -1));
			}

			this.profileComboBox.Items.AddRange(this.list.ToArray());
			bool found = false;
			// The first item whose Id equals the id remembered for this mode is selected. A mode
			// with no entry in selectedIdMap matches nothing.
			foreach (object obj in this.profileComboBox.Items)
			{
				int id = (selectedMode != ProfilesManagementTab.ViewMode.Configs) ? ((NameIdFour)obj).Id : ((ProfilesManagementTab.ConfigListData)obj).Id;
				if (this.selectedIdMap.ContainsKey(selectedMode) && id == this.selectedIdMap[selectedMode])
				{
					found = true;
					this.profileComboBox.SelectedItem = obj;
					break;
				}

			}
			this.nameTextBox.Enabled = false;
			// Example: Profiles mode with the placeholder and three profiles, and no remembered
			// id. Item 0 is the placeholder, so SelectedId becomes -1 and the method carries on
			// with the profile panels hidden. With one item or none, such as a single operator
			// template, SelectedId is forced to -1.
			if (!found)
			{
				if (this.profileComboBox.Items.Count > 1)
				{
					this.profileComboBox.SelectedItem = this.profileComboBox.Items[0];
					this.SelectedId = ((NameIdFour)this.profileComboBox.SelectedItem).Id;
					if (this.SelectedId != -1)
					{
						return false;
					}
				}
				else
				{
					this.SelectedId = -1;
				}

			}
			// The combo is enabled only when it offers something besides a lone item, which is
			// usually the placeholder.
			this.profileComboBox.Enabled = (this.profileComboBox.Items.Count > 1);
			// All 20 mode panels are hidden first. The second loop then makes only the panel whose
			// index equals selectedMode visible, and only when a profile is selected. Every panel
			// is docked to fill.
			for (int i = 0; i < 20; i++)
			{
				this.getProfilePanel((ProfilesManagementTab.ViewMode)i).Visible = false;
			}
			for (int j = 0; j < 20; j++)
			{
				Control profilePanel = this.getProfilePanel((ProfilesManagementTab.ViewMode)j);
				profilePanel.Visible |= ((int)selectedMode == j && this.SelectedId != -1);
				profilePanel.Dock = DockStyle.Fill;
			}
			// Each mode-specific action group needs both the matching mode and a selected profile.
			// Some also need a feature flag or admin group membership.
			this.gateActionsHeaderGroup.Visible = (selectedMode == ProfilesManagementTab.ViewMode.Gates &&
			                                       this.SelectedId != -1);
			this.advertActionHeaderGroup.Visible = ((selectedMode ==ProfilesManagementTab.ViewMode.Adverts ||selectedMode ==ProfilesManagementTab.ViewMode.AdvertsTop )&& this.SelectedId != -1);
			this.coordActionHeaderGroup.Visible = (selectedMode == ProfilesManagementTab.ViewMode.Coordinator && this.SelectedId != -1 &&
			                                       RemoteServiceProvider.FeatureIsAllowed(Feature.ManageMasterCoordinator));
			this.restrictActionHeaderGroup.Visible = (selectedMode == ProfilesManagementTab.ViewMode.OperRestricts && this.SelectedId != -1 && RemoteServiceProvider.IsAdminGroup);
			this.templatesHeaderGroup.Visible = (selectedMode == ProfilesManagementTab.ViewMode.Configs && RemoteServiceProvider.IsAdminGroup && RemoteServiceProvider.AllowSetConfigs);
			// Operator templates collapse the upper split to zero height and hide the name header.
			// Other modes restore an 83 pixel header and put focus on the name box.
			if (selectedMode == ProfilesManagementTab.ViewMode.OperatorTemplates)
			{
				this.splitContainer2.SplitterDistance = 0;
				this.headerPanel.Visible = false;
				this.operatorsTemplateGroup.Visible = (this.operatorsProfilePanel.Visible = true);
			}
			else
			{
				this.splitContainer2.SplitterDistance = 83;
				this.headerPanel.Visible = true;
				this.nameTextBox.Focus();
				this.operatorsTemplateGroup.Visible = (this.operatorsProfilePanel.Visible = false);
			}
			// This reads the panel visibility set by the loops above, so it must stay after them.
			this.actionsHeaderGroup.Visible = (this.profilesKryptonPanel.Visible || this.configPanel.Visible || this.menuKryptonPanel.Visible || this.advertPanel.Visible);
			this.generateProfileButton.Enabled = (this.SelectedId != -1 && (selectedMode == ProfilesManagementTab.ViewMode.Profiles || selectedMode == ProfilesManagementTab.ViewMode.Configs || selectedMode == ProfilesManagementTab.ViewMode.Menus || selectedMode == ProfilesManagementTab.ViewMode.ExtraMenus));
			this.accessHeaderGroup.Visible = (this.SelectedId != -1 && (selectedMode == ProfilesManagementTab.ViewMode.Profiles || selectedMode == ProfilesManagementTab.ViewMode.Configs ||
			                                                            selectedMode == ProfilesManagementTab.ViewMode.Menus || selectedMode == ProfilesManagementTab.ViewMode.ExtraMenus ||
			                                                            selectedMode == ProfilesManagementTab.ViewMode.Adverts || selectedMode == ProfilesManagementTab.ViewMode.AdvertsTop || selectedMode == ProfilesManagementTab.ViewMode.PaymentLimits ||
			                                                            selectedMode == ProfilesManagementTab.ViewMode.Subcoms || selectedMode == ProfilesManagementTab.ViewMode.Interface) ||
			                                              (selectedMode == ProfilesManagementTab.ViewMode.Coordinator &&
			                                               RemoteServiceProvider.FeatureIsAllowed(Feature.MasterCoordinatorModeUsage)));
			// The access text is reset to "..." on every switch. The box, its button and its label
			// are enabled together, and only for the listed modes when a profile is selected.
			this.terminalsAccessTextBox.Text = "...";
			this.terminalsAccessTextBox.Enabled = (this.selectTerminalsAccessButton.Enabled = (this.terminalAccessLabel.Enabled = (this.SelectedId != -1 && (selectedMode == ProfilesManagementTab.ViewMode.Profiles || selectedMode == ProfilesManagementTab.ViewMode.Configs ||
			                                                                                                                                                                                                                 selectedMode == ProfilesManagementTab.ViewMode.Interface || selectedMode == ProfilesManagementTab.ViewMode.Menus || selectedMode == ProfilesManagementTab.ViewMode.ExtraMenus ||
			                                                                                                                                                                                                                 selectedMode == ProfilesManagementTab.ViewMode.PaymentLimits || selectedMode == ProfilesManagementTab.ViewMode.Adverts  || selectedMode == ProfilesManagementTab.ViewMode.AdvertsTop  ))));
			this.subdealerAccessTextBox.Text = "...";
			// Subdealer access is editable for Subcoms with AdvancedSubdealers, or for Coordinator
			// with MasterCoordinatorModeUsage, in both cases with a profile selected.
			this.subdealerAccessTextBox.Enabled = (this.selectSubdealerAccessButton.Enabled = (this.subdealerAccessLabel.Enabled = ((selectedMode == ProfilesManagementTab.ViewMode.Subcoms && this.SelectedId != -1 && RemoteServiceProvider.FeatureIsAllowed(Feature.AdvancedSubdealers)) ||
			                                                                                  (selectedMode == ProfilesManagementTab.ViewMode.Coordinator && this.SelectedId != -1 && RemoteServiceProvider.FeatureIsAllowed(Feature.MasterCoordinatorModeUsage)))));
			this.profileActionsHeaderGroup.Visible = !(selectedMode == ProfilesManagementTab.ViewMode.OperatorTemplates);
			// Example: nameTextBox width 400 and subdealerComboBox at X 100. The subdealer combo
			// shrinks to 150 and the label moves to X 260. With a 60 pixel label the coin combo
			// starts at 325 and is 175 wide, so its right edge lands at 500, which is subdealer X
			// plus the name width.
			if (selectedMode == ProfilesManagementTab.ViewMode.Profiles && RemoteServiceProvider.FeatureIsAllowed(Feature.MaintenanceTransactions))
			{
				this.coinComissionLabel.Visible = (this.coinComissionComboBox.Visible = true);
				this.subdealerComboBox.Size = new Size(this.nameTextBox.Size.Width / 2 - 50, this.subdealerComboBox.Size.Height);
				this.coinComissionLabel.Location = new Point(this.subdealerComboBox.Location.X + this.nameTextBox.Size.Width / 2 - 40, this.coinComissionLabel.Location.Y);
				this.coinComissionComboBox.Location = new Point(this.coinComissionLabel.Location.X + this.coinComissionLabel.Size.Width + 5, this.coinComissionComboBox.Location.Y);
				this.coinComissionComboBox.Size = new Size(this.nameTextBox.Size.Width + this.subdealerComboBox.Location.X - this.coinComissionComboBox.Location.X, this.coinComissionComboBox.Size.Height);
			}
			else
			{
				this.coinComissionLabel.Visible = (this.coinComissionComboBox.Visible = false);
				this.subdealerComboBox.Size = this.nameTextBox.Size;
			}
			// The coin commission combo and the name box are enabled together whenever a profile
			// is selected.
			this.coinComissionComboBox.Enabled = (this.nameTextBox.Enabled = (this.SelectedId != -1));
			this.subdealerComboBox.Enabled = (RemoteServiceProvider.AllowManageSubdealers && this.SelectedId != -1);
			this.accessCheckBox.Enabled = (RemoteServiceProvider.AllowManageAccessType && selectedMode != ProfilesManagementTab.ViewMode.OperRestricts && this.SelectedId != -1);
			this.processorsTable.Enabled = RemoteServiceProvider.AllowSetConfigServers;
			this.configTicketsControl.Enabled = RemoteServiceProvider.AllowSetConfigTickets;
			this.deleteTicketButton.Enabled = (RemoteServiceProvider.IsAdminGroup && RemoteServiceProvider.AllowSetConfigTickets);
			this.ticketTypeTextBox.Enabled = (RemoteServiceProvider.IsAdminGroup && RemoteServiceProvider.AllowSetConfigTickets);
			// Copy, copy-from and delete start disabled here. They are enabled again below only
			// when a profile is selected.
			this.copyButton.Enabled = (this.copyFromButton.Enabled = false);
			this.deleteButton.Enabled = false;
			// Change tracking restarts on every switch, so edits made under a previous profile are
			// not carried over.
			this.changesProcessing.PreviousValues = new Dictionary<string, string>();
			this.changesProcessing.Changes = null;
			if (this.SelectedId != -1)
			{
				int profileSubdealerId = this.getSubdealerId(this.SelectedId);
				this.subdealerComboBox.Items.Clear();
				this.subdealerComboBox.SelectedItem = null;
				using (List<NameIdPair>.Enumerator enumerator2 = this.subdealerList.Cast<NameIdPair>().ToList().GetEnumerator())
				{
					while (enumerator2.MoveNext())
					{
						NameIdPair current = enumerator2.Current;
						this.subdealerComboBox.Items.Add(current);
						if (current.Id == profileSubdealerId)
						{
							this.subdealerComboBox.SelectedItem = this.subdealerComboBox.Items[this.subdealerComboBox.Items.Count - 1];
						}
					}
				}
				this.subdealerComboBox.Enabled = (this.subdealerComboBox.Enabled && this.subdealerComboBox.SelectedItem != null);
				// The profile panel is editable only when SubdealerIsChild returns exactly 1 for
				// the user's subdealer and the profile's subdealer.
				this.getProfilePanel().Enabled = (Program.MainForm.SubdealerIsChild(RemoteServiceProvider.SubdealerId, profileSubdealerId) == 1);
				// Create and save share canManageProfile. Copy also needs at least one subdealer
				// entry. Copy-from needs another profile besides the current one, because `list`
				// includes it. Delete also needs the panel to be editable.
				this.createButton.Enabled = (this.saveButton().Enabled = canManageProfile());
				this.copyButton.Enabled = (this.subdealerComboBox.Items.Count > 0 && this.createButton.Enabled);
				this.copyFromButton.Enabled = (RemoteServiceProvider.FeatureIsAllowed(Feature.AdvancedOperatorsProfiles) && this.list.Count > 1 && this.copyButton.Enabled);
				this.deleteButton.Enabled = (this.copyButton.Enabled && this.getProfilePanel().Enabled);
				this.exportXmlButton.Enabled = (canManageProfile() && selectedMode == ProfilesManagementTab.ViewMode.Subcoms);
				this.importXmlButton.Enabled = (canManageProfile() && selectedMode == ProfilesManagementTab.ViewMode.Subcoms);
				// Processors holds CRLF-separated lines, each expected in index|url form. Ten
				// rows, indexes 0 to 9, are always built. Example: "0|u0\r\n3|u3" fills rows 0 and
				// 3 and leaves the other eight URLs empty. Indexes outside 0 to 9 are ignored. For
				// a duplicate index the first line wins because of the break.
				if (selectedMode == ProfilesManagementTab.ViewMode.Configs)
				{
					foreach (ProfilesManagementTab.ConfigListData current2 in this.list)
					{
						if (current2.Id == this.SelectedId)
						{
							string[] processors = current2.Processors.Split(new string[]
							{
								"\r\n"
							}, StringSplitOptions.RemoveEmptyEntries);
							DataTable dataTable = new DataTable();
							dataTable.Columns.Add("Id", typeof(string));
							dataTable.Columns.Add("Url", typeof(string));
							for (int k = 0; k < 10; k++)
							{
								bool processorFound = false;
								for (int l = 0; l < processors.Length; l++)
								{
									string text = processors[l];
									string[] parts = text.Split('|');
									if (parts[0] == k.ToString())
									{
										processorFound = true;
										dataTable.Rows.Add(new object[]
										{
											k.ToString(),
											parts[1]
										});
										break;
									}

								}
								if (!processorFound)
								{
									dataTable.Rows.Add(new object[]
									{
										k.ToString(),
										""
									});
								}

							}
							this.processorsTable.DataTable = dataTable;
							// Rows with no URL are shaded 15 units darker per colour channel than
							// the table background.
							foreach (Row row in this.processorsTable.TableModel.Rows)
							{
								if (row.Cells[1].Text == "")
								{
									row.BackColor = Color.FromArgb(this.processorsTable.BackColor.R - 15, this.processorsTable.BackColor.G - 15, this.processorsTable.BackColor.B - 15);
								}
							}
							break;
						}
					}
					// The ticket table is refreshed for the profile's subdealer from the cached
					// ticket data.
					this.configTicketsControl.UpdateTable(this.configTicketsCache, this.ticketCache, profileSubdealerId);
				}
				else if (selectedMode == ProfilesManagementTab.ViewMode.Gates)
				{
					// In Gates mode the check button follows the delete button's enabled state.
					this.gateCheckButton.Enabled = this.deleteButton.Enabled;
				}
			}
			// Mass edit overrides the visibility set above, so it must come last. It swaps the
			// single-profile save buttons for apply-to and mass subcom, hides the three header
			// groups and shows column 9 of the subcom table.
			if (this.massEditionState)
			{
				this.profileSaveButton.Visible = false;
				this.operatorsApplyToButton.Visible = true;
				this.massSubcomButton.Visible = true;
				this.subcomSaveButton.Visible = false;
				this.profileActionsHeaderGroup.Visible = false;
				this.accessHeaderGroup.Visible = false;
				this.actionsHeaderGroup.Visible = false;
				this.subcomTable.ColumnModel.Columns[9].Visible = true;
			}
			else
			{
				this.profileSaveButton.Visible = true;
				this.operatorsApplyToButton.Visible = false;
				this.massSubcomButton.Visible = false;
				this.subcomSaveButton.Visible = true;
				this.subcomTable.ColumnModel.Columns[9].Visible = false;
			}
			return true;
		}
		/// <summary>
		/// Builds the restriction table for SelectedId and records the control's new changes. It
		/// wraps the table in a fresh savingData set and asks for confirmation. transactionType is
		/// set first so the confirmation step handles this as a save.
		/// </summary>
		private void operatorRestrictionSaveButton_Click(object sender, EventArgs e)
		{
			this.transactionType = ProfilesManagementTab.transType.Save;
			DataTable table = this.operatorRestrictionControl.GenerateTable(this.SelectedId);
			this.changesProcessing.Changes = this.operatorRestrictionControl.NewChanges;
			this.savingData = new DataSet();
			this.savingData.Tables.Add(table);
			this.showQuestionGag(this.advertSaveButton.Values.Text);
		}
		/// <summary>
		/// Lets the user pick target profiles and queues a mass modify of them with the current
		/// profile data. Any exception is shown in a message box as full exception text.
		/// </summary>
		private void operatorsApplyToButton_Click(object sender, EventArgs e)
		{
			try
			{
				using (SelectionForm selectionForm = new SelectionForm("Выберите профили"))
				{
					// A copy is filtered so that removing rows with ProfileID -3 from the choices
					// leaves listCache itself untouched.
					DataTable dataTable = this.listCache.Copy();
					foreach (DataRow row in dataTable.Select("ProfileID=" + -3))
					{
						dataTable.Rows.Remove(row);
					}
					selectionForm.SelectionControl.LoadTable(dataTable);
					if (selectionForm.ShowDialog() == DialogResult.OK)
					{
						// savingData holds two tables in this order: the current profile data,
						// then one ProfileID row for each selected profile.
						this.transactionType = ProfilesManagementTab.transType.MassModify;
						this.savingData = new DataSet();
						this.savingData.Tables.Add(this.getProfileDataTable());
						DataTable selectionTable = new DataTable();
						selectionTable.Columns.Add("ProfileID", typeof(int));
						foreach (int item in selectionForm.Selection)
						{
							selectionTable.Rows.Add(new object[]
							{
								item
							});
						}
						this.savingData.Tables.Add(selectionTable);
						this.showQuestionGag(this.advertSaveButton.Values.Text);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString(), "Ошибка!");
			}
		}
		/// <summary>
		/// Decides visibility for each column index. Without DepositAddr, columns 13 and 14 are
		/// shown only to non-admins, and InvisibleColumns is not checked for them. Without
		/// OperatorProfilePOSAccess, columns 9, 10, 15, 16, 20 and 21 are hidden. RoundPayments
		/// gates 22 and 23, and Sms gates 24. Any column that passes is hidden when
		/// InvisibleColumns contains "OperatorsProfiles." plus its mapped name.
		/// </summary>
		public void OperatorsProfileSetVisibleColumns()
		{
			for (int i = 0; i < this.operatorsTable.ColumnModel.Columns.Count; i++)
			{
				if (RemoteServiceProvider.FeatureIsAllowed(Feature.DepositAddr) || (i != 13 && i != 14))
				{
					if (RemoteServiceProvider.FeatureIsAllowed(Feature.OperatorProfilePOSAccess) || (i != 9 && i != 10))
					{
						if (RemoteServiceProvider.FeatureIsAllowed(Feature.OperatorProfilePOSAccess) || (i != 15 && i != 16 && i!=21))
						{
							if (RemoteServiceProvider.FeatureIsAllowed(Feature.OperatorProfilePOSAccess) || i != 20)
							{
								if (RemoteServiceProvider.FeatureIsAllowed(Feature.OperatorProfileRoundPayments) || (i != 22 && i !=23))
									if (RemoteServiceProvider.FeatureIsAllowed(Feature.OperatorProfileSms) || i != 24)
										if (!RemoteServiceProvider.InvisibleColumns.Contains(ObjectId.OperatorsProfiles.ToString() + "." + this.operatorsTable.ColumnsNameMap[i]))
											this.operatorsTable.ColumnModel.Columns[i].Visible = true;
										else
											this.operatorsTable.ColumnModel.Columns[i].Visible = false;
									else
										this.operatorsTable.ColumnModel.Columns[i].Visible = false;
								else
									this.operatorsTable.ColumnModel.Columns[i].Visible = false;
							}
							else
							{
								this.operatorsTable.ColumnModel.Columns[i].Visible = false;
							}
						}
						else
						{
							this.operatorsTable.ColumnModel.Columns[i].Visible = false;
						}
					}
					else
					{
						this.operatorsTable.ColumnModel.Columns[i].Visible = false;
					}
				}
				else
				{
					this.operatorsTable.ColumnModel.Columns[i].Visible = !RemoteServiceProvider.IsAdminGroup;
				}
			}
			// Column widths are refitted after visibility changes.
			this.operatorsTable.FitColumns();
		}
		/// <summary>
		/// Combo editor items are rebuilt every time editing starts, because the choices depend on
		/// the edited row and the profile's subdealer.
		/// </summary>
		private void operatorsTable_BeginEditing(object sender, CellEditEventArgs e)
		{
			int subdealerId = this.getSubdealerId(this.SelectedId);
			ComboBoxCellEditor comboBoxCellEditor = e.Editor as ComboBoxCellEditor;
			if (comboBoxCellEditor != null)
			{
				switch (e.Column)
				{
					case 7:
					{
						// Column 7 offers only the modes allowed for this row's DataRow, which is
						// kept in the row Tag.
						DataRow dataRow = (DataRow)e.Cell.Row.Tag;
						comboBoxCellEditor.Items.Clear();
						comboBoxCellEditor.Items.AddRange(this.getAllowedModeNames(dataRow).ToArray());
						return;
					}
					case 8:
						comboBoxCellEditor.Items.Clear();
						comboBoxCellEditor.Items.AddRange(this.fullonlineNames);
						return;
					case 9:
						comboBoxCellEditor.Items.Clear();
						comboBoxCellEditor.Items.AddRange(this.cardNames);
						return;
					case 10:
						comboBoxCellEditor.Items.Clear();
						comboBoxCellEditor.Items.AddRange(this.cardNames);
						return;
					case 17:
					case 18:
						comboBoxCellEditor.Items.Clear();
						using (List<NameIdFour>.Enumerator enumerator = this.ticketList.Cast<NameIdFour>().ToList().GetEnumerator())
						{
							while (enumerator.MoveNext())
							{
								NameIdFour current = enumerator.Current;
								// An item is offered when it belongs to the profile's subdealer or
								// is related to it through SubdealerIsChild. The reverse relation
								// counts only when the item's Access is nonzero.
								if (current.SubdealerId == subdealerId || Program.MainForm.SubdealerIsChild(subdealerId, current.SubdealerId) != 0 || (current.Access != 0 && Program.MainForm.SubdealerIsChild(current.SubdealerId, subdealerId) != 0))
								{
									comboBoxCellEditor.Items.Add(current);
								}
							}
							// In mass edit an extra likeMostString choice with Id -3 is appended.
							if (this.massEditionState)
							{
								comboBoxCellEditor.Items.Add(new NameIdFour(likeMostString, -3, 5, 1));
								return;
							}
							return;
						}
					case 19:
					case 20:
					case 21:
						comboBoxCellEditor.Items.Clear();
						using (List<NameIdFour>.Enumerator enumerator3 = this.comissionList.Cast<NameIdFour>().ToList().GetEnumerator())
						{
							while (enumerator3.MoveNext())
							{
								NameIdFour current3 = enumerator3.Current;
								if (current3.SubdealerId == subdealerId || Program.MainForm.SubdealerIsChild(subdealerId, current3.SubdealerId) != 0 || (current3.Access != 0 && Program.MainForm.SubdealerIsChild(current3.SubdealerId, subdealerId) != 0))
								{
									comboBoxCellEditor.Items.Add(current3);
								}
							}
							if (this.massEditionState)
							{
								comboBoxCellEditor.Items.Add(new NameIdFour(likeMostString, -3, 5, 1));
								return;
							}
							return;
						}
					case 24:
						comboBoxCellEditor.Items.Clear();
						using (List<NameIdFour>.Enumerator enumerator2 = this.taxList.Cast<NameIdFour>().ToList().GetEnumerator())
						{
							while (enumerator2.MoveNext())
							{
								NameIdFour current2 = enumerator2.Current;
								// Tax choices use the same subdealer filter but get no mass-edit
								// choice.
								if (current2.SubdealerId == subdealerId || Program.MainForm.SubdealerIsChild(subdealerId, current2.SubdealerId) != 0 || (current2.Access != 0 && Program.MainForm.SubdealerIsChild(current2.SubdealerId, subdealerId) != 0))
								{
									comboBoxCellEditor.Items.Add(current2);
								}
							}
						}
						return;
					case 6:
						comboBoxCellEditor.Items.Clear();
						// Column 6 offers the labels "[0]" to "[99]".
						for (int i = 0; i < 100; i++)
						{
							comboBoxCellEditor.Items.Add("[" + i + "]");
						}
						return;
					case 23:
						comboBoxCellEditor.Items.Clear();
						comboBoxCellEditor.Items.AddRange(this.roundingTypeNames);
						return;
					default:
						return;
				}
			}
			// The listed columns are only editable through a combo editor, so editing them any
			// other way is cancelled.
			if (e.Column == 7 || e.Column == 9 || e.Column == 10 || e.Column == 17 || e.Column == 18 || e.Column == 19 ||e.Column == 20 || e.Column == 21 || e.Column == 6 || e.Column == 23 || e.Column == 24)
			{
				e.Cancel = true;
				return;
			}
			// Bounds are set from the row's current values. Example: with min 10 in column 11 and
			// max 500 in column 12, editing column 11 caps it at 500. Column 13 is kept between
			// column 11 and column 14, and column 14 between column 13 and column 12, so the sub
			// range stays inside the main range. Columns 15 and 16 bound each other.
			switch (e.Column)
			{
				case 11:
					this.minColumn.Maximum = decimal.Parse(e.Cell.Row.Cells[12].Data.ToString());
					return;
				case 12:
					this.maxColumn.Minimum = decimal.Parse(e.Cell.Row.Cells[11].Data.ToString());
					return;
				case 13:
					this.subMinColumn.Minimum = decimal.Parse(e.Cell.Row.Cells[11].Data.ToString());
					this.subMinColumn.Maximum = decimal.Parse(e.Cell.Row.Cells[14].Data.ToString());
					return;
				case 14:
					this.subMaxColumn.Minimum = decimal.Parse(e.Cell.Row.Cells[13].Data.ToString());
					this.subMaxColumn.Maximum = decimal.Parse(e.Cell.Row.Cells[12].Data.ToString());
					return;
				case 15:
					this.minCardColumn.Maximum = decimal.Parse(e.Cell.Row.Cells[16].Data.ToString());
					return;
				case 16:
					this.maxCardColumn.Minimum = decimal.Parse(e.Cell.Row.Cells[15].Data.ToString());
					return;
				default:
					return;
			}
		}
		/// <summary>
		/// Ticking column 0 enables or disables the whole row through enableRow.
		/// </summary>
		private void operatorsTable_CellCheckChanged(object sender, CellCheckBoxEventArgs e)
		{
			if (e.Column == 0)
			{
				this.enableRow(e.Cell.Row, e.Cell.Checked, false);
			}
		}
		private void operatorsTable_CellGotFocus(object sender, CellFocusEventArgs e)
		{
			// KeyPress reads this remembered cell.
			this.focusedCell = e.Cell;
		}
		/// <summary>
		/// Applies the editor's value to every selected row whose cell is enabled and editable, not
		/// just the edited row.
		/// </summary>
		private void operatorsTable_EditingStopped(object sender, CellEditEventArgs e)
		{
			ComboBoxCellEditor comboBoxCellEditor = e.Editor as ComboBoxCellEditor;
			if (comboBoxCellEditor != null)
			{
				// These columns take plain text and change only the cell text. For columns 9 and
				// 10, every row in the table with the same column 5 text also gets the value.
				// Example: setting column 9 to "A" on one row whose column 5 is "X" sets "A" on
				// all rows whose column 5 is "X".
				if (e.Column == 7 || e.Column == 8 || e.Column == 9 || e.Column == 10 || e.Column == 6 || e.Column == 23)
				{
					string text = comboBoxCellEditor.SelectedItem as string;
					foreach (Row row in e.Table.SelectedItems)
					{
						if (row.Cells[e.Column].Enabled && row.Cells[e.Column].Editable)
						{
							row.Cells[e.Column].Text = text;
							string value = row.Cells[5].Text;
							if (e.Column == 9 || e.Column == 10)
							{
								foreach (Row row2 in e.Table.TableModel.Rows)
								{
									if (row2.Cells[5].Text == value)
									{
										row2.Cells[e.Column].Text = text;
									}
								}
							}
						}
					}
					return;
				}
				// Id-backed columns write the name to the cell and both Id and Name to the row's
				// DataRow. A null selection changes nothing.
				try
				{
					NameIdFour nameIdFour = (NameIdFour)comboBoxCellEditor.SelectedItem;
					if (nameIdFour == null)
					{
						return;
					}
					foreach (Row row3 in e.Table.SelectedItems)
					{
						if (row3.Cells[e.Column].Enabled && row3.Cells[e.Column].Editable)
						{
							row3.Cells[e.Column].Text = nameIdFour.Name;
							DataRow dataRow = (DataRow)row3.Tag;
							switch (e.Column)
							{
								case 17:
									dataRow["TicketID"] = nameIdFour.Id;
									dataRow["TicketName"] = nameIdFour.Name;
									break;
								case 18:
									dataRow["ErrorTicketID"] = nameIdFour.Id;
									dataRow["ErrorTicketName"] = nameIdFour.Name;
									break;
								case 19:
									dataRow["ComissionID1"] = nameIdFour.Id;
									dataRow["ComissionName1"] = nameIdFour.Name;
									break;
								case 20:
									dataRow["ComissionID2"] = nameIdFour.Id;
									dataRow["ComissionName2"] = nameIdFour.Name;
									break;
								case 21:
									dataRow["ComissionID3"] = nameIdFour.Id;
									dataRow["ComissionName3"] = nameIdFour.Name;
									break;
								case 24:
									dataRow["TaxOperatorsProfileId"] = nameIdFour.Id;
									dataRow["TaxName"] = nameIdFour.Name;
									break;
							}
						}

					}
					return;
				}
				catch
				{
					foreach (Row row4 in e.Table.SelectedItems)
					{
						if (row4.Cells[e.Column].Enabled && row4.Cells[e.Column].Editable)
						{
							row4.Cells[e.Column].Text = "";
							DataRow dataRow2 = (DataRow)row4.Tag;
							switch (e.Column)
							{
								case 17:
									dataRow2["TicketID"] = -1;
									break;
								case 18:
									dataRow2["ErrorTicketID"] = -1;
									break;
								case 19:
									dataRow2["ComissionID1"] = -1;
									break;
								case 20:
									dataRow2["ComissionID2"] = -1;
									break;
								case 21:
									dataRow2["ComissionID3"] = -1;
									break;
								case 24:
									dataRow2["TaxOperatorsProfileId"] = -1;
									break;
							}
						}

					}
					return;
				}
			}
			// The number editor's text is parsed as an int and written to each selected row. Rows
			// where parsing fails are silently left unchanged.
			if (e.Editor is NumberCellEditor)
			{
				string value2 = ((NumberCellEditor)e.Editor).TextBox.Text;
				foreach (Row row5 in e.Table.SelectedItems)
				{
					try
					{
						row5.Cells[e.Column].Data = int.Parse(value2);
					}
					catch
					{
					}
				}
			}
		}
		/// <summary>
		/// Clicking the checkbox header checks every row when none is checked, and otherwise
		/// unchecks all rows.
		/// </summary>
		private void operatorsTable_HeaderClick(object sender, XPTable.Events.HeaderMouseEventArgs e)
		{
			if (e.Column == this.operatorsTable.ColumnModel.Columns[0] && this.operatorsTable.TableModel != null)
			{
				bool checkAll = true;
				foreach (Row row2 in this.operatorsTable.TableModel.Rows)
				{
					if (row2.Cells[0].Checked)
					{
						checkAll = false;
						break;
					}
				}
				foreach (Row row in this.operatorsTable.TableModel.Rows)
				{
					row.Cells[0].Checked = checkAll;
				}
			}
		}
		/// <summary>
		/// Space sets every selected row's checkbox to the opposite of the first selected row's
		/// state. The focused cell is skipped, so only the other rows are set here.
		/// </summary>
		private void operatorsTable_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == ' ' && this.operatorsTable.SelectedItems.Length != 0)
			{
				bool checked1 = !this.operatorsTable.SelectedItems[0].Cells[0].Checked;
				foreach (Row row in this.operatorsTable.SelectedItems)
				{
					if (row.Cells[0] != this.focusedCell)
					{
						row.Cells[0].Checked = checked1;
					}
				}
			}
		}
		/// <summary>
		/// Selecting an operator enables template copying. Nothing in this handler disables it
		/// again.
		/// </summary>
		private void operatorsTemplateControl1_OperatorSelectionChanged(object sender, EventArgs e)
		{
			this.copyOperatorTemplate.Enabled = true;
		}
	}
}
