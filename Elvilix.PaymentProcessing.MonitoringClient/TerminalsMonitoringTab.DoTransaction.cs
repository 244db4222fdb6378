/*
 * Runs the terminal monitoring tab's remote actions and rebuilds its terminal table. Button and
 * overlay handlers set transactionType and call RunTransaction, or just remove their overlay from
 * bottomMostPanel and refresh the table. DoTransaction branches on transactionType and turns the
 * rows selected in dataTable into terminal ID lists. It then queues terminal commands, changes
 * terminal flags, or moves files through RemoteServiceProvider and its Bridge. Except for
 * DownloadConfig, it then reloads the monitoring data set into tableCache and attaches each
 * terminal's error and command rows to it as nested tables.
 */
using System.ServiceModel;
using CarlosAg.ExcelXmlWriter;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Elvilix.ToolsAndExtensions;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;
using ComponentFactory.Krypton.Toolkit;
using Elvilix.PaymentProcessing.Features;
using XPTable.Editors;
using XPTable.Events;
using XPTable.Models;
using Binding = System.Windows.Forms.Binding;
using Button = System.Windows.Forms.Button;
using Control = System.Windows.Forms.Control;
using DrawItemEventArgs = System.Windows.Forms.DrawItemEventArgs;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public partial class TerminalsMonitoringTab : AsyncTransactionControl
    {
        /// <summary>
        /// Closes the terminal info overlay by removing it from bottomMostPanel; no data is
        /// reloaded.
        /// </summary>
        private void terminalInfoGag_OK(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(terminalInfoGag);
        }

        /// <summary>
        /// Cancel only removes the key update overlay; the table is not refreshed because nothing
        /// was changed.
        /// </summary>
        void keyUpdateControl_Cancel(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(keyUpdateControl);
        }

        /// <summary>
        /// OK removes the overlay and then calls UpdateTable, so the grid shows any change the key
        /// update made.
        /// </summary>
        void keyUpdateControl_OK(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(keyUpdateControl);
            UpdateTable();
        }

        void keyReplaceControl_Cancel(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(keyReplaceControl);
        }

        /// <summary>
        /// Same pattern as keyUpdateControl_OK: remove the overlay first, then reload the table.
        /// </summary>
        void keyReplaceControl_OK(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(keyReplaceControl);
            UpdateTable();
        }

        /// <summary>
        /// Cancel for the local key overlay removes it without refreshing the table.
        /// </summary>
        private void localKeyUpdateControl_Cancel(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(localKeyUpdateControl);
        }

        /// <summary>
        /// Removes the overlay, refreshes the table, then tries to open the terminal's key folder.
        /// </summary>
        private void localKeyUpdateControl_OK(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(localKeyUpdateControl);
            UpdateTable();

            try
            {
                // Opens LocalUserPath\Keys\<TerminalID> with the shell. Any failure, such as a
                // missing folder, is swallowed by the empty catch, so the dialog still closes
                // normally.
                System.Diagnostics.Process.Start(Path.Combine(Program.LocalUserPath, "Keys\\" + localKeyUpdateControl.TerminalID));
            }
            catch { }
        }

        /// <summary>
        /// Confirmation path for a server reboot. The overlay is removed first, and transactionType
        /// is set before RunTransaction so the RebootServer case in DoTransaction is the one taken.
        /// </summary>
        private void rebootServer_Yes(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(proceedRebootServerGag);
            transactionType = transType.RebootServer;
            RunTransaction();
        }

        /// <summary>
        /// Declining the reboot only closes the confirmation overlay.
        /// </summary>
        private void rebootServer_No(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(proceedRebootServerGag);
        }

        /// <summary>
        /// Closes the missing file notice and reloads the table.
        /// </summary>
        private void fileNotExistsGag_OK(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(fileNotExistsGag);
            UpdateTable();
        }

        /// <summary>
        /// Sets button visibility and enabled state from feature flags and user rights, then starts
        /// a TableUpdate transaction. Because this runs on every refresh, permission changes show
        /// up the next time the table reloads.
        /// </summary>
        public void UpdateTable()
        {
            // Hidden by default; the button appears only when the phone_management feature is
            // allowed and the user may modify the white list.
            phoneWhiteListButton.Visible = false;
            if (RemoteServiceProvider.FeatureIsAllowed(Feature.phone_management))
            {
                phoneWhiteListButton.Visible = RemoteServiceProvider.CanModifyPhoneWhiteList;
            }

            // Both buttons need the feature flag and the matching user right; if either is false
            // the button stays disabled.
            viewFiscalReportsButton.Enabled = (RemoteServiceProvider.FeatureIsAllowed(Feature.view_terminal_reports) && RemoteServiceProvider.AllowViewFiscalReports);
            viewDeviceErrorsButton.Enabled = RemoteServiceProvider.FeatureIsAllowed(Feature.view_terminal_errors) && RemoteServiceProvider.CanViewDeviceErrors;
            
            serverFilesButton.Visible = RemoteServiceProvider.FeatureIsAllowed(Feature.view_terminal_software_version);
            
            terminalsWorkTimeButton.Visible = RemoteServiceProvider.FeatureIsAllowed(Feature.view_terminals_payments);

            // DoTransaction reads transactionType, so it has to be set before RunTransaction.
            transactionType = transType.TableUpdate;
            RunTransaction();
        }

        /// <summary>
        /// A value of -1 means no explicit subdealer. DoTransaction then asks for
        /// -RemoteServiceProvider.SubdealerId; for example, SubdealerId 42 is sent as -42.
        /// </summary>
        public void SetSubdealerID(int subdealerId)
        {
            this.subdealerId = subdealerId;
        }

        /// <summary>
        /// Wrapper for RemoteServiceProvider.AddCommand that refuses an empty terminal list. The
        /// exception text says this would be an attempt to send the command to all terminals.
        /// Callers that build lists by filtering therefore throw when nothing qualifies.
        /// </summary>
        private static void addCommand(Client client, int[] terminals, CommandId type, string data)
        {
            // Guard for zero-length arrays; a null array would fail here with
            // NullReferenceException instead.
            if(terminals.Length == 0){
                throw new Exception("Попытка отправить команду на все терминалы");
            }
            RemoteServiceProvider.AddCommand(client, terminals, type, data);
        }

        /// <summary>
        /// Carries out the pending action for the selected rows and then reloads the table. Some
        /// cases change transactionType to TableUpdate. The check after the switch reads the value
        /// as it stands at that point.
        /// </summary>
        protected override void DoTransaction()
        {
            // With transType.None, no action runs and only the table reload below happens.
            if (transactionType != transType.None)
            {
                var terminalsToSend = new List<int>();
                var selectedTerminalsToSend = new List<int>();
                // Builds two lists from the selection. terminals holds only real terminals,
                // meaning the Virtual bit is clear or the type is DBNull. selectedTerminals holds
                // every selected ID. Example: selecting IDs 5 (real) and 7 (virtual) gives
                // terminals {5} and selectedTerminals {5, 7}.
                foreach (Row row in dataTable.SelectedItems)
                {
                    if (((DataRow)row.Tag)["type"] is DBNull || ((int)((DataRow)row.Tag)["type"] & (int)TerminalTypes.Virtual) == 0)
                    {
                        terminalsToSend.Add((int)((DataRow)row.Tag)["TerminalID"]);
                    }
                    selectedTerminalsToSend.Add((int)((DataRow)row.Tag)["TerminalID"]);
                }
                // Which list a case uses decides whether virtual terminals receive the command.
                var terminals = terminalsToSend.ToArray();
                var selectedTerminals = selectedTerminalsToSend.ToArray();

                // Each case picks its own target list. Most device commands use terminals, while
                // ResignFiles, GenerateAndSendKeys and CommandsCancel use selectedTerminals.
                // Several cases rebuild their list with extra filters.
                switch (transactionType)
                {
                    case transType.Reboot:
                        addCommand(RemoteServiceProvider.ClientId, terminals, CommandId.RebootTerminal, "");
                        break;
                    case transType.RebootSW:
                        addCommand(RemoteServiceProvider.ClientId, terminals, CommandId.RebootTerminalSW, "");
                        break;
                    // An empty array goes to addCommand here, and the addCommand guard throws on
                    // an empty array.
                    case transType.RebootServer:
                        try
                        {
                            addCommand(RemoteServiceProvider.ClientId, new int[0], CommandId.RebootServer, "");
                        }
                        catch
                        {
                            // Switches to TableUpdate before rethrowing, so anything that reads
                            // transactionType afterwards sees a table refresh rather than a
                            // repeated reboot.
                            transactionType = transType.TableUpdate;
                            throw;
                        }
                        break;
                    case transType.ShutDown:
                        addCommand(RemoteServiceProvider.ClientId, terminals, CommandId.ShutDown, "");
                        break;
                    case transType.RequestTermInfo:
                        addCommand(RemoteServiceProvider.ClientId, terminals, CommandId.GetTermInfo, "");
                        break;
                    case transType.RequestScreenshot:
                        addCommand(RemoteServiceProvider.ClientId, terminals, 
                            CommandId.DebugAction, "get_screenshot");
                        break;
                    // Block and Unblock rebuild the list from every selected row, so virtual
                    // terminals are included too.
                    case transType.Block:
                        var block_list = new List<int>();
                        foreach ( Row row in dataTable.SelectedItems )
                        {
                            var data_row = (DataRow) row.Tag;
                            block_list.Add((int) data_row["TerminalID"]);
                        }
                        addCommand(RemoteServiceProvider.ClientId, block_list.ToArray(), CommandId.SetBlock, "");
                        break;
                    case transType.Unblock:
                        {
                            var unblock_list = new List<int>();
                            foreach (Row row in dataTable.SelectedItems)
                            {
                                var data_row = (DataRow)row.Tag;
                                unblock_list.Add((int)data_row["TerminalID"]);
                            }
                            addCommand(RemoteServiceProvider.ClientId, unblock_list.ToArray(), CommandId.SetUnblock, "");
                            break;
                        }
                    // Uses the unfiltered selection, so virtual terminals are included.
                    case transType.ResignFiles:
                        addCommand(RemoteServiceProvider.ClientId, selectedTerminals, CommandId.ResignFiles, "");
                        break;
                    case transType.GenerateAndSendKeys:
                        addCommand(RemoteServiceProvider.ClientId, selectedTerminals, CommandId.GenerateAndSendKeys, "");
                        break;
                    // Uses two separate bridge calls, DeleteCommands and then CancelTransfer, for
                    // all selected IDs. The addCommand empty-list guard does not apply here.
                    case transType.CommandsCancel:
                        RemoteServiceProvider.Bridge.DeleteCommands(RemoteServiceProvider.ClientId, selectedTerminals);
                        RemoteServiceProvider.Bridge.CancelTransfer(RemoteServiceProvider.ClientId, selectedTerminals);
                        break;
                    case transType.RefreshConfig:
                        addCommand(RemoteServiceProvider.ClientId, terminals, CommandId.GetTermConfig, "");
                        break;
                    case transType.RequestValidatorFile:
                        addCommand(RemoteServiceProvider.ClientId, terminals, CommandId.RequestTerminalFile, "validator");
                        break;
                    // Sends the profile bundle to terminals that are not update-forbidden, are
                    // real, and have a ProfileID, ConfigID and MenuID. Rows with the
                    // CheckUpdateForbidden flag are logged and skipped entirely.
                    case transType.SendProfile:
                        {
                            var _ = new List<int>();
                            var terminalVersion = Int32.MaxValue;

                            foreach (Row row in dataTable.SelectedItems)
                            {
                                var data_row = (DataRow)row.Tag;

                                // A DBNull Flags value is read as 0, which means no flags set.
                                if (((data_row["Flags"] as int? ?? 0) & (int)TerminalFlags.CheckUpdateForbidden) != 0)
                                {
                                    RemoteServiceProvider.Bridge.Log("Terminal " + data_row["TerminalId"] + " update forbidden");
                                    continue;
                                }
                                var terminalIsReal = data_row["Type"] is DBNull || ((int)data_row["Type"] & (int)TerminalTypes.Virtual) == 0;
                                if (data_row["ProfileID"] != DBNull.Value && data_row["ConfigID"] != DBNull.Value && data_row["MenuID"] != DBNull.Value && terminalIsReal)
                                {
                                    _.Add((int)data_row["TerminalID"]);
                                }
                                // The minimum version counts every row that is not
                                // update-forbidden, including virtual rows and rows without a
                                // profile that are not sent anything. A DBNull version counts as
                                // 0. Example: versions 12 and 8 give 8, which is below 10, so
                                // SendValidator is chosen below.
                                terminalVersion = Math.Min(terminalVersion, data_row["Version"] is DBNull ? 0 : (int)data_row["Version"]);
                            }
                            // With more than 10 eligible terminals and apply_later_feature
                            // allowed, the whole set goes to ApplyLaterSendProfile in a single
                            // call. Otherwise the five commands are queued right away.
                            if (_.Count > 10 && RemoteServiceProvider.FeatureIsAllowed(Feature.apply_later_feature)) RemoteServiceProvider.Bridge.ApplyLaterSendProfile(RemoteServiceProvider.ClientId, _.ToArray());
                            else
                            {
                                // If no terminal qualified, this first addCommand throws on the
                                // empty array, so none of the five commands is queued.
                                addCommand(RemoteServiceProvider.ClientId, _.ToArray(), CommandId.SendProfile, "");
                                addCommand(RemoteServiceProvider.ClientId, _.ToArray(), CommandId.SendConfig, "");
                                addCommand(RemoteServiceProvider.ClientId, _.ToArray(), CommandId.SendAdsWow, "");
                                addCommand(RemoteServiceProvider.ClientId, _.ToArray(), CommandId.SendTicketTemplate, "");
                                // Terminals reporting a version below 10 get SendValidator; all
                                // others get SendEzyconf. One choice covers the whole batch
                                // because it uses the minimum version.
                                addCommand(RemoteServiceProvider.ClientId, _.ToArray(), terminalVersion < 10 ? CommandId.SendValidator : CommandId.SendEzyconf, "");
                            }
                            break;
                        }
                    // Sends ads only to terminals that are not update-forbidden and have an
                    // AdvertID. The virtual type is not checked here.
                    case transType.SendAdvert:
                        {
                            var _ = new List<int>();
                            foreach (Row row in dataTable.SelectedItems)
                            {
                                var data_row = (DataRow)row.Tag;

                                if (((data_row["Flags"] as int? ?? 0) & (int)TerminalFlags.CheckUpdateForbidden) != 0)
                                {
                                    RemoteServiceProvider.Bridge.Log("Terminal " + data_row["TerminalId"] + " update forbidden");
                                    continue;
                                }
                                if (data_row["AdvertID"] != DBNull.Value)
                                {
                                    _.Add((int)data_row["TerminalID"]);
                                }
                            }
                            // Throws through the addCommand guard when no selected terminal has an
                            // AdvertID.
                            addCommand(RemoteServiceProvider.ClientId, _.ToArray(), CommandId.SendAdsWow, "");
                            break;
                        }
                    // Works on the single row in selectedDataRow rather than the multi-selection.
                    // It queues the same set as SendProfile, with SendAdsWow last. There is no
                    // apply-later branch.
                    case transType.SendProfileAndAdvert:
                        {
                            var _ = new List<int>();
                            var terminalVersion = Int32.MaxValue;

                            // If this row is virtual or lacks a profile, config or menu ID, the
                            // list stays empty and the first addCommand throws.
                            var data_row = selectedDataRow;
                            if (((data_row["Flags"] as int? ?? 0) & (int)TerminalFlags.CheckUpdateForbidden) != 0)
                            {
                                RemoteServiceProvider.Bridge.Log("Terminal " + data_row["TerminalId"] + " update forbidden");
                            }
                            else
                            {
                                var terminalIsReal = data_row["Type"] is DBNull || ((int) data_row["Type"] & (int) TerminalTypes.Virtual) == 0;
                                if (data_row["ProfileID"] != DBNull.Value && data_row["ConfigID"] != DBNull.Value && data_row["MenuID"] != DBNull.Value && terminalIsReal)
                                {
                                    _.Add((int)data_row["TerminalID"]);
                                }
                                // With only one row, the minimum is that row's version, or 0 when
                                // the version is DBNull.
                                terminalVersion = Math.Min(terminalVersion, data_row["Version"] is DBNull ? 0 : (int) data_row["Version"]);
                                addCommand(RemoteServiceProvider.ClientId, _.ToArray(), CommandId.SendProfile, "");
                                addCommand(RemoteServiceProvider.ClientId, _.ToArray(), CommandId.SendConfig, "");
                                addCommand(RemoteServiceProvider.ClientId, _.ToArray(), CommandId.SendTicketTemplate, "");
                                addCommand(RemoteServiceProvider.ClientId, _.ToArray(), terminalVersion < 10 ? CommandId.SendValidator : CommandId.SendEzyconf, "");
                                addCommand(RemoteServiceProvider.ClientId, _.ToArray(), CommandId.SendAdsWow, "");
                            }
                            break;
                        }
                    // Queues SendTicketTemplate for every selected row, virtual ones included,
                    // with no update-forbidden check.
                    case transType.WhiteList:
                        {
                            var _ = new List<int>();

                            foreach (Row row in dataTable.SelectedItems)
                            {
                                var data_row = (DataRow)row.Tag;
                                _.Add((int)data_row["TerminalID"]);
                            }
                            addCommand(RemoteServiceProvider.ClientId, _.ToArray(), CommandId.SendTicketTemplate, "");
                            break;
                        }
                    case transType.UploadUpdateLater: //очень похоже на UploadUpdate кроме маленьких деталей - не используется для UploadUpdate2
                    case transType.UploadUpdate:
                    case transType.UploadUpdate2:
                        uploadUpdate(transactionType);
                        break;
                    case transType.UploadFiles:
                        uploadFiles();
                        break;
                    case transType.RefreshFiles:
                        refreshFiles();
                        break;
                    case transType.DownloadFiles:
                        downloadFiles();
                        break;
                    case transType.SendMessage:
                        sendMessage();
                        break;
                    // Targets only selected rows that already carry the Deleted flag. The flag
                    // call passes 0 as the value and ~Deleted as the last argument.
                    case transType.RestoreTerminal:
                    {
                        var _ = new List<int>();
                        foreach (Row row in dataTable.SelectedItems)
                        {
                            var data_row = (DataRow) row.Tag;
                            var id = (int) data_row["TerminalID"];
                            if (((data_row["Flags"] as int? ?? 0) & (int) TerminalFlags.Deleted) != 0)
                            {
                                _.Add(id);
                            }
                        }
                        if (_.Count != 0)
                        {
                            RemoteServiceProvider.Bridge.SetTerminalFlags(RemoteServiceProvider.ClientId, _.ToArray(),
                                0,
                                ~(int) TerminalFlags.Deleted);
                            // Switches to a plain refresh only when a flag call was made; with no
                            // deleted rows selected, transactionType stays RestoreTerminal.
                            transactionType = transType.TableUpdate;
                        }
                        break;
                    }
                    // Two-stage delete. Rows already flagged Deleted are removed with
                    // DeleteTerminal one ID at a time, and the remaining rows are flagged Deleted
                    // in one batch call. Selecting the same terminal twice in a row of actions
                    // therefore first flags it and then deletes it.
                    case transType.DeleteTerminal:
                    {
                        var _ = new List<int>();
                        foreach (Row row in dataTable.SelectedItems)
                        {
                            var data_row = (DataRow) row.Tag;
                            var id = (int) data_row["TerminalID"];
                            if (((data_row["Flags"] as int? ?? 0) & (int) TerminalFlags.Deleted) != 0)
                            {
                                RemoteServiceProvider.Bridge.DeleteTerminal(RemoteServiceProvider.ClientId, id);
                            }
                            else
                            {
                                _.Add(id);
                            }
                        }
                        if (_.Count != 0)
                        {
                            // Sets Deleted as the value, with ~Deleted as the last argument, as in
                            // the Restore case but with a nonzero value.
                            RemoteServiceProvider.Bridge.SetTerminalFlags(RemoteServiceProvider.ClientId, _.ToArray(),
                                (int) TerminalFlags.Deleted,
                                ~(int) TerminalFlags.Deleted);
                            transactionType = transType.TableUpdate;
                        }
                        break;
                    }
                    // Calls PreprocessingBlockUnblock once per selected terminal. What the call
                    // does on the server is not decided here.
                    case transType.PreprocessingBlockUnblock:
                    {
                        foreach (Row row in dataTable.SelectedItems)
                        {
                            var data_row = (DataRow) row.Tag;
                            var id = (int) data_row["TerminalID"];
                            RemoteServiceProvider.Bridge.PreprocessingBlockUnblock(RemoteServiceProvider.ClientId, id);
                            // Set inside the loop, so transactionType changes to TableUpdate only
                            // if at least one row was selected.
                            transactionType = transType.TableUpdate;
                        }
                        break;
                    }
                    // Toggles CheatedPaymentsBlock for each terminal. Rows that have the flag go
                    // to the first list and get value 0, and the rest get the flag set. Example:
                    // selecting 3 (flagged) and 4 (unflagged) produces one call for {3} with 0 and
                    // one for {4} with the flag.
                    case transType.BlockUnblockCheatedPayments:
                    {
                        var _ = new List<int>();
                        var __ = new List<int>();
                        foreach (Row row in dataTable.SelectedItems)
                        {
                            var data_row = (DataRow) row.Tag;
                            var id = (int) data_row["TerminalID"];
                            if (((data_row["Flags"] as int? ?? 0) & (int) TerminalFlags.CheatedPaymentsBlock) != 0)
                            {
                                _.Add(id);
                            }
                            else
                            {
                                __.Add(id);
                            }
                        }
                        if (_.Count != 0)
                        {
                            RemoteServiceProvider.Bridge.SetTerminalFlags(RemoteServiceProvider.ClientId, _.ToArray(),
                                0,
                                ~(int) TerminalFlags.CheatedPaymentsBlock);
                        }
                        if (__.Count != 0)
                        {
                            RemoteServiceProvider.Bridge.SetTerminalFlags(RemoteServiceProvider.ClientId, __.ToArray(),
                                (int) TerminalFlags.CheatedPaymentsBlock, ~(int) TerminalFlags.CheatedPaymentsBlock);
                        }
                        // Set after both calls regardless of which lists were empty.
                        transactionType = transType.TableUpdate;
                        break;
                    }
                    case transType.DownloadConfig:
                    {
                        downloadConfig();
                        break;
                    }
                    case transType.DownloadValidator:
                    {
                        downloadFile("validator.7z");
                        break;
                    }
                    case transType.DownloadPriorities:
                    {
                        downloadPriorities();
                        break;
                    }
                    case transType.UploadConfig:
                    {
                        uploadConfig();
                        break;
                    }
                    // Uses savingTerminalID and savingCommandBody, which have to be filled in
                    // before this transaction runs. They are reset to -1 and an empty string
                    // afterwards so a later run cannot reuse them.
                    case transType.DeleteDevice:
                        addCommand(RemoteServiceProvider.ClientId, new[] {savingTerminalID}, CommandId.RemoveDevice,
                            savingCommandBody);
                        savingTerminalID = -1;
                        savingCommandBody = "";
                        transactionType = transType.TableUpdate;
                        break;
                    // These device commands all target the real-terminal list, so selecting only
                    // virtual terminals makes addCommand throw.
                    case transType.RetryAllPayments:
                    {
                        addCommand(RemoteServiceProvider.ClientId, terminals, CommandId.RetryAllPayments, "");
                        break;
                    }
                    case transType.ResetCaptureCardCounter:
                    {
                        addCommand(RemoteServiceProvider.ClientId, terminals, CommandId.ResetCaptureCardCounter, "");
                        break;
                    }
                    case transType.ResetCheatedCounter:
                    {
                        addCommand(RemoteServiceProvider.ClientId, terminals, CommandId.ResetCheatedCounter, "");
                        break;
                    }
                    case transType.ResetEKLZCounter:
                    {
                        addCommand(RemoteServiceProvider.ClientId, terminals, CommandId.ResetEKLZPeriodCounter, "");
                        break;
                    }
                    case transType.EnableValidatorHighSecurity:
                    {
                        addCommand(RemoteServiceProvider.ClientId, terminals, CommandId.SetValidatorHighSecurity, "");
                        break;
                    }
                    case transType.DisableValidatorHighSecurity:
                    {
                        addCommand(RemoteServiceProvider.ClientId, terminals, CommandId.SetValidatorLowSecurity, "");
                        break;
                    }
                    // Clears CheckUpdateForbidden on every selected row by passing value 0. That
                    // flag is the one the SendProfile, SendAdvert and uploadUpdate paths check
                    // before skipping a terminal.
                    case transType.UploadDisabledOff:
                    {
                        var _ = new List<int>();
                        foreach (Row row in dataTable.SelectedItems)
                        {
                            _.Add((int)((DataRow)row.Tag)["TerminalId"]);
                        }
                        RemoteServiceProvider.Bridge.SetTerminalFlags(RemoteServiceProvider.ClientId, _.ToArray(), 0,
                                                                      ~(int)TerminalFlags.CheckUpdateForbidden);
                        break;
                    }
                    // Sets CheckUpdateForbidden on every selected row, which makes the update and
                    // profile paths skip them from now on.
                    case transType.UploadDisabledOn:
                    {
                        var _ = new List<int>();
                        foreach (Row row in dataTable.SelectedItems)
                        {
                            _.Add((int)((DataRow)row.Tag)["TerminalId"]);
                        }
                        RemoteServiceProvider.Bridge.SetTerminalFlags(RemoteServiceProvider.ClientId, _.ToArray(),
                                                                      (int)TerminalFlags.CheckUpdateForbidden,
                                                                      ~(int)TerminalFlags.CheckUpdateForbidden);
                        break;
                    }
                    // Transaction types that have no case here end in InvalidOperationException,
                    // before the table reload.
                    default:
                        throw new InvalidOperationException();
                }
            }
            // Every type except DownloadConfig reloads the table after its action, and so do the
            // cases that changed transactionType to TableUpdate.
            if (transactionType != transType.DownloadConfig)
            {
                string data;

                // Fetching and parsing run under TableFromCacheLock, so tableCache is replaced as
                // one step relative to other code that takes the same lock.
                lock (RemoteServiceProvider.TableFromCacheLock)
                {
                    // Passes the explicit subdealerId, or the negated session subdealer when it is
                    // -1. The checkbox decides whether deleted terminals are included.
                    data = RemoteServiceProvider.Bridge.GetTerminalsMonitoringTableNoCache(
                        RemoteServiceProvider.ClientId,
                        subdealerId == -1
                            ? -RemoteServiceProvider.SubdealerId
                            : subdealerId, viewDeletedTerminalsCheck.Checked);
                    tableCache = Tools.DataSetFromString(data);
                }

                // The extra info template is fetched only once per control, and only when the
                // extended status feature is allowed. loadExtraColumns then marks that the extra
                // columns still need to be built.
                if (RemoteServiceProvider.FeatureIsAllowed(Feature.recent_terminal_and_cashbox_extended_status)
                    && extraInfoTemplate == null)
                {
                    extraInfoTemplate = new XmlDocument();
                    extraInfoTemplate.LoadXml(
                        RemoteServiceProvider.Bridge.GetExtraInfoTemplate(RemoteServiceProvider.ClientId, 0));
                    loadExtraColumns = true;
                }
                
                // The code treats table 0 as the terminal rows and attaches rows of tables 5 and 6
                // to them by TerminalID.
                buildMaps(tableCache);
                //Вытаскиваем ошибки и команды и добавляем информацию о них в таблицу с информацией о терминалах
                var terminalsTable = tableCache.Tables[0];
                var errorTable = tableCache.Tables[5];
                var cmdTable = tableCache.Tables[6];
                // Index from TerminalID to its row. If an ID appears twice, the later row replaces
                // the earlier one, so nested data goes to the last row with that ID.
                var terminalsDictionary = new Dictionary<int,DataRow>();
                foreach (DataRow row in terminalsTable.Rows)
                {
                    terminalsDictionary[(int) row["TerminalID"]] = row;
                }
                // Adds a DataTable-typed column. Each cell stays DBNull until the first error for
                // that terminal arrives, then holds a per-terminal sub-table.
                terminalsTable.Columns.Add("Errors", typeof (DataTable));
                foreach (DataRow err_row in errorTable.Rows)
                {
                    //для каждой ошибки
                    try
                    {
                        DataTable errTbl;
                        // An error row whose TerminalID is not in the terminal table makes the
                        // indexer throw KeyNotFoundException. The empty catch below drops that row
                        // silently.
                        var que = terminalsDictionary[(int) err_row["TerminalID"]];
                        //кладем ошибку к остальным ошибкам этого терминала
                        if (que["Errors"] is DBNull)
                        {
                            errTbl = new DataTable();
                            foreach (DataColumn column in errorTable.Columns)
                            {
                                errTbl.Columns.Add(column.ColumnName, column.DataType);
                            }
                            que["Errors"] = errTbl;
                        }
                        else
                        {
                            errTbl = (DataTable) que["Errors"];
                        }
                        // The sub-table copies the source column names and types, so the copied
                        // ItemArray lines up with them column by column.
                        errTbl.Rows.Add(err_row.ItemArray);
                    }
                    catch
                    {
                    }
                }
                errorTable.Clear(); //Мы ее больше не используем - можно чистить, чтебы не жрала память
                // Same nesting for commands. Unlike errors, unknown TerminalIDs are skipped with
                // ContainsKey rather than with a catch.
                terminalsTable.Columns.Add("Commands", typeof (DataTable));
                foreach (DataRow cmd_row in cmdTable.Rows)
                {
                    //Для каждой команды
                    if (terminalsDictionary.ContainsKey((int) cmd_row["TerminalID"]))
                    {
                        DataTable comTbl;
                        var terminalRow = terminalsDictionary[(int) cmd_row["TerminalID"]];
                        if (terminalRow["Commands"] is DBNull)
                        {
                            comTbl = new DataTable();
                            foreach (DataColumn column in cmdTable.Columns)
                            {
                                comTbl.Columns.Add(column.ColumnName, column.DataType);
                            }
                            terminalRow["Commands"] = comTbl;
                        }
                        else
                        {
                            comTbl = (DataTable) terminalRow["Commands"];
                        }
                        comTbl.Rows.Add(cmd_row.ItemArray);
                    }
                }
                // The command source table is emptied after its rows have been copied into the
                // per-terminal tables, as was done with the error table.
                cmdTable.Clear();

            }
        }

        /// <summary>
        /// Uploads the file at fileToUpload as an update for eligible selected terminals, either
        /// queued now or scheduled as an apply-later command. It returns silently when the
        /// extension rule or the terminal filter leaves nothing to do.
        /// </summary>
        private void uploadUpdate(transType trans)
        {
            var fileInfo = new FileInfo(fileToUpload);
            // The updater goes out as updater.7z only, so UploadUpdate2 takes nothing but a .7z.
            if (!fileInfo.Extension.Equals(".7z", StringComparison.OrdinalIgnoreCase))
            {
                if (trans == transType.UploadUpdate2)
                {
                    return;
                }
            }
            // A terminal qualifies when it is not update-forbidden and is real, and either reports
            // version 4 or above or the file is not a .7z. Example: a version 3 terminal is
            // skipped for update.7z but accepted for an .exe. A DBNull version counts as 0.
            var _ = new List<int>();
            foreach (Row row in dataTable.SelectedItems)
            {
                var data_row = (DataRow)row.Tag;

                if (((data_row["Flags"] as int? ?? 0) & (int) TerminalFlags.CheckUpdateForbidden) != 0)
                {
                    RemoteServiceProvider.Bridge.Log("Terminal " + data_row["TerminalId"] + " update forbidden");
                    continue;
                }
                var version = data_row["Version"] is DBNull ? 0 : (int) data_row["Version"];
                var terminalIsReal = data_row["Type"] is DBNull
                                     || ((int) data_row["Type"] & (int) TerminalTypes.Virtual) == 0;
                if (terminalIsReal)
                {
                    if (version >= 4)
                    {
                        _.Add((int) ((DataRow) row.Tag)["TerminalID"]);
                    }
                    else if (fileInfo.Extension.ToLower() != ".7z")
                    {
                        _.Add((int) ((DataRow) row.Tag)["TerminalID"]);
                    }
                }
            }
            var terminals = _.ToArray();
            // Returns when no terminal qualified, so no file is written and no upload is queued.
            if (terminals.Length == 0)
            {
                return;
            }
            // The stream is opened with FileMode.Open, so a missing file throws out of this
            // method. The whole file is read into memory using the length FileInfo reports.
            using (BinaryReader reader = new BinaryReader(System.IO.File.Open(fileToUpload, FileMode.Open)))
            {
                var upload = reader.ReadBytes((int) fileInfo.Length);
                // The cast keeps only the low 32 bits of the tick count, so the suffix can be
                // negative. It is appended to the file name to make each upload's stored name
                // distinct.
                var timescale = (int) DateTime.Now.Ticks;
                string fileExt;
                // UploadUpdate2 is always stored as updater.7z. The other types use update.exe for
                // .exe files, compared without regard to case, and update.7z for everything else.
                if (trans == transType.UploadUpdate2)
                {
                    fileExt = "updater.7z";
                }
                else
                {
                    fileExt = fileInfo.Extension.Equals(".exe", StringComparison.OrdinalIgnoreCase)
                                    ? ("update.exe")
                                    : ("update.7z");
                }
                // Stores one copy of the file. It is keyed to the terminal when exactly one is
                // targeted, and to 0 when the file is shared.
                RemoteServiceProvider.Bridge.WriteGenericFile(RemoteServiceProvider.ClientId,
                                                              terminals.Length == 1 ? terminals[0] : 0,
                                                              fileExt + timescale, upload);
                // The apply-later path sends the stored name and the comma-joined terminal IDs as
                // a one-row Object/Data table, scheduled for applyLaterCommandDateTime. The
                // immediate path queues the same name at once.
                if (trans == transType.UploadUpdateLater)
                {
                    var dtbl = new DataTable();
                    dtbl.Columns.Add("Object", typeof(string));
                    dtbl.Columns.Add("Data", typeof(string));
                    // A shared file gets the OneFileForSeveralTerminals prefix, and the name built
                    // here has to match the one used at storage time plus this prefix. Example:
                    // update.7z with suffix 1234 for two terminals becomes
                    // OneFileForSeveralTerminalsupdate.7z1234.
                    dtbl.Rows.Add((terminals.Length == 1 ? "" : "OneFileForSeveralTerminals") + fileExt + timescale,
                                  string.Join(",", terminals.IntToStr()));
                    RemoteServiceProvider.AddApplyLaterCommand(RemoteServiceProvider.ClientId,
                                                               ApplyLaterCommandId.QueueForUpload, dtbl,
                                                               applyLaterCommandDateTime);
                }
                else
                {
                    RemoteServiceProvider.Bridge.QueueForUpload(RemoteServiceProvider.ClientId, terminals,
                                                                (terminals.Length == 1
                                                                     ? ""
                                                                     : "OneFileForSeveralTerminals") +
                                                                fileExt + timescale);
                }
            }
        }



        /// <summary>
        /// Fetches the named file from each selected real terminal and unpacks it into a
        /// per-terminal folder. Only validator.7z is accepted; any other name throws
        /// NotImplementedException.
        /// </summary>
        private void downloadFile(string fileName)
        {
            if (fileName != "validator.7z")
            {
                throw new NotImplementedException("Only validator!");
            }
            // Counts successful downloads and remembers the last such terminal, which decides
            // which folder is opened at the end.
            int fileDownloadCorrectly = 0;
            var errorString = "";
            int terminalToDownload = 0;
            foreach (Row row in dataTable.SelectedItems)
            {

                try
                {
                    var data_row = (DataRow)row.Tag;
                    var id = (int)data_row["TerminalID"];
                    // Virtual terminals are skipped. A DBNull type counts as a real terminal.
                    if (!(data_row["Type"] is DBNull) && ((int)data_row["Type"] & (int)TerminalTypes.Virtual) != 0)
                    {
                        continue;
                    }
                    var bytes = RemoteServiceProvider.Bridge.ReadGenericFile(RemoteServiceProvider.ClientId, id, fileName);
                    
                    // When no stored file exists, the code sets downloadConfigFileIsNotExist and
                    // asks the terminal to upload its validator file. It calls
                    // RemoteServiceProvider.AddCommand directly with an extra false argument, not
                    // through the addCommand wrapper.
                    if (bytes == null)
                    {
                        downloadConfigFileIsNotExist = true;
                        RemoteServiceProvider.AddCommand(RemoteServiceProvider.ClientId, 
                            new []{ id }, 
                            CommandId.RequestTerminalFile, "validator", false);
                        continue;
                    }

                    // Files go to LocalUserPath\cfgs\<id>, which is created if needed; an existing
                    // folder is reused and its files are overwritten.
                    var path = Program.LocalUserPath + "\\cfgs\\" + id;
                    if (!Directory.Exists(path))
                        Directory.CreateDirectory(path);

                    // Saved as config.7z, unpacked into the same folder, then deleted. If
                    // extraction fails, the archive stays in place and a message box reports the
                    // error.
                    File.WriteAllBytes(path + "\\config.7z", bytes);
                    try
                    {
                        SevenZip.Unzip(path + "\\config.7z", path);

                        File.Delete(path + "\\config.7z");
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(
                            string.Format(Resources.TerminalsMonitoringTab_UnableToExtractConfig7z, e.Message),
                            Resources.TerminalsMonitoringTab_UnableToExtract7zArchiveTitle);
                    }
                    // Still counted as a success when extraction failed, since only exceptions
                    // from the outer block are treated as errors.
                    fileDownloadCorrectly++;
                    terminalToDownload = id;
                }
                catch (Exception exception)
                {
                    // Exceptions are collected per terminal, so one failure does not stop the
                    // rest. They are shown together in a single message box after the loop.
                    errorString += "\r\n\r\n-----------------------\r\n" + exception;
                }
            }
            if (errorString.Length > 0)
            {
                MessageBox.Show(errorString, Resources.TerminalsMonitoringTab_DownloadConfigErrorTitle);    
            }
            // Exactly one success opens that terminal's folder, and more than one opens the cfgs
            // root. With none, no folder is opened. Shell failures are ignored.
            if (fileDownloadCorrectly == 1)
                try
                {
                    System.Diagnostics.Process.Start(Path.Combine(Program.LocalUserPath,"cfgs\\"+terminalToDownload));
                }
                catch { }
            else if (fileDownloadCorrectly > 1)
                try
                {
                    System.Diagnostics.Process.Start(Path.Combine(Program.LocalUserPath, "cfgs"));
                }
                catch { }
        }
    }

}
