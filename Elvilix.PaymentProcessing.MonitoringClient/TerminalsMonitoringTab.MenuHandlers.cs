/*
 * Handles the buttons, context menus, grid events and clipboard copying of a tab that lists
 * payment terminals in an XPTable grid. Each grid row keeps its source DataRow in Tag, and the
 * handlers read TerminalID, Flags, Type, Version and similar columns from it. Terminal actions set
 * the shared transactionType field and then hand off to showQuestionGag or RunTransaction. Other
 * actions place an editing or confirmation control on bottomMostPanel and bring it to the front.
 * The two menu Opening handlers choose item visibility from the selected rows and item enablement
 * from RemoteServiceProvider permissions and features.
 */
using ScintillaNET;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Elvilix.PaymentProcessing.Features;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using ComponentFactory.Krypton.Toolkit;
using XPTable.Editors;
using XPTable.Models;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public partial class TerminalsMonitoringTab : AsyncTransactionControl
    {
        #region Button handlers

        /// <summary>
        /// Sets the transaction type and passes the sender on to showQuestionGag. Unlike the config
        /// transfer handlers, it does not check for an empty selection first.
        /// </summary>
        void cancelTasksMenuItem_Click(object sender, EventArgs e)
        {
            transactionType = transType.CommandsCancel;
            showQuestionGag(sender);
        }

        /// <summary>
        /// Deletion takes one of two paths. If any selected terminal already carries the Deleted
        /// flag, a confirmation control is shown. Otherwise the delete transaction starts at once.
        /// </summary>
        private void deleteMenuItem_Click(object sender, EventArgs e)
        {
            var containsRestorable = false;
            // Scans every selected row without stopping early; one flagged row is enough to choose
            // the confirmation path.
            foreach (var row in dataTable.SelectedItems)
            {
                // A DBNull or non-integer Flags value becomes 0 through "as int? ?? 0", so such a
                // row counts as not deleted.
                if (((((DataRow)row.Tag)["Flags"] as int? ?? 0) & (int)TerminalFlags.Deleted) != 0)
                {
                    containsRestorable = true;
                }
            }
            if (containsRestorable)
            {
                // Captured so the title can show how many terminals are affected.
                var selectedItemsCount = dataTable.SelectedItems.Length;

                // The same confirmation control is reused for shutdown; adding it to
                // bottomMostPanel and calling BringToFront makes it cover the grid.
                bottomMostPanel.Controls.Add(terminalDeletionControl);
                terminalDeletionControl.BringToFront();
                // The Tag and the last Reset argument are what differ between this use and the
                // shutdown use (19 and 5 there).
                terminalDeletionControl.Tag = 14;
                // Resource texts hold literal backslash-r-backslash-n sequences, and the first
                // Replace turns them into real line breaks. The second Replace puts the selection
                // count in parentheses after a fixed word of the title, so 3 selected rows show
                // the number 3 there. If that word is absent, the title stays unchanged.
                terminalDeletionControl.Reset(
                    Properties.Resources.TerminalsMonitoringTab_TerminalDeletionTitle.Replace(@"\r\n", "\r\n").Replace("точек", "точек (кол. " + selectedItemsCount + ")"),
                    Properties.Resources.TerminalsMonitoringTab_TerminalDeletionMessage.Replace(@"\r\n", "\r\n"), 3);
            }
            else
            {
                // No selected terminal is flagged Deleted, so the transaction runs without the
                // confirmation control.
                transactionType = transType.DeleteTerminal;
                RunTransaction();
            }

        }

        /// <summary>
        /// Prepares terminalEditControl for a new terminal: add mode, zeroed limits and type, and
        /// extra-info XML whose two password masks come from separate GeneratePassword calls.
        /// </summary>
        private void addTerminalButton_Click(object sender, EventArgs e)
        {
            terminalEditControl.AddMode = true;
            terminalEditControl.ExtraInfoData = String.Format(@"<?xml version=""1.0"" encoding=""UTF-8""?><root><service_menu_password_mask>{0}</service_menu_password_mask><short_service_menu_password_mask>{1}</short_service_menu_password_mask></root>", Tools.GeneratePassword(1, 6), Tools.GeneratePassword(1, 6));
            terminalEditControl.PreprocessingLimit = 0.0;
            terminalEditControl.IncassationPercent = 0.0;
            terminalEditControl.Circulation = 0.0;
            terminalEditControl.Type = 0;

            // Reads the subdealer tree while holding its lock, so other code taking the same lock
            // cannot change it while SetSubdealers runs.
            lock (Program.MainForm.SubdealerTreeLock)
            {
                terminalEditControl.SetSubdealers(Program.MainForm.SubdealerTree);
            }

            // Called only after every property and the subdealer list are set. New assignments
            // belong above this call.
            terminalEditControl.UpdateTable();

            bottomMostPanel.Controls.Add(terminalEditControl);
            terminalEditControl.BringToFront();
        }

        /// <summary>
        /// A config download needs at least one selected terminal; with none, the handler returns
        /// silently.
        /// </summary>
        private void downloadConfigMenuItem_Click(object sender, EventArgs e)
        {
            if (dataTable.SelectedItems.Length == 0)
                return;

            transactionType = transType.DownloadConfig;
            showQuestionGag(sender);
        }

        /// <summary>
        /// Same empty-selection guard as the download path.
        /// </summary>
        private void uploadConfigMenuItem_Click(object sender, EventArgs e)
        {
            if (dataTable.SelectedItems.Length == 0)
                return;

            transactionType = transType.UploadConfig;
            showQuestionGag(sender);
        }

        #endregion

        #region Grid handlers

        /// <summary>
        /// Nothing happens before a sort; the renumbering is done in dataTable_EndSort.
        /// </summary>
        private void dataTable_BeginSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
        }

        /// <summary>
        /// Cell 0 shows a running row number. After sorting, it is rewritten top to bottom in the
        /// new order, so three rows become 1, 2, 3 whatever order they came from.
        /// </summary>
        private void dataTable_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            var rowIndex = 0;
            foreach (Row r in dataTable.TableModel.Rows)
            {
                Cell c = r.Cells[0];
                c.Text = (++rowIndex).ToString();
            }

            // Sorting moves rows, so the terminal that was selected is located again and
            // reselected.
            restoreSelection();
        }

        /// <summary>
        /// Finds the first row whose DataRow TerminalID equals selectedTerminalID and selects all
        /// of its cells, from column 0 to ColumnCount - 1. If no row matches, nothing gets
        /// selected.
        /// </summary>
        void restoreSelection()
        {
            foreach (Row r in dataTable.TableModel.Rows)
            {
                DataRow dr = (DataRow)r.Tag;
                if (selectedTerminalID == (int)dr["TerminalID"])
                {
                    dataTable.TableModel.Selections.SelectCells(r.Index, 0, r.Index, dataTable.ColumnCount - 1);
                    break;
                }
            }
        }

        #endregion

        /// <summary>
        /// Goes through showQuestionGag like the other task items, with the refresh-config type set
        /// first.
        /// </summary>
        private void mnuRefreshConfig_Click(object sender, EventArgs e)
        {
            transactionType = transType.RefreshConfig;
            showQuestionGag(sender);
        }

        /// <summary>
        /// The chosen path is stored in the shared fileToUpload field rather than passed along, so
        /// it has to be set before RunTransaction. Cancelling the dialog returns before
        /// transactionType is touched.
        /// </summary>
        private void mnuSendUpdate_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "ElvilixKiosk update file (*.exe;*.7z)|*.exe;*.7z";
                ofd.Multiselect = false;
                if (ofd.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;

                fileToUpload = ofd.FileName;
            }

            // The existence check runs after the dialog has been disposed. A missing file shows an
            // error and returns before any transaction type is set.
            if (!File.Exists(fileToUpload))
            {
                MessageBox.Show(Properties.Resources.FileNotFound, Properties.Resources.ErrorTitle);
                return;
            }

            transactionType = transType.UploadUpdate;

            RunTransaction();
        }

        /// <summary>
        /// Follows the same steps as mnuSendUpdate_Click, but the dialog accepts only .7z archives
        /// and the UploadUpdate2 type is used.
        /// </summary>
        private void mnuSendUpdate2_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "Updater update archive (*.7z)|*.7z";
                ofd.Multiselect = false;
                if (ofd.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;

                fileToUpload = ofd.FileName;
            }

            if (!File.Exists(fileToUpload))
            {
                MessageBox.Show(Properties.Resources.FileNotFound, Properties.Resources.ErrorTitle);
                return;
            }

            transactionType = transType.UploadUpdate2;

            RunTransaction();
        }

        /// <summary>
        /// Double-click opens payments only while viewPaymentsButton is enabled, so it follows the
        /// same permission state as the button.
        /// </summary>
        private void dataTable_CellDoubleClick(object sender, XPTable.Events.CellMouseEventArgs e)
        {
            if (viewPaymentsButton.Enabled)
                viewPaymentsButton_Click(sender, e);
        }

        /// <summary>
        /// Restoring needs a selection but does not go through showQuestionGag.
        /// </summary>
        private void undoDeleteMenuItem_Click(object sender, EventArgs e)
        {
            if (dataTable.SelectedItems.Length == 0)
                return;

            transactionType = transType.RestoreTerminal;
            RunTransaction();
        }

        private void infoMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Restore item is enabled if at least one of the selected terminals is deleted
            var containsRestorable = false;
            // These flags stay false on an empty selection, because they are only assigned inside
            // the loop.
            var allowedToDelete = false;
            var allowedToModify = false;
            var onlyOneSelected = false;
            var allowedToManageKeys = false;
            var allowedToReplaceKeys = false;
            foreach (var row in dataTable.SelectedItems)
            {
                if (((((DataRow)row.Tag)["Flags"] as int? ?? 0) & (int)TerminalFlags.Deleted) != 0)
                {
                    containsRestorable = true;
                }

                // Comes from the user's permissions and does not depend on the row; assigning it
                // inside the loop just ties it to there being a selection.
                allowedToDelete = RemoteServiceProvider.AllowDeleteTerminals;
                allowedToModify = RemoteServiceProvider.AllowModifyTerminal || RemoteServiceProvider.AllowModifyTermText || RemoteServiceProvider.AllowModifyTermLimit;

                // The key items need exactly one selected row. In that case this.selectedDataRow
                // is used instead of the loop row.
                if (dataTable.SelectedItems.Length == 1)
                {
                    // A DBNull Type counts as both non-vending and ESQ, so key replacement stays
                    // available for a terminal with no type. For example, Type with the Vending
                    // bit set makes isNotVending false and hides replacement.
                    bool isNotVending = this.selectedDataRow["Type"] is DBNull || ((int)this.selectedDataRow["Type"] & (int)TerminalType.Vending) == 0;
                    bool isEsq = this.selectedDataRow["Type"] is DBNull || ((int)this.selectedDataRow["Type"] & (int)TerminalType.EsqBitcoinTerminal) != 0;
                    onlyOneSelected = true;
                    allowedToManageKeys = true;
                    allowedToReplaceKeys = isNotVending && isEsq;
                }

                // Stops the scan once all tracked flags are true, because further rows cannot
                // change them.
                if (containsRestorable && allowedToDelete && allowedToModify && onlyOneSelected && allowedToReplaceKeys)
                    break;
            }

            undoDeleteMenuItem.Enabled = containsRestorable;
            deleteMenuItem.Enabled = allowedToDelete;
            editMenuItem.Enabled = allowedToModify;
            // Remote and local key updates both need a single selection plus AllowManageKeys.
            // Replacement also requires the EsqReplacesServiceMenu feature.
            mnuUpdateKeys.Enabled = onlyOneSelected && RemoteServiceProvider.AllowManageKeys;
            mnuLocalUpdateKeys.Enabled = allowedToManageKeys && RemoteServiceProvider.AllowManageKeys;
            mnuReplaceKeys.Enabled = allowedToReplaceKeys && RemoteServiceProvider.FeatureIsAllowed(Feature.EsqReplacesServiceMenu) && RemoteServiceProvider.AllowManageKeys;
        }

        /// <summary>
        /// Most flags start true and are AND-ed for each row, so such an item is shown only if
        /// every selected row qualifies. allowSendProfile starts false and is OR-ed, so one
        /// qualifying row is enough. With an empty selection the AND-ed flags stay true.
        /// </summary>
        private void tasksMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            var allowRestart = true;
            var allowShutdown = true;
            var allowBlock = true;
            var allowUnblock = true;
            var allowGetTermInfo = true;
            var allowSendProfile = false;
            var allowSendProfileAdvert = true;
            var allowSendConfigupdates = true;
            var allowUploadFilters = true;
            var allowRestartSW = true;
            var allowSendConfigupdates2 = true;
            var allowTerminalsWithoutTransactions = true;
            var allowAllBlockPreproc = true;
            var allowAllUnblockPreproc = true;
            var allowManageLogs = true;
            var allowRetryAll = true;
            var allowGenerateCertificates = true;
            var allowResetEkl = true;
            var allowSendDevConfigAdvert = true;
            var allowCheatedPaymentUnblock = true;
            var allowCheatedPaymentUnblockTerms = true;
            foreach (XPTable.Models.Row row in dataTable.SelectedItems)
            {
                var dr = (DataRow)row.Tag;
                // A DBNull Version counts as 0 and fails every minimum below. For rows with
                // versions 10 and 17, software restart (needs 17) is hidden, terminal info (needs
                // 9) is shown, and EKL reset (needs 12) is hidden.
                var ver = dr["Version"] is DBNull ? 0 : (int)dr["Version"];
                var terminalIsNotVending = dr["Type"] is DBNull || ((int)dr["Type"] & (int)TerminalType.Vending) == 0;
                allowRestart &= terminalIsNotVending;
                allowRestartSW &= (ver >= 17) && terminalIsNotVending;
                allowShutdown &= (ver >= 6) && terminalIsNotVending;
                allowBlock &= (ver >= 6) && terminalIsNotVending;
                allowUnblock &= (ver >= 6) && terminalIsNotVending;
                allowGenerateCertificates &= (ver >= 11) && terminalIsNotVending;
                allowResetEkl &= (ver >= 12) && terminalIsNotVending;

                allowGetTermInfo &= (ver >= 9) && terminalIsNotVending;
                allowManageLogs = (ver >= 4) && (dataTable.SelectedItems.Length == 1) && terminalIsNotVending;
                // True only when every selected terminal is vending, which is the opposite of most
                // items here. The file and message commands depend on it.
                allowTerminalsWithoutTransactions &= !terminalIsNotVending;
                allowSendConfigupdates2 &= (ver >= 4) && terminalIsNotVending;
                allowRetryAll &= (ver >= 9) && terminalIsNotVending;

                // A profile can be sent to a row only when ProfileID, ConfigID and MenuID are all
                // non-null.
                var hasConfigLinkageChanged = dr["ProfileID"] is DBNull || dr["ConfigID"] is DBNull || dr["MenuID"] is DBNull;
                allowSendProfile |= (!hasConfigLinkageChanged && terminalIsNotVending);

                allowUploadFilters &= !(dr["AdvertID"] is DBNull) && terminalIsNotVending;
                // Block appears only when no selected row has BlockPreprocessing, and unblock only
                // when all of them do. A mixed selection hides both.
                allowAllBlockPreproc &= (((dr["Flags"] as int? ?? 0) & (int)TerminalFlags.BlockPreprocessing) == 0);
                allowAllUnblockPreproc &= (((dr["Flags"] as int? ?? 0) & (int)TerminalFlags.BlockPreprocessing) != 0);
                // The validated-banknotes pair uses the same rule: block when none have the flag,
                // unblock when all do.
                allowCheatedPaymentUnblock &= ((dr["Flags"] as int? ?? 0) & (int)TerminalFlags.AllowOnlyValidatedBanknotes) == 0;
                allowCheatedPaymentUnblockTerms &= ((dr["Flags"] as int? ?? 0) & (int)TerminalFlags.AllowOnlyValidatedBanknotes) != 0;
                allowSendProfileAdvert = terminalIsNotVending;
                allowSendDevConfigAdvert = terminalIsNotVending;
                allowSendConfigupdates &= terminalIsNotVending;
            };

            // On an empty selection both All calls return true, so both addressable items are
            // hidden. A mixed selection makes both false and shows both.
            var allHaveAddressableProperty = dataTable.SelectedItems.All(x => ((((DataRow)x.Tag)["Flags"] as int? ?? 0) & (int)TerminalFlags.CanSetAddressableProperty) != 0);
            var allHaveNoAddressableProperty = dataTable.SelectedItems.All(x => ((((DataRow)x.Tag)["Flags"] as int? ?? 0) & (int)TerminalFlags.CanSetAddressableProperty) == 0);

            rebootSWMenuItem.Visible = allowRestartSW;
            rebootMenuItem.Visible = allowRestart;
            shutdownMenuItem.Visible = allowShutdown;
            // Fills the placeholder in the item's current text with the terminal caption in the
            // grammatical case chosen by InterfaceSettings. After the first opening no placeholder
            // is left, so later calls keep the text unchanged.
            shutdownMenuItem.Text = string.Format(shutdownMenuItem.Text, (object)InterfaceSettings.GetText(Caption.Terminal, Padej.Vinit));
            blockMenuItem.Visible = allowBlock;
            blockMenuItem.Text = string.Format(blockMenuItem.Text, (object)InterfaceSettings.GetText(Caption.Terminal, Padej.Vinit));
            unblockMenuItem.Visible = allowUnblock;
            unblockMenuItem.Text = string.Format(unblockMenuItem.Text, (object)InterfaceSettings.GetText(Caption.Terminal, Padej.Vinit));
            mnuRefreshConfig.Visible = allowRestart;
            mnuRefreshConfig.Text = string.Format(mnuRefreshConfig.Text, (object)InterfaceSettings.GetText(Caption.Terminal, Padej.Rodit));
            mnuRequestTermInfo.Visible = allowGetTermInfo;
            mnuRequestTermInfo.Text = string.Format(mnuRequestTermInfo.Text, (object)InterfaceSettings.GetText(Caption.Terminal, Padej.Predloj));
            // Screenshot visibility depends only on permissions and the feature, not on the
            // selected rows.
            mnuGetScreenshotMenuItem.Visible = RemoteServiceProvider.AllowPerformTasks &&
                                               RemoteServiceProvider.AllowGetConfigsTermInfoLogs &&
                                               RemoteServiceProvider.FeatureIsAllowed(Feature.GetScreenshotOverNetwork);
            mnuSendProfile.Visible = allowSendProfile;
            // Sending profile and advert together also needs exactly one selected row.
            mnuSendProfileAndAdvert.Visible = allowSendProfile && allowUploadFilters && dataTable.SelectedItems.Length == 1;
            advertMenuItem.Visible = allowUploadFilters;
            whiteListMenuItem.Visible = allowRestart && RemoteServiceProvider.FeatureIsAllowed(Feature.UseTransactionWhitelist);
            downloadConfigMenuItem.Visible = allowRestart;
            uploadConfigMenuItem.Visible = allowRestart;
            mnuSendUpdate.Visible = allowRestart;
            manageLogsMenuItem.Visible = allowManageLogs;
            mnuSendUpdate2.Visible = allowSendConfigupdates2;
            mnuUploadFiles.Visible = allowTerminalsWithoutTransactions;
            mnuRefreshFiles.Visible = allowTerminalsWithoutTransactions;
            mnuDownloadFiles.Visible = allowTerminalsWithoutTransactions;
            mnuSendMessage.Visible = allowTerminalsWithoutTransactions;
            mnuSendUpdate2.Visible = allowSendConfigupdates2;
            retryAllMenuItem.Visible = allowRetryAll;
            toolStripSeparator4.Visible = allowRetryAll;
            blockPreprocMenuItem.Visible = allowAllBlockPreproc;
            unblockPreprocMenuItem.Visible = allowAllUnblockPreproc;
            updateOnToolStripMenuItem.Visible = !allHaveNoAddressableProperty;
            updateOffToolStripMenuItem.Visible = !allHaveAddressableProperty;
            blockCheatedPaymentsMenuItem.Visible = allowCheatedPaymentUnblock && RemoteServiceProvider.FeatureIsAllowed(Feature.AllowOnlyValidatedBanknotes);
            unblockCheatedPaymentsMenuItem.Visible = allowCheatedPaymentUnblockTerms && RemoteServiceProvider.FeatureIsAllowed(Feature.AllowOnlyValidatedBanknotes);
            mnuResetEKLZCounter.Visible = allowResetEkl && RemoteServiceProvider.FeatureIsAllowed(Feature.ResetEkl);
            mnuGenerateKeys.Visible = allowGenerateCertificates && RemoteServiceProvider.FeatureIsAllowed(Feature.GenerateCertificate);
            // The scheduled "later" items combine the row-based flag with two permissions and a
            // feature flag. The separator below is shown if any of the three remains.
            allowSendProfileAdvert = allowSendProfileAdvert && RemoteServiceProvider.AllowPerformTasks && RemoteServiceProvider.AllowSendProfileWhiteListAdvert && RemoteServiceProvider.FeatureIsAllowed(Feature.SendScheduledAdverts);
            allowSendDevConfigAdvert = allowSendDevConfigAdvert && RemoteServiceProvider.AllowPerformTasks && RemoteServiceProvider.AllowSendProfileWhiteListAdvert && RemoteServiceProvider.FeatureIsAllowed(Feature.SendScheduledAdverts);
            allowSendConfigupdates = allowSendConfigupdates && RemoteServiceProvider.AllowPerformTasks && RemoteServiceProvider.AllowSendConfigsUpdates && RemoteServiceProvider.FeatureIsAllowed(Feature.SendScheduledDevConfig);
            sendProfileLater.Visible = allowSendProfileAdvert;
            sendAdvertLater.Visible = allowSendDevConfigAdvert;
            sendUpdateLater.Visible = allowSendConfigupdates;
            laterBottomSeparator.Visible = allowSendProfileAdvert | allowSendDevConfigAdvert | allowSendConfigupdates;

            // Device restart needs AllowPerformTasks plus either AllowRestartBlock, or a single
            // selection with AllowRestartBlockOne. Two selected rows and only AllowRestartBlockOne
            // leave these items disabled.
            var allowRestartDevice = RemoteServiceProvider.AllowPerformTasks && ((RemoteServiceProvider.AllowRestartBlock || (dataTable.SelectedItems.Length == 1 && RemoteServiceProvider.AllowRestartBlockOne)));

            // Visibility above comes from the rows and Enabled here comes from permissions, so an
            // item can be visible but greyed out.
            rebootMenuItem.Enabled = allowRestartDevice;
            rebootSWMenuItem.Enabled = allowRestartDevice;
            shutdownMenuItem.Enabled = allowRestartDevice;
            blockMenuItem.Enabled = allowRestartDevice;
            unblockMenuItem.Enabled = allowRestartDevice;

            mnuUploadFiles.Enabled = RemoteServiceProvider.AllowPerformTasks && RemoteServiceProvider.AllowPerformCommands && RemoteServiceProvider.FeatureIsAllowed(Feature.SendUploadCommands);
            mnuRefreshFiles.Enabled = RemoteServiceProvider.AllowPerformTasks && RemoteServiceProvider.AllowPerformCommands && RemoteServiceProvider.FeatureIsAllowed(Feature.SendUploadCommands);
            mnuDownloadFiles.Enabled = RemoteServiceProvider.AllowPerformTasks && RemoteServiceProvider.AllowPerformCommands && RemoteServiceProvider.FeatureIsAllowed(Feature.SendUploadCommands);
            mnuSendMessage.Enabled = RemoteServiceProvider.AllowPerformTasks && RemoteServiceProvider.AllowPerformCommands && RemoteServiceProvider.FeatureIsAllowed(Feature.SendUploadCommands);
            cancelTasksMenuItem.Enabled = RemoteServiceProvider.AllowPerformTasks && RemoteServiceProvider.AllowPerformCommands;
            blockPreprocMenuItem.Enabled = RemoteServiceProvider.AllowPerformTasks && RemoteServiceProvider.AllowBlockPreproc && RemoteServiceProvider.FeatureIsAllowed(Feature.BlockPreprocessing);
            unblockPreprocMenuItem.Enabled = RemoteServiceProvider.AllowPerformTasks && RemoteServiceProvider.AllowBlockPreproc && RemoteServiceProvider.FeatureIsAllowed(Feature.BlockPreprocessing);
            advertMenuItem.Enabled = RemoteServiceProvider.AllowPerformTasks && RemoteServiceProvider.AllowSendProfileWhiteListAdvert;
            mnuSendProfile.Enabled = RemoteServiceProvider.AllowPerformTasks && RemoteServiceProvider.AllowSendProfileWhiteListAdvert;
            mnuSendProfileAndAdvert.Enabled = RemoteServiceProvider.AllowPerformTasks && RemoteServiceProvider.AllowSendProfileWhiteListAdvert;
            whiteListMenuItem.Enabled = RemoteServiceProvider.AllowPerformTasks && RemoteServiceProvider.AllowSendProfileWhiteListAdvert;
            uploadConfigMenuItem.Enabled = RemoteServiceProvider.AllowPerformTasks && RemoteServiceProvider.AllowSendConfigsUpdates;
            mnuSendUpdate.Enabled = RemoteServiceProvider.AllowPerformTasks && RemoteServiceProvider.AllowSendConfigsUpdates;
            mnuSendUpdate2.Enabled = RemoteServiceProvider.AllowPerformTasks && RemoteServiceProvider.AllowSendConfigsUpdates;
            mnuRefreshConfig.Enabled = RemoteServiceProvider.AllowPerformTasks && RemoteServiceProvider.AllowGetConfigsTermInfoLogs;
            downloadConfigMenuItem.Enabled = RemoteServiceProvider.AllowPerformTasks && RemoteServiceProvider.AllowGetConfigsTermInfoLogs;
            mnuRequestTermInfo.Enabled = RemoteServiceProvider.AllowPerformTasks && RemoteServiceProvider.AllowGetConfigsTermInfoLogs;
            manageCommandsMenuItem.Enabled = RemoteServiceProvider.AllowPerformTasks && RemoteServiceProvider.AllowGetConfigsTermInfoLogs;
            manageLogsMenuItem.Enabled = RemoteServiceProvider.AllowPerformTasks && RemoteServiceProvider.AllowGetConfigsTermInfoLogs;
            retryAllMenuItem.Enabled = RemoteServiceProvider.AllowPerformTasks && RemoteServiceProvider.AllowRetryAllPayments;
            mnuResetCaptureCardCounter.Enabled = RemoteServiceProvider.AllowPerformTasks && RemoteServiceProvider.AllowPerformCommands;
            mnuResetEKLZCounter.Enabled = RemoteServiceProvider.AllowPerformTasks && RemoteServiceProvider.AllowPerformCommands;
            mnuGenerateKeys.Enabled = RemoteServiceProvider.AllowPerformTasks && RemoteServiceProvider.AllowPerformCommands;
            mnuEnableValidatorHighSecurity.Enabled = RemoteServiceProvider.AllowPerformTasks && RemoteServiceProvider.AllowPerformCommands;
            mnuDisableValidatorHighSecurity.Enabled = RemoteServiceProvider.AllowPerformTasks && RemoteServiceProvider.AllowPerformCommands;
            mnuResetCheatedCounter.Enabled = RemoteServiceProvider.AllowPerformTasks && RemoteServiceProvider.AllowPerformCommands;
            // Validator file items are shown only to the admin group, and only if it may also get
            // configs and logs.
            mnuRequestValidatorFile.Visible = RemoteServiceProvider.AllowGetConfigsTermInfoLogs && RemoteServiceProvider.IsAdminGroup;
            mnuDownloadValidator.Visible = RemoteServiceProvider.AllowGetConfigsTermInfoLogs && RemoteServiceProvider.IsAdminGroup;
            mnuRequestPrioritiesrFile.Visible = RemoteServiceProvider.FeatureIsAllowed(Feature.ManageCardsPriorities) && RemoteServiceProvider.IsAdminGroup;
        }

        /// <summary>
        /// Hides the info header if it exists and applies the header context-menu permission.
        /// </summary>
        private void TerminalsMonitoringTab_Load(object sender, EventArgs e)
        {
            infoHeaderGroup?.Hide();

            SetEnableHeaderContextMenu(RemoteServiceProvider.AllowHeaderContextMenu);

            // The command button's visibility is changed only for users other than "admin"; for
            // that user it keeps its current state.
            if (RemoteServiceProvider.User != "admin")
                SetVisibilityCommandButton(!RemoteServiceProvider.AllowHideCommandButton);
        }

        /// <summary>
        /// Passes 0 where manageLogsMenuItem_Click passes a TerminalID.
        /// </summary>
        private void serverLogsButton_Click(object sender, EventArgs e)
        {
            Program.MainForm.SwitchToLogsView(0, true);
        }

        #region Filtering

        /// <summary>
        /// Moves focus to the search box, then makes the same CompleteTransaction(true) call as the
        /// search button and the Enter key.
        /// </summary>
        private void viewProblemTerminalsCheck_Click(object sender, EventArgs e)
        {
            terminalSearchTextBox.Focus();

            CompleteTransaction(true);
        }

        #endregion

        #region Popup menu functions

        /// <summary>
        /// Collects the IDs and names of the selected terminals and opens the commands view for
        /// them. Names go in as strings, so a DBNull name is null and string.Join writes it as
        /// empty.
        /// </summary>
        private void manageCommandsMenuItem_Click(object sender, EventArgs e)
        {
            var ids = new List<int>();
            var names = new List<string>();
            foreach (Row row in dataTable.SelectedItems)
            {
                ids.Add((int)((DataRow)row.Tag)["TerminalID"]);
                names.Add(((DataRow)row.Tag)["Name"] as string);
            }
            var idsArray = ids.ToArray();

            if (idsArray.Length > 0)
            {
                // The range runs from midnight seven days before today to midnight tomorrow. For a
                // date D that is D-7 through D+1, so today is fully covered.
                Program.MainForm.SwitchToCommandsView(idsArray, string.Join(", ", names.ToArray()), DateTime.Now.Date - new TimeSpan(7, 0, 0, 0), DateTime.Now.Date + new TimeSpan(1, 0, 0, 0));
            }
        }

        private void manageLogsMenuItem_Click(object sender, EventArgs e)
        {
            // Single terminal only
            if (dataTable.SelectedItems.Length == 0)
                return;
            // Only checks that something is selected, then uses selectedDataRow rather than the
            // grid's selection array.
            var dr = selectedDataRow;
            Program.MainForm.SwitchToLogsView((int)dr["TerminalID"], true);
        }

        #endregion

        #region Simple search

        private void terminalSearchGoButton_Click(object sender, EventArgs e)
        {
            CompleteTransaction(true);
        }

        /// <summary>
        /// Builds one line per selected row of semicolon-separated fields. Each field, the last
        /// included, ends with ";" and each line ends with CRLF. Fixed cell indexes (1, 8, 9, 10,
        /// 19, 24, 25) are mixed with DataRow columns, and DBNull columns become empty fields.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string copyString = string.Empty;
                //copy all terminal's info
                foreach (Row row in this.dataTable.SelectedItems)
                {
                    var terminalRow = (DataRow)row.Tag;
                    copyString += row.Cells[1].Text + ";";          //status
                    copyString += (terminalRow["TerminalID"] is DBNull ? "" : terminalRow["TerminalID"].ToString()) + ";"; //ID
                    copyString += (terminalRow["Name"] is DBNull ? "" : terminalRow["Name"].ToString()) + ";";             //Name
                    copyString += (terminalRow["Address"] is DBNull ? "" : terminalRow["Address"].ToString()) + ";";       //Address
                    copyString += (terminalRow["Memo"] is DBNull ? "" : terminalRow["Memo"].ToString()) + ";";             //Memo
                    copyString += row.Cells[8].Text + ";";          // Balance
                    copyString += row.Cells[9].Text + ";";          // Circulation
                    copyString += row.Cells[10].Text + ";";         // SimMobDetalization
                    copyString += (terminalRow["TerminalNotes"] is DBNull ? "" : terminalRow["TerminalNotes"].ToString()) + ";"; //Notes
                    copyString += (terminalRow["TerminalAmount"] is DBNull ? "" : terminalRow["TerminalAmount"].ToString()) + ";"; //TerminalAmount
                    copyString += (terminalRow["SimBalance"] is DBNull ? "" : terminalRow["SimBalance"].ToString()) + ";";  //SimCardBalance
                    copyString += row.Cells[19].Text + ";";         //Provider code   
                    copyString += row.Cells[24].Text + ";";         //Provider2Reg
                    copyString += row.Cells[25].Text + ";";         //Provider2Species
                    // Extra-info columns are included only while visible, so the number of fields
                    // per line follows the current column layout.
                    foreach (int columnIndex in this.extraInfoColumns)
                    {
                        if (this.dataTable.ColumnModel.Columns[columnIndex].Visible)
                            copyString += row.Cells[columnIndex].Text + ";";
                    }
                    copyString += "\r\n";
                }
                // With no selected rows the string is empty; Clipboard.SetText rejects an empty
                // string, and the catch below absorbs that along with any other failure, leaving
                // the clipboard untouched.
                Clipboard.SetText(copyString);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the text of the last focused cell, skipping empty text. Before any cell has had
        /// focus, lastFocusCell is unset and the resulting exception is caught.
        /// </summary>
        private void cellCopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                //copy last focused cell's info
                if (this.lastFocusCell.Text != "")
                {
                    Clipboard.SetText(this.lastFocusCell.Text);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the column of the last focused cell from every selected row, one value per line.
        /// A row with fewer cells throws, and the catch drops the whole copy.
        /// </summary>
        private void columnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string copyString = string.Empty;
                //copy all selected terminal's focused column
                int columnIndex = this.lastFocusCell.Index;
                foreach (Row row in this.dataTable.SelectedItems)
                {
                    copyString += row.Cells[columnIndex].Text + "\r\n";
                }
                Clipboard.SetText(copyString);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Keeps the focused cell and its row for the cell and column copy handlers.
        /// </summary>
        private void dataTable_CellGotFocus(object sender, XPTable.Events.CellFocusEventArgs e)
        {
            //remember last focused cell
            this.lastFocusCell = e.Cell;
            this.lastFocusRow = e.Cell.Row;
        }

        #endregion

        /// <summary>
        /// Enter in the search box runs the same search as the go button.
        /// </summary>
        private void terminalSearchTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                this.CompleteTransaction(true);
        }

        /// <summary>
        /// Sets the profile send type and hands the sender to showQuestionGag; there is no
        /// selection check here.
        /// </summary>
        private void mnuSendProfile_Click(object sender, EventArgs e)
        {
            transactionType = transType.SendProfile;
            showQuestionGag(sender);
        }

        /// <summary>
        /// The menu item for this path is shown only when exactly one row is selected.
        /// </summary>
        private void mnuSendProfileAndAdvert_Click(object sender, EventArgs e)
        {
            transactionType = transType.SendProfileAndAdvert;
            showQuestionGag(sender);
        }

        /// <summary>
        /// Shutdown sets no transaction type here; it only shows the shared confirmation control
        /// with its own texts, Tag 19 and Reset argument 5.
        /// </summary>
        private void shutdownMenuItem_Click(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Add(terminalDeletionControl);
            terminalDeletionControl.BringToFront();
            terminalDeletionControl.Tag = 19;
            terminalDeletionControl.Reset(
                Properties.Resources.TerminalsMonitoringTab_TerminalShutdownTitle.Replace(@"\r\n", "\r\n"),
                Properties.Resources.TerminalsMonitoringTab_TerminalShutdownMessage.Replace(@"\r\n", "\r\n"), 5);
        }

        /// <summary>
        /// Block and unblock both go through showQuestionGag after setting their transaction type.
        /// </summary>
        private void blockMenuItem_Click(object sender, EventArgs e)
        {
            transactionType = transType.Block;
            showQuestionGag(sender);
        }

        private void unblockMenuItem_Click(object sender, EventArgs e)
        {
            transactionType = transType.Unblock;
            showQuestionGag(sender);
        }

        /// <summary>
        /// Needs exactly one selected row. It fills keyUpdateControl from selectedDataRow and then
        /// shows it over the grid.
        /// </summary>
        private void mnuUpdateKeys_Click(object sender, EventArgs e)
        {
            // Single terminal only
            if (dataTable.SelectedItems.Length != 1)
                return;
            var dr = selectedDataRow;

            // The cast throws on a DBNull name, while Address uses "as string" and becomes null.
            keyUpdateControl.TerminalName = (string)dr["Name"];
            keyUpdateControl.TerminalAddress = dr["Address"] as string;
            keyUpdateControl.TerminalID = (int)dr["TerminalID"];
            // A DBNull ConfigID is passed as -1.
            keyUpdateControl.ConfigID = dr["ConfigID"] is DBNull ? -1 : (int)dr["ConfigID"];
            keyUpdateControl.SendProfileAdv = true; // Recommend sending profile (autotrue for single terminals)
            // Any failure in the subdealer lookup, including a DBNull SubdealerID or a missing
            // entry, leaves the name empty.
            try { keyUpdateControl.SubdealerName = (Program.MainForm.GetSubdealer((int)dr["SubdealerID"])).row["Name"] as string; }
            catch { keyUpdateControl.SubdealerName = ""; }

            keyUpdateControl.UpdateTable();

            bottomMostPanel.Controls.Add(keyUpdateControl);
            keyUpdateControl.BringToFront();
        }

        /// <summary>
        /// Works like mnuUpdateKeys_Click but fills localKeyUpdateControl, which is given no
        /// ConfigID.
        /// </summary>
        private void mnuLocalUpdateKeys_Click(object sender, EventArgs e)
        {
            // Single terminal only
            if (dataTable.SelectedItems.Length != 1)
                return;
            var dr = selectedDataRow;

            localKeyUpdateControl.TerminalName = (string)dr["Name"];
            localKeyUpdateControl.TerminalAddress = dr["Address"] as string;
            localKeyUpdateControl.TerminalID = (int)dr["TerminalID"];
            localKeyUpdateControl.SendProfileAdv = true; // Recommend sending profile (autotrue for single terminals)
            try { localKeyUpdateControl.SubdealerName = (Program.MainForm.GetSubdealer((int)dr["SubdealerID"])).row["Name"] as string; }
            catch { localKeyUpdateControl.SubdealerName = ""; }

            localKeyUpdateControl.UpdateTable();

            bottomMostPanel.Controls.Add(localKeyUpdateControl);
            localKeyUpdateControl.BringToFront();
        }
        #region Dev upload functions

        /// <summary>
        /// Several files can be picked. Their paths go into the shared fileList field, which must
        /// be set before RunTransaction.
        /// </summary>
        private void mnuUploadFiles_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = Properties.Resources.TerminalsMonitoringTab_DlgFilterAllFiles;
                ofd.Title = Properties.Resources.TerminalsMonitoringTab_mnuUploadFilesDlgTitle;
                ofd.Multiselect = true;
                if (ofd.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;

                fileList = ofd.FileNames;
            }
            // The first missing file shows a message naming it and cancels the whole upload, even
            // if the other files exist.
            foreach (string fn in fileList)
            {
                if (!File.Exists(fn))
                {
                    MessageBox.Show(
                        string.Format(Properties.Resources.TerminalsMonitoringTab_mnuUploadFileNotFound, fn),
                        Properties.Resources.ErrorTitle);
                    return;
                }
            }
            transactionType = transType.UploadFiles;
            RunTransaction();
        }

        #endregion
    }
}
