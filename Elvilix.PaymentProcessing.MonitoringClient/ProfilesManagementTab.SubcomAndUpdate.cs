/*
 * Handles edits in the subcommission table, ticket import and save, bulk check toggling, merging
 * of image attributes into a menu XML tree, and the refresh that sets up the screen's controls
 * before running a transaction. Subcom edits flow into updateSubcomRow, which re-checks a row's
 * percent and sum cells, colours them, enables or disables the check cell and picks its direction
 * image. Several handlers set the shared transactionType field and then call RunTransaction or
 * show a question gag. The fields savingData, disableCellCheckChanged and lastSession also carry
 * state between these handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using Elvilix.PaymentProcessing.Features;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;

using XPTable;
using XPTable.Editors;
using XPTable.Events;
using XPTable.Models;

using Font = System.Drawing.Font;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
	public partial class ProfilesManagementTab : AsyncTransactionControl {

		/// <summary>
		/// First, if the clicked row is part of the selection, every row with the same gate id in
		/// column 1 is shaded light gray and all other rows are cleared. Then, only for clicks in
		/// column 5, the signs of the sum (cell 6), the percent (cell 7) and cell 8's int Tag are
		/// flipped. This applies to all selected rows when the clicked row is selected, and
		/// otherwise to the clicked row alone.
		/// </summary>
		private void subcomTable_CellClick(object sender, CellMouseEventArgs e) {
			var selected = false;
			foreach(Row row in e.Table.SelectedItems) {
				if(row != e.Cell.Row) {
					continue;
				}
				selected = true;
				break;
			}

			if(selected) {
				try {
					var gateId = int.Parse(e.Cell.Row.Cells[1].Text);
					foreach(var row in e.Table.TableModel.Rows.Cast<Row>()) {
						try {
							// Rows whose column 1 does not parse are skipped by the inner catch. A
							// clicked gate id that does not parse skips all shading. A gate id of
							// -1 matches no row, so every row goes back to transparent.
							if(gateId != -1 && gateId == int.Parse(row.Cells[1].Text)) {
								row.BackColor = Color.LightGray;
							} else if(row.BackColor != Color.Transparent) {
								row.BackColor = Color.Transparent;
							}
							// ReSharper disable once EmptyGeneralCatchClause
						} catch { }
					}
					// ReSharper disable once EmptyGeneralCatchClause
				} catch { }
			}

			if(e.Column != 5) return;

			if(selected) {
				foreach(Row r in e.Table.SelectedItems) {
					//change summ to reverse value
					try {
						r.Cells[6].Text = Tools.FtoS(-Tools.OtoF(r.Cells[6].Text));
						var txt = r.Cells[7].Text;
						// The text is cut only when '%' comes after at least one character, so
						// "12.5 %" becomes "12.5" and is written back as -12.5.
						var persantPos = txt.IndexOf('%');
						if(persantPos > 0) {
							txt = txt.Substring(0, persantPos);
						}
						r.Cells[7].Text = Tools.FtoS(-Tools.OtoF(txt));
						r.Cells[8].Tag = -(int)r.Cells[8].Tag;
						updateSubcomRow(r);
						// ReSharper disable once EmptyGeneralCatchClause
					} catch { }
				}
			} else {
				// In the unselected case, a click on a disabled cell changes nothing.
				if(!e.Cell.Enabled) return;
				try {
					//change summ to reverse value
					e.Cell.Row.Cells[6].Text = Tools.CurrencyToS(-Tools.OtoF(e.Cell.Row.Cells[6].Text));
					var txt = e.Cell.Row.Cells[7].Text;
					var persantPos = txt.IndexOf('%');
					if(persantPos > 0) {
						txt = txt.Substring(0, persantPos);
					}
					e.Cell.Row.Cells[7].Text = Tools.FtoS(-Tools.OtoF(txt));
					e.Cell.Row.Cells[8].Tag = -(int)e.Cell.Row.Cells[8].Tag;
					updateSubcomRow(e.Cell.Row);
					// ReSharper disable once EmptyGeneralCatchClause
				} catch { }
			}
		}

		/// <summary>
		/// For a combo editor, the chosen NameIdFour is written to every selected row whose cell in
		/// the edited column is enabled and editable. Any exception in that path, such as a failed
		/// cast or an unsupported column, sends control to the catch, which blanks those cells
		/// instead. For a text editor, the typed text is copied to the same set of cells.
		/// </summary>
		private void subcomTable_EditingStopped(object sender, CellEditEventArgs e) {
			var combo = e.Editor as ComboBoxCellEditor;
			if(combo != null) {
				try {
					var item = (NameIdFour)combo.SelectedItem;
					foreach(Row r in e.Table.SelectedItems) {
						if(!r.Cells[e.Column].Enabled || !r.Cells[e.Column].Editable) continue;
						r.Cells[e.Column].Text = item.Name;
						// Each row's Tag must hold its backing DataRow, which receives the chosen
						// id.
						var drow = (DataRow)r.Tag;
						var column = (subcomColumnType)e.Column;
						switch(column) {
						case subcomColumnType.Comission:
							drow["ComissionID"] = item.Id;
							r.Cells[8].Tag = 1;
							// A newly chosen commission resets the sum and percent to zero and
							// cell 8's Tag to 1, and updateSubcomRow then reformats and re-checks
							// them.
							r.Cells[6].Text = "0";
							r.Cells[7].Text = "0";
							updateSubcomRow(r);
							break;
						default:
							throw new NotSupportedException();
						}

					}
					// ReSharper disable once EmptyGeneralCatchClause
				} catch {
					foreach(Row r in e.Table.SelectedItems) {
						if(!r.Cells[e.Column].Enabled || !r.Cells[e.Column].Editable) continue;
						r.Cells[e.Column].Text = "";
						updateSubcomRow(r);
						var drow = (DataRow)r.Tag;
						var column = (subcomColumnType)e.Column;
						switch(column) {
						case subcomColumnType.Comission:
							// A failed selection stores 0 as ComissionID to match the blanked
							// cell.
							drow["ComissionID"] = 0;
							break;
						default:
							throw new NotSupportedException();
						}
					}
				}
			} else if(e.Editor is TextCellEditor) {
				var text = ((TextCellEditor)e.Editor).TextBox.Text;
				foreach(Row r in e.Table.SelectedItems) {
					if(!r.Cells[e.Column].Enabled || !r.Cells[e.Column].Editable) continue;
					r.Cells[e.Column].Text = text;
					updateSubcomRow(r);
				}
				// The rows' text is already written above, so the edit itself is marked cancelled.
				e.Cancel = true;
			}
		}

		/// <summary>
		/// The gag is removed first in every case. Only the Subcoms and Coordinator modes map to a
		/// deferred transaction type, and any other mode returns without running a transaction.
		/// </summary>
		private void subDateTimeGag_OK(object sender, EventArgs e) {
			GagParent.Controls.Remove(dateTimeGag);
			switch(selectedMode)
			{
				case ViewMode.Subcoms:
				transactionType = transType.AssignSubcomApplyLater;
				break;
				case ViewMode.Coordinator:
				transactionType = transType.AssignCoordinatorLater;
				break;
				default:
				return;
			}
			RunTransaction();
		}

		/// <summary>
		/// Walks the XML tree depth-first. Each operator_id element gets image and rootmenuimage
		/// attributes looked up by its numeric id attribute, but existing attributes are never
		/// overwritten. A missing dictionary key throws, and the catch skips just that attribute. A
		/// missing or non-numeric id skips both attributes. Child nodes are visited either way.
		/// </summary>
		private void subImportMenu(XmlNode node, IDictionary<int, string> images, IDictionary<int, string> rootImages)
		{
			try {
				if(node.Name == "operator_id" && node.Attributes!=null) {
					var id = int.Parse(node.Attributes["id"].Value);
					try {
						var img = images[id];
						if(node.Attributes["image"]==null && node.OwnerDocument!=null) {
							node.Attributes.Append(node.OwnerDocument.CreateAttribute("image")).Value = img;
						}
						// ReSharper disable once EmptyGeneralCatchClause
					} catch { }
					try {
						var img = rootImages[id];
						if(node.Attributes["rootmenuimage"]==null && node.OwnerDocument!=null) {
							node.Attributes.Append(node.OwnerDocument.CreateAttribute("rootmenuimage")).Value = img;
						}
						// ReSharper disable once EmptyGeneralCatchClause
					} catch { }
				}
				// ReSharper disable once EmptyGeneralCatchClause
			} catch { }
			if(!node.HasChildNodes) return;
			foreach(XmlNode subNode in node.ChildNodes)
			{
				subImportMenu(subNode, images, rootImages);
			}
		}


		/// <summary>
		/// A click on the first column's header unchecks every row if any row is checked, and
		/// checks every row if none are. For example, with three rows and one checked, all three
		/// end up unchecked.
		/// </summary>
		private void table_HeaderClick(object sender, HeaderMouseEventArgs e) {
			var table = e.Table;
			if(e.Column!=table.ColumnModel.Columns[0] || table.TableModel==null) return; 
			var allunSelected = true;
			foreach(Row row in table.TableModel.Rows)
				if(row.Cells[0].Checked) {
					allunSelected = false;
					break;
				}

			// The flag is raised only for the bulk change, so code that reads
			// disableCellCheckChanged can tell these changes apart from single clicks.
			disableCellCheckChanged = true;
			foreach(Row row in table.TableModel.Rows) row.Cells[0].Checked = allunSelected;
			disableCellCheckChanged = false;
		}

		/// <summary>
		/// Space sets the check column (column 4 for configTable, column 0 otherwise) of every
		/// selected row to the inverse of the first selected row's state. The cell held in
		/// focusedCell is left out of the loop.
		/// </summary>
		private void table_KeyPress(object sender, KeyPressEventArgs e) {
			var table = (XPDataTable.XPDataTable)sender;
			int checkColumn;
			if(table == configTable) {
				checkColumn = 4;
			} else {
				checkColumn = 0;
			}
			if(e.KeyChar != ' ' || table.SelectedItems.Length == 0) return;
			var check = !table.SelectedItems[0].Cells[checkColumn].Checked;
			foreach(var row in table.SelectedItems) {
				if(row.Cells[checkColumn] != focusedCell) {
					row.Cells[checkColumn].Checked = check;
				}
			}
		}

		private void ticketImportButton_Click(object sender, EventArgs e) {
			try {
				using(var dlg = new OpenFileDialog()) {
					dlg.Filter = "*.chq|*.chq";
					dlg.Multiselect = false;
					if(dlg.ShowDialog() != DialogResult.OK) return;
					if(File.Exists(dlg.FileName)) {
						// The file is read as UTF-8 and replaces the editor's whole text.
						var txt = File.ReadAllText(dlg.FileName, Encoding.UTF8);
						ticketTextBox.Text = txt;
					} else {
						MessageBox.Show(Resources.FileNotFound, Resources.ErrorTitle);
					}
				}
			} catch(Exception ex) {
				MessageBox.Show(
					string.Format(Resources.ProfilesManagementTab_UnableToLoadCheck.Replace("\\r\\n", "\r\n"), ex),
					Resources.ErrorTitle);
			}
		}

		private void ticketNameTextBox_TextChanged(object sender, EventArgs e) {
			// Adding is enabled only when ticketTypeTextBox is non-empty and the user is in the
			// admin group with permission to set config tickets.
			if(ticketTypeTextBox.Text == "") {
				addTicketButton.Enabled = false;
				return;
			}
			addTicketButton.Enabled = RemoteServiceProvider.IsAdminGroup&&RemoteServiceProvider.AllowSetConfigTickets;
		}

		private void ticketSaveButton_Click(object sender, EventArgs e) {
			transactionType = transType.Save;
			savingData = new DataSet();
			var table = new DataTable();
			table.Columns.Add("Body", typeof (string));
			// The lines are joined with CRLF, and the MD5 of that exact string is compared with
			// oldTicketMd5. The change note is left empty only when the two hashes match.
			var text = string.Join("\r\n", ticketTextBox.Lines);
			changesProcessing.ConstructChanges(Resources.ProfilesManagementTab_NameCellCheck,
				oldTicketMd5==Tools.GetMd5(text)
					?""
					:Resources.ProfilesManagementTab_NameCellCheckChanged);
			// The dataset holds one table with a single Body row containing the whole ticket text.
			// Nothing is sent here; the method ends by showing the question gag.
			table.Rows.Add(new object[] { text });
			savingData.Tables.Add(table);
			showQuestionGag(advertSaveButton.Values.Text);
		}
		//update only for this creen
		public static void UpdateCaptions()
		{
			// Does nothing when no Instance exists.
			Instance?.loadModeComboBox();
		}

		public ProfilesManagementTab UpdateIfNeeded() {
			// The mode combo is reloaded only when the session has changed or none was recorded
			// yet. The method returns this so calls can be chained.
			if(lastSession != "" && lastSession == RemoteServiceProvider.Session)
				return this;
			lastSession = RemoteServiceProvider.Session;
			loadModeComboBox();
			return this;
		}

		private void updatePermissions(Int64 permissions) {
			foreach(Row r in permissionsTable.TableModel.AllRows) {
				if(r.Tag is ClientPermissions) {
					// A row is checked when its flag shares any bit with the mask. For example, a
					// tag of 0x4 with permissions 0x6 is checked.
					r.Cells[0].Checked = ((Int64)r.Tag & permissions) != 0;
				}
			}
		}

		/// <summary>
		/// A blank percent or sum is shaded pink and an unparsable one red, and either case
		/// disables the check cell. A valid percent is rewritten as "x %" and a valid sum in
		/// currency format. A non-empty FirstField forces both values to zero.
		/// </summary>
		private static void updateSubcomRow(Row row) {
			var drow = (DataRow)row.Tag;
			var percentsCell = row.Cells[(int)subcomColumnType.Percents];
			var summCell = row.Cells[(int)subcomColumnType.Summ];
			var checkCell = row.Cells[(int)subcomColumnType.Check];
			var first = row.Cells[(int)subcomColumnType.FirstField];
			checkCell.Enabled = true;
			var val1 = 0.0;
			var val2 = 0.0;
			if (percentsCell.Text == "") {
				percentsCell.BackColor = Color.LightPink;
				checkCell.Enabled = false;
			} else {
				percentsCell.BackColor = row.BackColor;
				var txt = percentsCell.Text;
				var persantPos = txt.IndexOf('%');
				if (persantPos > 0) {
					txt = txt.Substring(0, persantPos);
				}
				try {
					val1 = Tools.OtoF(txt);
					if (!string.IsNullOrEmpty(first.Text))
						val1 = 0;
					percentsCell.Text = Tools.FtoS(val1) + " %";
					if (!(drow["ParentPercent"] is DBNull)) {
						var comissionSumm = (double)drow["ParentPercent"];
						// The percent is compared as a fraction. For example, "5 %" gives 0.05,
						// which is below a ParentPercent of 0.1, so the value is zeroed and the
						// throw below marks the cell red through the catch.
						if (val1 / 100 < comissionSumm) {
							val1 = 0;
							throw new Exception();
						}
					}
				} catch {
					percentsCell.BackColor = Color.Red;
					checkCell.Enabled = false;
				}

			}
			if (summCell.Text == "") {
				summCell.BackColor = Color.LightPink;
				checkCell.Enabled = false;
			} else {
				summCell.BackColor = row.BackColor;
				try {
					val2 = Tools.OtoF(summCell.Text);
					if (!string.IsNullOrEmpty(first.Text))
						val2 = 0;
					summCell.Text = Tools.CurrencyToS(val2);
				} catch {
					summCell.BackColor = Color.Red;
					checkCell.Enabled = false;
				}

			}
			// Math.Abs(x) <= 0 only holds for zero. When both values are zero and FirstField is
			// empty, the row has nothing to apply, so the check cell is disabled.
			if (Math.Abs(val1) <= 0 && Math.Abs(val2) <= 0 && string.IsNullOrEmpty(first.Text))
				checkCell.Enabled = false;
			// The subcom_left image marks a non-negative split and subcom_right a negative one. When both
			// values are zero the sign of FirstField's Tag decides, and mixed signs fall back to subcom_left.
			if (!checkCell.Enabled)
				checkCell.Image = null;
			else if (Math.Abs(val1) <= 0 && Math.Abs(val2) <= 0)
				checkCell.Image = (int)first.Tag < 0 ? MainForm.Imagelist.Images[(int)ImageIndex.subcom_right] : MainForm.Imagelist.Images[(int)ImageIndex.subcom_left];
			else if (val1 >= 0 && val2 >= 0)
				checkCell.Image = MainForm.Imagelist.Images[(int)ImageIndex.subcom_left];
			else if (val1 <= 0 && val2 <= 0)
				checkCell.Image = MainForm.Imagelist.Images[(int)ImageIndex.subcom_right];
			else
				checkCell.Image = MainForm.Imagelist.Images[(int)ImageIndex.subcom_left];

			// FirstField is shaded pink only when the check cell ended up disabled and FirstField
			// itself is empty.
			if (checkCell.Enabled || !string.IsNullOrEmpty(first.Text)) {
				first.BackColor = row.BackColor;
				return;
			}
			first.BackColor = Color.LightPink;

		}

		/// <summary>
		/// Restores the default buttons and sizes the filter group for the search panel (170 when
		/// shown, 118 when hidden). After that, it applies per-mode overrides and runs the
		/// transaction. Read-only modes hide the editing buttons.
		/// </summary>
		public void UpdateTable() {
			createButton.Visible = true;
			deleteButton.Visible = true;
			copyButton.Visible = true;
			copyFromButton.Visible = true;
			exportXmlButton.Visible = true;
			importXmlButton.Visible = true;
			viewMyFilterButton.Visible = true;
			// && binds tighter than ||, so GlobalSearch alone shows the panel, while the tax
			// global view counts only in Taxes mode.
			if (RemoteServiceProvider.FeatureIsAllowed((Feature)(long)ClientFeatures.GlobalSearch) ||
				RemoteServiceProvider.FeatureIsAllowed((Feature)(long)ClientViewFeatures.TaxesReportGlobalView) && selectedMode == ViewMode.Taxes)
			{
				searchStringPanel.Location = new Point(11,85);
				searchStringPanel.Visible = true;
				filterHeaderGroup.Size = new Size(filterHeaderGroup.Size.Width, 170);
			}
			else
			{
				searchStringPanel.Visible = false;
				filterHeaderGroup.Size = new Size(filterHeaderGroup.Size.Width, 118);
			}
			// When blockUpdating is set, the button and panel layout above is still applied, but
			// no transaction runs.
			if (blockUpdating) return;
			// Update is the default, and only OperatorTemplates switches to a different
			// transaction type.
			transactionType = transType.Update;
			switch(selectedMode) {
			case ViewMode.OperatorTemplates:
				transactionType = transType.DownloadOperatorTemplates;
				createButton.Visible = false;
				deleteButton.Visible = false;
				copyButton.Visible = false;
				copyFromButton.Visible = false;
				viewMyFilterButton.Visible = false;
				exportXmlButton.Visible = false;
				importXmlButton.Visible = false;
				if(RemoteServiceProvider.FeatureIsAllowed((Feature)(long)ClientFeatures.GlobalSearch)) {
					searchStringPanel.Location = new Point(11, 49);
					searchStringPanel.Visible = true;
					filterHeaderGroup.Size = new Size(filterHeaderGroup.Size.Width, 132);
				} else {
					searchStringPanel.Visible = false;
					filterHeaderGroup.Size = new Size(filterHeaderGroup.Size.Width, 83);
				}
				break;
			case ViewMode.Taxes:
				createButton.Visible = false;
				deleteButton.Visible = false;
				copyButton.Visible = false;
				copyFromButton.Visible = false;
				viewMyFilterButton.Visible = false;
				exportXmlButton.Visible = false;
				importXmlButton.Visible = false;
				break;

			case ViewMode.Gates:
				gateSaveButton.Enabled = RemoteServiceProvider.AllowSaveGateProfiles || RemoteServiceProvider.AllowSetGateProfiles;
				gateTemplateComboBox.Enabled = false;
				addGateButton.Enabled = false;
				if(RemoteServiceProvider.FeatureIsAllowed((Feature)(long)ClientFeatures.GlobalSearch)) {
					searchStringPanel.Location = new Point(11, 49);
					searchStringPanel.Visible = true;
					filterHeaderGroup.Size = new Size(filterHeaderGroup.Size.Width, 132);
				}
				break;

			case ViewMode.Adverts:
			case ViewMode.AdvertsTop:
				advertTemplateComboBox.Enabled = false;
				addAdvertButton.Enabled = false;
				if(RemoteServiceProvider.FeatureIsAllowed((Feature)(long)ClientFeatures.GlobalSearch)) {
					searchStringPanel.Location = new Point(11, 49);
					searchStringPanel.Visible = true;
					filterHeaderGroup.Size = new Size(filterHeaderGroup.Size.Width, 132);
				}
				break;

			case ViewMode.Tickets:
			case ViewMode.Comissions:
			case ViewMode.Menus:
			case ViewMode.ExtraMenus:
				// These modes hide the panel even when GlobalSearch is allowed, which undoes the
				// layout set at the top of the method.
				if(RemoteServiceProvider.FeatureIsAllowed((Feature)(long)ClientFeatures.GlobalSearch)) {
					searchStringPanel.Visible = false;
					filterHeaderGroup.Size = new Size(filterHeaderGroup.Size.Width, 118);
				}
				break;
			}
			ticketsAddDeletePanel.Visible = RemoteServiceProvider.IsAdminGroup;
			ticketTypeTextBox.Text = "";
			// The tickets panel is shown only to the admin group, and the type box is cleared
			// before the transaction starts.
			RunTransaction();
		}


		private static void updateTabsWithId() {
			createTabIdDict();
		}

		private void viewMyFilterButton_Click(object sender, EventArgs e) {
			UpdateTable();
		}

		private void warningGag_No(object sender, EventArgs e) {
			bottomMostPanel.Controls.Remove(warningGag);
		}

		protected override void Dispose(bool disposing) {
			// components is disposed only on an explicit dispose, never from a finalizer pass.
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
