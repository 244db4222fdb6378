/*
 * Finishes an asynchronous request on the profiles tab and fills the tab from the data the request
 * has already left in fields and caches. It first re-enables the header groups, runs the base
 * completion and notifies the menu editor, then switches on transactionType. Gateway checks,
 * config profile download and save, profile generation and gateway delete confirmation each get a
 * short branch. Every other type rebuilds the subdealer, item, ticket, commission and tax lookup
 * lists from their caches and calls onSwitchProfile. If that returns true, Update fills the
 * control for selectedMode from tableCache and DownloadOperatorTemplates refreshes the operator
 * templates. While filling, it records baseline values in changesProcessing.PreviousValues and
 * hides rows that don't match the search text.
 */
namespace Elvilix.PaymentProcessing.MonitoringClient
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;
    using Elvilix.PaymentProcessing.Common;
    using Elvilix.PaymentProcessing.Features;
    using Elvilix.PaymentProcessing.MonitoringClient.Properties;
    using CarlosAg.ExcelXmlWriter;
    using ComponentFactory.Krypton.Toolkit;
    using Elvilix.PaymentProcessing.MonitoringClientRemoting;
    using Elvilix.ToolsAndExtensions;
    using XPTable.Editors;
    using XPTable.Models;

    public partial class ProfilesManagementTab : AsyncTransactionControl
    {
        /// <summary>
        /// Called once the request named by transactionType has ended. successFlag is passed to the
        /// base class, and here it only decides whether a downloaded config profile is saved. The
        /// branches read fields such as savingProfileXml, savingName, the list caches and
        /// tableCache, so the request must have stored its response in them before this runs.
        /// </summary>
        protected override void CompleteTransaction(bool successFlag)
        {
            // These four groups are re-enabled before anything else, for every transaction type
            // and for failed requests too. Any early return further down therefore still leaves
            // the tab usable.
            filterHeaderGroup.Enabled = true;
            accessHeaderGroup.Enabled = true;
            templatesHeaderGroup.Enabled = true;
            operatorsTemplateGroup.Enabled = true;

            // The base completion runs before any branch-specific work, so whatever it resets has
            // already happened when the switch below fills controls.
            base.CompleteTransaction(successFlag);

            // MenuEditor can be null at this point. The null-conditional call then skips the
            // notification instead of throwing.
            MenuEditor?.CompleteTransaction();

            switch (transactionType)
            {
                // A gateway check only shows its results, under the check title. No lists or
                // tables are rebuilt.
                case transType.GateCheck:
                    showResults(Resources.ProfilesManagementTab_GatewayCheckResult);
                    break;
                // An upload needs no work beyond re-enabling the groups above.
                case transType.UploadConfigProfile:
                    break;
                case transType.DownloadConfigProfile:
                    // Only a successful download offers a save. On failure no dialog opens and
                    // savingProfileXml is not written.
                    if (successFlag)
                    {
                        try
                        {
                            using (var saveFileDialog = new SaveFileDialog())
                            {
                                // The dialog opens in a "cfgs" folder under Program.LocalUserPath,
                                // is filtered to .xml and suggests a default name. If the user
                                // cancels, nothing is written. If the user confirms, the
                                // downloaded XML is written as UTF-8 over any existing file with
                                // that name.
                                saveFileDialog.InitialDirectory = System.IO.Path.Combine(Program.LocalUserPath, "cfgs\\");
                                saveFileDialog.Filter = "Config profile|*.xml";
                                saveFileDialog.FileName = "config_profile.xml";
                                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                                    System.IO.File.WriteAllText(saveFileDialog.FileName, savingProfileXml, System.Text.Encoding.UTF8);

                            }
                        }
                        catch (Exception exception)
                        {
                            // Any exception from showing the dialog or writing the file ends up
                            // here. The resource text holds literal backslash-r-backslash-n pairs,
                            // which Replace turns into real line breaks before the exception is
                            // formatted into the text as argument {0}.
                            MessageBox.Show(
                                string.Format(
                                    Resources.ProfilesManagementTab_UnableToWriteConfigTemplate.Replace("\\r\\n", "\r\n"),
                                    exception),
                                Resources.ProfilesManagementTab_UnableToWriteConfigTemplateTitle);
                        }
                    }
                    break;
                // savingName is handed to Process.Start, which opens it through the shell. Any
                // failure, such as a missing file or no program associated with the file type, is
                // swallowed, so the user sees nothing.
                case transType.GenerateProfile:
                    try
                    {
                        Process.Start(savingName);
                    }
                    catch
                    {
                    }
                    break;
                // The delete confirmation overlay gets its question formatted with savingName. It
                // is then added to bottomMostPanel and brought to the front so it covers the
                // sibling controls.
                case transType.GatewayDeleteConfirm:
                    deleteGatewayGag.QuestionText = string.Format(Resources.ProfilesManagementTab_DeleteGatewayQuestion, savingName);
                    bottomMostPanel.Controls.Add(deleteGatewayGag);
                    deleteGatewayGag.BringToFront();
                    break;
                // Every remaining transaction type, Update and DownloadOperatorTemplates included,
                // goes through the same sequence: rebuild the lookup lists, call onSwitchProfile,
                // maybe show the empty-profile gag, then do the type-specific part in the inner
                // switch.
                default:

                    // subdealerList is replaced with a new list on each pass. When subdealersCache
                    // is null the list stays empty, and the sort below still runs on it without
                    // effect.
                    subdealerList = new ArrayList();
                    if (subdealersCache != null)
                    {
                        foreach (DataRow dataRow in subdealersCache.Rows)
                        {
                            // Only rows whose Active value is nonzero are listed. For example,
                            // Active 0 is skipped and Active 1 is kept.
                            if ((int) dataRow["Active"] != 0)
                                subdealerList.Add(new NameIdPair(dataRow["Name"] as string, (int) dataRow["SubdealerID"]));
                        }
                    }
                    // A fresh NameIdPair instance is passed as the comparer that orders the
                    // subdealers.
                    subdealerList.Sort(new NameIdPair());

                    // The element type of list depends on the mode: ConfigListData in Configs mode
                    // and NameIdFour in every other mode. The Update branch later walks list
                    // looking for SelectedId.
                    list = new ArrayList();
                    if (selectedMode == ViewMode.Configs)
                    {
                        // If any row throws, for example through a missing column or a non-int id,
                        // the loop stops at that row. list keeps the entries added so far, and no
                        // message is shown.
                        try
                        {
                            foreach (DataRow dataRow in listCache.Rows)
                            {
                                list.Add(new ConfigListData(dataRow["Name"] as string, dataRow["Processors"] as string, (int) dataRow["ConfigID"], (int) dataRow["SubdealerID"], (int) dataRow["AccessType"]));
                            }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        try
                        {
                            foreach (DataRow dataRow in listCache.Rows)
                            {
                                // flags stays 0 when the row has no "flags" column or holds a
                                // value that isn't an int, because the empty catch leaves it
                                // untouched.
                                int flags = 0;
                                try
                                {
                                    flags = (int) dataRow["flags"];
                                }
                                catch
                                {
                                }
                                // The id column depends on the mode: MenuID for ExtraMenus,
                                // AdvertID for AdvertsTop, and the name returned by
                                // getIdColumnName() for every other mode.
                                switch (selectedMode)
                                {
                                    case ViewMode.ExtraMenus:
                                        list.Add(new NameIdFour(dataRow["Name"] as string, (int)dataRow["MenuID"], (int)dataRow["SubdealerID"], (int)dataRow["AccessType"], flags));
                                        break;
                                    case ViewMode.AdvertsTop:
                                        list.Add(new NameIdFour(dataRow["Name"] as string, (int)dataRow["AdvertID"], (int)dataRow["SubdealerID"], (int)dataRow["AccessType"], flags));
                                        break;
                                    default:
                                        list.Add(new NameIdFour(dataRow["Name"] as string, (int)dataRow[selectedMode == ViewMode.ExtraMenus ? "MenuID" : getIdColumnName()], (int)dataRow["SubdealerID"], (int)dataRow["AccessType"], flags));
                                        break;
                                }
                            }
                        }
                        catch
                        {
                        }
                    }

                    // The ticket, commission and tax lists are built the same way. Each starts
                    // with an entry that has an empty name and id -1, gets one entry per cache
                    // row, and is then sorted with a NameIdFour comparer. A null cache or a bad
                    // row is caught, and the list keeps whatever was added before the failure.
                    ticketList = new ArrayList();
                    try
                    {
                        ticketList.Add(new NameIdFour("", -1, 5, 1));
                        foreach (DataRow dataRow in ticketCache.Rows)
                        {
                            // The id comes from TicketID when the row's table has that column and
                            // from SubdealerComissionID otherwise, so ticketCache can arrive with
                            // either column.
                            ticketList.Add(new NameIdFour(
                                            dataRow["Name"] as string,
                                            dataRow.Table.Columns.Contains("TicketID") ? (int)dataRow["TicketID"] : (int)dataRow["SubdealerComissionID"],
                                            (int)dataRow["SubdealerID"],
                                            (int)dataRow["AccessType"]));
                        }
                    }
                    catch
                    {
                    }
                    ticketList.Sort(new NameIdFour());

                    // Commission ids come from ComissionID. This list feeds the coin commission
                    // combo, the commission fallback cells in Profiles mode, the fixed-commission
                    // lookup and the commission restriction control.
                    comissionList = new ArrayList();
                    try
                    {
                        comissionList.Add(new NameIdFour("", -1, 5, 1));
                        foreach (DataRow dataRow in comissionCache.Rows)
                        {
                            comissionList.Add(new NameIdFour(
                                                dataRow["Name"] as string,
                                                (int)dataRow["ComissionID"],
                                                (int)dataRow["SubdealerID"],
                                                (int)dataRow["AccessType"]));
                        }
                    }
                    catch
                    {
                    }
                    comissionList.Sort(new NameIdFour());

                    // Tax ids come from TaxesForOperatorID. In Profiles mode this list also
                    // supplies the fallback tax cell text.
                    taxList = new ArrayList();
                    try
                    {
                        taxList.Add(new NameIdFour("", -1, 5, 1));
                        foreach (DataRow dataRow in taxCache.Rows)
                        {
                            taxList.Add(new NameIdFour(
                                            dataRow["Name"] as string,
                                            (int)dataRow["TaxesForOperatorID"],
                                            (int)dataRow["SubdealerID"],
                                            (int)dataRow["AccessType"]));
                        }
                    }
                    catch
                    {
                    }
                    taxList.Sort(new NameIdFour());

                    // onSwitchProfile decides whether the rest runs. When it returns false, the
                    // gag check, the table fill and the operator template refresh are all skipped,
                    // although the lookup lists above have already been replaced.
                    if (!onSwitchProfile())
                        return;

                    // The gag is removed first so it is never added twice. It is added back only
                    // when the profile combo is enabled and has at most one item. For example, one
                    // item in an enabled combo shows the gag, while two items or a disabled combo
                    // leave it hidden.
                    GagParent.Controls.Remove(messageGag2);
                    if (profileComboBox.Items.Count <= 1 && profileComboBox.Enabled)
                    {
                        messageGag2.HeaderText = Resources.ProfilesManagementTab_ProfilesNotFound;
                        messageGag2.MessageText = Resources.ProfilesManagementTab_PressCreateNewProfile;
                        GagParent.Controls.Add(messageGag2);
                        messageGag2.BringToFront();
                    }

                    // Only Update and DownloadOperatorTemplates do anything in this switch. Every
                    // other type ends once the lists and the gag have been handled.
                    switch (transactionType)
                    {
                        case transType.Update:
                            // The name box is cleared and then filled from the list entry whose Id
                            // equals SelectedId. When no entry matches, a default-constructed
                            // NameIdFour supplies the name and the access flag.
                            nameTextBox.Text = "";
                            NameIdFour nameIdFour = new NameIdFour();
                            foreach (NameIdFour extraMenuNameId in list)
                            {
                                if (extraMenuNameId.Id == SelectedId)
                                {
                                    nameIdFour = extraMenuNameId;
                                    break;
                                }
                            }
                            nameTextBox.Text = nameIdFour.Name;
                            accessCheckBox.Checked = nameIdFour.Access != 0;
                            // The id box always shows SelectedId, even when no list entry matched
                            // it.
                            idTextBox.Text = SelectedId.ToString();

                            // Without tableCache only the name, access and id fields are updated,
                            // and the mode-specific controls keep their previous content.
                            if (tableCache == null)
                                break;

                            switch (selectedMode)
                            {
                                case ViewMode.Profiles:
                                {
                                    // Binding tableCache is what builds the table model. If no
                                    // model results, the method returns before it fills the
                                    // commission combo or the cells, hides rows or sorts.
                                    operatorsTable.DataTable = tableCache;
                                    if (operatorsTable.TableModel == null)
                                        return;

                                    // The coin commission combo is refilled from comissionList,
                                    // and the first entry whose Id equals coinComissionId is
                                    // selected. When nothing matches, the combo has no selection
                                    // after Items.Clear.
                                    coinComissionComboBox.Items.Clear();
                                    coinComissionComboBox.Items.AddRange(comissionList.ToArray());
                                    foreach (object o in coinComissionComboBox.Items)
                                    {
                                        if (((NameIdFour) o).Id == coinComissionId)
                                        {
                                            coinComissionComboBox.SelectedItem = o;
                                            break;
                                        }
                                    }

                                    // Rows that fail the search are only collected inside the loop
                                    // and are hidden together in one HideRows call after it.
                                    List<Row> rowsToHide = new List<Row>();
                                    foreach (Row operatorRow in operatorsTable.TableModel.AllRows)
                                    {
                                        // Each row's Tag holds its source DataRow. Cells are read
                                        // by fixed index, and region at 3 and url at 5 sit out of
                                        // sequence, so the operators table's column order must
                                        // match these indexes exactly.
                                        DataRow dataRow = (DataRow)operatorRow.Tag;
                                        Cell isAllowedCell = operatorRow.Cells[0];
                                        Cell idCell = operatorRow.Cells[1];
                                        Cell nameCell = operatorRow.Cells[2];
                                        Cell processorIdCell = operatorRow.Cells[6];
                                        Cell urlCell = operatorRow.Cells[5];
                                        Cell allowedModeCell = operatorRow.Cells[7];
                                        Cell paymentModeCell = operatorRow.Cells[8];
                                        Cell cardTypeCell = operatorRow.Cells[9];
                                        Cell subcardTypeCell = operatorRow.Cells[10];
                                        Cell minValueCell = operatorRow.Cells[11];
                                        Cell maxValueCell = operatorRow.Cells[12];
                                        Cell minSubValueCell = operatorRow.Cells[13];
                                        Cell maxSubValueCell = operatorRow.Cells[14];
                                        Cell minCardValueCell = operatorRow.Cells[15];
                                        Cell maxCardValueCell = operatorRow.Cells[16];
                                        Cell ticketCell = operatorRow.Cells[17];
                                        Cell errorTicketCell = operatorRow.Cells[18];
                                        Cell coinComissionCell = operatorRow.Cells[19];
                                        Cell billComissionCell = operatorRow.Cells[20];
                                        Cell cardComissionCell = operatorRow.Cells[21];
                                        Cell regionCell = operatorRow.Cells[3];
                                        Cell roundingDividerCell = operatorRow.Cells[22];
                                        Cell roundingTypeCell = operatorRow.Cells[23];
                                        Cell taxCell = operatorRow.Cells[24];

                                        // An operator counts as allowed when DataID is zero or
                                        // more. For example, DataID -1 gives an unchecked box, the
                                        // off text in the mode and card cells, and enableRow
                                        // called with allowed false.
                                        bool allowed = (int)dataRow["DataID"] >= 0;
                                        isAllowedCell.Checked = allowed;
                                        // In mass edition the check box is switched to
                                        // indeterminate after Checked is set. The row then shows
                                        // no per-profile state, while allowed still drives the
                                        // texts and enableRow.
                                        if (massEditionState)
                                        {
                                            isAllowedCell.CheckState = CheckState.Indeterminate;
                                        }

                                        idCell.Data = (int) dataRow["OperatorID"];
                                        nameCell.Text = dataRow["OperatorName"] as string;
                                        // Two prefixes are stripped in this order: "/cgi-bin/" and
                                        // then "generic/". For example, "/cgi-bin/generic/pay"
                                        // becomes "pay", "generic/pay" becomes "pay", and
                                        // "/other/pay" stays unchanged. A null Url stays null.
                                        string curUrl = dataRow["Url"] as string;
                                        if (curUrl != null && curUrl.StartsWith("/cgi-bin/"))
                                            curUrl = curUrl.Substring("/cgi-bin/".Length);
                                        if (curUrl != null && curUrl.StartsWith("generic/"))
                                            curUrl = curUrl.Substring("generic/".Length);
                                        urlCell.Text = curUrl;
                                        try
                                        {
                                            // The processor id is shown in brackets, so 12 becomes
                                            // "[12]". A missing column or a non-int value shows
                                            // "[0] Error".
                                            int processorId = (int)dataRow["ProcessorID"];
                                            processorIdCell.Text = "[" + processorId + "]";
                                        }
                                        catch
                                        {
                                            processorIdCell.Text = "[0] Error";
                                        }
                                        try
                                        {
                                            // PaymentMode is used as an index into
                                            // fullonlineNames. An index out of range or a value
                                            // that isn't an int shows "Unknown".
                                            paymentModeCell.Text = fullonlineNames[(int) dataRow["PaymentMode"]];
                                        }
                                        catch
                                        {
                                            paymentModeCell.Text = "Unknown";
                                        }
                                        try
                                        {
                                            // getAllowedModeName is called only for allowed rows.
                                            // Disallowed rows show the off text, and any exception
                                            // from the call shows "Unknown".
                                            allowedModeCell.Text = allowed ? getAllowedModeName(dataRow) : Resources.ProfilesManagementTab_CellTextOff;
                                        }
                                        catch
                                        {
                                            allowedModeCell.Text = "Unknown";
                                        }
                                        try
                                        {
                                            // CardPayments packs two 2-bit indexes into cardNames:
                                            // bits 1–2 give the card type and bits 3–4 the subcard
                                            // type. For example, 22 (binary 10110) gives (22>>1)&3
                                            // = 3 for the card type and (22>>3)&3 = 2 for the
                                            // subcard type.
                                            cardTypeCell.Text = allowed ?
                                                cardNames[((int)dataRow["CardPayments"] >> 1) & 3] :
                                                Resources.ProfilesManagementTab_CellTextOff;
                                        }
                                        catch
                                        {
                                            cardTypeCell.Text = "Unknown";
                                        }
                                        try
                                        {
                                            subcardTypeCell.Text = allowed ?
                                                cardNames[((int)dataRow["CardPayments"] >> 3) & 3] :
                                                Resources.ProfilesManagementTab_CellTextOff;
                                        }
                                        catch
                                        {
                                            subcardTypeCell.Text = "Unknown";
                                        }
                                        // These six limits and the two ticket names are read
                                        // outside any try block, unlike the cells around them, so
                                        // a missing column or a wrong type here ends the whole
                                        // fill with an exception.
                                        minValueCell.Data = (int)dataRow["MinPayment"];
                                        maxValueCell.Data = (int)dataRow["MaxPayment"];
                                        minSubValueCell.Data = (int)dataRow["SubMinPayment"];
                                        maxSubValueCell.Data = (int)dataRow["SubMaxPayment"];
                                        minCardValueCell.Data = (int)dataRow["MinCardPayment"];
                                        maxCardValueCell.Data = (int)dataRow["MaxCardPayment"];
                                        // A DBNull ticket or error ticket name is shown as an
                                        // empty string.
                                        ticketCell.Text = dataRow["TicketName"] is DBNull ? "" : dataRow["TicketName"] as string;
                                        errorTicketCell.Text = dataRow["ErrorTicketName"] is DBNull ? "" : dataRow["ErrorTicketName"] as string;

                                        try
                                        {
                                            // When reading ComissionName1 throws, for example
                                            // because the column is absent, the cell falls back to
                                            // the name of the first entry in comissionList. A
                                            // DBNull value doesn't throw, and `as` turns it into
                                            // null text instead.
                                            coinComissionCell.Text = dataRow["ComissionName1"] as string;
                                        }
                                        catch
                                        {
                                            NameIdFour nameIdPair = comissionList[0] as NameIdFour;
                                            if (nameIdPair != null)
                                                coinComissionCell.Text = comissionList.Count > 0 ? nameIdPair.Name : "Error";
                                        }
                                        try
                                        {
                                            // The tax cell works the same way and falls back to
                                            // the first entry of taxList when TaxName can't be
                                            // read.
                                            taxCell.Text = dataRow["TaxName"] as string;
                                        }
                                        catch
                                        {
                                            NameIdFour nameIdPair = taxList[0] as NameIdFour;
                                            if (nameIdPair != null)
                                                taxCell.Text = taxList.Count > 0 ? nameIdPair.Name : "Error";
                                        }
                                        try
                                        {
                                            // The bill commission cell uses ComissionName2 with
                                            // the same comissionList fallback.
                                            billComissionCell.Text = dataRow["ComissionName2"] as string;
                                        }
                                        catch
                                        {
                                            NameIdFour nameIdPair = comissionList[0] as NameIdFour;
                                            if (nameIdPair != null)
                                                billComissionCell.Text = comissionList.Count > 0 ? nameIdPair.Name : "Error";
                                        }
                                        try
                                        {
                                            // The card commission cell uses ComissionName3 with
                                            // the same comissionList fallback.
                                            cardComissionCell.Text = dataRow["ComissionName3"] as string;
                                        }
                                        catch
                                        {
                                            NameIdFour nameIdPair = comissionList[0] as NameIdFour;
                                            if (nameIdPair != null)
                                                cardComissionCell.Text = comissionList.Count > 0 ? nameIdPair.Name : "Error";
                                        }
                                        try
                                        {
                                            // When RegionName can't be read, the region cell keeps
                                            // whatever text it already had.
                                            regionCell.Text = dataRow["RegionName"] as string;
                                        }
                                        catch
                                        {
                                        }
                                        try
                                        {
                                            // RoundingDivider must be stored as a double. Any
                                            // other type, or a missing column, shows 0.
                                            roundingDividerCell.Data = (double)dataRow["RoundingDivider"];
                                        }
                                        catch
                                        {
                                            roundingDividerCell.Data = 0;
                                        }
                                        try
                                        {
                                            // RoundingType is used as an index into
                                            // roundingTypeNames. An index out of range or a bad
                                            // value shows "Unknown".
                                            roundingTypeCell.Text = roundingTypeNames[(int)dataRow["RoundingType"]];
                                        }
                                        catch
                                        {
                                            roundingTypeCell.Text = "Unknown";
                                        }

                                        // Field<int?> maps DBNull to null. A value other than -1
                                        // calls enableRow with the fixed flag true and replaces
                                        // the coin commission text with the matching commission's
                                        // name, overriding ComissionName1. Null or -1 calls
                                        // enableRow with false and keeps the text. For example,
                                        // FixedComissionID 7 shows the name of the commission with
                                        // Id 7.
                                        var fixedComissionID = dataRow.Field<int?>("FixedComissionID");
                                        if (fixedComissionID.HasValue && fixedComissionID.Value != -1)
                                        {
                                            enableRow(operatorRow, allowed, true);
                                            foreach (NameIdFour nameIdPair in comissionList)
                                            {
                                                // Every matching entry overwrites the text, so with
                                                // duplicate ids the last match wins.
                                                if (nameIdPair.Id == fixedComissionID)
                                                {
                                                    coinComissionCell.Text = nameIdPair.Name;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            enableRow(operatorRow, allowed, false);
                                        }

                                        // Baselines are keyed by "Name(Id)", with a label appended
                                        // for each column. For example, "Gas(42)" holds the
                                        // allowed state and "Gas(42) " plus the processing label
                                        // holds the processor text. A key that already exists is
                                        // not overwritten, so the first value recorded stays the
                                        // baseline on later fills.
                                        string keyName = string.Concat(nameCell.Text, "(", idCell.Data, ")");
                                        if (!changesProcessing.PreviousValues.ContainsKey(keyName))
                                            changesProcessing.PreviousValues.Add(keyName, isAllowedCell.Checked ? Strings.SetText : Strings.ResetTest);
                                        keyName = string.Format("{0}({1}) {2}", nameCell.Text, idCell.Data, Resources.ProfilesManagementTab_NameCellProcessing);
                                        if (!changesProcessing.PreviousValues.ContainsKey(keyName))
                                            changesProcessing.PreviousValues.Add(keyName, processorIdCell.Text);
                                        keyName = string.Format("{0}({1}) {2}", nameCell.Text, idCell.Data, Resources.ProfilesManagementTab_NameCellType);
                                        if (!changesProcessing.PreviousValues.ContainsKey(keyName))
                                            changesProcessing.PreviousValues.Add(keyName, allowedModeCell.Text);
                                        keyName = string.Format("{0}({1}) {2}", nameCell.Text, idCell.Data, Resources.ProfilesManagementTab_NameCellCheck);
                                        if (!changesProcessing.PreviousValues.ContainsKey(keyName))
                                            changesProcessing.PreviousValues.Add(keyName, ticketCell.Text);
                                        keyName = string.Format("{0}({1}) {2}", nameCell.Text, idCell.Data, Resources.ProfilesManagementTab_NameCellErrorCheck);
                                        if (!changesProcessing.PreviousValues.ContainsKey(keyName))
                                            changesProcessing.PreviousValues.Add(keyName, errorTicketCell.Text);
                                        keyName = string.Format("{0}({1}) {2}", nameCell.Text, idCell.Data, Resources.ProfilesManagementTab_NameCellComission);
                                        if (!changesProcessing.PreviousValues.ContainsKey(keyName))
                                            changesProcessing.PreviousValues.Add(keyName, coinComissionCell.Text);

                                        // In Profiles mode either search feature enables row
                                        // hiding. The other modes below check only
                                        // SearchStringTextBox.
                                        if (RemoteServiceProvider.FeatureIsAllowed(Feature.SearchStringTextBox) || RemoteServiceProvider.FeatureIsAllowed(Feature.SearchStringTextBoxPlus))
                                        {
                                            if (!string.IsNullOrEmpty(searchStringTextBox.Text) && hideRow(operatorRow))
                                            {
                                                rowsToHide.Add(operatorRow);
                                            }
                                        }
                                    }
                                    if (RemoteServiceProvider.FeatureIsAllowed(Feature.SearchStringTextBox) || RemoteServiceProvider.FeatureIsAllowed(Feature.SearchStringTextBoxPlus))
                                    {
                                        if (!string.IsNullOrEmpty(searchStringTextBox.Text))
                                        {
                                            operatorsTable.TableModel.HideRows(rowsToHide);
                                        }
                                    }
                                    // After every row is filled, the table is sorted ascending by
                                    // column 1, the operator id.
                                    operatorsTable.Sort(1, SortOrder.Ascending);
                                    break;
                                }

                                case ViewMode.Configs:
                                {
                                    // The fixed column is shown only when the FixedTemplates
                                    // feature is allowed.
                                    fixedColumn.Visible = RemoteServiceProvider.FeatureIsAllowed(Feature.FixedTemplates);

                                    configTable.DataTable = tableCache;
                                    if (configTable.TableModel == null)
                                        return;

                                    // The label columns are shaded by subtracting 15 from each
                                    // colour channel of the table's background. For example, white
                                    // (255,255,255) becomes (240,240,240).
                                    Color systemBackColor = Color.FromArgb(configTable.BackColor.R - 15, configTable.BackColor.G - 15, configTable.BackColor.B - 15);
                                    // Reserved rows are removed only after the loop, because the
                                    // loop is enumerating the same Rows collection.
                                    List<Row> reservedRows = new List<Row>();
                                    List<Row> rowsToHide = new List<Row>();
                                    foreach (Row configRow in configTable.TableModel.Rows)
                                    {
                                        DataRow dataRow = (DataRow)configRow.Tag;
                                        Cell nameCell = configRow.Cells[0];
                                        Cell valueCell = configRow.Cells[1];
                                        Cell maskCell = configRow.Cells[3];
                                        Cell forTypeCell = configRow.Cells[2];
                                        Cell fixedCell = configRow.Cells[4];

                                        // These defaults remain when parsing throws: type
                                        // "Unknown", default "Error!!!" and initial value
                                        // "Unknown".
                                        string forType = "Unknown";
                                        string defaultValue = "Error!!!";
                                        string initialValue = "Unknown";
                                        string mask = dataRow["Mask"] as string;
                                        // The mask is parsed in steps. An optional "//" suffix,
                                        // minus its last character, becomes the default. The text
                                        // between the first "{" and the last ")" is then split
                                        // into a type before "(" and comma-separated arguments.
                                        // For example, "{int(1,10,3)}//5}" gives default "5", type
                                        // "int" and tokens 1, 10 and 3.
                                        try
                                        {
                                            int splitter = mask.IndexOf("//", StringComparison.Ordinal);
                                            if (splitter >= 0)
                                            {
                                                defaultValue = mask.Substring(splitter + 2);
                                                defaultValue = defaultValue.Substring(0, defaultValue.Length - 1);
                                                mask = mask.Substring(0, splitter);
                                            }
                                            else
                                            {
                                                // A mask without "//" gets an empty default.
                                                defaultValue = "";
                                            }

                                            splitter = mask.LastIndexOf(")", StringComparison.Ordinal);
                                            if (splitter >= 0)
                                            {
                                                mask = mask.Substring(0, splitter);
                                            }

                                            mask = mask.Substring(mask.IndexOf("{", StringComparison.Ordinal) + 1);
                                            splitter = mask.IndexOf("(", StringComparison.Ordinal);
                                            string maskType;
                                            if (splitter >= 0)
                                            {
                                                maskType = mask.Substring(0, splitter);
                                                mask = mask.Substring(splitter + 1);
                                            }
                                            else
                                            {
                                                // Without "(" the type runs up to "}" and there are
                                                // no arguments. For example, "{bool}" gives type
                                                // "bool" and a single empty token, so the type
                                                // column shows " [0;1]".
                                                maskType = mask.Substring(0, mask.IndexOf("}", StringComparison.Ordinal));
                                                mask = "";
                                            }
                                            string[] maskTokens = mask.Split(',');

                                            switch (maskType)
                                            {
                                                // The int arguments are read as minimum, maximum and
                                                // initial value. The tokens 1, 10 and 3 give "3
                                                // [1;10]" with initial value "3".
                                                case "int":
                                                    forType = maskTokens[2] + " [" + maskTokens[0] + ";" + maskTokens[1] + "]";
                                                    initialValue = maskTokens[2];
                                                    break;
                                                case "bool":
                                                    forType = maskTokens[0] + " [0;1]";
                                                    initialValue = maskTokens[0];
                                                    break;
                                                case "string":
                                                    forType = initialValue = maskTokens[0].Trim('\'');
                                                    break;
                                                case "list":
                                                    forType = initialValue = maskTokens[0].Trim('\'');
                                                    break;
                                                // Each sarray token is stripped of single quotes and
                                                // the tokens are joined with newlines. For example,
                                                // 'a','b' gives "a" and "b" on two lines.
                                                case "sarray":
                                                    forType = "";
                                                    for (int i = 0; i < maskTokens.Length; ++i)
                                                    {
                                                        maskTokens[i] = maskTokens[i].Trim('\'');
                                                    }
                                                    forType = initialValue = string.Join("\n", maskTokens);
                                                    break;
                                                // Rows of these types are removed from the table
                                                // after the loop. The continue skips their cell
                                                // fill, colouring, baseline and search check.
                                                case "point_address":
                                                case "point_name":
                                                case "subdealer_extra_info":
                                                case "terminal_extra_info":
                                                case "terminal_subdealer_extra_info":
                                                    reservedRows.Add(configRow);
                                                    continue;
                                                case "hash":
                                                    forType = initialValue = maskTokens[0].Trim('\'');
                                                    break;
                                                // Any other type shows its last argument as both the
                                                // type text and the initial value.
                                                default:
                                                    forType = initialValue = maskTokens[maskTokens.Length - 1];
                                                    break;
                                            }
                                        }
                                        catch
                                        {
                                        }

                                        // The name cell shows the Path up to its first backslash,
                                        // after a leading "#text\" has been cut off. For example,
                                        // "#text\Screen\Color" becomes "Screen".
                                        nameCell.Text = dataRow["Path"] as string;
                                        if (nameCell.Text.StartsWith(@"#text\"))
                                            nameCell.Text = nameCell.Text.Substring(6);
                                        nameCell.Text = nameCell.Text.Substring(0, nameCell.Text.IndexOf('\\'));
                                        // A DBNull value shows the mask's initial value on a
                                        // LightCoral background. Otherwise a HighLight of 1
                                        // colours the value with InterfaceSettings.CreatedColor.
                                        valueCell.Text = dataRow["Value"] is DBNull ? initialValue : dataRow["Value"] as string;
                                        maskCell.Text = defaultValue;
                                        forTypeCell.Text = forType;
                                        // The fixed box is checked only when Fixed is the int 1.
                                        fixedCell.Checked = (int) dataRow["Fixed"] == 1;
                                        if (dataRow["Value"] is DBNull)
                                        {
                                            valueCell.BackColor = Color.LightCoral;
                                        }
                                        else if ((int)dataRow["HighLight"] == 1)
                                        {
                                            valueCell.BackColor = InterfaceSettings.CreatedColor;
                                        }

                                        nameCell.BackColor = systemBackColor;
                                        maskCell.BackColor = systemBackColor;
                                        forTypeCell.BackColor = systemBackColor;

                                        // The baseline key is the name cell text and the value
                                        // joins the value text with the fixed state. For example,
                                        // "Screen" maps to "red True".
                                        changesProcessing.PreviousValues.Add(configRow.Cells[ 0 ].Text, configRow.Cells[ 1 ].Text + " " + configRow.Cells[ 4 ].Checked.ToString());

                                        if (RemoteServiceProvider.FeatureIsAllowed(Feature.SearchStringTextBox))
                                        {
                                            if (!string.IsNullOrEmpty(searchStringTextBox.Text) && hideRow(configRow))
                                            {
                                                rowsToHide.Add(configRow);
                                            }
                                        }
                                    }

                                    foreach (Row row in reservedRows)
                                    {
                                        configTable.TableModel.Rows.Remove(row);
                                    }
                                    
                                    if (RemoteServiceProvider.FeatureIsAllowed(Feature.SearchStringTextBox))
                                    {
                                        if (!string.IsNullOrEmpty(searchStringTextBox.Text))
                                        {
                                            configTable.TableModel.HideRows(rowsToHide);
                                        }
                                    }
                                    // After the refresh, the first load calls Sort and clears
                                    // firstTimeSorting, and later loads call Resort on column 0.
                                    configTable.TableModel.Refresh();
                                    if (firstTimeSorting)
                                    {
                                        configTable.Sort(0, SortOrder.Ascending);
                                        firstTimeSorting = false;
                                    }
                                    else
                                    {
                                        configTable.Resort(0, SortOrder.Ascending);
                                    }
                                    break;
                                }

                                case ViewMode.Tickets:
                                {
                                    // Tickets mode uses only the first row of tableCache. When the
                                    // cache is empty, the text box keeps its previous lines.
                                    if (tableCache.Rows.Count <= 0)
                                        break;
                                    // The MD5 of the body as loaded is stored in oldTicketMd5, and
                                    // a baseline with an empty value is recorded under the ticket
                                    // label.
                                    oldTicketMd5 = Tools.GetMd5(tableCache.Rows[0]["Body"] as string);
                                    changesProcessing.PreviousValues.Add(Resources.ProfilesManagementTab_NameCellCheck, "");
                                    string body = tableCache.Rows[ 0 ][ "Body" ] as string;
                                    // The body is split only on CRLF, so lone LF characters stay
                                    // inside a line.
                                    if (body != null)
                                        ticketTextBox.Lines = body.Split(new[] { "\r\n" }, StringSplitOptions.None);
                                    break;
                                }

                                case ViewMode.Menus:
                                case ViewMode.ExtraMenus:
                                    // The first row's Body goes to menuUpdate together with
                                    // operator data. The live operators table is used with the
                                    // Profiles id from selectedIdMap, or -1 if there is none.
                                    // Otherwise operatorsTableCache is used with
                                    // preselectedOperatorProfileId. When neither exists, the user
                                    // is asked to pick an operator profile. Exceptions are shown
                                    // in a message box.
                                    if (tableCache.Rows.Count > 0)
                                    {
                                        changesProcessing.PreviousValues.Add(Resources.ProfilesManagementTab_NameCellXmlMenu, "");
                                        try
                                        {
                                            if (operatorsTable.DataTable != null)
                                            {
                                                menuUpdate(tableCache.Rows[0]["Body"] as string, operatorsTable.DataTable,
                                                    selectedIdMap.ContainsKey(ViewMode.Profiles) ? selectedIdMap[ViewMode.Profiles] : -1);
                                            }
                                            else if (operatorsTableCache != null)
                                            {
                                                menuUpdate(tableCache.Rows[0]["Body"] as string, operatorsTableCache, preselectedOperatorProfileId);
                                            }
                                            else
                                            {
                                                MessageBox.Show(Resources.ProfilesManagementTab_SelectOperatorsProfile,
                                                    Resources.ProfilesManagementTab_SelectOperatorsProfileTitle);
                                            }
                                        }
                                        catch (Exception exception)
                                        {
                                            MessageBox.Show(exception.Message, Resources.ProfilesManagementTab_MenuUpdateExceptionTitle);
                                        }
                                    }
                                    // The editor's minimum width of 600 is set even when
                                    // tableCache has no rows.
                                    MenuEditor.MinimumSize = new Size(600, 0);
                                    break;

                                case ViewMode.Comissions:
                                {
                                    // Commissions mode hands the whole table to comissionControl.
                                    comissionControl.SetComissions(tableCache);
                                    break;
                                }

                                case ViewMode.Subcoms:
                                {
                                    // calculateVat is false only while the VAT box is set from bit
                                    // 0x01 of the selected entry's Flags, so any handler that
                                    // reads it sees false during this change. For example, Flags 3
                                    // checks the box and Flags 2 leaves it unchecked.
                                    calculateVat = false;
                                    checkBoxVAT.Checked = (nameIdFour.Flags & 0x01) != 0;
                                    calculateVat = true;

                                    subcomTable.DataTable = tableCache;
                                    if (subcomTable.TableModel == null)
                                        return;

                                    List<Row> rowsToHide = new List<Row>();
                                    foreach (Row subcomRow in subcomTable.TableModel.Rows)
                                    {
                                        DataRow dataRow = (DataRow)subcomRow.Tag;

                                        Cell percentCell = subcomRow.Cells[7];
                                        Cell comissionNameCell = subcomRow.Cells[8];

                                        try
                                        {
                                            // Percent is multiplied by 100 before Tools.FtoS
                                            // formats it, so 0.015 shows as 1.5. Any failure
                                            // leaves the cell empty.
                                            percentCell.Text = Tools.FtoS(Tools.OtoF(dataRow["Percent"]) * 100);
                                        }
                                        catch
                                        {
                                            percentCell.Text = "";
                                        }

                                        try
                                        {
                                            // The Tag keeps ComissionID as read, passed through
                                            // Tools.IsDbNull with 0 as the fallback, while the
                                            // DataRow is rewritten with the absolute value. For
                                            // example, -7 gives Tag -7 and row 7, so the sign
                                            // survives only in the Tag. On failure the name is
                                            // empty and the Tag is 0.
                                            comissionNameCell.Text = dataRow["ComissionName"] as string;
                                            comissionNameCell.Tag = Tools.IsDbNull(dataRow["ComissionID"], 0);
                                            dataRow["ComissionID"] = Math.Abs((int) dataRow["ComissionID"]);
                                        }
                                        catch
                                        {
                                            comissionNameCell.Text = "";
                                            comissionNameCell.Tag = 0;
                                        }

                                        // After updateSubcomRow, the baseline joins the non-empty
                                        // texts of cells 6 and 7 with ", " and is keyed
                                        // "cell2(cell0)". For example, "5" and "1.5" give "5,
                                        // 1.5", and two empty cells give "".
                                        updateSubcomRow(subcomRow);
                                        List<string> oldValues = new List<string>();
                                        if (subcomRow.Cells[6].Text != "")
                                            oldValues.Add(subcomRow.Cells[6].Text);
                                        if (subcomRow.Cells[7].Text != "")
                                            oldValues.Add(subcomRow.Cells[7].Text);
                                        changesProcessing.PreviousValues.Add(subcomRow.Cells[2].Text + "(" + subcomRow.Cells[0].Text + ")", string.Join(", ", oldValues.ToArray()));

                                        if (RemoteServiceProvider.FeatureIsAllowed(Feature.SearchStringTextBox) && !string.IsNullOrEmpty(searchStringTextBox.Text))
                                        {
                                            if (hideRow(subcomRow))
                                            {
                                                rowsToHide.Add(subcomRow);
                                            }
                                        }

                                        // In mass edition, cell 9 of each row is set to
                                        // indeterminate.
                                        if (massEditionState)
                                        {
                                            subcomRow.Cells[9].CheckState = CheckState.Indeterminate;
                                        }
                                    }

                                    if (RemoteServiceProvider.FeatureIsAllowed(Feature.SearchStringTextBox) && !string.IsNullOrEmpty(searchStringTextBox.Text))
                                    {
                                        subcomTable.TableModel.HideRows(rowsToHide);
                                    }
                                    break;
                                }
                                case ViewMode.Gates:
                                {
                                    // Delete and the two priority buttons start disabled.
                                    showResults(Resources.ProfilesManagementTab_GatewayInitializationResult);
                                    deleteGateButton.Enabled = false;
                                    increasePriorityButton.Enabled = false;
                                    decreasePriorityButton.Enabled = false;
                                    List<DataRow> dataRows = new List<DataRow>();
                                    // The rows are copied into a list through Select(). The row at
                                    // index 0 in tableCache sets the two checkboxes from its
                                    // Flags: bit 0x01 drives allToOne and bit 0x02 drives
                                    // noMoneySwitch. For example, Flags 2 checks only
                                    // noMoneySwitch.
                                    dataRows.AddRange(tableCache.Select());

                                    // Layout is suspended while controls are reused, filled and
                                    // added, and resumed after hideControls.
                                    gatewayPanel.SuspendLayout();
                                    int i = 0;
                                    foreach (DataRow dataRow in dataRows)
                                    {
                                        if (tableCache.Rows.IndexOf(dataRow) == 0)
                                        {
                                            int flags = (int) dataRow["Flags"];
                                            allToOneCheckBox.Checked = (flags & 0x01) != 0;
                                            noMoneySwitchCheckBox.Checked = (flags & 0x02) != 0;
                                        }

                                        bool isNew = false;
                                        // Existing controls are reused by position i, and only the
                                        // missing ones are created. Controls beyond the row count
                                        // are hidden by hideControls.
                                        GatewayKeyControl gatewayKeyControl = getControl<GatewayKeyControl>(gatewayPanel, i);
                                        if (gatewayKeyControl == null)
                                        {
                                            gatewayKeyControl = new GatewayKeyControl();
                                            isNew = true;
                                        }

                                        try
                                        {
                                            // A control reused at this position that last showed a
                                            // different id in its Tag is deselected, so a
                                            // selection doesn't carry over to another profile.
                                            if (gatewayKeyControl.Tag != null && (int) gatewayKeyControl.Tag != SelectedId)
                                                gatewayKeyControl.Selected = false;
                                            gatewayKeyControl.Tag = SelectedId;
                                            gatewayKeyControl.GatewayId = (int) dataRow["GatewayID"];
                                            gatewayKeyControl.GatewayName = dataRow["Name"] as string;
                                            gatewayKeyControl.GetewayEnabledWithoutAnimation = (int) dataRow["Active"] != 0;
                                            gatewayKeyControl.KeyId = (int) dataRow["KeyID"];
                                            gatewayKeyControl.Threshold0 = (double) dataRow["Threshold0"];
                                            gatewayKeyControl.Threshold1 = (double) dataRow["Threshold1"];
                                            // A DBNull Priority is shown as 1.
                                            gatewayKeyControl.Priority = dataRow["Priority"] is DBNull ? 1 : (int) dataRow["Priority"];
                                            gatewayKeyControl.Flags = (int) dataRow["Flags"];
                                            gatewayKeyControl.XmlData = dataRow["Data"] as string;
                                            // HighPriority is true only when allToOne is checked
                                            // and the row's HighPriority is true. ThresholdColors
                                            // is assigned only while noMoneySwitch is checked, so
                                            // otherwise a reused control keeps its previous value.
                                            gatewayKeyControl.HighPriority = allToOneCheckBox.Checked &&
                                                                             (bool) dataRow["HighPriority"];
                                            if (noMoneySwitchCheckBox.Checked)
                                                gatewayKeyControl.ThresholdColors = (int)Tools.IsDbNull(dataRow["BalanceStatus"], 0);

                                            // Handlers are attached only when a control is
                                            // created, so reused controls don't collect duplicate
                                            // subscriptions.
                                            if (isNew)
                                            {
                                                GateControlSetHandlers(gatewayKeyControl);
                                                gatewayKeyControl.Parent = gatewayPanel;
                                                gatewayPanel.Controls.Add(gatewayKeyControl);
                                                gatewayKeyControl.UpdateDictionaryButton.Click += gatewayUpdateDictionaryButton_Click;
                                            }
                                            // The dictionary button is enabled only for the admin
                                            // group, and this is re-evaluated on every fill.
                                            gatewayKeyControl.UpdateDictionaryButton.Enabled = RemoteServiceProvider.IsAdminGroup;

                                            // A control is hidden when search is active and it
                                            // doesn't match. Otherwise it is shown only if
                                            // gatesTemplatesCache has a row with its GatewayID.
                                            // maxPriority is raised for every control not hidden
                                            // by search, including one hidden for lacking a
                                            // template, and this code never lowers it.
                                            if (RemoteServiceProvider.FeatureIsAllowed(Feature.SearchStringTextBox) &&
                                                !string.IsNullOrEmpty(searchStringTextBox.Text) && !searchResultInGatewayPanel(gatewayKeyControl))
                                            {
                                                gatewayKeyControl.Visible = false;
                                            }
                                            else
                                            {
                                                gatewayKeyControl.Visible = true;
                                                gatewayKeyControl.Visible = gatesTemplatesCache.Select("GatewayID=" + gatewayKeyControl.GatewayId).Length != 0;
                                                if (maxPriority < gatewayKeyControl.Priority)
                                                    maxPriority = gatewayKeyControl.Priority;
                                            }

                                            // Any exception in this block skips the remaining
                                            // assignments for this control, but i still advances,
                                            // so the next row fills the next position.
                                            gatewayKeyControl.CorrectThresholds();
                                        }
                                        catch
                                        {
                                        }
                                        ++i;
                                    }
                                    // hideControls receives the count of rows processed, which
                                    // marks the first panel position left over from an earlier,
                                    // longer load.
                                    hideControls(gatewayPanel, i);
                                    gatewayPanel.ResumeLayout();
                                    // Controls.Count includes leftover hidden controls.
                                    // noMoneySwitch can be enabled only when allToOne is enabled
                                    // and checked and the AlertsButton feature is allowed.
                                    allToOneCheckBox.Enabled = gatewayPanel.Controls.Count > 0 && RemoteServiceProvider.FeatureIsAllowed(Feature.ToggleThresholdsButton);
                                    noMoneySwitchCheckBox.Enabled = allToOneCheckBox.Enabled && allToOneCheckBox.Checked && RemoteServiceProvider.FeatureIsAllowed(Feature.AlertsButton);

                                    // The template combo is rebuilt from gatesTemplatesCache. When
                                    // the cache has no rows, the combo ends up empty and the
                                    // enabled states of the combo and the add button are left
                                    // unchanged.
                                    if (gatesTemplatesCache == null)
                                        break;

                                    List<DataRow> templateData = new List<DataRow>();
                                    templateData.AddRange(gatesTemplatesCache.Select());
                                    gateTemplateComboBox.Items.Clear();
                                    foreach (DataRow row in templateData)
                                    {
                                        gateTemplateComboBox.Items.Add(new GateSettingsTemplate((int) row["GatewayID"], row["Name"] as string, row["Data"] as string));
                                    }
                                    if (gateTemplateComboBox.Items.Count == 0)
                                        break;
                                    gateTemplateComboBox.SelectedIndex = 0;
                                    gateTemplateComboBox.Enabled = true;
                                    addGateButton.Enabled = true;
                                    break;
                                }
                                case ViewMode.Adverts:
                                case ViewMode.AdvertsTop:
                                {
                                    // Adverts are filled by position just like gateways.
                                    // OnSelection is subscribed only when a control is created,
                                    // and a reused control has its baselines cleared before new
                                    // ones are added.
                                    deleteAdvertButton.Enabled = false;
                                    advertPanel.SuspendLayout();         
                         
                                    int i = 0;
                                    foreach (DataRow dataRow in tableCache.Rows)
                                    {
                                        bool isNew = false;
                                        AdvertControl advertControl = getControl<AdvertControl>(advertPanel, i);
                                        if (advertControl == null)
                                        {
                                            advertControl = new AdvertControl();
                                            advertControl.OnSelection += advertControl_OnSelection;
                                            isNew = true;
                                        }
                                        else
                                        {
                                            advertControl.ChangesProcessing.PreviousValues.Clear();
                                        }

                                        try
                                        {
                                            advertControl.Tag = SelectedId;
                                            advertControl.ID = (int)dataRow[ "ID" ];
                                            advertControl.AdvertType = dataRow[ "AdvertType" ].ToString();
                                            advertControl.AdvertEnabled = (int) dataRow["Active"] != 0;
                                            // The key is "ID:Title", the title that AdvertType has
                                            // just set, as the save reads it.
                                            advertControl.ChangesProcessing.PreviousValues.Add(advertControl.ID + ":" + advertControl.Title, advertControl.AdvertEnabled ? Resources.ProfilesManagementTab_CellTextOn : Resources.ProfilesManagementTab_CellTextOff);
                                            // XmlData is assigned after the baseline has been
                                            // recorded.
                                            advertControl.XmlData = dataRow["Xml"] as string;
                                            if (isNew)
                                            {
                                                advertControl.Parent = advertPanel;
                                                advertPanel.Controls.Add(advertControl);
                                            }
                                            // The search is a case-insensitive substring match on
                                            // the advert title.
                                            if (RemoteServiceProvider.FeatureIsAllowed(Feature.SearchStringTextBox) &&
                                                !string.IsNullOrEmpty(searchStringTextBox.Text) && !advertControl.Title.Contains(searchStringTextBox.Text, StringComparison.OrdinalIgnoreCase))
                                            {
                                                advertControl.Visible = false;
                                            }
                                            else
                                            {
                                                advertControl.Visible = true;
                                            }
                                        }
                                        catch
                                        {
                                        }
                                        ++i;
                                    }
                                    hideControls(advertPanel, i);
                                    advertPanel.ResumeLayout();    

                                    // Advert templates come from the nodes of
                                    // InterfaceSettings.XmlTerminalAdverts, using each node's
                                    // "type" and "name" attributes and its outer XML. The first
                                    // template is selected and the add button is enabled.
                                    if (InterfaceSettings.XmlTerminalAdverts == null)
                                        break;
                                    advertTemplateComboBox.Items.Clear();
                                    foreach (XmlNode row in InterfaceSettings.XmlTerminalAdverts)
                                    {
                                        advertTemplateComboBox.Items.Add(new AdvertSettingsTemplate(row.Attributes[ "type" ].Value, row.Attributes[ "name" ].Value, row.OuterXml));
                                    }
                                    if (advertTemplateComboBox.Items.Count == 0)
                                        break;
                                    advertTemplateComboBox.SelectedIndex = 0;
                                    advertTemplateComboBox.Enabled = true;
                                    addAdvertButton.Enabled = true;

                                    break;
                                }
                                case ViewMode.Coordinator:
                                    // The delegated modes receive the search text only when the
                                    // SearchStringTextBox feature is allowed, and an empty string
                                    // otherwise.
                                    coordinatorControl.UpdateTable(tableCache, RemoteServiceProvider.FeatureIsAllowed(Feature.SearchStringTextBox) ? searchStringTextBox.Text : string.Empty);
                                    break;
                                case ViewMode.OperRestricts:
                                    operatorRestrictionControl.UpdateTable(tableCache, RemoteServiceProvider.FeatureIsAllowed(Feature.SearchStringTextBox) ? searchStringTextBox.Text : string.Empty);
                                    break;
                                case ViewMode.ComisRestricts:
                                    comissionRestrictionControl.UpdateTable(tableCache, comissionList, RemoteServiceProvider.FeatureIsAllowed(Feature.SearchStringTextBox) ? searchStringTextBox.Text : string.Empty);
                                    break;

                                case ViewMode.Roles:
                                {
                                    // Roles mode uses only the first row of tableCache. When the
                                    // cache is empty, both tables are left as they were.
                                    if (tableCache.Rows.Count <= 0)
                                        break;

                                    // Assigning a new empty DataTable builds the model.
                                    // Permissions must be a long, and a DBNull Permissions2
                                    // becomes 0.
                                    permissionsTable.DataTable = new DataTable();
                                    if (permissionsTable.TableModel != null)
                                    {
                                        long permissions = (long) tableCache.Rows[0]["Permissions"];
                                        long permissions2 = (long) Tools.IsDbNull(tableCache.Rows[0]["Permissions2"], 0L);
                                        loadPermissions(permissions, permissions2);
                                        // When Permissions equals long.MaxValue, the table, the
                                        // delete, copy and copy-from buttons and the role panel
                                        // are disabled. Nothing here enables them again for other
                                        // values.
                                        if (permissions == long.MaxValue)
                                        {
                                            permissionsTable.Enabled = false;
                                            deleteButton.Enabled = false;
                                            copyButton.Enabled = false;
                                            copyFromButton.Enabled = false;
                                            rolePanel.Enabled = false;
                                        }
                                        if (RemoteServiceProvider.FeatureIsAllowed(Feature.SearchStringTextBox) &&
                                            !string.IsNullOrEmpty(searchStringTextBox.Text))
                                        {
                                            List<Row> rowsToHide = new List<Row>();

                                            foreach (Row row in permissionsTable.TableModel.Rows)
                                            {
                                                if (hideRow(row))
                                                {
                                                    rowsToHide.Add(row);
                                                }
                                            }
                                            permissionsTable.TableModel.HideRows(rowsToHide);
                                        }
                                    }
                                    visibleColumnsTable.DataTable = new DataTable();
                                    if (visibleColumnsTable.TableModel == null)
                                        break;

                                    List<string> invisibleColumns = new List<string>();
                                    try
                                    {
                                        // The invisible columns are read from the first row's Xml.
                                        // Any failure leaves the list empty, which
                                        // loadVisibleColumns still receives.
                                        invisibleColumns = RemoteServiceProvider.GetInvisibleColumns(tableCache.Rows[ 0 ][ "Xml" ].ToString());
                                    }
                                    catch
                                    {
                                    }

                                    loadVisibleColumns(invisibleColumns);
                                    // The visible columns table can be edited only when the
                                    // VisibleColumns feature is allowed.
                                    visibleColumnsTable.Enabled = RemoteServiceProvider.FeatureIsAllowed(Feature.VisibleColumns);
                                    if (RemoteServiceProvider.FeatureIsAllowed(Feature.SearchStringTextBox) &&
                                        !string.IsNullOrEmpty(searchStringTextBox.Text))
                                    {
                                        List<Row> rowsToHide = new List<Row>();

                                        foreach (Row row in visibleColumnsTable.TableModel.Rows)
                                        {
                                            if (hideRow(row))
                                            {
                                                rowsToHide.Add(row);
                                            }
                                        }

                                        visibleColumnsTable.TableModel.HideRows(rowsToHide);
                                    }
                                    break;
                                }
                                case ViewMode.PaymentLimits:
                                    paymentLimitsControl.UpdateTable(tableCache, RemoteServiceProvider.FeatureIsAllowed(Feature.SearchStringTextBox) ? searchStringTextBox.Text : string.Empty);
                                    break;

                                case ViewMode.Interface:
                                    interfaceControl.UpdateTable(tableCache,
                                        RemoteServiceProvider.FeatureIsAllowed(Feature.SearchStringTextBox)
                                            ? searchStringTextBox.Text
                                            : string.Empty);
                                    break;
                                case ViewMode.Taxes:
                                    taxControl.UpdateTable(tableCache,
                                        RemoteServiceProvider.FeatureIsAllowed(Feature.SearchStringTextBox)
                                            ? searchStringTextBox.Text
                                            : string.Empty);
                                    break;
                                case ViewMode.TaxProfile:
                                    taxProfileControl.UpdateTable(tableCache,
                                        RemoteServiceProvider.FeatureIsAllowed(Feature.SearchStringTextBox)
                                            ? searchStringTextBox.Text
                                            : string.Empty);
                                    break;
                                case ViewMode.TaxesForOperator:
                                    taxesForOperatorControl.UpdateTable(tableCache,
                                        RemoteServiceProvider.FeatureIsAllowed(Feature.SearchStringTextBox)
                                            ? searchStringTextBox.Text
                                            : string.Empty);
                                    break;
                            }
                            break;
                        case transType.DownloadOperatorTemplates:
                            // When downloadOperatorTemplates is false, the existing rows are only
                            // filtered by the search text, whatever the features. When it is true,
                            // the flag is cleared and one reload runs, with the search text only
                            // if the feature is allowed.
                            if (!downloadOperatorTemplates)
                            {
                                operatorsTemplateControl1.FilterRows(searchStringTextBox.Text);
                            }
                            else
                            {
                                downloadOperatorTemplates = false;
                                if (RemoteServiceProvider.FeatureIsAllowed(Feature.SearchStringTextBox))
                                {
                                    operatorsTemplateControl1.ReloadOperatorsTemplates(searchStringTextBox.Text);
                                }
                                else
                                {
                                    operatorsTemplateControl1.ReloadOperatorsTemplates(string.Empty);
                                }
                            }
                            break;
                    }
                    break;
            }
        }
    }
}
