/*
 * Sets up the permission dependency pairs for the profiles management tab, filters table rows and
 * subdealer entries for display, and rebuilds the mode selector from the user's rights and enabled
 * features. initPermisDepends passes each pair to addDepends. The two search helpers read
 * searchStringTextBox directly, so their result depends on what is typed at the moment of the
 * call. loadModeComboBox reads the currently chosen mode first, rebuilds the list, and then
 * reselects that mode or falls back to the first entry. It also refills onlineNames and
 * fullonlineNames.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using System.Linq;
using Elvilix.ToolsAndExtensions;
using XPTable.Models;
using ScintillaNET;
using System.Drawing.Printing;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;
using Elvilix.PaymentProcessing.Features;


namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public partial class ProfilesManagementTab : AsyncTransactionControl
    {
        /// <summary>
        /// Registers pairs of related permissions through addDepends in two mirrored groups. Each
        /// true/true call has a matching false/false call with the two permissions swapped: for
        /// example, SetMenu,true,AllowShowIntrerf,true is mirrored by
        /// AllowShowIntrerf,false,SetMenu,false. A permission can be paired with several others, as
        /// AllowSaveTicket is with AllowShowIntrerf, AllowShowTicket and AllowChangeFees.
        /// </summary>
        private void initPermisDepends()
        {
            // The seven interface-setting permissions, each paired in the true state with
            // AllowShowIntrerf.
            addDepends(ClientPermissions.SetMenu, true, ClientPermissions.AllowShowIntrerf, true);
            addDepends(ClientPermissions.SetConfig, true, ClientPermissions.AllowShowIntrerf, true);
            addDepends(ClientPermissions.SetOperator, true, ClientPermissions.AllowShowIntrerf, true);
            addDepends(ClientPermissions.SaveOperator, true, ClientPermissions.AllowShowIntrerf, true);
            addDepends(ClientPermissions.SetOperTemp, true, ClientPermissions.AllowShowIntrerf, true);
            addDepends(ClientPermissions.SetComis, true, ClientPermissions.AllowShowIntrerf, true);
            addDepends(ClientPermissions.SetExtraMenu, true, ClientPermissions.AllowShowIntrerf, true);

            // The eleven account-management permissions, each paired with AllowAccountsMgmt.
            // AllowRestrictPageControl is also paired with SetRole just below, so it has two
            // partners.
            addDepends(ClientPermissions.AllowRestrictPageControl, true, ClientPermissions.AllowAccountsMgmt, true);
            addDepends(ClientPermissions.SetUser, true, ClientPermissions.AllowAccountsMgmt, true);
            addDepends(ClientPermissions.SetUserPass, true, ClientPermissions.AllowAccountsMgmt, true);
            addDepends(ClientPermissions.LookUserPass, true, ClientPermissions.AllowAccountsMgmt, true);
            addDepends(ClientPermissions.AllowCopyUser, true, ClientPermissions.AllowAccountsMgmt, true);
            addDepends(ClientPermissions.AllowMoveUser, true, ClientPermissions.AllowAccountsMgmt, true);
            addDepends(ClientPermissions.AllowCreateRootUser, true, ClientPermissions.AllowAccountsMgmt, true);
            addDepends(ClientPermissions.DeleteRole, true, ClientPermissions.AllowAccountsMgmt, true);
            addDepends(ClientPermissions.DeleteUser, true, ClientPermissions.AllowAccountsMgmt, true);
            addDepends(ClientPermissions.AllowEditSelf, true, ClientPermissions.AllowAccountsMgmt, true);
            addDepends(ClientPermissions.AllowSetPermWithTemplates, true, ClientPermissions.AllowAccountsMgmt, true);
            
            addDepends(ClientPermissions.AllowRestrictPageControl, true, ClientPermissions.SetRole, true);

            // AllowSaveComisRestrict is paired with both AllowUseComisRestrict and CanSetComis.
            addDepends(ClientPermissions.AllowSaveComisRestrict, true, ClientPermissions.AllowUseComisRestrict, true);
            addDepends(ClientPermissions.AllowSaveComisRestrict, true, ClientPermissions.CanSetComis, true);
            addDepends(ClientPermissions.AllowUseComisLists, true, ClientPermissions.AllowUseComisRestrict, true);
            addDepends(ClientPermissions.AllowChangeBan, true, ClientPermissions.AllowUseComisRestrict, true);

            addDepends(ClientPermissions.AllowSetAdvertMenu, true, ClientPermissions.AllowSetAdverts, true);
            addDepends(ClientPermissions.AllowAddAdverts, true, ClientPermissions.AllowSetAdverts, true);
            addDepends(ClientPermissions.AllowSetAdvertOrders, true, ClientPermissions.AllowSetAdverts, true);
            addDepends(ClientPermissions.AllowSetAdvertOrderAccount, true, ClientPermissions.AllowSetAdverts, true);

            // AllowSaveTicket has three partners, one per call.
            addDepends(ClientPermissions.AllowSaveTicket, true, ClientPermissions.AllowShowIntrerf, true);
            addDepends(ClientPermissions.AllowSaveTicket, true, ClientPermissions.AllowShowTicket, true);
            addDepends(ClientPermissions.AllowSaveTicket, true, ClientPermissions.AllowChangeFees, true);

            addDepends(ClientPermissions.AllowInformUser, true, ClientPermissions.AllowAnnouncements, true);

            addDepends(ClientPermissions.AllowSaveTax, true, ClientPermissions.SetTax, true);
            addDepends(ClientPermissions.AllowSetTaxProfiles, true, ClientPermissions.SetTax, true);
            addDepends(ClientPermissions.AllowSetOpTaxes, true, ClientPermissions.SetTax, true);

            addDepends(ClientPermissions.AllowShowTerminalsMoney, true, ClientPermissions.AllowTerminalsControl, true);
            addDepends(ClientPermissions.AllowSendConsoleCommands, true, ClientPermissions.AllowTerminalsControl, true);


            // Mirror group: the shared permission comes first with false and the dependent one
            // second with false. Every true/true pair above appears here swapped, although the
            // entries within a group are not always in the same order.
            addDepends(ClientPermissions.AllowUseComisRestrict, false, ClientPermissions.AllowChangeBan, false);
            addDepends(ClientPermissions.AllowUseComisRestrict, false, ClientPermissions.AllowUseComisLists, false);
            addDepends(ClientPermissions.AllowUseComisRestrict, false, ClientPermissions.AllowSaveComisRestrict, false);
            addDepends(ClientPermissions.CanSetComis, false, ClientPermissions.AllowSaveComisRestrict, false);
            
            addDepends(ClientPermissions.AllowShowIntrerf, false, ClientPermissions.SetMenu, false);
            addDepends(ClientPermissions.AllowShowIntrerf, false, ClientPermissions.SetConfig, false);
            addDepends(ClientPermissions.AllowShowIntrerf, false, ClientPermissions.SaveOperator, false);
            addDepends(ClientPermissions.AllowShowIntrerf, false, ClientPermissions.SetOperator, false);
            addDepends(ClientPermissions.AllowShowIntrerf, false, ClientPermissions.SetOperTemp, false);
            addDepends(ClientPermissions.AllowShowIntrerf, false, ClientPermissions.SetExtraMenu, false);
            addDepends(ClientPermissions.AllowShowIntrerf, false, ClientPermissions.SetComis, false);

            // Mirrors the eleven AllowAccountsMgmt pairs above one for one, in a different order.
            addDepends(ClientPermissions.AllowAccountsMgmt, false, ClientPermissions.AllowRestrictPageControl, false);
            addDepends(ClientPermissions.AllowAccountsMgmt, false, ClientPermissions.SetUser, false);
            addDepends(ClientPermissions.AllowAccountsMgmt, false, ClientPermissions.LookUserPass, false);
            addDepends(ClientPermissions.AllowAccountsMgmt, false, ClientPermissions.AllowCreateRootUser, false);
            addDepends(ClientPermissions.AllowAccountsMgmt, false, ClientPermissions.AllowMoveUser, false);
            addDepends(ClientPermissions.AllowAccountsMgmt, false, ClientPermissions.AllowCopyUser, false);
            addDepends(ClientPermissions.AllowAccountsMgmt, false, ClientPermissions.DeleteRole, false);
            addDepends(ClientPermissions.AllowAccountsMgmt, false, ClientPermissions.DeleteUser, false);
            addDepends(ClientPermissions.AllowAccountsMgmt, false, ClientPermissions.AllowEditSelf, false);
            addDepends(ClientPermissions.AllowAccountsMgmt, false, ClientPermissions.AllowSetPermWithTemplates, false);
            addDepends(ClientPermissions.AllowAccountsMgmt, false, ClientPermissions.SetUserPass, false);

            // Mirror of the SetRole pairing, giving AllowRestrictPageControl a false-state partner
            // for each of its two true-state partners.
            addDepends(ClientPermissions.SetRole, false, ClientPermissions.AllowRestrictPageControl, false);

            addDepends(ClientPermissions.AllowSetAdverts, false, ClientPermissions.AllowSetAdvertMenu, false);
            addDepends(ClientPermissions.AllowSetAdverts, false, ClientPermissions.AllowSetAdvertOrders, false);
            addDepends(ClientPermissions.AllowSetAdverts, false, ClientPermissions.AllowAddAdverts, false);
            addDepends(ClientPermissions.AllowSetAdverts, false, ClientPermissions.AllowSetAdvertOrderAccount, false);

            // Three mirrors for AllowSaveTicket, one for each of its true-state partners.
            addDepends(ClientPermissions.AllowChangeFees, false, ClientPermissions.AllowSaveTicket, false);
            addDepends(ClientPermissions.AllowShowTicket, false, ClientPermissions.AllowSaveTicket, false);
            addDepends(ClientPermissions.AllowShowIntrerf, false, ClientPermissions.AllowSaveTicket, false);

            addDepends(ClientPermissions.AllowAnnouncements, false, ClientPermissions.AllowInformUser, false);

            addDepends(ClientPermissions.SetTax, false, ClientPermissions.AllowSaveTax, false);
            addDepends(ClientPermissions.SetTax, false, ClientPermissions.AllowSetTaxProfiles, false);
            addDepends(ClientPermissions.SetTax, false, ClientPermissions.AllowSetOpTaxes, false);

            addDepends(ClientPermissions.AllowTerminalsControl, false, ClientPermissions.AllowShowTerminalsMoney, false);
            addDepends(ClientPermissions.AllowTerminalsControl, false, ClientPermissions.AllowSendConsoleCommands, false);
        }

        /// <summary>
        /// Tests whether a cell matches the search box text. When checkVisible is set and a table
        /// is given, a hidden column never matches. Numeric cells are matched through their
        /// formatted value; text cells are matched by a case-insensitive substring test.
        /// </summary>
        private bool isCellContainsSearchString(Table dataTable, Row row, int columnIndex, bool checkVisible, bool isText)
        {
            // With a null dataTable the visibility check is skipped and the cell is always tested.
            if (checkVisible && dataTable != null)
                if (!dataTable.ColumnModel.Columns[columnIndex].Visible) return false;

            // Cell Data must be a boxed int, or unboxing throws. Dots in the formatted value
            // become commas, and spaces are stripped from the search text. A search for "1 000" is
            // therefore tested as "1000", and a value formatted with a dot can be found by typing
            // a comma.
            if (!isText)
                return Tools.FtoS((int)row.Cells[columnIndex].Data).Replace(".", ",").Contains(searchStringTextBox.Text.Replace(" ", ""));

            return row.Cells[columnIndex].Text.Contains(searchStringTextBox.Text, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns true when the int id in column 1 contains any of the search terms as a
        /// substring.
        /// </summary>
        private bool isOperatorIdFound(Row row)
        {
            bool retVal = false;
            // The search text is split on ';', and its Keys are the terms. If the list yields "12"
            // and "45", an id of 3125 matches through "12".
            StringList list = new StringList(searchStringTextBox.Text, ";");

            // Stops at the first matching term. With no terms the method returns false.
            foreach (string search in list.Keys)
            {
                if (((int)row.Cells[1].Data).ToString().Contains(search, StringComparison.OrdinalIgnoreCase))
                {
                    retVal = true;
                    break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Decides whether a NameIdFour entry belongs to the subdealer of the selected item. It
        /// shows when the subdealer ids are equal, when SubdealerIsChild(selected, entry) is
        /// non-zero, or when the entry has non-zero Access and SubdealerIsChild(entry, selected) is
        /// non-zero.
        /// </summary>
        private bool isTrioToShow(NameIdFour trio)
        {
            // Resolves the subdealer once, so that all three checks compare against the same id.
            int sId = getSubdealerId(this.SelectedId);
            // Short-circuit order matters here: the first SubdealerIsChild call is skipped on an
            // exact id match. The reversed-argument call is made only when Access is non-zero.
            return ((trio.SubdealerId == sId)
                    || (Program.MainForm.SubdealerIsChild(sId, trio.SubdealerId) != 0)
                    || (((trio.Access != 0)
                    && (Program.MainForm.SubdealerIsChild(trio.SubdealerId, sId) != 0))));
        }

        /// <summary>
        /// Rebuilds the mode list to show only the modes the current user may set or view and whose
        /// feature is enabled, then restores the previous choice where possible. The order of the
        /// add calls below is the order of the items in the list.
        /// </summary>
        private void loadModeComboBox()
        {
            // selectedMode is the fallback used when nothing usable is selected in the combo.
            ViewMode curMode = selectedMode;
            try
            {
                // A null selection or an item that is not a NameIdPair throws here. The empty
                // catch then leaves curMode at selectedMode.
                curMode = (ViewMode)((NameIdPair)this.modeComboBox.SelectedItem).Id;
            }
            catch {}

            // Runs before the list is cleared, while the old selection is still in place.
            updateTabsWithId();

            // The selection is dropped before the items are removed, so the combo holds no
            // selected item while the list is rebuilt.
            modeComboBox.SelectedItem = null;
            modeComboBox.Items.Clear();

            // Most modes appear when the user has either the set right or the view right.
            if ((RemoteServiceProvider.AllowSetOperators) || (RemoteServiceProvider.CanViewOperators))
                addTabToProfilesCBox(Resources.ProfilesManagementTab_OperatorsModeItem);

            if ((RemoteServiceProvider.AllowSetConfigs) || (RemoteServiceProvider.CanViewConfigs))
                addTabToProfilesCBox(Resources.ProfilesManagementTab_SettingsModeItem);

            if ((RemoteServiceProvider.AllowSetMenus) || (RemoteServiceProvider.CanViewMenus))
                addTabToProfilesCBox(Resources.ProfilesManagementTab_MenuModeItem);

            if ((RemoteServiceProvider.AllowSetExtraMenus) || (RemoteServiceProvider.CanViewExtraMenus))
                addTabToProfilesCBox(Resources.ProfilesManagementTab_ExtraMenuModeItem);

            // The ads right alone is not enough: Feature.Ads must also be enabled, and then two
            // items are added, both worded with the terminal caption in the same grammatical case.
            if ((RemoteServiceProvider.AllowSetAdverts) || (RemoteServiceProvider.CanViewAdverts))
            {
                if (RemoteServiceProvider.FeatureIsAllowed(Feature.Ads))
                {
                    addTabToProfilesCBox(String.Format(Resources.ProfilesManagementTab_AdvertsModeItem, InterfaceSettings.GetText(Caption.Terminal, Padej.Predloj)));
                    addTabToProfilesCBox(String.Format(Resources.ProfilesManagementTab_AdvertsModeItemTop, InterfaceSettings.GetText(Caption.Terminal, Padej.Predloj)));
                }
            }

            if ((RemoteServiceProvider.AllowSetComissions) || (RemoteServiceProvider.CanViewComissions))
                addTabToProfilesCBox(InterfaceSettings.GetText(Caption.Commisions));

            if ((RemoteServiceProvider.AllowSetTickets) || (RemoteServiceProvider.CanViewTickets))
                addTabToProfilesCBox(Resources.ProfilesManagementTab_ChecksModeItem);

            // Operator templates have no view-only right; only the set right adds this item.
            if (RemoteServiceProvider.AllowSetOperTemplates)
                addTabToProfilesCBox(Resources.ProfilesManagementTab_OperatorTemplatesModeItem);

            if ((RemoteServiceProvider.AllowSetOperRestrictions) || (RemoteServiceProvider.CanViewOperRestrictions))
                addTabToProfilesCBox(Resources.ProfilesManagementTab_OperRestrictsModeItem);

            // Modes behind a feature flag need both a right and the enabled feature.
            if ((RemoteServiceProvider.AllowSetCoordinators) || (RemoteServiceProvider.CanViewCoordinators))
                if (RemoteServiceProvider.FeatureIsAllowed(Feature.Coordinators))
                    addTabToProfilesCBox(Resources.ProfilesManagementTab_CoordinatorsModeItem);

            // Gateways accept any of three rights: set, save or view.
            if ((RemoteServiceProvider.AllowSetGateProfiles) || (RemoteServiceProvider.AllowSaveGateProfiles) || (RemoteServiceProvider.CanViewGateProfiles))
                addTabToProfilesCBox(Resources.ProfilesManagementTab_GatewaysModeItem);

            if ((RemoteServiceProvider.AllowSetSubdealerComis) || (RemoteServiceProvider.CanViewSubdealerComis))
                addTabToProfilesCBox(InterfaceSettings.GetText(Caption.SubdealerCommisions));

            if ((RemoteServiceProvider.AllowSetRoles) || (RemoteServiceProvider.CanViewRoles))
                addTabToProfilesCBox(String.Format(Resources.ProfilesManagementTab_PermissionsModeItem, InterfaceSettings.GetText(Caption.Accounts, Padej.Rodit)));

            if ((RemoteServiceProvider.AllowSetComisRestrictions) || (RemoteServiceProvider.CanViewComisRestrictions))
                if (RemoteServiceProvider.FeatureIsAllowed(Feature.ComissionRestrictions))
                    addTabToProfilesCBox(Resources.ProfilesManagementTab_ComisRestrictsModeItem);

            if ((RemoteServiceProvider.AllowSetPaymentLimits) || (RemoteServiceProvider.CanViewPaymentLimits))
                if (RemoteServiceProvider.FeatureIsAllowed(Feature.PaymentLimits))
                    addTabToProfilesCBox(Resources.ProfilesManagementTab_PaymentLimitsModeItem);

            // The three tax modes share one condition that offers no view-only path: they need
            // AllowSetTaxes and Feature.Taxes together, and they are added or left out as a group.
            if ((RemoteServiceProvider.AllowSetTaxes) && (RemoteServiceProvider.FeatureIsAllowed(Feature.Taxes)))
                    addTabToProfilesCBox(Resources.ProfilesManagementTab_TaxesModeItem);
            if ((RemoteServiceProvider.AllowSetTaxes) && (RemoteServiceProvider.FeatureIsAllowed(Feature.Taxes)))
                    addTabToProfilesCBox(Resources.ProfilesManagementTab_TaxProfileModeItem);
            if ((RemoteServiceProvider.AllowSetTaxes) && (RemoteServiceProvider.FeatureIsAllowed(Feature.Taxes)))
                addTabToProfilesCBox(Resources.ProfilesManagementTab_TaxesForOperatorModeItem);

            // The interface item uses the same rights as the menu item, so the two always appear
            // together.
            if ((RemoteServiceProvider.AllowSetMenus) || (RemoteServiceProvider.CanViewMenus))
                addTabToProfilesCBox(Resources.ProfilesManagementTab_InterfaceModeItem);

            // The third status name exists only when Feature.GateShowPending is enabled, so
            // onlineNames holds either two or three entries.
            if (RemoteServiceProvider.FeatureIsAllowed(Feature.GateShowPending))
                this.onlineNames = new string[] { Resources.ProfilesManagementTab_OnlineName, Resources.ProfilesManagementTab_OfflineName, Resources.ProfilesManagementTab_HalfOnlineName };
            else
                this.onlineNames = new string[] { Resources.ProfilesManagementTab_OnlineName, Resources.ProfilesManagementTab_OfflineName };

            // fullonlineNames always holds the disabled name first and the enabled name second.
            this.fullonlineNames = new string[] { Resources.ProfilesManagementTab_FullOnlineDisable, Resources.ProfilesManagementTab_FullOnlineEnable };

            // Each item is cast to NameIdPair, so every entry added above must be one. The first
            // item whose Id equals the remembered mode is reselected.
            foreach (var item in modeComboBox.Items)
            {
                if (((NameIdPair)item).Id == (int)curMode)
                {
                    modeComboBox.SelectedItem = item;
                    break;
                }
            }

            // The remembered mode is still offered, so the selection is kept.
            if (modeComboBox.SelectedItem != null) return;

            // Falls back to the first mode, for example when the user lost the right to the
            // previous mode. With an empty list the indexer throws and the catch leaves nothing
            // selected.
            try
            {
                modeComboBox.SelectedItem = modeComboBox.Items[0];
            }
            catch { }
        }
    }
}
