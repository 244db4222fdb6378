/*
 * Runs the save, search, selection and access actions of the profiles management tab. Most save
 * handlers put the edited data into savingData as DataTables, set transactionType and show a
 * confirmation panel, so nothing is sent from the click itself. The terminal, subdealer, template
 * and gate-check actions call RunTransaction directly. Typing in the search box restarts
 * searchTimer, and its tick filters the table or panel of the current selectedMode. Checking a
 * permission box applies the dependency rules in permisDependsList. PreSelectMode and the two
 * combo-box handlers keep selectedIdMap, SelectedId and the combo selections in step.
 */
namespace Elvilix.PaymentProcessing.MonitoringClient
{
    using ComponentFactory.Krypton.Toolkit;
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml;
    using Elvilix.PaymentProcessing.Common;
    using Elvilix.PaymentProcessing.Features;
    using Elvilix.PaymentProcessing.MonitoringClientRemoting;
    using Elvilix.PaymentProcessing.MyTools;
    using Elvilix.ToolsAndExtensions;
    using XPTable.Editors;

    public partial class ProfilesManagementTab : AsyncTransactionControl
    {
        #region Private Methods

        private void operatorsTemplateControl1_SelectionLost(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds the payment-limits save package: a fresh DataSet holding the one table the
        /// control generates for the current profile, plus a fresh change list filled with the
        /// control's pending changes. The two are stored, not sent; the confirmation panel is shown
        /// last, and it uses advertSaveButton's caption as its action word.
        /// </summary>
        private void paymentLimitsSaveButton_Click(object sender, EventArgs e)
        {
            this.transactionType = transType.Save;
            savingData = new System.Data.DataSet();
            changesProcessing.Changes = new System.Collections.Generic.List<Changes>();

            // savingData and changesProcessing.Changes are replaced on every click, so only the
            // rows from this click's control are kept.
            savingData.Tables.Add(paymentLimitsControl.GenerateTable(SelectedId));
            changesProcessing.Changes.AddRange(paymentLimitsControl.NewChanges);
            this.showQuestionGag(advertSaveButton.Values.Text);
        }

        /// <summary>
        /// Same save package as the payment-limits handler, taken from taxProfileControl.
        /// </summary>
        private void taxProfileControlSaveButton_Click(object sender, EventArgs e)
        {
            this.transactionType = transType.Save;
            savingData = new System.Data.DataSet();
            changesProcessing.Changes = new System.Collections.Generic.List<Changes>();

            savingData.Tables.Add(taxProfileControl.GenerateTable(SelectedId));
            changesProcessing.Changes.AddRange(taxProfileControl.NewChanges);
            this.showQuestionGag(advertSaveButton.Values.Text);
        }

        /// <summary>
        /// Same save package as the payment-limits handler, taken from taxesForOperatorControl.
        /// </summary>
        private void taxesForOperatorControlSaveButton_Click(object sender, EventArgs e)
        {
            this.transactionType = transType.Save;
            savingData = new System.Data.DataSet();
            changesProcessing.Changes = new System.Collections.Generic.List<Changes>();

            savingData.Tables.Add(taxesForOperatorControl.GenerateTable(SelectedId));
            changesProcessing.Changes.AddRange(taxesForOperatorControl.NewChanges);
            this.showQuestionGag(advertSaveButton.Values.Text);
        }

        /// <summary>
        /// Same save package as the payment-limits handler, taken from interfaceControl.
        /// </summary>
        private void interfaceControlSaveButton_Click(object sender, EventArgs e)
        {
            this.transactionType = transType.Save;
            savingData = new System.Data.DataSet();
            changesProcessing.Changes = new System.Collections.Generic.List<Changes>();

            savingData.Tables.Add(interfaceControl.GenerateTable(SelectedId));
            changesProcessing.Changes.AddRange(interfaceControl.NewChanges);
            this.showQuestionGag(advertSaveButton.Values.Text);
        }

        /// <summary>
        /// Sizes the menu editor inside menuKryptonPanel. The width is the editor's preferred
        /// width, capped at the space left between equal left and right insets and then raised to
        /// at least 200 plus the editor's right panel, and to at least its minimum width. Each
        /// lower bound is applied after the cap, so it wins and can make the editor wider than the
        /// panel. The height fills the panel below the editor, minus a bottom margin.
        /// </summary>
        private void performLayoutXmlMenuEditor(object sender, EventArgs e)
        {
            // The editor's Left offset is taken twice so that the right inset matches the left
            // one. Example: a panel 800 wide with Left 10 gives 780.
            int width = this.menuKryptonPanel.Width - MenuEditor.Left * 2;
            // This value is subtracted from the height, not the width. Example: an import button
            // 25 high gives 25 + 33 = 58.
            int rightMargin = this.menuImportButton.Height + 13 + 20;
            // The mode is compared by its enum name. ExtraMenus gets 10 more (58 gives 68), and
            // every other mode gets 10 less (58 gives 48).
            if (selectedMode.ToString() == "ExtraMenus")
            {
                rightMargin = rightMargin + 10;
            }
            else
            {
                rightMargin = rightMargin - 10;
            }

            // A visible horizontal scrollbar takes room at the bottom, so 20 more is kept free.
            // Example: 48 becomes 68.
            if (menuKryptonPanel.HorizontalScroll.Visible)
            {
                rightMargin += 20;
            }

            // Example: a preferred width of 900 against 780 of available space gives 780. A
            // RightPanelWidth of 300 makes the floor 500, so 780 stands.
            int newEditorWidth    = MenuEditor.PreferredWidth;
            if (newEditorWidth > width)
            {
                newEditorWidth = width;
            }

            var rightBorder = 200 + MenuEditor.RightPanelWidth;

            if (newEditorWidth < rightBorder)
            {
                newEditorWidth = rightBorder;
            }

            // Example: a panel 600 high, with the editor at Y 40 and a margin of 48, gives a
            // height of 512.
            MenuEditor.Size = new System.Drawing.Size(Math.Max(MenuEditor.MinimumSize.Width, newEditorWidth), this.menuKryptonPanel.Height - MenuEditor.Location.Y - rightMargin);
        }

        /// <summary>
        /// Applies dependency rules when a permission check box in the first column changes. The
        /// rule scan starts at the first rule whose Changed flag and ChangedValue match the toggled
        /// row and its new state. From there every later rule in the list is evaluated, whatever
        /// flag it names. The resulting mask is written back through updatePermissions.
        /// </summary>
        private void permissionsTable_CellCheckChanged(object sender, XPTable.Events.CellCheckBoxEventArgs e)
        {
            // While disableCellCheckChanged is set this handler does nothing, so code that sets
            // check boxes itself can stop the rules from running. Rows whose Tag is not a
            // ClientPermissions value are ignored.
            if (!disableCellCheckChanged
                && e.Column == 0 && e.Cell.Row.Tag is ClientPermissions)
            {
                // The toggled row's flag value is used only to find where the rule scan starts.
                long permissions = (long)e.Cell.Row.Tag;

                // The current mask is read from permission set 1, and all rules act on this copy.
                var permis = getPermissions(1);

                int i = 0;
                bool next = false;
                // Rules before the first match are never evaluated.
                while (i + 1 <= permisDependsList.Count)
                {
                    PermisDepends permisDepends = permisDependsList[i];
                    // Once a match has been found, next stays true, so every remaining rule passes
                    // this test.
                    if (next || permisDepends.Changed == permissions
                       && permisDepends.ChangedValue == e.Cell.Checked)
                    {
                        // A rule fires only when the mask already shows its Changed flag in the
                        // state named by ChangedValue (set when true, clear when false). Example:
                        // with mask 2, a rule with Changed 1, ChangedValue false, Update 2 and
                        // UpdateValue false clears bit 2 and leaves 0.
                        if ((permis & permisDepends.Changed) != 0 && permisDepends.ChangedValue
                           || (permis & permisDepends.Changed) == 0 && permisDepends.ChangedValue == false)
                        {
                            if (permisDepends.UpdateValue)
                            {
                                permis |= permisDepends.Update;
                            }
                            else
                            {
                                permis &= ~permisDepends.Update;
                            }
                        }

                        // Later rules see the mask as earlier rules changed it, so the effects
                        // cascade in list order.
                        next = true;
                    }
                    
                    i++;
                }

                // The mask is written back even when no rule fired.
                this.updatePermissions(permis);
            }
        }

        /// <summary>
        /// Opens the tab on a given mode and profile, and remembers operatorsProfileId for the
        /// operators view. If the mode combo box is empty, only the mode and id are stored. If the
        /// mode is already selected, a matching profile is chosen in the profile combo box.
        /// Otherwise the mode item is selected, or the mode handler is called directly.
        /// </summary>
        public void PreSelectMode(ViewMode mode, int profileId, int operatorsProfileId)
        {
            preselectedOperatorProfileId = operatorsProfileId;

            // If the operators table is loaded for a different profile, it is dropped and the
            // Profiles mode is pointed at the new id.
            if (operatorsTable.DataTable != null && selectedIdMap[ProfilesManagementTab.ViewMode.Profiles] != preselectedOperatorProfileId)
            {
                selectedIdMap[ProfilesManagementTab.ViewMode.Profiles] = preselectedOperatorProfileId;
                operatorsTable.DataTable = null;
            }

            // With no mode items yet, nothing can be selected, so only selectedMode, SelectedId
            // and the map entry are recorded.
            if (modeComboBox.Items.Count == 0)
            {
                selectedIdMap[mode] = SelectedId = profileId;
                selectedMode = mode;
                return;
            }

            {
                bool needUpdate = false;

                // Same mode: only the profile selection may change. If profileId is not in the
                // list, needUpdate stays false and the code goes on to the mode selection below.
                if (selectedMode == mode)
                {
                    if (((NameIdFour)profileComboBox.SelectedItem).Id != profileId)
                    {
                        foreach (NameIdFour item in profileComboBox.Items)
                        {
                            if (item.Id == profileId)
                            {
                                profileComboBox.SelectedItem = item;
                                needUpdate = true;
                                break;
                            }
                        }
                    }
                }

                // Once the matching profile has been selected in the combo box, the mode selection
                // below is skipped.
                if (needUpdate)
                {
                    return;
                }
            }

            // Mode items are matched by their Id against the enum's integer value, and the profile
            // id is stored for that mode before the switch.
            foreach (var item in modeComboBox.Items)
            {
                if (((NameIdPair)item).Id == (int)mode)
                {
                    selectedIdMap[mode] = profileId;

                    // WinForms does not raise SelectedIndexChanged when the same item is set
                    // again, so the mode handler is called directly to reload.
                    if (modeComboBox.SelectedItem == item)
                    {
                        this.modeComboBox_SelectedIndexChanged(null, null);
                    }
                    else
                    {
                        modeComboBox.SelectedItem = item;
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Blocks the mouse wheel while the profile list is closed, so scrolling over the closed
        /// combo box does not change the selected profile.
        /// </summary>
        private void profileComboBox_MouseWheel(object sender, EventArgs e)
        {
            if (!((ComboBox)sender).DroppedDown)
            {
                ((System.Windows.Forms.HandledMouseEventArgs)e).Handled = true;
            }
        }

        /// <summary>
        /// Makes the chosen profile current for the active mode and reloads the table.
        /// </summary>
        private void profileComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // If the map already holds this id for the mode, there is nothing to reload. Entries
            // written beforehand by PreSelectMode hit this check.
            if (selectedIdMap.ContainsKey(selectedMode) && selectedIdMap[selectedMode] == ((NameIdFour)profileComboBox.SelectedItem).Id)
            {
                return;
            }

            SelectedId = ((NameIdFour)profileComboBox.SelectedItem).Id;

            if (selectedIdMap.ContainsKey(selectedMode))
            {
                selectedIdMap[selectedMode] = SelectedId;
            }
            else
            {
                selectedIdMap.Add(selectedMode, SelectedId);
            }

            // UpdateTable runs only after SelectedId and the map entry have been updated.
            UpdateTable();
        }

        /// <summary>
        /// Lets the user pick an XML file, reads it as UTF-8 text and hands it to importConfig. A
        /// cancelled dialog returns quietly.
        /// </summary>
        private void profileImportButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (var ofd = new OpenFileDialog())
                {
                    ofd.Filter = @"Config.xml|*.xml";
                    ofd.Multiselect = false;
                    if (ofd.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    if (File.Exists(ofd.FileName))
                    {
                        // The file name is checked again before reading; if the file has gone, a
                        // not-found message is shown instead.
                        string configXmlText = File.ReadAllText(ofd.FileName, System.Text.Encoding.UTF8);
                        importConfig(configXmlText);
                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.FileNotFound, Properties.Resources.ErrorTitle);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Every exception is caught here, including those thrown by importConfig. The
                // resource text has its literal \r\n sequences turned into real line breaks, and
                // the exception is formatted in through its ToString text.
                MessageBox.Show(string.Format(Properties.Resources.ProfilesManagementTab_UnableToImportSettings.Replace("\\r\\n", "\r\n"), ex), Properties.Resources.ErrorTitle);
            }
        }

        /// <summary>
        /// Builds the profile save package: first the profile table, then the coin commission
        /// table. It then asks for confirmation.
        /// </summary>
        private void profileSaveButton_Click(object sender, EventArgs e)
        {
            this.transactionType = transType.Save;
            savingData = new System.Data.DataSet();
            // If the profile table cannot be built, the error text is shown and no confirmation is
            // asked. transactionType is still Save and savingData is left empty.
            try
            {
                savingData.Tables.Add(getProfileDataTable());
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, Properties.Resources.ErrorTitle);
                return;
            }
            // The coin commission table is added second, after the profile table.
            savingData.Tables.Add(getCoinComissionId());
            this.showQuestionGag(advertSaveButton.Values.Text);
        }

        private void refreshButton_Click(object sender, EventArgs e)
        {
        }

        public void RefreshColors()
        {
            fillPanel.BackColor = InterfaceSettings.ColorStatus;  
            InterfaceSettings.PaintXpTable(operatorsTable);
            InterfaceSettings.PaintXpTable(configTable);
            InterfaceSettings.PaintXpTable(processorsTable);
            InterfaceSettings.PaintXpTable(subcomTable);
            InterfaceSettings.PaintXpTable(permissionsTable);
            InterfaceSettings.PaintXpTable(visibleColumnsTable);

            InterfaceSettings.PaintHeaderGroup(operatorsTemplateGroup);
            InterfaceSettings.PaintHeaderGroup(templatesHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(actionsHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(accessHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(filterHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(gateActionsHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(advertActionHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(coordActionHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(restrictActionHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(profileActionsHeaderGroup);
        }

        private void revertButton1_Click(object sender, EventArgs e)
        {
            operatorsTemplateControl1.RevertChanges();
        }

        /// <summary>
        /// Builds the role save package as one table with one row: permission masks from sets 1 and
        /// 2, plus the invisible-columns string.
        /// </summary>
        private void roleSaveButton_Click(object sender, EventArgs e)
        {
            savingData = new System.Data.DataSet();
            var table = new System.Data.DataTable();
            table.Columns.Add("Permissions", typeof(long));
            table.Columns.Add("Permissions2", typeof(long));
            table.Columns.Add("Xml", typeof(string));
            // The change list is reset but stays empty for role saves.
            changesProcessing.Changes = new System.Collections.Generic.List<Changes>();

            // The values are in the same order as the columns: Permissions, Permissions2, Xml.
            table.Rows.Add(new object[]
            {
                this.getPermissions(1),
                this.getPermissions(2),
                this.getInvisibleColumns()
            });

            savingData.Tables.Add(table);
            this.transactionType = transType.Save;
            this.showQuestionGag(advertSaveButton.Values.Text);
        }

        /// <summary>
        /// Disables the filter, access, template and operator-template groups, then starts the base
        /// transaction. These groups are not re-enabled here.
        /// </summary>
        public void RunTransaction()
        {
            filterHeaderGroup.Enabled    = false;
            accessHeaderGroup.Enabled    = false;
            templatesHeaderGroup.Enabled = false;
            operatorsTemplateGroup.Enabled = false;

            base.RunTransaction();
        }

        /// <summary>
        /// Returns the save button for the current mode. Menus and ExtraMenus share menuSaveButton,
        /// Adverts and AdvertsTop share advertSaveButton, and TaxProfile and TaxesForOperator both
        /// get taxProfileControl's button.
        /// </summary>
        private KryptonButton saveButton()
        {
            switch (selectedMode)
            {
                case ViewMode.Profiles:
                    return profileSaveButton;
                case ViewMode.Configs:
                    return configSaveButton;
                case ViewMode.Tickets:
                    return ticketSaveButton;
                case ViewMode.Menus:
                    return menuSaveButton;
                case ViewMode.ExtraMenus:
                    return menuSaveButton;
                case ViewMode.Comissions:
                    return comissionControl.comissionSaveButton;
                case ViewMode.Subcoms:
                    return subcomSaveButton;
                case ViewMode.Gates:
                    return gateSaveButton;
                case ViewMode.Coordinator:
                    return coordinatorSaveButton;
                // OperatorTemplates has no save button of its own. A new button that is not on any
                // form is returned, so callers still get a non-null value.
                case ViewMode.OperatorTemplates:
                    return new KryptonButton();
                case ViewMode.OperRestricts:
                    return operatorRestrictionSaveButton;
                case ViewMode.Roles:
                    return roleSaveButton;
                case ViewMode.ComisRestricts:
                    return comissionRestrictionSaveButton;
                case ViewMode.Adverts:
                    return advertSaveButton;
                case ViewMode.AdvertsTop:
                    return advertSaveButton;
                case ViewMode.PaymentLimits:
                    return paymentLimitsControl.SaveButton;
                case ViewMode.Interface:
                    return interfaceControl.SaveButton;
                case ViewMode.Taxes:
                    return taxControl.SaveButton;
                case ViewMode.TaxProfile:
                    return taxProfileControl.SaveButton;
                case ViewMode.TaxesForOperator:
                    return taxProfileControl.SaveButton;
                // Any mode not listed here throws.
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// The operator templates are sent straight away, with no confirmation panel.
        /// </summary>
        private void saveTemplatesButton1_Click(object sender, EventArgs e)
        {
            transactionType = transType.SendOperatorTemplates;
            RunTransaction();
        }

        /// <summary>
        /// Matches a gateway when the search text appears, ignoring case, in its name or in its
        /// numeric id as text. Example: id 1024 matches the search "02".
        /// </summary>
        private bool searchResultInGatewayPanel(GatewayKeyControl gatewayKeyControl)
        {
            var name = gatewayKeyControl.GatewayName.Contains(searchStringTextBox.Text, StringComparison.OrdinalIgnoreCase);
            var id = gatewayKeyControl.GatewayId.ToString().Contains(searchStringTextBox.Text, StringComparison.OrdinalIgnoreCase);
            return name || id;
        }

        /// <summary>
        /// Restarts the search delay for modes that support search, so filtering runs once typing
        /// pauses instead of on every key.
        /// </summary>
        private void searchStringTextBox_TextChanged(object sender, EventArgs e)
        {
            // Nothing is searched unless at least one of the two profile features is allowed.
            if (!RemoteServiceProvider.FeatureIsAllowed(Feature.OperatorProfilesControl)
                && !RemoteServiceProvider.FeatureIsAllowed(Feature.CoordinatorProfileControlAllVariations))
            {
                return;
            }

            bool doSearch = false;
            // The default delay is set before the mode is checked, so the interval changes even
            // when no search is started.
            searchTimer.Interval = Program.SearchTimeout;

            switch (selectedMode)
            {
                // Profiles is the only mode that accepts either feature, and it uses its own
                // delay. Every other listed mode needs OperatorProfilesControl.
                case ViewMode.Profiles:
                    if (RemoteServiceProvider.FeatureIsAllowed(Feature.OperatorProfilesControl)
                        || RemoteServiceProvider.FeatureIsAllowed(Feature.CoordinatorProfileControlAllVariations))
                    {
                        this.searchTimer.Interval = serachInProfilesTimeout;
                        doSearch = true;
                    }
                    break;
                case ViewMode.Configs:
                    if (RemoteServiceProvider.FeatureIsAllowed(Feature.OperatorProfilesControl))
                    {
                        doSearch = true;
                    }
                    break;
                case ViewMode.OperatorTemplates:
                    if (RemoteServiceProvider.FeatureIsAllowed(Feature.OperatorProfilesControl))
                    {
                        doSearch = true;
                    }
                    break;
                case ViewMode.Subcoms:
                    if (RemoteServiceProvider.FeatureIsAllowed(Feature.OperatorProfilesControl))
                    {
                        doSearch = true;
                    }
                    break;
                case ViewMode.Gates:
                    if (RemoteServiceProvider.FeatureIsAllowed(Feature.OperatorProfilesControl))
                    {
                        doSearch = true;
                    }
                    break;
                case ViewMode.Coordinator:
                    if (RemoteServiceProvider.FeatureIsAllowed(Feature.OperatorProfilesControl))
                    {
                        doSearch = true;
                    }
                    break;
                case ViewMode.Roles:
                    if (RemoteServiceProvider.FeatureIsAllowed(Feature.OperatorProfilesControl))
                    {
                        doSearch = true;
                    }
                    break;
                case ViewMode.OperRestricts:
                    if (RemoteServiceProvider.FeatureIsAllowed(Feature.OperatorProfilesControl))
                    {
                        doSearch = true;
                    }
                    break;
                case ViewMode.ComisRestricts:
                    if (RemoteServiceProvider.FeatureIsAllowed(Feature.OperatorProfilesControl))
                    {
                        doSearch = true;
                    }
                    break;
                case ViewMode.Adverts:
                    if (RemoteServiceProvider.FeatureIsAllowed(Feature.OperatorProfilesControl))
                    {
                        doSearch = true;
                    }
                    break;
                case ViewMode.AdvertsTop:
                    if (RemoteServiceProvider.FeatureIsAllowed(Feature.OperatorProfilesControl))
                    {
                        doSearch = true;
                    }
                    break;
                case ViewMode.PaymentLimits:
                    if (RemoteServiceProvider.FeatureIsAllowed(Feature.OperatorProfilesControl))
                    {
                        doSearch = true;
                    }
                    break;
            }

            // Disabling and then enabling the timer restarts its countdown. Modes missing from the
            // switch, such as Interface or Taxes, never start it from here.
            if (doSearch)
            {
                searchTimer.Enabled = false;
                searchTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Runs one filtering pass for the current mode, using the search text as it is now.
        /// </summary>
        private void searchTimer_Tick(object sender, EventArgs e)
        {
            if (!RemoteServiceProvider.FeatureIsAllowed(Feature.OperatorProfilesControl)
                && !RemoteServiceProvider.FeatureIsAllowed(Feature.CoordinatorProfileControlAllVariations))
            {
                return;
            }

            // The timer is stopped first, so each restart from the text box leads to a single
            // pass.
            this.searchTimer.Enabled = false;

            switch (selectedMode)
            {
                case ViewMode.Profiles:
                    hideRows(operatorsTable.TableModel);
                    break;
                case ViewMode.Configs:
                    hideRows(configTable.TableModel);
                    break;
                case ViewMode.Subcoms:
                    hideRows(subcomTable.TableModel);
                    break;
                case ViewMode.Coordinator:
                    coordinatorControl.FilterRows(searchStringTextBox.Text);
                    break;
                case ViewMode.OperRestricts:
                    operatorRestrictionControl.FilterRows(searchStringTextBox.Text);
                    break;
                case ViewMode.ComisRestricts:
                    comissionRestrictionControl.FilterRows(searchStringTextBox.Text);
                    break;
                case ViewMode.Roles:
                    hideRows(permissionsTable.TableModel);
                    hideRows(visibleColumnsTable.TableModel);
                    break;
                case ViewMode.OperatorTemplates:
                    operatorsTemplateControl1.FilterRows(searchStringTextBox.Text);
                    break;
                case ViewMode.PaymentLimits:
                    paymentLimitsControl.FilterRows(searchStringTextBox.Text);
                    break;
                case ViewMode.Interface:
                    interfaceControl.FilterRows(searchStringTextBox.Text);
                    break;
                case ViewMode.Taxes:
                    taxControl.FilterRows(searchStringTextBox.Text);
                    break;
                case ViewMode.TaxProfile:
                    taxProfileControl.FilterRows(searchStringTextBox.Text);
                    break;
                case ViewMode.TaxesForOperator:
                    taxesForOperatorControl.FilterRows(searchStringTextBox.Text);
                    break;
                // Gateway key controls for all profiles share one panel. Only those whose Tag
                // equals the selected profile id are shown or hidden. Layout is suspended so that
                // all visibility changes are applied in a single layout pass.
                case ViewMode.Gates:
                    gatewayPanel.SuspendLayout();
                    foreach (Control control in gatewayPanel.Controls)
                    {
                        var keyControl = control as GatewayKeyControl;
                        // A Tag that is not a boxed int fails this cast; controls that are not
                        // gateway key controls are skipped before it.
                        if (keyControl != null && (int)keyControl.Tag == selectedId)
                        {
                            control.Visible = this.searchResultInGatewayPanel(keyControl);
                        }
                    }

                    gatewayPanel.ResumeLayout();
                    break;
                // Adverts are filtered on their Title, ignoring case, and again only for controls
                // belonging to the selected profile.
                case ViewMode.Adverts:
                    advertPanel.SuspendLayout();
                    foreach (AdvertControl control in advertPanel.Controls)
                    {
                        if ((int)control.Tag == selectedId)
                        {
                            control.Visible = control.Title.Contains(searchStringTextBox.Text, StringComparison.OrdinalIgnoreCase);
                        }
                    }

                    advertPanel.ResumeLayout();
                    break;
                case ViewMode.AdvertsTop:
                    advertPanel.SuspendLayout();
                    foreach (AdvertControl control in advertPanel.Controls)
                    {
                        if ((int)control.Tag == selectedId)
                        {
                            control.Visible = control.Title.Contains(searchStringTextBox.Text, StringComparison.OrdinalIgnoreCase);
                        }
                    }
                    advertPanel.ResumeLayout();
                    break;
                // These modes have no filter, so the tick only stops the timer.
                case ViewMode.Tickets:
                    break;
                case ViewMode.Comissions:
                    break;
                case ViewMode.Menus:
                    break;
                case ViewMode.ExtraMenus:
                    break;

            }
        }

        /// <summary>
        /// Collects the ids of gateway controls that belong to the selected profile and are marked
        /// Selected, then runs a gate check for them.
        /// </summary>
        private void selectedGateCheckButton_Click(object sender, EventArgs e)
        {
            checkAllGates = false;
            transactionType = transType.GateCheck;

            // The list is cleared first, so ids from an earlier check are not carried over.
            selectedGatewayId.Clear();

            foreach (Control control in gatewayPanel.Controls)
            {
                var gatewayKeyControl = control as GatewayKeyControl;
                if (gatewayKeyControl != null && (int)gatewayKeyControl.Tag == selectedId
                    && gatewayKeyControl.Selected)
                {
                    selectedGatewayId.Add(gatewayKeyControl.GatewayId);
                }
            }

            // With nothing selected, no transaction runs. transactionType has already been set to
            // GateCheck.
            if (selectedGatewayId.Count == 0)
            {
                return;
            }

            RunTransaction();
        }

        /// <summary>
        /// Lets the user choose which subdealers the profile can reach, then either saves now or
        /// asks for a time to apply the change later.
        /// </summary>
        private void selectSubdealerAccessButton_Click(object sender, EventArgs e)
        {
            using (var f = new SubdealerSelectionForm())
            {
                f.Selection = this.profileSubdealers;
                // Apply later is offered only with TerminalVisibleSettingsControl. In Coordinator
                // mode, OperatorProfilesCoordinatorControl is needed as well.
                var featureIsAllowed = RemoteServiceProvider.FeatureIsAllowed(Feature.TerminalVisibleSettingsControl);
                if (selectedMode == ViewMode.Coordinator && !RemoteServiceProvider.FeatureIsAllowed(Feature.OperatorProfilesCoordinatorControl))
                    featureIsAllowed = false;
                if (featureIsAllowed)
                {
                    f.ShowApplyLater();
                }

                if (f.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // The selection to be saved is stored before the branch, so the delayed path has
                // it too.
                savingProfileSubdealers = f.Selection;

                // Delayed path: the date/time panel is shown with its OK hooked to
                // subDateTimeGag_OK. profileSubdealers, the text box and the transaction stay
                // untouched here.
                if (f.ApplyLater)
                {
                    dateTimeGag.OK += this.subDateTimeGag_OK;
                    dateTimeGag.Reset();
                    GagParent.Controls.Add(dateTimeGag);
                    dateTimeGag.BringToFront();   
                    return;
                }

                // Immediate path: the shown selection and the text box are updated. The text box
                // shows the all-subdealers text, the joined names, or the empty text.
                profileSubdealers = f.Selection;

                if (f.IsAllSelected)
                {
                    subdealerAccessTextBox.Text = Strings.AllSubdealersFilterText;
                }
                else if (f.Selection != null && f.Selection.Length > 0)
                {
                    subdealerAccessTextBox.Text = string.Join(", ", f.SelectionNames);
                }
                else
                {
                    subdealerAccessTextBox.Text = Strings.EmptySubdealersFilterText;
                }

                // Coordinator mode saves through AssignCoordinatorAccess and every other mode
                // through Save. Either runs without confirmation.
                transactionType = selectedMode == ViewMode.Coordinator ? transType.AssignCoordinatorAccess : transType.Save;
                RunTransaction();   
            }
        }

        /// <summary>
        /// Lets the user choose the profile's terminals, shows them in the text box and assigns the
        /// profile right away. A cancelled dialog changes nothing.
        /// </summary>
        private void selectTerminalsAccessButton_Click(object sender, EventArgs e)
        {
            using (var f = new TermSubdealerSelectionForm())
            {
                f.Selection = this.profileTerminals;
                if (f.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                profileTerminals = f.Selection;

                if (f.IsAllSelected)
                {
                    terminalsAccessTextBox.Text = Strings.AllTerminalFilterText;
                }
                else if (f.Selection != null && f.Selection.Length > 0)
                {
                    terminalsAccessTextBox.Text = string.Join(", ", f.SelectionNames);
                }
                else
                {
                    terminalsAccessTextBox.Text = Strings.EmptyTerminalFilterText;
                }

                // After this, savingProfileTerminals and profileTerminals refer to the same
                // selection.
                savingProfileTerminals = profileTerminals;

                transactionType = transType.AssignProfile;
                RunTransaction();
            }
        }

        /// <summary>
        /// Sends the profile to every terminal in the current terminal selection, after
        /// confirmation.
        /// </summary>
        private void SendAllProfilesButton_Click(object sender, EventArgs e)
        {
            savingProfileTerminals = profileTerminals;
            this.transactionType = transType.SendProfile;
            this.showQuestionGag(SendAllProfilesButton.Text);
        }

        /// <summary>
        /// Lets the user choose target terminals and a minimum version for sending the profile.
        /// onSkipTerminalSelectionRow is handed to the dialog's SkipTerminalRow event.
        /// </summary>
        private void SendProfileButton_Click(object sender, EventArgs e)
        {
            using (var f = new TermSubdealerSelectionForm())
            {
                f.Selection = this.profileTerminals;
                f.SkipTerminalRow += this.onSkipTerminalSelectionRow;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // Only the values to be sent are stored; profileTerminals keeps its earlier
                    // selection.
                    savingProfileTerminals = f.Selection;
                    minVersion = f.MinVersion;
                    transactionType = transType.SendProfile;
                    this.showQuestionGag(SendProfileButton.Text);
                }
            }
        }

        /// <summary>
        /// Sets feature-dependent and configurable captions.
        /// </summary>
        public void SetCaptions()
        {
            // With ProfileCountries allowed, the second and third commission columns are labelled
            // as domestic-card and foreign-card commissions.
            if (RemoteServiceProvider.FeatureIsAllowed(Feature.ProfileCountries))
            {
                comission2Column.Text = Properties.Resources.ProfilesManagementTab_DomesticCardComission;
                comission3Column.Text = Properties.Resources.ProfilesManagementTab_ForeignCardComission;
            }

            kryptonLabel42.Text = string.Format(Properties.Resources.ProfilesManagementTab_ResponsibleSubdialer, 
                                       InterfaceSettings.GetText(Caption.Subdealer));
            terminalAccessLabel.Text = InterfaceSettings.GetText(Caption.Terminals, true) + ":";
            subdealerAccessLabel.Text = InterfaceSettings.GetText(Caption.Subdealers, true) + ":";
        }

        /// <summary>
        /// Shows or hides optional columns according to the features allowed.
        /// </summary>
        public void SetVisibleColumns()
        {
            this.OperatorsProfileSetVisibleColumns();
            errorTicketColumn.Visible = RemoteServiceProvider.FeatureIsAllowed(Feature.ErrorTicketEditingOnPOS);
            subcomComissionColumn.Visible = RemoteServiceProvider.FeatureIsAllowed(Feature.ResponsibleSubdialerCommissionAbility);
        }

        /// <summary>
        /// Shows the shared confirmation panel on top of bottomMostPanel with the given title and
        /// question.
        /// </summary>
        private void showQuestionGag(string title, string text)
        {
            commonQuestionGag.TitleText = title;
            commonQuestionGag.QuestionText = text;
            bottomMostPanel.Controls.Add(this.commonQuestionGag);
            commonQuestionGag.BringToFront();
        }

        /// <summary>
        /// Builds the standard confirmation question.
        /// </summary>
        private void showQuestionGag(string actionText)
        {
            // The resource text has its literal \r\n sequences turned into line breaks. Its
            // placeholders get the lower-cased action word, the profile id and name, and the
            // profile type text, in that order.
            this.showQuestionGag(
                Properties.Resources.ConfirmPlease,
                string.Format(Properties.Resources.ProfilesManagementTab_CommonQuestionGagText.Replace("\\r\\n", "\r\n"),
                              actionText.ToLower(),
                              getProfileIdAndName(),
                              CommonMethods.GetProfileTypeText(getProfileType())));
        }

        /// <summary>
        /// Shows returnInfo in the message panel under the given header.
        /// </summary>
        private void showResults(string header)
        {
            // An empty returnInfo means there is nothing to report, so no panel is shown.
            if (returnInfo == "")
            {
                return;
            }

            messageGag.HeaderText = header;
            messageGag.MessageText = returnInfo;
            GagParent.Controls.Add(messageGag);
            messageGag.BringToFront();
            // returnInfo is cleared after being shown, so the same text is not shown again by a
            // later call.
            returnInfo = "";
        }

        /// <summary>
        /// Builds the subcommission save package. The first table holds one Flags value from the
        /// VAT check box; the second holds the subcommission rows. It then asks for confirmation.
        /// </summary>
        private void subcomSaveButton_Click(object sender, EventArgs e)
        {
            transactionType = transType.Save;
            
            // The flag is UseArtificialCommissionForArtificialTerminals when the box is checked
            // and None otherwise.
            var flagsTable = new System.Data.DataTable();
            flagsTable.Columns.Add("Flags", typeof(int));
            flagsTable.Rows.Add(new object[] { this.checkBoxVAT.Checked ? SubdealerComissionFlag.UseArtificialCommissionForArtificialTerminals : SubdealerComissionFlag.None });

            // Table order matters: the flags table is added before the subcommission table.
            savingData = new System.Data.DataSet();
            savingData.Tables.Add(flagsTable);
            savingData.Tables.Add(getSubcomDataTable());
            this.showQuestionGag(advertSaveButton.Values.Text);
        }

        /// <summary>
        /// Prepares the commission drop-down in the ninth column each time editing starts, so its
        /// list follows the current profile's subdealer.
        /// </summary>
        private void subcomTable_BeginEditing(object sender, XPTable.Events.CellEditEventArgs e)
        {
            int subdealerId = getSubdealerId(SelectedId);
            var comboBoxEditor = e.Editor as ComboBoxCellEditor;
            if (comboBoxEditor != null)
            {
                // Combo-box editors in any other column are left as they are.
                if (e.Column != 8)
                {
                    return;
                }

                // The list starts with a blank entry whose id is 0.
                comboBoxEditor.Items.Clear();
                comboBoxEditor.Items.Add(new NameIdFour("", 0, 0, 0));
                foreach (NameIdFour nif in comissionList)
                {
                    // A commission is offered when it belongs to this subdealer, or when it has
                    // non-zero Access and SubdealerIsChild returns non-zero for the pair.
                    if (nif.SubdealerId == subdealerId ||
                        (nif.Access != 0 && (Program.MainForm.SubdealerIsChild(nif.SubdealerId, subdealerId)) != 0))
                    {
                        comboBoxEditor.Items.Add(nif);
                    }
                }

                // In mass-edit mode an extra likeMostString entry with id -3 is added. That is the
                // same id the row check box writes.
                if (massEditionState)
                {
                    comboBoxEditor.Items.Add(new NameIdFour(likeMostString, -3, 5, 1));
                }

                return;
            }

            // Any other editor in this column is cancelled, so the column can only be edited
            // through the combo box.
            if (e.Column == 8)
            {
                // Cancel editing
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Reacts only to the check box in the tenth column. Checking it enables the row's other
        /// cells and fills them with likeMostString; unchecking it disables them.
        /// </summary>
        private void subcomTable_CellCheckChanged(object sender, XPTable.Events.CellCheckBoxEventArgs e)
        {
            if (e.Column != 9)
            {
                return;
            }

            // Every cell other than the check box follows its state. Example: unchecking disables
            // cells 0 to 8 and then returns with their text unchanged.
            foreach (var c in e.Cell.Row.Cells.OfType<XPTable.Models.Cell>())
            {
                if( c != e.Cell)
                    c.Enabled = e.Cell.CheckState == System.Windows.Forms.CheckState.Checked;
            }

            var vatCell = e.Cell.Row.Cells[6];
            var taCell = e.Cell.Row.Cells[8];
            var comCell = e.Cell.Row.Cells[7];

            // Cells are only filled when the box becomes checked.
            if (e.Cell.CheckState != System.Windows.Forms.CheckState.Checked)
                return;

            // The VAT, commission and commission-selection cells show likeMostString. The bound
            // DataRow's ComissionID is set to -3, matching the mass-edit entry in the drop-down.
            vatCell.Text = likeMostString;
            comCell.Text = likeMostString;

            ((System.Data.DataRow)e.Cell.Row.Tag)["ComissionID"] = -3;
            taCell.Text = likeMostString;
        }
        #endregion Private Methods
    }
}
