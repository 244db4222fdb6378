/*
 * Decides which view modes the profile management tab offers, and handles the events of the config
 * grid and of the tab's action buttons. Modes are added to a caption-to-id map only when the user
 * has the matching set or view permission and, for some, a server feature. A config cell is edited
 * by placing a combo box, text box, numeric box or check box over it, with the cell kept in the
 * editor's Tag; the value is written back as text and the table redrawn. Most action buttons set
 * transactionType and then either show a confirmation through showQuestionGag or call
 * RunTransaction at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Elvilix.PaymentProcessing.Features;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;
using ComponentFactory.Krypton.Toolkit;
using XPTable.Events;
using XPTable.Models;
using Elvilix.PaymentProcessing.MyTools;
using System.Globalization;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public partial class ProfilesManagementTab : AsyncTransactionControl
    {
        #region Support methods

        /// <summary>
        /// Maps each allowed mode caption to its ViewMode id. A mode is included if the user may
        /// either change it or only view it. Adverts, coordinators, commission restrictions and
        /// payment limits also need a feature flag. Operator templates need only the set
        /// permission. The three tax modes need AllowSetTaxes together with the communal taxes
        /// feature. Dictionary.Add throws on a duplicate key, so every caption added here must be
        /// distinct.
        /// </summary>
        private static Dictionary<string, int> createTabIdDict()
        {
            var dict = new Dictionary<string, int>();
            if( RemoteServiceProvider.AllowSetOperators || RemoteServiceProvider.CanViewOperators )
                dict.Add(Resources.ProfilesManagementTab_OperatorsModeItem, (int)ViewMode.Profiles);
            if (RemoteServiceProvider.AllowSetConfigs || RemoteServiceProvider.CanViewConfigs)
                dict.Add(Resources.ProfilesManagementTab_SettingsModeItem, (int)ViewMode.Configs);
            if (RemoteServiceProvider.AllowSetMenus || RemoteServiceProvider.CanViewMenus)
                dict.Add(Resources.ProfilesManagementTab_InterfaceModeItem, (int)ViewMode.Interface);
            if (RemoteServiceProvider.AllowSetMenus || RemoteServiceProvider.CanViewMenus)
                dict.Add(Resources.ProfilesManagementTab_MenuModeItem, (int)ViewMode.Menus);
            if (RemoteServiceProvider.AllowSetExtraMenus || RemoteServiceProvider.CanViewExtraMenus)
                dict.Add(Resources.ProfilesManagementTab_ExtraMenuModeItem, (int)ViewMode.ExtraMenus);
            if (RemoteServiceProvider.AllowSetAdverts || RemoteServiceProvider.CanViewAdverts)
                if(RemoteServiceProvider.FeatureIsAllowed(Feature.AdvertsAllowed))
                {
                        // Both advert modes format their caption with the terminal caption from
                        // GetText(Caption.Terminal, Padej.Predloj).
                        dict.Add(string.Format(Resources.ProfilesManagementTab_AdvertsModeItem, InterfaceSettings.GetText(Caption.Terminal, Padej.Predloj)), (int)ViewMode.Adverts);
                        dict.Add(string.Format(Resources.ProfilesManagementTab_AdvertsModeItemTop, InterfaceSettings.GetText(Caption.Terminal, Padej.Predloj)), (int)ViewMode.AdvertsTop);
                }
            if (RemoteServiceProvider.AllowSetComissions || RemoteServiceProvider.CanViewComissions)
                dict.Add(InterfaceSettings.GetText(Caption.Commisions), (int)ViewMode.Comissions);
            if (RemoteServiceProvider.AllowSetTickets || RemoteServiceProvider.CanViewTickets)
                dict.Add(Resources.ProfilesManagementTab_ChecksModeItem, (int)ViewMode.Tickets);
            if (RemoteServiceProvider.AllowSetOperTemplates)
                dict.Add(Resources.ProfilesManagementTab_OperatorTemplatesModeItem, (int)ViewMode.OperatorTemplates);
            if (RemoteServiceProvider.AllowSetOperRestrictions || RemoteServiceProvider.CanViewOperRestrictions)
                dict.Add(Resources.ProfilesManagementTab_OperRestrictsModeItem, (int)ViewMode.OperRestricts);
            if (RemoteServiceProvider.AllowSetCoordinators || RemoteServiceProvider.CanViewCoordinators)
                if(RemoteServiceProvider.FeatureIsAllowed(Feature.Coordinators))
                    dict.Add(Resources.ProfilesManagementTab_CoordinatorsModeItem, (int)ViewMode.Coordinator);
            if (RemoteServiceProvider.AllowSetGateProfiles || RemoteServiceProvider.AllowSaveGateProfiles || RemoteServiceProvider.CanViewGateProfiles)
                dict.Add(Resources.ProfilesManagementTab_GatewaysModeItem, (int)ViewMode.Gates);
            if (RemoteServiceProvider.AllowSetSubdealerComis || RemoteServiceProvider.CanViewSubdealerComis)
                dict.Add(InterfaceSettings.GetText(Caption.SubdealerCommisions), (int)ViewMode.Subcoms);
            if (RemoteServiceProvider.AllowSetRoles || RemoteServiceProvider.CanViewRoles)
                dict.Add(string.Format(Resources.ProfilesManagementTab_PermissionsModeItem, InterfaceSettings.GetText(Caption.Accounts, Padej.Rodit)), (int)ViewMode.Roles);
            
            if (RemoteServiceProvider.AllowSetComisRestrictions || RemoteServiceProvider.CanViewComisRestrictions)
                if(RemoteServiceProvider.FeatureIsAllowed(Feature.ComissionConstraints))
                    dict.Add(Resources.ProfilesManagementTab_ComisRestrictsModeItem, (int)ViewMode.ComisRestricts);
              
            if (RemoteServiceProvider.AllowSetPaymentLimits || RemoteServiceProvider.CanViewPaymentLimits)
                if(RemoteServiceProvider.FeatureIsAllowed(Feature.LimitsOnMonitoring))
                    dict.Add(Resources.ProfilesManagementTab_PaymentLimitsModeItem, (int)ViewMode.PaymentLimits);

            if (RemoteServiceProvider.AllowSetTaxes && RemoteServiceProvider.FeatureIsAllowed(Feature.AllowPaymentCommunalTaxes))
                dict.Add(Resources.ProfilesManagementTab_TaxesModeItem, (int)ViewMode.Taxes);
            if (RemoteServiceProvider.AllowSetTaxes && RemoteServiceProvider.FeatureIsAllowed(Feature.AllowPaymentCommunalTaxes))
                dict.Add(Resources.ProfilesManagementTab_TaxProfileModeItem, (int)ViewMode.TaxProfile);

            if (RemoteServiceProvider.AllowSetTaxes && RemoteServiceProvider.FeatureIsAllowed(Feature.AllowPaymentCommunalTaxes))
            dict.Add(Resources.ProfilesManagementTab_TaxesForOperatorModeItem, (int)ViewMode.TaxesForOperator);
            
            return dict;

        }

        /// <summary>
        /// Rebuilds TabsWithId first, so the caption must belong to a mode the current permissions
        /// allow; otherwise the indexer throws KeyNotFoundException. The id last used in that mode
        /// is restored from selectedIdMap, or -1 if the mode has none.
        /// </summary>
        public void DisplaySpecProfileTab(String profileName)
        {
            updateTabsWithId();
            selectedMode = (ViewMode)TabsWithId[profileName];
            if(selectedIdMap.ContainsKey(selectedMode))
                SelectedId = selectedIdMap[selectedMode];
            else
                SelectedId = -1;
            // lblTupe is shown only in the ExtraMenus mode.
            lblTupe.Visible = selectedMode.ToString() == "ExtraMenus";

            // Finds the combo item whose Id equals the mode id. If none matches, the combo keeps
            // its current item, but the table is still reloaded for the new mode.
            NameIdPair np = modeComboBox.Items.Cast<NameIdPair>().FirstOrDefault(i => i.Id.Equals(TabsWithId[profileName]));
            if(np != null)
            {
                try
                {
                    // Any exception thrown while changing the selection is swallowed, so the table
                    // still reloads.
                    modeComboBox.SelectedItem = np;
                }
                catch
                {
                }
            }
            UpdateTable();
        }
        #endregion

        #region Controls's events handlers

        /// <summary>
        /// Writes "1" or "0" into the cell that configTable_BeginEditing stored in Tag, then hides
        /// the box and redraws the table.
        /// </summary>
        private void configCheckBox_Leave(object sender, System.EventArgs e)
        {
            ((XPTable.Models.Cell)configCheckBox.Tag).Text = configCheckBox.Checked ? "1" : "0";
            configCheckBox.Visible = false;
            configTable.Update();
        }

        /// <summary>
        /// Only hides the list. The chosen value is written to the cell in
        /// configEditComboBox_SelectedIndexChanged.
        /// </summary>
        private void configEditComboBox_Leave(object sender, System.EventArgs e)
        {
            configEditComboBox.Visible = false;
            configTable.Update();
        }

        /// <summary>
        /// Обработчик события выбора значения из выпадающего списка.
        /// </summary>
        /// <param name="sender">Объект, инициировавший событие</param>
        /// <param name="e">Параметры обработчика</param>
        private void configEditComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Если активная ячейка есть,
            if(configEditComboBox.Tag != null)
            {
                // то если выбранное значение не пустое,
                if(configEditComboBox.SelectedItem != null)
                {
                    // то помещаем в нее новое значение,
                    ((XPTable.Models.Cell)configEditComboBox.Tag).Text = configEditComboBox.SelectedItem.ToString();
                }
                //  на всякий случай убираем выпадающий список
                configEditComboBox.Visible = false;
                configTable.Update();
            }
        }

        /// <summary>
        /// The lines are joined with "\n", matching the split in the sarray branch of
        /// configTable_BeginEditing. For example, lines "a" and "b" become "a\nb".
        /// </summary>
        private void configEditTextBox_Leave(object sender, System.EventArgs e)
        {
            ((XPTable.Models.Cell)configEditTextBox.Tag).Text = string.Join("\n", configEditTextBox.Lines);
            configEditTextBox.Visible = false;
            configTable.Update();
        }

        /// <summary>
        /// The invariant culture keeps the cell text free of locale separators. For example, a
        /// value of 1500 is written as "1500".
        /// </summary>
        private void configNumericUpDown_Leave(object sender, System.EventArgs e)
        {
            ((XPTable.Models.Cell)configNumericUpDown.Tag).Text = configNumericUpDown.Value.ToString(CultureInfo.InvariantCulture);
            configNumericUpDown.Visible = false;
            configTable.Update();
        }

        /// <summary>
        /// Builds the DataSet from three tables (processors, config tickets, profile config) in
        /// savingData before the confirmation appears. The confirmation caption is
        /// advertSaveButton's text.
        /// </summary>
        private void configSaveButton_Click(object sender, System.EventArgs e)
        {
            transactionType = transType.Save;
            savingData = new DataSet();
            savingData.Tables.Add(getProcessorsTable());
            savingData.Tables.Add(configTicketsControl.GetConfigTicketsTable());
            savingData.Tables.Add(getProfileConfigTable());
            showQuestionGag(advertSaveButton.Values.Text);
        }
        /// <summary>
        /// Reads the row's Mask and opens an overlay editor instead of the table's own one. For
        /// example, "{list('a','b')//hint}" loses its braces, gives the name "list", has "//hint"
        /// cut off, leaves "'a','b'" between the parentheses, and ends as values a and b. The mask
        /// must contain "(", because the name is everything before it. A mask without "//", "(" or
        /// ")", or with another name, leaves editing to the table.
        /// </summary>
        private void configTable_BeginEditing(object sender, XPTable.Events.CellEditEventArgs e)
        {
            // The row's Tag holds the source DataRow. The as-cast turns a DBNull mask into null.
            String mask = ((DataRow)e.Cell.Row.Tag)["Mask"] as String;
            // если маски нет, то все
            if (mask == null)
                return;
            String s = mask.Trim('{', '}');
            String name = s.Substring(0, s.IndexOf("(", StringComparison.Ordinal));
            int index = s.IndexOf("//", StringComparison.Ordinal);
            // подсказки нет -> подстановка невозможна
            if (index < 0)
                return;
            // убираем комментарий
            s = s.Substring(0, index);
            // распознаем тип
            index = s.IndexOf("(", StringComparison.Ordinal);
            if (index < 0)
                return;
            // отрезаем
            s = s.Substring(index + 1);
            index = s.IndexOf(")", StringComparison.Ordinal);
            if (index < 0)
                return;
            s = s.Substring(0, index);
            // Empty entries are dropped, so "int(,50)" gives only "50" as values[0].
            var values = s.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            if (name == "list" || name == "sarray")
            {
                // List and string-array values may be quoted, as in 'a'. The single quotes are
                // stripped.
                for (int i = 0; i < values.Length; i++)
                    values[i] = values[i].Trim('\'');
                switch (name)
                {
                    case "list":
                        {
                            // Tag is cleared first, so the SelectedIndexChanged events raised
                            // while the list is filled and preselected do not write into any cell.
                            // The handler ignores events while Tag is null.
                            configEditComboBox.Tag = null;
                            configEditComboBox.Location = e.CellRect.Location;
                            configEditComboBox.Size = e.CellRect.Size;
                            configEditComboBox.Visible = true;
                            configEditComboBox.Items.Clear();
                            configEditComboBox.Items.AddRange(values);
                            // Selects the items one at a time and stops at the one equal to the
                            // cell text. The loop never reaches the last item.
                            for (int i = 0; i < configEditComboBox.Items.Count - 1; i++)
                            {
                                configEditComboBox.SelectedItem = configEditComboBox.Items[i];
                                if (configEditComboBox.Items[i] as string == e.Cell.Text)
                                    break;
                            }
                            configEditComboBox.DroppedDown = true;
                            configEditComboBox.Focus();
                            // Only now is the cell attached, so from here on a pick from the list
                            // is written to it.
                            configEditComboBox.Tag = e.Cell;
                            break;
                        }
                    case "sarray":
                        {
                            // Line breaks are normalised to "\n" before splitting. The editor is
                            // then enlarged from the cell size: a 20×100 cell gives a 160×400 box.
                            configEditTextBox.Lines = e.Cell.Text.Replace("\r\n", "\n").Split(new[] { '\n' });
                            configEditTextBox.Location = e.CellRect.Location;
                            configEditTextBox.Size = e.CellRect.Size;
                            configEditTextBox.Height = configEditTextBox.Height * 8;
                            configEditTextBox.Width = configEditTextBox.Width * 4;
                            configEditTextBox.Visible = true;
                            configEditTextBox.Focus();
                            configEditTextBox.Tag = e.Cell;
                            break;
                        }
                }
                // Cancelling the event stops the table from opening its own editor over the
                // overlay.
                e.Cancel = true;
                return;
            }
            // values[0] is the minimum and values[1] the maximum. A missing or non-numeric entry
            // falls back to 0 and 100000000. For example, "int(5)" gives the range 5 to 100000000,
            // because reading values[1] throws and is caught.
            if (name == "int")
            {
                try
                {
                    configNumericUpDown.Minimum = int.Parse(values[0]);
                }
                catch
                {
                    configNumericUpDown.Minimum = 0;
                }
                try
                {
                    configNumericUpDown.Maximum = int.Parse(values[1]);
                }
                catch
                {
                    configNumericUpDown.Maximum = 100000000;
                }
                try
                {
                    // An empty or unparsable cell value shows as the minimum. A value outside
                    // [Minimum, Maximum] makes the setter throw, and it is clamped to the nearer
                    // bound. If a parsed minimum is larger than the maximum, the Minimum or
                    // Maximum setters adjust each other.
                    configNumericUpDown.Value = int.Parse(e.Cell.Text);
                }
                catch
                {
                    int cellValue;
                    configNumericUpDown.Value = int.TryParse(e.Cell.Text, out cellValue) && cellValue > configNumericUpDown.Maximum
                        ? configNumericUpDown.Maximum
                        : configNumericUpDown.Minimum;
                }
                // The box is placed over the cell and focused. Its Tag is set last, for
                // configNumericUpDown_Leave.
                configNumericUpDown.Location = e.CellRect.Location;
                configNumericUpDown.Size = e.CellRect.Size;
                configNumericUpDown.Visible = true;
                configNumericUpDown.Focus();
                configNumericUpDown.Tag = e.Cell;
                e.Cancel = true;
                return;
            }
            // Any text other than "0", including empty text, shows as checked.
            if (name == "bool")
            {
                configCheckBox.Location = e.CellRect.Location;
                configCheckBox.Size = e.CellRect.Size;
                configCheckBox.Visible = true;
                try
                {
                    configCheckBox.Checked = e.Cell.Text != "0";
                }
                catch
                {
                    configCheckBox.Checked = false;
                }
                configCheckBox.Focus();
                configCheckBox.Tag = e.Cell;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Shows the fourth cell (index 3) of the first selected row, the row comment, in
        /// commentTextBox. If reading that cell throws, the previous text stays. An empty selection
        /// clears the box.
        /// </summary>
        private void configTable_SelectionChanged(object sender, SelectionEventArgs e)
        {
            if (e.TableModel.Table.SelectedItems.Length != 0)
            {
                try
                {
                    commentTextBox.Text = e.TableModel.Table.SelectedItems[0].Cells[3].Text;
                }
                catch
                {
                }
            }
            else
                commentTextBox.Text = "";
        }

        /// <summary>
        /// Builds the coordinator table for SelectedId and copies coordinatorControl.NewChanges
        /// into changesProcessing.Changes. Both are ready before the confirmation, whose caption is
        /// also advertSaveButton's text.
        /// </summary>
        private void coordinatorSaveButton_Click(object sender, System.EventArgs e)
        {
            transactionType = transType.Save;
            DataTable table = coordinatorControl.GenerateCoordinatorTable(SelectedId);
            changesProcessing.Changes = coordinatorControl.NewChanges;
            savingData = new DataSet();
            savingData.Tables.Add(table);
            showQuestionGag(advertSaveButton.Values.Text);
        }

        /// <summary>
        /// Only sets the transaction type. What follows depends on the answer to the confirmation.
        /// </summary>
        private void copyButton_Click(object sender, System.EventArgs e)
        {
            transactionType = transType.Copy;
            showQuestionGag(copyButton.Values.Text);
        }

        /// <summary>
        /// Lets the user pick a source profile from list, with the current SelectedId passed in. On
        /// OK the chosen id goes into savingProfileId and the transaction runs at once, without the
        /// question gag. The using block disposes the dialog either way.
        /// </summary>
        private void copyFromButton_Click(object sender, System.EventArgs e)
        {
            using (var selectForm = new SelectFromListControl())
            {
                selectForm.Set(Resources.ProfilesManagementTab_ProfileToCopy, list, SelectedId);
                if (selectForm.ShowDialog() == DialogResult.OK)
                {
                    savingProfileId = selectForm.GetSelectedID();
                    transactionType = transType.CopyFrom;
                    RunTransaction();
                };
            }
        }

        private void copyOperatorTemplate_Click(object sender, System.EventArgs e)
        {
            operatorsTemplateControl1.CopyTemplate();
        }

        /// <summary>
        /// Each operatorsColumnType value except Last is used as a cell index. A cell contributes
        /// its Text, or its Data if Text is empty, or else its Checked flag, each followed by ";".
        /// Exceptions from single cells are swallowed. The buffer is never reset between rows, so
        /// two rows of A,B and C,D put "A;B;C;D;" on the clipboard.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            string buffer = string.Empty;
            foreach (XPTable.Models.Row dr in operatorsTable.SelectedItems)
            {
                foreach (operatorsColumnType col in Enum.GetValues(typeof(operatorsColumnType)))
                {
                    XPTable.Models.Cell cell = dr.Cells[(int)col];
                    if (col != operatorsColumnType.Last)
                    {
                        try
                        {
                            if (cell.Text != "")
                                buffer += cell.Text + ";";
                            else if (cell.Text == "" && cell.Data != null)
                                buffer += cell.Data + ";";
                            else if (cell.Text == "" && cell.Data == null)
                                buffer += cell.Checked.ToString() + ";";
                        }
                        catch
                        {
                        }
                    }
                }
                // Clipboard.SetText rejects an empty string, so the clipboard is set only once
                // something was gathered.
                if (buffer != "")
                    Clipboard.SetText(buffer);
            }
        }

        /// <summary>
        /// The resource holds literal "\r\n" sequences, which are turned into real line breaks. The
        /// arguments are the lowercased button text, an empty string and the text for the current
        /// profile type.
        /// </summary>
        private void createButton_Click(object sender, System.EventArgs e)
        {
            transactionType = transType.Add;
            string s = string.Format(
                Resources.ProfilesManagementTab_CommonQuestionGagText.Replace("\\r\\n", "\r\n")
                , createButton.Values.Text.ToLower()
                , ""
                , CommonMethods.GetProfileTypeText(getProfileType()));
            showQuestionGag(Resources.ConfirmPlease, s);
        }

        private void createTemplateButton1_Click(object sender, EventArgs e)
        {
            operatorsTemplateControl1.CreateNewTemplate();
        }

        private void dataTable_CellDoubleClick(object sender, XPTable.Events.CellMouseEventArgs e)
        {
        }

        private void dataTable_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
        }


        private void dataTable_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
        }

        /// <summary>
        /// Closes the date/time gag by taking it out of GagParent.
        /// </summary>
        private void dateTimeGag_Cancel(object sender, System.EventArgs e)
        {
            GagParent.Controls.Remove(dateTimeGag);
        }

        private void decreaseOrderButton_Click(object sender, System.EventArgs e)
        {
            changeAdvertOrder(false);
        }

        private void decreasePriority_Click(object sender, System.EventArgs e)
        {
            changePriority(false);
        }

        /// <summary>
        /// Selected AdvertControls are gathered first, because removing controls while enumerating
        /// advertPanel.Controls would change the collection. The adverts are removed from the panel
        /// only after a Yes answer. This handler starts no transaction.
        /// </summary>
        private void deleteAdvertButton_Click(object sender, System.EventArgs e)
        {
            var deletedControlls = new List<Control>();
            foreach (Control c in advertPanel.Controls)
            {
                var ac = c as AdvertControl;
                if (ac != null && ac.Selected)
                    deletedControlls.Add(c);
            }

            if (MessageBox.Show(Resources.AreYouSureToDelete 
                + "\r\n - " + string.Join("\r\n - ", deletedControlls.ConvertAll(obj => obj.ToString()).ToArray()) 
                ,"Пожалуйста, подтвердите действие...", MessageBoxButtons.YesNo) != DialogResult.Yes)        
                return;
            
            foreach (Control c in deletedControlls)
                advertPanel.Controls.Remove(c);
            deleteGateButton.Enabled = false;
        }

        private void deleteButton_Click(object sender, System.EventArgs e)
        {
            transactionType = transType.Delete;
            showQuestionGag(deleteButton.Values.Text);
        }

        /// <summary>
        /// Only selected GatewayKeyControls whose Tag parses to the current SelectedId are removed,
        /// so keys of other profiles in the panel are kept. A Tag that is not an integer string
        /// makes int.Parse throw.
        /// </summary>
        private void deleteGateButton_Click(object sender, System.EventArgs e)
        {
            var deletedControlls = new List<Control>();
            foreach (Control c in gatewayPanel.Controls)
            {
                var gc = c as GatewayKeyControl;
                if (gc != null)
                {
                    int gcTag = int.Parse(gc.Tag.ToString());
                    if (gc.Selected && gcTag == SelectedId)
                        deletedControlls.Add(c);
                }
            }

            if (MessageBox.Show(Resources.AreYouSureToDelete
                + "\r\n - " + string.Join("\r\n - ", deletedControlls.ConvertAll(obj => obj.ToString()).ToArray()) 
                , "Пожалуйста, подтвердите действие...", MessageBoxButtons.YesNo) != DialogResult.Yes)              
                return;

            foreach (Control c in deletedControlls)
                gatewayPanel.Controls.Remove(c);
            deleteGateButton.Enabled = false;
        }

        /// <summary>
        /// Takes the gag away and reloads the table through UpdateTable.
        /// </summary>
        private void deleteGateway_No(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(deleteGatewayGag);
            UpdateTable();
        }

        /// <summary>
        /// confirmed is set before gateSaveButton_Click is called again with a null sender.
        /// </summary>
        private void deleteGateway_Yes(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(deleteGatewayGag);
            confirmed = true;
            gateSaveButton_Click(null, e);
        }

        /// <summary>
        /// Removes the warning and runs the operator deletion directly, because the warning itself
        /// served as the confirmation.
        /// </summary>
        private void deleteOperator_Yes(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(warningGag);
            transactionType = transType.DeleteOperators;
            RunTransaction();
        }

        /// <summary>
        /// A new WarningGag is made on every click. Its message is formatted with the number of
        /// operators selected in operatorRestrictionControl. BringToFront keeps it above the other
        /// controls in bottomMostPanel.
        /// </summary>
        private void deleteOperatorsButton_Click(object sender, System.EventArgs e)
        {
            warningGag = new WarningGag { Dock = DockStyle.Fill };
            warningGag.OK += deleteOperator_Yes;
            warningGag.Cancel += warningGag_No;
            warningGag.Reset(
                Resources.ProfilesManagementTab_ConfirmOperatorDeletionTitle.Replace("\\r\\n", "\r\n"),
                string.Format(
                    Resources.ProfilesManagementTab_ConfirmOperatorDeletionMessage.Replace("\\r\\n", "\r\n"),
                    operatorRestrictionControl.SelectedOperators.Count), 5);
            bottomMostPanel.Controls.Add(warningGag);
            warningGag.BringToFront();
        }

        /// <summary>
        /// Asks through a MessageBox, and leaves the actual deletion to operatorsTemplateControl1.
        /// </summary>
        private void deleteTemplateButton1_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Resources.ProfilesManagementTab_OperatorDeletionMessage, Resources.ProfilesManagementTab_OperatorDeletionTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                operatorsTemplateControl1.DeleteTemplates();
        }

        /// <summary>
        /// Runs the ticket type deletion at once, without any confirmation.
        /// </summary>
        private void deleteTicketButton_Click(object sender, EventArgs e)
        {
            transactionType = transType.DeleteTicketType;
            RunTransaction();
        }
        #endregion
    }
}
