/*
 * Implements part of a profile management tab: the save buttons for adverts, commissions and
 * commission restrictions, plus reordering of adverts and gateway priorities, VAT recalculation in
 * the subcommission table, clipboard copying of table cells, and permission checks for each view
 * mode. Each save handler first fills shared fields (transactionType, savingData,
 * changesProcessing.Changes and, for adverts, savingFileList), then shows a confirmation overlay.
 * The staged values stay in place until commonQuestionGag_Yes removes the overlay and calls
 * RunTransaction. Answering No only removes the overlay and leaves the staged values as they are.
 * The analyze button skips the overlay and runs its transaction right after its selection dialog
 * returns OK.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ComponentFactory.Krypton.Toolkit;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;
using Elvilix.PaymentProcessing.MyTools;
using XPTable.Models;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public partial class ProfilesManagementTab : AsyncTransactionControl
    {
        private void advertSaveButton_Click(object sender, EventArgs e)
        {
            // The transaction type is set before the dialog so the later RunTransaction call from
            // the Yes handler runs a save.
            transactionType = transType.Save;

            var dataTable = new DataTable();
            dataTable.Columns.Add(new DataColumn("AdvertID", typeof (int)));
            dataTable.Columns.Add(new DataColumn("AdvertType", typeof (string)));
            dataTable.Columns.Add(new DataColumn("Active", typeof (int)));
            dataTable.Columns.Add(new DataColumn("Xml", typeof (string)));

            // Both collections are rebuilt on each click, so values staged by an earlier save that
            // was not confirmed are replaced.
            changesProcessing.Changes = new List<Changes>();
            savingFileList = new List<string>();

            var playlistTempList = new List<int>();
            var wplTempList = new List<int>();
            var airTempList = new List<int>();

            foreach (Control control in advertPanel.Controls)
            {
                var advertControl = control as AdvertControl;
                // Only adverts whose Tag equals the selected profile id are saved; the row written
                // below also uses SelectedId, not the advert's own ID.
                if (advertControl != null && (int) advertControl.Tag == SelectedId)
                {
                    var xml = new XmlDocument();
                    xml.LoadXml(advertControl.XmlData);
                    // PlayOrder holds a comma-separated list of positions. Each of the three
                    // playlist types collects its own list so gaps can be checked separately.
                    var node = xml.DocumentElement?["PlayOrder"];
                    if (node != null)
                    {
                        switch (advertControl.AdvertType)
                        {
                            case "monitor2_playlist":
                                try
                                {
                                    // Text such as "3,,1" gives [3, 1] because empty entries are
                                    // dropped. If any entry fails to parse, the exception is
                                    // swallowed and that advert adds nothing.
                                    playlistTempList.AddRange(new List<int>(node.InnerText.Split(new[] {','}, StringSplitOptions.RemoveEmptyEntries).StrToInt()));
                                }
                                catch
                                {
                                }
                                break;
                            case "monitor2_wpl":
                                try
                                {
                                    wplTempList.AddRange(new List<int>(node.InnerText.Split(new[] {','}, StringSplitOptions.RemoveEmptyEntries).StrToInt()));
                                }
                                catch
                                {
                                }
                                break;
                            case "monitor2_airplaylist":
                                try
                                {
                                    airTempList.AddRange(new List<int>(node.InnerText.Split(new[] {','}, StringSplitOptions.RemoveEmptyEntries).StrToInt()));
                                }
                                catch
                                {
                                }
                                break;
                        }
                    }
                    dataTable.Rows.Add(SelectedId, advertControl.AdvertType, advertControl.AdvertEnabled, advertControl.XmlData);

                    savingFileList.AddRange(advertControl.FileList);

                    // Change records are keyed as "ID:Title", with the On/Off resource text
                    // showing the advert's enabled state.
                    advertControl.ChangesProcessing.ConstructChanges($"{advertControl.ID}:{advertControl.Title}", advertControl.AdvertEnabled ? Resources.ProfilesManagementTab_CellTextOn : Resources.ProfilesManagementTab_CellTextOff);
                    changesProcessing.Changes.AddRange(advertControl.ChangesProcessing.Changes);
                }
            }

            // The non-short-circuiting | makes all three lists get sorted and checked even after
            // one has already returned true.
            var warning = checkPlaylist(ref playlistTempList) | checkPlaylist(ref wplTempList) | checkPlaylist(ref airTempList);

            // The resource stores line breaks as the literal characters \r\n, so they are turned
            // into real line breaks before the caption, profile and profile type are formatted in.
            var questionText =
                string.Format(Resources.ProfilesManagementTab_CommonQuestionGagText.Replace("\\r\\n", "\r\n"),
                    advertSaveButton.Values.Text.ToLower(),
                    getProfileIdAndName(), CommonMethods.GetProfileTypeText(getProfileType()));
            if (warning)
            {
                // The warning about a broken play order is added in front of the normal
                // confirmation text. It does not block the save.
                questionText = Resources.ProfilesManagementTab_AdvertWarning.Replace("\\r\\n", "\r\n") + questionText;
            }

            savingData = new DataSet();
            savingData.Tables.Add(dataTable);

            showQuestionGag(Resources.ConfirmPlease, questionText);
        }

        private void allToOneCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The no-money switch option is only available while all-to-one mode is on.
            noMoneySwitchCheckBox.Enabled = allToOneCheckBox.Checked;

            var idList = new List<int>();

            foreach (var control in gatewayPanel.Controls)
            {
                var keyControl = control as GatewayKeyControl;
                if (keyControl != null)
                {
                    // Unchecking clears HighPriority on every gateway, while checking leaves each
                    // flag as it was.
                    keyControl.HighPriority &= allToOneCheckBox.Checked;
                    if (keyControl.GetewayEnabled)
                    {
                        // Among enabled gateways that share a GatewayId, the first in panel order
                        // stays enabled and each later one is disabled. This runs on both check
                        // and uncheck.
                        if (idList.Contains(keyControl.GatewayId))
                        {
                            keyControl.GetewayEnabled = false;
                        }
                        else
                        {
                            idList.Add(keyControl.GatewayId);
                        }
                    }
                }
            }
        }

        private void analyzeButton_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog on every path, including the early return when
            // the user cancels.
            using (var ctrl = new SelectFromListControl())
            {
                ctrl.Set(Resources.ProfilesManagementTab_SubComisToAnalize, ticketList, 0);
                if (ctrl.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // The chosen id goes into savingProfileId and the analysis starts right away, with
                // no confirmation overlay.
                savingProfileId = ctrl.GetSelectedID();
                transactionType = transType.AnalyzeSubComis;
                RunTransaction();
            }
        }

        private static bool canManageProfile()
        {
            // Uses the tab's current selectedMode.
            return canManageProfile(selectedMode);
        }

        private static bool canManageProfile(ViewMode mode)
        {
            // Maps each view mode to the remote permission flags that allow editing it.
            // OperatorTemplates is always editable, and a mode not listed here throws
            // ArgumentOutOfRangeException.
            switch (mode)
            {
                case ViewMode.Profiles:
                    return RemoteServiceProvider.AllowSetOperators;
                case ViewMode.Configs:
                    return RemoteServiceProvider.AllowSetConfigs || RemoteServiceProvider.AllowSetConfigServers || RemoteServiceProvider.AllowSetConfigTickets;
                case ViewMode.Tickets:
                    return RemoteServiceProvider.AllowSetTickets;
                case ViewMode.Menus:
                    return RemoteServiceProvider.AllowSetMenus || RemoteServiceProvider.AllowSetMenuXML;
                case ViewMode.Interface:
                    return RemoteServiceProvider.AllowSetMenus || RemoteServiceProvider.AllowSetMenuXML;
                case ViewMode.ExtraMenus:
                    return RemoteServiceProvider.AllowSetExtraMenus;
                case ViewMode.Comissions:
                    return RemoteServiceProvider.AllowSetComissions;
                case ViewMode.Subcoms:
                    return RemoteServiceProvider.AllowSetSubdealerComis;
                case ViewMode.Gates:
                    return RemoteServiceProvider.AllowSetGateProfiles;
                case ViewMode.Coordinator:
                    return RemoteServiceProvider.AllowSetCoordinators;
                case ViewMode.OperatorTemplates:
                    return true;
                case ViewMode.OperRestricts:
                    return RemoteServiceProvider.AllowSetOperRestrictions;
                case ViewMode.Roles:
                    return RemoteServiceProvider.AllowSetRoles;
                case ViewMode.ComisRestricts:
                    return RemoteServiceProvider.AllowSetComisRestrictions;
                case ViewMode.Adverts:
                    return RemoteServiceProvider.AllowSetAdverts;
                case ViewMode.AdvertsTop:
                    return RemoteServiceProvider.AllowSetAdverts;
                case ViewMode.PaymentLimits:
                    return RemoteServiceProvider.AllowSetPaymentLimits;
                case ViewMode.Taxes:
                case ViewMode.TaxProfile:
                case ViewMode.TaxesForOperator:
                    return RemoteServiceProvider.AllowSetTaxes;
                default:
                    throw new ArgumentOutOfRangeException(nameof(mode));
            }
        }

        private void cellCopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                var str = string.Empty;
                // Falls back from the cell's text to its Data and then to its checked state. The
                // trailing semicolon keeps the string non-empty, which Clipboard.SetText requires.
                if (focusedCell.Text != "")
                {
                    str += focusedCell.Text + ";";
                }
                else if (focusedCell.Text == "" && focusedCell.Data != null)
                {
                    str += focusedCell.Data + ";";
                }
                else if (focusedCell.Text == "" && focusedCell.Data == null)
                {
                    str += focusedCell.Checked + ";";
                }
                Clipboard.SetText(str);
            }
            catch
            {
            }
        }

        private void changeAdvertOrder(bool up)
        {
            AdvertControl aControl = null;
            // Every child is cast to AdvertControl, and only the first selected one is moved.
            foreach (var control in advertPanel.Controls)
            {
                var advertControl = (AdvertControl) control;
                if (advertControl.Selected)
                {
                    aControl = advertControl;
                    break;
                }
            }
            if (aControl == null)
            {
                return;
            }

            // Moving up means toward child index 0. The selected control and its neighbour swap
            // indices, and nothing happens at either end of the collection.
            var index = advertPanel.Controls.GetChildIndex(aControl);
            if (up)
            {
                if (index == 0)
                {
                    return;
                }

                var aControl2 = (AdvertControl) advertPanel.Controls[index - 1];
                advertPanel.Controls.SetChildIndex(aControl, index - 1);
                advertPanel.Controls.SetChildIndex(aControl2, index);
            }
            else
            {
                if (index == advertPanel.Controls.Count - 1)
                {
                    return;
                }

                var aControl2 = (AdvertControl) advertPanel.Controls[index + 1];
                advertPanel.Controls.SetChildIndex(aControl, index + 1);
                advertPanel.Controls.SetChildIndex(aControl2, index);
            }
        }

        /// <summary>
        /// Moves the selected gateways past the neighbouring priority group in the scan direction,
        /// which is forward from index 0 for up and backward for down. A priority is read as group
        /// = Priority/1000 and order within group = Priority%1000. The selected controls take the
        /// group number of the unselected run they pass, and that run takes the selected controls'
        /// old group, while the last three digits stay the same. Example, scanning up over A=1001
        /// (unselected) and B=2001 (selected): B becomes 1001, A becomes 2001, and the panel order
        /// becomes B, A.
        /// </summary>
        private void changePriority(bool up)
        {
            var higherChanged = false;
            var lowerChanged = false;
            var selectedFirst = false;

            // Only visible controls take part. Hidden ones are re-added after the rest at the end.
            var controlList = gatewayPanel.Controls.OfType<Control>().Where(c => c.Visible).ToList();
            var maxIndex = controlList.Count;

            // int.MinValue marks that no group has been seen yet. Its /1000 value cannot match a
            // real group, so the first control always starts a new group.
            var lastHigherPriority = int.MinValue;
            var lastLowerPriority = int.MinValue;

            var higherPart = new List<GatewayKeyControl>();
            var lowerPart = new List<GatewayKeyControl>();

            for (var index = up ? 0 : maxIndex - 1; up && index < maxIndex || !up && index >= 0; index += up ? 1 : -1)
            {
                var control = controlList[index] as GatewayKeyControl;
                if (control == null)
                {
                    continue;
                }

                if (control.Selected)
                {
                    // A selected control in a new group starts a new lower group. If it directly
                    // follows another selected control, the higher target moves to that control's
                    // old group, so consecutive selected groups each shift by one. Example:
                    // A=1001, B=2001 and C=3001 with B and C selected give B=1001, C=2001 and
                    // A=3001.
                    if (control.Priority/1000 != lastLowerPriority/1000)
                    {
                        if (lastLowerPriority != int.MinValue && selectedFirst)
                        {
                            lastHigherPriority = lastLowerPriority;
                        }
                        lastLowerPriority = control.Priority/1000*1000;
                    }
                    // A selected control takes the higher group only after an unselected control
                    // has been seen. A selection at the very start of the scan keeps its priority.
                    if (lastHigherPriority != int.MinValue && higherChanged)
                    {
                        control.Priority = lastHigherPriority + control.Priority%1000;
                    }
                    // Selected controls go straight into the output order, which puts them ahead
                    // of the buffered unselected run they passed.
                    lowerPart.Add(control);
                    lowerChanged = true;
                    selectedFirst = true;
                }
                else
                {
                    if (control.Priority/1000 != lastHigherPriority/1000)
                    {
                        lastHigherPriority = control.Priority/1000*1000;
                        // When a new unselected group begins, the buffered previous run, if
                        // selected controls passed it, drops into their old group. It is then
                        // flushed to the output after them.
                        if (lowerChanged)
                        {
                            foreach (var keyControl in higherPart)
                            {
                                keyControl.Priority = lastLowerPriority + keyControl.Priority%1000;
                            }
                            lowerChanged = false;
                        }
                        if (higherPart.Count != 0)
                        {
                            lowerPart.AddRange(higherPart);
                            higherPart.Clear();
                        }
                    }
                    higherPart.Add(control);
                    higherChanged = true;
                    selectedFirst = false;
                }
            }
            // Same flush as in the loop, for the run still buffered when the scan ends.
            if (lowerChanged)
            {
                foreach (var keyControl in higherPart)
                {
                    keyControl.Priority = lastLowerPriority + keyControl.Priority%1000;
                }
            }
            if (higherPart.Count != 0)
            {
                lowerPart.AddRange(higherPart);
                higherPart.Clear();
            }

            // Re-adding in the same direction as the scan restores the display order. Controls
            // that were not visible are kept aside and added back after the visible ones.
            var hiddenList = gatewayPanel.Controls.OfType<Control>().Where(c => !c.Visible).ToList();
            gatewayPanel.Controls.Clear();

            for (var index = up ? 0 : maxIndex - 1; up && index < maxIndex || !up && index >= 0; index += up ? 1 : -1)
            {
                gatewayPanel.Controls.Add(lowerPart[index]);
            }
            gatewayPanel.Controls.AddRange(hiddenList.ToArray());
        }

        private void checkBoxVAT_CheckedChanged(object sender, EventArgs e)
        {
            // Nothing is recalculated unless VAT calculation is enabled for this view. Columns are
            // fixed by position: 5 is the checkbox, 6 is percent and 7 is fixed.
            if (!calculateVat)
            {
                return;
            }

            foreach (Row row in subcomTable.TableModel.Rows)
            {
                var rowData = (DataRow) row.Tag;
                var percentCell = row.Cells[6];
                var fixedCell = row.Cells[7];
                var checkboxCell = row.Cells[5];

                if (percentCell.Text != "")
                {
                    try
                    {
                        // Checking the box scales the value up by 1.18 and unchecking divides by
                        // 1.18. A value that fails to parse is left unchanged.
                        var percent = percentCell.Text.OtoF();

                        if (checkBoxVAT.Checked)
                        {
                            percent *= 1.18;
                        }
                        else
                        {
                            percent /= 1.18;
                        }

                        percentCell.Text = percent.CurrencyToS();
                    }
                    catch
                    {
                    }
                }

                if (fixedCell.Text != "")
                {
                    var str = fixedCell.Text;
                    // Anything from the first % sign on is removed before parsing. A % at position
                    // 0 is not removed, so that text fails to parse and lands in the catch.
                    var pos = str.IndexOf('%');
                    if (pos > 0)
                    {
                        str = str.Substring(0, pos);
                    }
                    try
                    {
                        var fixedValue = str.OtoF();

                        if (checkBoxVAT.Checked)
                        {
                            fixedValue *= 1.18;
                        }
                        else
                        {
                            fixedValue /= 1.18;
                        }

                        fixedCell.Text = fixedValue.FtoS() + " %";

                        // The cell holds a percentage while ParentPercent is compared as a
                        // fraction. For example, 12 % gives 0.12, which exceeds a parent of 0.1.
                        // Exceeding the parent throws into the catch, which marks the cell red and
                        // disables the row's checkbox. With no parent value, the back colour is
                        // left unchanged.
                        if (!(rowData["ParentPercent"] is DBNull))
                        {
                            var parentPercent = (double) rowData["ParentPercent"];
                            if (fixedValue/100 > parentPercent)
                            {
                                throw new Exception();
                            }
                            fixedCell.BackColor = row.BackColor;
                        }
                    }
                    catch
                    {
                        fixedCell.BackColor = Color.Red;
                        checkboxCell.Enabled = false;
                    }
                }
            }
        }

        private void checkOperatorsProfileCell(Cell cell, IList inputList)
        {
            int i;
            // The loop index is declared outside the loop so that reaching the end can be detected
            // afterwards. A cell is valid only if its text matches an item's Name and isTrioToShow
            // accepts that item.
            for (i = 0; i < inputList.Count; i++)
            {
                var item = (NameIdFour)inputList[i];
                if (cell.Text == item.Name && isTrioToShow(item))
                {
                    cell.BackColor = operatorsTable.BackColor;
                    break;
                }
            }
            if (i >= inputList.Count)
            {
                cell.BackColor = Color.Red;
            }
        }

        private static bool checkPlaylist(ref List<int> inputList)
        {
            // Sorts the list in place and returns true if any neighbours differ by anything other
            // than 1. [3,1,2] gives false, while [1,3] and [1,1,2] give true. Empty and
            // single-item lists give false.
            inputList.Sort();
            for (var index = 0; index < inputList.Count - 1; index++)
            {
                if (inputList[index + 1] != inputList[index] + 1)
                {
                    return true;
                }
            }
            return false;
        }

        private void columnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                var str = string.Empty;
                var ind = focusedCell.Index;
                // Collects the focused cell's column from every selected row, one value per line,
                // with the same text, Data and checked fallback as the single-cell copy. With no
                // selected rows the string stays empty, Clipboard.SetText throws, and the catch
                // leaves the clipboard unchanged.
                foreach (Row row in operatorsTable.SelectedItems)
                {
                    if (row.Cells[ind].Text != "")
                    {
                        str += row.Cells[ind].Text + "\r\n";
                    }
                    else if (row.Cells[ind].Text == "" && row.Cells[ind].Data != null)
                    {
                        str += row.Cells[ind].Data + "\r\n";
                    }
                    else if (row.Cells[ind].Text == "" && row.Cells[ind].Data == null)
                    {
                        str += row.Cells[ind].Checked + "\r\n";
                    }
                }
                Clipboard.SetText(str);
            }
            catch
            {
            }
        }

        private void columnToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            var s = "";
            try
            {
                foreach (Row row in operatorsTable.SelectedItems)
                {
                    // Cell 1 contributes its Data, while cells 2 and 4 contribute their text. Each
                    // row becomes one semicolon-separated line.
                    s += row.Cells[1].Data + ";";
                    s += row.Cells[2].Text + ";";
                    s += row.Cells[4].Text + ";";
                    s += "\r\n";
                }
                Clipboard.SetText(s);
            }
            catch
            {
            }
        }

        private void comissionRestrictionSaveButton_Click(object sender, EventArgs e)
        {
            transactionType = transType.Save;

            // The table is built for the selected profile, and the control's own change list
            // replaces the shared one.
            var dataTable = comissionRestrictionControl.GenerateTable(SelectedId);

            changesProcessing.Changes = comissionRestrictionControl.NewChanges;

            savingData = new DataSet();
            savingData.Tables.Add(dataTable);

            // The overlay question is built from the advert save button's caption.
            showQuestionGag(advertSaveButton.Values.Text);
        }

        private void comissionSaveButton_Click(object sender, EventArgs e)
        {
            transactionType = transType.Save;

            savingData = new DataSet();

            // A fresh change list is created here, and the control's changes are appended to it.
            changesProcessing.Changes = new List<Changes>();

            savingData.Tables.Add(comissionControl.GetComissionDataTable());
            changesProcessing.Changes.AddRange(comissionControl.NewChanges);

            showQuestionGag(advertSaveButton.Values.Text);
        }

        private void commonQuestionGag_No(object sender, EventArgs e)
        {
            // Declining only closes the overlay. The staged save data stays until the next save
            // handler replaces it.
            bottomMostPanel.Controls.Remove(commonQuestionGag);
        }

        private void commonQuestionGag_Yes(object sender, EventArgs e)
        {
            // The overlay is removed before RunTransaction starts the staged transaction.
            bottomMostPanel.Controls.Remove(commonQuestionGag);

            RunTransaction();
        }
    }
}
