/*
 * Event handlers for a terminal-monitoring tab: they manage saved terminal groups, open dialogs
 * and side views, and queue confirmed commands for the selected terminals. Most command menu items
 * share one flow: the handler stores a transType in transactionType, showQuestionGag docks a
 * confirmation panel, and only its Yes handler calls RunTransaction, which then runs with the
 * stored type. The "later" actions dock an embedded control in bottomMostPanel the same way, and
 * its OK and Cancel handlers remove it again. Group dialogs pass their results to groupProcessing,
 * tagged by tableId or an ObjectId value so that editing can reopen the matching dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using ComponentFactory.Krypton.Toolkit;
using Elvilix.PaymentProcessing.Features;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
	/// <summary>
	///     Вкладка для управления терминалами
	/// </summary>
	public partial class TerminalsMonitoringTab : AsyncTransactionControl
	{
        /// <summary>
        /// Creates a group from a terminal/subdealer selection and tags it with tableId, which
        /// editGroupMenuItem_Click later matches to pick this same dialog type.
        /// </summary>
        private void addGroupMenuItem_Click(object sender, EventArgs e)
        {
            using (var form = new TermSubdealerSelectionForm())
            {
                form.ShowGroupName();
                // The group is added only on OK; closing the dialog any other way discards the
                // selection, and the using block disposes the form in both cases.
                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    groupProcessing.AddGroup(form.GroupName, form.Selection, tableId);
                }
            }
        }

        private void addErrorGroupMenuItem_Click(object sender, EventArgs e)
        {
            using (var form = new DeviceErrorSelectionForm())
            {
                form.ShowGroupName();
                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Groups made from device errors are tagged ObjectId.DeviceError, so the edit
                    // handler reopens them in DeviceErrorSelectionForm.
                    groupProcessing.AddGroup(form.GroupName, form.Selection, ObjectId.DeviceError);
                }
            }
        }

        private void addFilterGroupMenuItem_Click(object sender, EventArgs e)
        {
            using (var form = new ExtendedFilterForm())
            {
                // The filter control is initialised before the group-name field is shown and
                // before the dialog opens, so it is populated when the user sees it.
                initExtendedFilter(form.extendedFilterControl);
                form.ShowGroupName();
                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    groupProcessing.AddGroup(form.GroupName, form.Selection, ObjectId.ExtendedFilter);
                }
            }
        }

	    /// <summary>
	    /// Reopens the current group in the dialog that matches its CurrentObject tag, preloaded
	    /// with its saved selection and name, and saves the result with EditGroup under the same
	    /// tag.
	    /// </summary>
	    private void editGroupMenuItem_Click(object sender, EventArgs e)
	    {
	        if (groupProcessing.CurrentObject == tableId)
	        {
	            using (var form = new TermSubdealerSelectionForm())
	            {
	                form.Selection = groupProcessing.CurrentIDs;
	                form.GroupName = groupProcessing.CurrentName;
	                form.ShowGroupName();
	                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
	                {
	                    groupProcessing.EditGroup(form.GroupName, form.Selection, tableId);
	                }
	            }
	        }
	        else if (groupProcessing.CurrentObject == ObjectId.DeviceError)
	        {
                using (var form = new DeviceErrorSelectionForm())
                {
                    form.Selection = groupProcessing.CurrentIDs;
                    form.GroupName = groupProcessing.CurrentName;
                    form.ShowGroupName();
                    if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        groupProcessing.EditGroup(form.GroupName, form.Selection, ObjectId.DeviceError);
                    }
                }
	        }
            else if (groupProcessing.CurrentObject == ObjectId.ExtendedFilter)
            {
                using (var form = new ExtendedFilterForm())
                {
                    initExtendedFilter(form.extendedFilterControl);
                    // Extended-filter groups keep their selection as strings, so this branch reads
                    // CurrentStrIDs where the other two read CurrentIDs.
                    form.Selection = groupProcessing.CurrentStrIDs;
                    form.GroupName = groupProcessing.CurrentName;
                    form.ShowGroupName();
                    if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        groupProcessing.EditGroup(form.GroupName, form.Selection, ObjectId.ExtendedFilter);
                    }
                }
            }
	        // Runs after every branch: whether the dialog was accepted or cancelled, and also when
	        // CurrentObject matches none of the three tags and no dialog opens.
	        CompleteTransaction(true);
	    }

	    private void deleteGroupMenuItem_Click(object sender, EventArgs e)
	    {
	        groupProcessing.RemoveCurrent();
	    }

	    /// <summary>
	    /// Re-evaluated each time the group context menu opens, so a feature permission or tab
	    /// change is picked up without rebuilding the menu.
	    /// </summary>
	    private void groupMenuStrip_Opening(object sender, CancelEventArgs e)
	    {
            this.addFilterGroupMenuItem.Visible = RemoteServiceProvider.FeatureIsAllowed(Feature.ExtendedFilter);

            // Edit and delete are enabled only when the selected tab index is not 0; on tab 0 both
            // are disabled.
            if (tabControl.SelectedIndex != 0) {
		        deleteGroupMenuItem.Enabled = true;
		        editGroupMenuItem.Enabled = true;
		    } else {
                deleteGroupMenuItem.Enabled = false;
                editGroupMenuItem.Enabled = false;
            }

	    }

        private void tabControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

	    /// <summary>
	    /// Fills control captions from InterfaceSettings, with the Padej value passed for each call
	    /// choosing the word form that goes into each resource format string.
	    /// </summary>
	    public void SetCaptions()
        {
            addTerminalButton.Text = string.Format(Resources.TerminalsMonitoringTab_AddTerminalButton, InterfaceSettings.GetText(Caption.Terminal, Padej.Vinit));
            infoButton.Text = string.Format(Resources.TerminalsMonitoringTab_infoButton, InterfaceSettings.GetText(Caption.Terminal, Padej.Predloj));
            editMenuItem.Text = string.Format(Resources.TerminalsMonitoringTab_editMenuItem, InterfaceSettings.GetText(Caption.Terminal, Padej.Rodit));
            deleteMenuItem.Text = string.Format(Resources.TerminalsMonitoringTab_deleteMenuItem, InterfaceSettings.GetText(Caption.Terminals, Padej.Vinit));
            undoDeleteMenuItem.Text = string.Format(Resources.TerminalsMonitoringTab_undoDeleteMenuItem, InterfaceSettings.GetText(Caption.Terminals, Padej.Vinit));
            nameColumn.Text = InterfaceSettings.GetText(Caption.Terminal, true);
            terminalCode.Text = InterfaceSettings.GetText(Caption.Id) + " " + InterfaceSettings.GetText(Caption.Terminal, Padej.Rodit);
            subdealerColumn.Text = InterfaceSettings.GetText(Caption.Subdealer, true);
            lastHeartBeatColumn.Text = InterfaceSettings.GetText(Caption.LastHeartBeat, true);
            lastPaymentColumn.Text = InterfaceSettings.GetText(Caption.LastPayment, true);
            moneyColumn.Text = InterfaceSettings.GetText(Caption.TerminalAmount, true);
            infoGag.Text = Strings.TerminalInfoGagText;
            // The button's current Text is used as the format string, so the caption text is
            // replaced by its formatted version.
            terminalsWorkTimeButton.Text = string.Format(terminalsWorkTimeButton.Text, InterfaceSettings.GetText(Caption.Terminals, Padej.Rodit));
            keyReplaceControl.SetCaptions();
            keyUpdateControl.SetCaptions();
            localKeyUpdateControl.SetCaptions();
            terminalEditControl.SetCaptions();
        }

        /// <summary>
        /// Opens the extended filter preloaded with the current extendedFilter and replaces it only
        /// on OK, then calls CompleteTransaction(true).
        /// </summary>
        private void extendedFilterButton_Click(object sender, EventArgs e)
        {
            using (var form = new ExtendedFilterForm())
            {
                initExtendedFilter(form.extendedFilterControl);
                form.extendedFilterControl.Filter = extendedFilter;
                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    extendedFilter = form.extendedFilterControl.Filter;
                    CompleteTransaction(true);
                }
            }
            // Updated after the dialog on both OK and cancel: the button shows as checked whenever
            // the filter holds at least one entry, and focus goes back to the search box.
            extendedFilterButton.Checked = extendedFilter.Count > 0;
            terminalSearchTextBox.Focus();
        }

        private void blockPreprocMenuItem_Click(object sender, EventArgs e)
        {
            transactionType = transType.PreprocessingBlockUnblock;
            showQuestionGag(sender);
        }

        private void applyLaterCommandsButton_Click(object sender, EventArgs e)
        {
            // Passes today's date as both the start and the end of the range.
            Program.MainForm.SwitchToApplyLaterCommandsView(DateTime.Now.Date, DateTime.Now.Date);
        }

        private void mnuResignFiles_Click(object sender, EventArgs e)
        {
            transactionType = transType.ResignFiles;
            showQuestionGag(sender);
        }

        /// <summary>
        /// Chooses a SIM image from the shared MainForm image list by case-insensitive substring
        /// checks on the name; the first matching pair wins, so a name containing substrings from
        /// two pairs gets the earlier pair's image.
        /// </summary>
        private Image getSimOperatorImage(string name)
        {
                string n = name;

            // Each check accepts either a literal substring or a localized variant from Resources.
            if (n.Contains("mts", StringComparison.OrdinalIgnoreCase) || n.Contains(Resources.TerminalsMonitoringTab_mts_sim, StringComparison.OrdinalIgnoreCase)) return MainForm.Imagelist.Images[23];
            if (n.Contains("mega", StringComparison.OrdinalIgnoreCase) || n.Contains(Resources.TerminalsMonitoringTab_mega_sim, StringComparison.OrdinalIgnoreCase)) return MainForm.Imagelist.Images[24];
            if (n.Contains("bee", StringComparison.OrdinalIgnoreCase) || n.Contains(Resources.TerminalsMonitoringTab_bee_sim, StringComparison.OrdinalIgnoreCase)) return MainForm.Imagelist.Images[25];
            if (n.Contains("sky", StringComparison.OrdinalIgnoreCase) || n.Contains(Resources.TerminalsMonitoringTab_sky_sim, StringComparison.OrdinalIgnoreCase)) return MainForm.Imagelist.Images[26];
            if (n.Contains("smart", StringComparison.OrdinalIgnoreCase) || n.Contains("смарт", StringComparison.OrdinalIgnoreCase)) return MainForm.Imagelist.Images[27];
            if (n.Contains("tele2", StringComparison.OrdinalIgnoreCase) || n.Contains("теле2", StringComparison.OrdinalIgnoreCase)) return MainForm.Imagelist.Images[28];
            if (n.Contains("tmobile", StringComparison.OrdinalIgnoreCase) || n.Contains("t-mobile", StringComparison.OrdinalIgnoreCase)) return MainForm.Imagelist.Images[29];

            // Any name that matches none of the pairs gets this default image.
            return MainForm.Imagelist.Images[30];
        }

        private void advertMenuItem_Click(object sender, EventArgs e)
        {
            transactionType = transType.SendAdvert;
            showQuestionGag(sender);
        }

        private void whiteListMenuItem_Click(object sender, EventArgs e)
        {
            transactionType = transType.WhiteList;
            showQuestionGag(sender);
        }

        private void viewDeletedTerminalsCheck_Click(object sender, EventArgs e)
        {
            UpdateTable();
        }

        /// <summary>
        /// Collects the TerminalID and Name of every selected row, read from the DataRow kept in
        /// each row's Tag, and opens the fiscal data view for them.
        /// </summary>
        private void viewFiscalReportsButton_Click(object sender, EventArgs e)
        {
            var terminalIDs = new List<int>();
            var terminalNames = new List<string>();
            foreach (var row in dataTable.SelectedItems)
            {
                terminalIDs.Add((int)((DataRow)row.Tag)["TerminalID"]);
                terminalNames.Add(((DataRow)row.Tag)["Name"] as string);
            }
            int[] terminals = terminalIDs.ToArray();
            // Names are shown joined with ", ", and the range runs from five days before today's
            // date through today.
            Program.MainForm.SwitchToFiscalDataView(terminals, String.Join(", ", terminalNames.ToArray()), DateTime.Now.Date.AddDays(-5),
                                                    DateTime.Now.Date);
        }

        private void mnuResetCaptureCardCounter_Click(object sender, EventArgs e)
        {
            transactionType = transType.ResetCaptureCardCounter;
            showQuestionGag(sender);
        }

        private void mnuGenerateKeys_Click(object sender, EventArgs e)
        {
            transactionType = transType.GenerateAndSendKeys;
            showQuestionGag(sender);
        }

        private void mnuResetEKLZCounter_Click(object sender, EventArgs e)
        {
            transactionType = transType.ResetEKLZCounter;
            showQuestionGag(sender);
        }

        private void mnuEnableValidatorHighSecurity_Click(object sender, EventArgs e)
        {
            transactionType = transType.EnableValidatorHighSecurity;
            showQuestionGag(sender);
        }

        private void mnuDisableValidatorHighSecurity_Click(object sender, EventArgs e)
        {
            transactionType = transType.DisableValidatorHighSecurity;
            showQuestionGag(sender);
        }

        /// <summary>
        /// Same selection gathering as the fiscal view, but the device errors range covers only
        /// today.
        /// </summary>
        private void viewDeviceErrorsButton_Click(object sender, EventArgs e)
        {
            var terminalIDs = new List<int>();
            var terminalNames = new List<string>();
            foreach (var row in dataTable.SelectedItems)
            {
                terminalIDs.Add((int)((DataRow)row.Tag)["TerminalID"]);
                terminalNames.Add(((DataRow)row.Tag)["Name"] as string);
            }
            int[] terminals = terminalIDs.ToArray();
            Program.MainForm.SwitchToDeviceErrorsView(terminals, String.Join(", ", terminalNames.ToArray()), DateTime.Now.Date, DateTime.Now.Date);
        }

        private void serverFilesButton_Click(object sender, EventArgs e)
        {
            Program.MainForm.SwitchToLogsView(0, false);
        }

        private void requestScreenshotToolStripMenuItem_Click(object sender, EventArgs e)
        {
            transactionType = transType.RequestScreenshot;
            showQuestionGag(sender);
        }

        /// <summary>
        /// Copies TerminalID, SubdealerId and Type from each selected row into a fresh three-column
        /// table; the source column Type is stored as TerminalType. With no rows selected, the
        /// control gets an empty table.
        /// </summary>
        private void sendProfileLater_Click(object sender, EventArgs e)
        {
            var table = new DataTable();
            table.Columns.Add("TerminalID", typeof(int));
            table.Columns.Add("SubdealerId", typeof(int));
            table.Columns.Add("TerminalType", typeof(int));
            foreach (var row in dataTable.SelectedItems)
            {
                table.Rows.Add(((DataRow)row.Tag)["TerminalID"], ((DataRow)row.Tag)["SubdealerId"], ((DataRow)row.Tag)["Type"]);
            }

            // Captions and the terminal table are set and the control's own table is refreshed
            // before it is docked and raised above the other panel contents.
            sendProfileLaterControl.SetCaptions();
            sendProfileLaterControl.Terminals = table;
            sendProfileLaterControl.UpdateTable();
            bottomMostPanel.Controls.Add(sendProfileLaterControl);
            sendProfileLaterControl.BringToFront();
        }

        /// <summary>
        /// Closing through OK also refreshes the terminal table, while Cancel only removes the
        /// panel.
        /// </summary>
        private void sendProfileLaterControl_OK(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(sendProfileLaterControl);
            UpdateTable();
        }

        private void sendProfileLaterControl_Cancel(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(sendProfileLaterControl);
        }

        /// <summary>
        /// Same table-building and docking sequence as sendProfileLater_Click, applied to the
        /// advert control.
        /// </summary>
        private void sendAdvertLater_Click(object sender, EventArgs e)
        {
            var table = new DataTable();
            table.Columns.Add("TerminalID", typeof(int));
            table.Columns.Add("SubdealerId", typeof(int));
            table.Columns.Add("TerminalType", typeof(int));
            foreach (var row in dataTable.SelectedItems)
            {
                table.Rows.Add(((DataRow)row.Tag)["TerminalID"], ((DataRow)row.Tag)["SubdealerId"], ((DataRow)row.Tag)["Type"]);
            }

            sendAdvertProfileLaterControl.SetCaptions();
            sendAdvertProfileLaterControl.Terminals = table;
            sendAdvertProfileLaterControl.UpdateTable();
            bottomMostPanel.Controls.Add(sendAdvertProfileLaterControl);
            sendAdvertProfileLaterControl.BringToFront();
        }

        private void sendAdvertProfileLaterControl_OK(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(sendAdvertProfileLaterControl);
            UpdateTable();
        }

        private void sendAdvertProfileLaterControl_Cancel(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(sendAdvertProfileLaterControl);
        }

        /// <summary>
        /// Unlike the profile and advert versions, no terminal table is passed to this control
        /// before it is shown.
        /// </summary>
        private void sendUpdateLater_Click(object sender, EventArgs e)
        {
            sendUpdateLaterControl.SetCaptions();
            sendUpdateLaterControl.UpdateTable();
            bottomMostPanel.Controls.Add(sendUpdateLaterControl);
            sendUpdateLaterControl.BringToFront();
        }

        /// <summary>
        /// The file path and the scheduled time are copied into fileToUpload and
        /// applyLaterCommandDateTime before RunTransaction is started with
        /// transType.UploadUpdateLater.
        /// </summary>
        private void sendUpdateLaterControl_OK(object sender, EventArgs e)
        {
            fileToUpload = sendUpdateLaterControl.FilePath;
            applyLaterCommandDateTime = sendUpdateLaterControl.DateTimeValue;
            // A missing file shows an error message instead of running the transaction; in both
            // cases the panel is removed afterwards.
            if (File.Exists(fileToUpload))
            {
                transactionType = transType.UploadUpdateLater;
                RunTransaction();    
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(Resources.FileNotFound, Resources.ErrorTitle);
            }
            bottomMostPanel.Controls.Remove(sendUpdateLaterControl);
        }

        private void sendUpdateLaterControl_Cancel(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(sendUpdateLaterControl);
        }

        private void blackListButton_Click(object sender, EventArgs e)
        {
            Program.MainForm.SwitchToBlackList();
        }

        /// <summary>
        /// The panel is removed first, and RunTransaction then runs with whatever transactionType
        /// the menu handler stored before the prompt was shown.
        /// </summary>
        private void commonQuestionGag_Yes(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(commonQuestionGag);
            RunTransaction();
        }

        /// <summary>
        /// Declining only removes the panel; transactionType keeps its value until the next handler
        /// overwrites it.
        /// </summary>
        private void commonQuestionGag_No(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(commonQuestionGag);

        }

        /// <summary>
        /// Sender is cast to ToolStripMenuItem, so every caller must pass the clicked menu item;
        /// its lowercased text becomes the first format argument of the question.
        /// </summary>
        private void showQuestionGag(object sender)
        {
            commonQuestionGag.TitleText = Resources.ConfirmPlease;
            // The resource text holds two-character backslash sequences that are turned into real
            // CRLF line breaks; the second format argument is an empty string, and the third is
            // tasksButton's text followed by the terminal caption.
            commonQuestionGag.QuestionText = String.Format(Resources.ProfilesManagementTab_CommonQuestionGagText.Replace("\\r\\n", "\r\n"), ((ToolStripMenuItem)sender).Text.ToLower(), "", tasksButton.Text + " " + InterfaceSettings.GetText(Caption.Terminal, Padej.Rodit));
            bottomMostPanel.Controls.Add(commonQuestionGag);
            commonQuestionGag.BringToFront();
        }

        private void terminalsWorkTimeButton_Click(object sender, EventArgs e)
        {
            Program.MainForm.SwitchToTerminalsWorkTime();
        }

        private void mnuResetCheatedCounter_Click(object sender, EventArgs e)
        {
            transactionType = transType.ResetCheatedCounter;
            showQuestionGag(sender);
        }

        private void blockUnblockCheatedPaymentsMenuItem_Click(object sender, EventArgs e)
        {
            transactionType = transType.BlockUnblockCheatedPayments;
            showQuestionGag(sender);
        }

        /// <summary>
        /// Handles clicks only in column 53; an empty cell or a cell reading "0" opens nothing.
        /// </summary>
        private void dataTable_CellClick(object sender, XPTable.Events.CellMouseEventArgs e)
        {
            if (e.Column == 53)
            {
                if (String.IsNullOrEmpty(e.Cell.Text) || e.Cell.Text == "0") return;
                var index = (int)((DataRow)e.Cell.Row.Tag)["TerminalId"];
                // Requests validator errors for the clicked row's terminal from the remote bridge
                // and parses the returned string into a DataTable with Count and Description
                // columns.
                var data = Tools.DataTableFromString(RemoteServiceProvider.Bridge.GetValidatorErrors(RemoteServiceProvider.ClientId, index, null, 0));
                var info = new InformationForm()
                {
                    Readonly = true,
                    Title = "Детализация выбросов купюроприёмника"
                };
                var s = new System.Text.StringBuilder();
                s.AppendLine("Кол-во   Описание");
                s.AppendLine("");
                for (int i = 0; i < data.Rows.Count; i++)
                {
                    DataRow row = data.Rows[i];
                    // Each line right-aligns Count to six characters, so a count of 12 becomes
                    // four spaces followed by 12, then the separator and the description.
                    s.AppendLine(row["Count"].ToString().PadLeft(6, ' ') + "   -   " + row["Description"]);
                }
                info.Info = s.ToString();

                // The window is shown before it is moved, and the position uses info.Width after
                // Show.
                info.Show();

                var p = PointToScreen(e.CellRect.Location);
                // The window's right edge lines up with the cell's right edge in screen
                // coordinates, and it sits below the cell, shifted down by the difference between
                // the tab control's height and its first page's height.
                info.Location = new Point(p.X + e.CellRect.Width - info.Width, p.Y + e.CellRect.Height + (tabControl.Height - tabControl.TabPages[0].Height));
            }
        }

        private void updateOffToolStripMenuItem_Click(object sender, EventArgs e)
        {
            transactionType = transType.UploadDisabledOn;
            showQuestionGag(sender);
        }

        private void updateOnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            transactionType = transType.UploadDisabledOff;
            showQuestionGag(sender);
        }

        private void tabControl_Resize(object sender, EventArgs e)
        {
            // так надо, иначе вкладки рисуются не сразу.
            tabControl.Refresh();
        }

        private void requestValidatorFile_Click(object sender, EventArgs e)
        {
            transactionType = transType.RequestValidatorFile;
            showQuestionGag(sender);
        }

        private void requestPrioritiesFile_Click(object sender, EventArgs e)
        {
            transactionType = transType.DownloadPriorities;
            showQuestionGag(sender);
        }

        /// <summary>
        /// This command is the only one here that returns early with no terminals selected, so no
        /// confirmation appears for an empty selection.
        /// </summary>
        private void downloadValidatorMenuItem_Click(object sender, EventArgs e)
        {
            if (dataTable.SelectedItems.Length == 0) return;
            transactionType = transType.DownloadValidator;
            showQuestionGag(sender);
        }

        private void phoneWhiteListButton_Click(object sender, EventArgs e)
        {
            Program.MainForm.SwitchToPhoneWhiteList();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only on an explicit Dispose call, not from a
            // finalizer, and then lets the base class release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
	}
}
