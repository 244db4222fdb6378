/*
 * Runs the server round-trip behind each profile-management action and then refreshes the caches
 * the tab displays from. DoTransaction switches on transactionType. Branches that end in return
 * finish after their remote call. Branches that break fall through to a shared refresh: it clears
 * savingData, reloads the subdealers table and the profile list, and, when transactionType has
 * become Update, loads the selected profile's data, its change stamp and the caches for the
 * current mode. Many branches switch transactionType to Update so that this refresh reloads what
 * they just changed. enableRow sets which cells of an operator row are editable and corrects their
 * texts, isInsideFolder checks that a resolved path stays within a folder, and the click handlers
 * export the current table, rerun the table update or start a check of all gates.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using Elvilix.PaymentProcessing.Features;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using XPTable.Models;
using Excel = CarlosAg.ExcelXmlWriter;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    public partial class ProfilesManagementTab : AsyncTransactionControl
    {
        /// <summary>
        /// Works on fields set before the transaction starts, such as transactionType, SelectedId,
        /// savingProfileTerminals, savingProfileXml and savingData. It leaves its results in cache
        /// fields and in transactionType itself, which afterwards reads Update after a reload or
        /// GatewayDeleteConfirm when the server raised NotConfirmedDataException.
        /// </summary>
        protected override void DoTransaction()
        {
            try
            {
                // A return inside this switch skips the whole refresh below it; a break runs it.
                switch (transactionType)
                {
                    case transType.GateCheck:
                        // The result is kept in returnInfo. With checkAllGates set, an empty list
                        // is sent in place of selectedGatewayId.
                        returnInfo = RemoteServiceProvider.Bridge.CheckGateProfile(
                            RemoteServiceProvider.ClientId,
                            SelectedId,
                            checkAllGates ? new List<int>() : selectedGatewayId
                            );
                        return;
                    case transType.GatewaysUpdateDictionary:
                        // Returns at once, so no cache is refreshed after the dictionaries are
                        // updated.
                        RemoteServiceProvider.Bridge.UpdateGateDictionaries(
                            RemoteServiceProvider.ClientId,
                            curGatewayKeyId
                            );
                        return;
                    case transType.AnalyzeSubComis:
                        // Switching to Update after the analysis makes the refresh reload the list
                        // and the selected profile.
                        RemoteServiceProvider.Bridge.AnalyzeSubComissions(
                            RemoteServiceProvider.ClientId,
                            SelectedId,
                            savingProfileId
                            );
                        transactionType = transType.Update;
                        break;
                    case transType.UploadConfigProfile:
                        // The template XML travels through savingProfileXml in both directions:
                        // the upload sends it, and the download below overwrites it with the
                        // server's copy.
                        RemoteServiceProvider.Bridge.SetConfigTemplate(RemoteServiceProvider.ClientId,
                                                                       savingProfileXml);
                        return;
                    case transType.DownloadConfigProfile:
                        savingProfileXml = RemoteServiceProvider.Bridge.GetConfigTemplate(RemoteServiceProvider.ClientId);
                        return;
                    case transType.GenerateProfile:
                        string operatorsXml;
                        string configXml;
                        string[] templatesChq;
                        Dictionary<string, string> templatesOther;
                        // Only the first entry of savingProfileTerminals is passed, so the array
                        // must hold at least one terminal.
                        RemoteServiceProvider.Bridge.GenerateConfigFiles(RemoteServiceProvider.ClientId,
                                                                         savingProfileTerminals[0], savingProfileXml,
                                                                         out operatorsXml, out configXml, out templatesChq,
                                                                         out templatesOther);
                        // Each run writes into a folder under LocalUserPath\temp named
                        // profile_test_ plus the local time down to the second, and savingName
                        // keeps that path.
                        savingName = Path.Combine(Program.LocalUserPath,
                                                      "temp\\profile_test_" +
                                                      DateTime.Now.ToString("dd-MM-yyyy_HH-mm-ss"));
                        // The templates subfolder is created only together with its parent, so two
                        // runs within the same second reuse the existing folder.
                        if (!Directory.Exists(savingName))
                        {
                            Directory.CreateDirectory(savingName);
                            Directory.CreateDirectory(savingName + "\\templates");
                        }
                        File.WriteAllText(savingName + "\\operators.xml", operatorsXml, Encoding.UTF8);
                        File.WriteAllText(savingName + "\\config.xml", configXml, Encoding.UTF8);
                        // Cheque templates are named by their position in the array, so the first
                        // becomes 0.chq and the second 1.chq.
                        for (int i = 0; i < templatesChq.Length; i++)
                        {
                            File.WriteAllText(savingName + "\\templates\\" + i + ".chq", templatesChq[i], Encoding.UTF8);
                        }
                        // Other templates take their dictionary key as the file name, and such a
                        // key can carry relative path parts.
                        foreach (var template in templatesOther.Keys)
                        {
                            var templateFile = savingName + "\\templates\\" + template;
                            // A key that resolves outside the templates folder is skipped instead
                            // of written. For example, ..\config.xml would land in the parent
                            // folder.
                            if (!isInsideFolder(savingName + "\\templates", templateFile))
                                continue;
                            File.WriteAllText(templateFile, templatesOther[template],
                                              Encoding.UTF8);
                        }
                        return;
                    case transType.SendProfile:
                        // Only terminals that are also in limitedProfileTerminals may be updated.
                        // For savingProfileTerminals {1,2,3} and limitedProfileTerminals {2,3,5},
                        // terminals 2 and 3 go on and terminal 1 is logged as forbidden.
                        var allowedTerminals = savingProfileTerminals.Intersect(limitedProfileTerminals).ToArray();
                        Array.ForEach(savingProfileTerminals.Except(allowedTerminals).ToArray(),
                            item => RemoteServiceProvider.Bridge.Log("Terminal " + item + " update forbidden"));
                        // With every terminal filtered out there is nothing to send, and the
                        // return also skips the refresh.
                        if (allowedTerminals.Length == 0) return;
                        switch (selectedMode)
                        {
                            case ViewMode.Profiles:
                            case ViewMode.Configs:
                            case ViewMode.Menus:
                            case ViewMode.ExtraMenus:
                                // The threshold counts savingProfileTerminals before filtering.
                                // Above ten terminals, and with the SendProfileLater feature, the
                                // allowed set goes to ApplyLaterSendProfile instead of being
                                // queued as separate commands.
                                if (savingProfileTerminals.Length > 10 && RemoteServiceProvider.FeatureIsAllowed(Feature.SendProfileLater))
                                {
                                    RemoteServiceProvider.Bridge.ApplyLaterSendProfile(
                                        RemoteServiceProvider.ClientId,
                                        allowedTerminals
                                        );
                                }
                                else
                                {
                                    // Four commands are queued for the same terminals in this
                                    // order: send the profile, clear the screen order cache, reset
                                    // server progress, then restart or reload depending on
                                    // minVersion.
                                    RemoteServiceProvider.AddCommand(RemoteServiceProvider.ClientId, allowedTerminals,
                                                                         CommandId.SendProfile, "", false);
                                    RemoteServiceProvider.AddCommand(RemoteServiceProvider.ClientId, allowedTerminals,
                                                                     CommandId.ClearScrOrderCache, "", false);
                                    RemoteServiceProvider.AddCommand(RemoteServiceProvider.ClientId, allowedTerminals,
                                                                     CommandId.ResetServerProgress, "", false);
                                    // When minVersion is below 10, RestartApp is queued; otherwise
                                    // ReloadPaymentProfileSettings.
                                    RemoteServiceProvider.AddCommand(RemoteServiceProvider.ClientId, allowedTerminals,
                                                                     (minVersion < 10)
                                                                         ? CommandId.RestartApp
                                                                         : CommandId.
                                                                               ReloadPaymentProfileSettings, "", false);
                                }
                                break;
                            // Advert modes only queue DownloadAdverts, with none of the profile
                            // commands above.
                            case ViewMode.Adverts:
                            case ViewMode.AdvertsTop:
                                RemoteServiceProvider.AddCommand(RemoteServiceProvider.ClientId, allowedTerminals,
                                                                 CommandId.DownloadAdverts, "", false);
                                break;
                            // These modes send nothing. Any mode not listed in this switch reaches
                            // default and throws ArgumentOutOfRangeException.
                            case ViewMode.Tickets:
                            case ViewMode.Comissions:
                            case ViewMode.OperatorTemplates:
                            case ViewMode.Subcoms:
                            case ViewMode.Gates:
                            case ViewMode.Coordinator:
                            case ViewMode.Roles:
                            case ViewMode.OperRestricts:
                            case ViewMode.ComisRestricts:
                            case ViewMode.PaymentLimits:
                            case ViewMode.Last:
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                        return;
                    case transType.AssignProfile:
                        // Returns without a reload, so profileTerminals keeps its old value until
                        // a later Update.
                        RemoteServiceProvider.Bridge.AssignProfile(RemoteServiceProvider.ClientId, getProfileType(),
                                                                   SelectedId,
                                                                   savingProfileTerminals, true);
                        return;
                    case transType.AssignSubcom:
                        RemoteServiceProvider.Bridge.AssignSubcom(RemoteServiceProvider.ClientId, SelectedId,
                                                                  savingProfileSubdealers, true);
                        return;
                    case transType.AssignSubcomApplyLater:
                        // The apply-later payload is one row: Object holds the profile id and Data
                        // the comma-joined subdealer ids. For example, profile 7 with subdealers 3
                        // and 9 gives ("7", "3,9").
                        var applyLaterSubcomsData = new DataTable();
                        applyLaterSubcomsData.Columns.Add("Object", typeof (string));
                        applyLaterSubcomsData.Columns.Add("Data", typeof (string));
                        applyLaterSubcomsData.Rows.Add(SelectedId.ToString(),
                                                       string.Join(",", Tools.IntToStr(savingProfileSubdealers)));
                        // The command is queued for the time picked in dateTimeGag, not for now.
                        RemoteServiceProvider.AddApplyLaterCommand(RemoteServiceProvider.ClientId,
                                                                   ApplyLaterCommandId.SubdealersSubcom,
                                                                   applyLaterSubcomsData,
                                                                   dateTimeGag.DateTimeValue);
                        return;
                    case transType.AssignCoordinator:
                        RemoteServiceProvider.Bridge.AssignProfileToSubdealers(RemoteServiceProvider.ClientId,
                                                                               ProfileType.SubdealerCoordinator,
                                                                               SelectedId,
                                                                               savingProfileSubdealers, true);
                        return;
                    case transType.AssignCoordinatorLater:
                        // This is the same two-column, one-row payload as for subcommissions,
                        // queued under the coordinator command id.
                        var applyLaterCoordinatorsData = new DataTable();
                        applyLaterCoordinatorsData.Columns.Add("Object", typeof (string));
                        applyLaterCoordinatorsData.Columns.Add("Data", typeof (string));
                        applyLaterCoordinatorsData.Rows.Add(SelectedId.ToString(),
                                                            string.Join(",", Tools.IntToStr(savingProfileSubdealers)));
                        RemoteServiceProvider.AddApplyLaterCommand(RemoteServiceProvider.ClientId,
                                                                   ApplyLaterCommandId.SubdealersCoordinator,
                                                                   applyLaterCoordinatorsData,
                                                                   dateTimeGag.DateTimeValue);
                        return;
                    case transType.AddTicketType:
                        // The name is read and the box cleared before the remote call. The
                        // trailing true asks for an add, and false in the next case asks for a
                        // delete.
                        string newTicketName = ticketTypeTextBox.Text;
                        ticketTypeTextBox.Text = "";
                        RemoteServiceProvider.Bridge.AddDeleteTicketType(RemoteServiceProvider.ClientId, newTicketName,
                                                                         true);
                        transactionType = transType.Update;
                        break;
                    case transType.DeleteTicketType:
                        string delTicketName = configTicketsControl.SelectedTypeName;
                        // With no type selected nothing is deleted and transactionType stays
                        // DeleteTicketType. The refresh then reloads only the subdealers, clears
                        // tableCache and leaves listCache as it was.
                        if (delTicketName != "")
                        {
                            RemoteServiceProvider.Bridge.AddDeleteTicketType(RemoteServiceProvider.ClientId,
                                                                             delTicketName, false);
                            transactionType = transType.Update;
                        }
                        break;
                    case transType.Add:
                        // The new name is the resource text formatted with the local time to the
                        // second, so two adds within one second get equal names.
                        string newProfileName = string.Format(Properties.Resources.ProfilesManagementTab_NewProfileName,
                                                              DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss"));
                        // The server's new id becomes both the current selection and the
                        // remembered selection for this mode, and the Update reload then opens it.
                        selectedIdMap[selectedMode] = SelectedId =
                                                      RemoteServiceProvider.Bridge.AddProfile(
                                                          RemoteServiceProvider.ClientId, getProfileType(), newProfileName);
                        transactionType = transType.Update;
                        break;
                    case transType.Copy:
                        string cloneProfileName =
                            Properties.Resources.ProfilesManagementTab_UnknownProfileName;
                        // The source name is looked up in list by id. When no entry matches, the
                        // resource's unknown-name text is used.
                        foreach (NameIdFour item in list)
                        {
                            if (item.Id == SelectedId)
                            {
                                cloneProfileName = item.Name;
                                break;
                            }
                        }
                        cloneProfileName = string.Format(Properties.Resources.ProfilesManagementTab_ProfileCopyName,
                                                         cloneProfileName,
                                                         DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss"));
                        // The id returned for the copy replaces the selection, so the reload opens
                        // the copy rather than the source.
                        selectedIdMap[selectedMode] = SelectedId =
                                                      RemoteServiceProvider.Bridge.CopyProfile(
                                                          RemoteServiceProvider.ClientId, getProfileType(), SelectedId,
                                                          cloneProfileName, 0);
                        transactionType = transType.Update;
                        break;
                    case transType.CopyFrom:
                        // The returned value is ignored and SelectedId does not change, so the
                        // reload shows the same selected profile.
                        RemoteServiceProvider.Bridge.CopyProfile(RemoteServiceProvider.ClientId, getProfileType(),
                                                                 SelectedId,
                                                                 "", savingProfileId);
                        transactionType = transType.Update;
                        break;
                    case transType.Delete:
                        RemoteServiceProvider.Bridge.DeleteProfile(RemoteServiceProvider.ClientId, getProfileType(),
                                                                   SelectedId);
                        // -1 means nothing is selected. The Update branch below returns early on
                        // it. The mode forgets the deleted profile too, as Add and Copy remember theirs.
                        selectedIdMap[selectedMode] = SelectedId = -1;
                        break;
                    case transType.Save:

                        // The last argument is the stamp stored when this profile was last loaded
                        // by Update, and the lookup throws KeyNotFoundException if it never was.
                        // Without subdealer management, the owner is sent as -1 instead of the
                        // combo selection.
                        returnInfo = RemoteServiceProvider.Bridge.SaveProfile(RemoteServiceProvider.ClientId,
                                                                              getProfileType(), SelectedId,
                                                                              nameTextBox.Text,
                                                                              (RemoteServiceProvider.AllowManageSubdealers)
                                                                                  ? ((NameIdPair)
                                                                                     subdealerComboBox.SelectedItem).Id
                                                                                  : -1,
                                                                              accessCheckBox.Checked ? 1 : 0,
                                                                              Tools.DataSetToString(savingData),
                                                                              changesProcessing.Changes,
                                                                              profileChangeStamp[getProfileType()][SelectedId]);


                        // Picked files are uploaded after the save, each under adverts\<id>\adv
                        // with its own name and its local write time. For id 42 and C:\pics\a.png,
                        // the target is adverts\42\adv\a.png.
                        if (savingFileList != null)
                            foreach (var fn in savingFileList)
                            {
                                var data = File.ReadAllBytes(fn);
                                var fname = Path.GetFileName(fn);
                                // GetFileName returns an empty string for a path ending in a
                                // separator, and such an entry has no name to store under.
                                if (string.IsNullOrEmpty(fname))
                                    continue;
                                var path = Path.Combine("adverts\\" + SelectedId + "\\adv", fname);
                                RemoteServiceProvider.Bridge.WritePublicFile(RemoteServiceProvider.ClientId, path, data,
                                                                             new FileInfo(fn).LastWriteTime);
                            }
                        transactionType = transType.Update;
                        break;
                    case transType.MassModify:

                        var ids = new List<int>();
                        // Ids come from the first column of the second table. That column must
                        // hold ints, and the table needs at least one row, because ids[0] below
                        // picks the first.
                        foreach (DataRow row in savingData.Tables[1].Rows)
                            ids.Add((int) row[0]);

                        RemoteServiceProvider.Bridge.MassModifyProfile(RemoteServiceProvider.ClientId, getProfileType(),
                                                                       ids.ToArray(),
                                                                       Tools.DataSetToString(savingData),
                                                                       accessCheckBox.Checked ? 1 : 0);
                        // After the mass change, the first modified profile becomes the selection
                        // that the reload opens.
                        selectedIdMap[selectedMode] = SelectedId = ids[0];
                        transactionType = transType.Update;
                        break;
                    case transType.DownloadOperatorTemplates:
                        // When downloadOperatorTemplates is false, this branch only runs the
                        // refresh. The list is still reloaded, because this type is named in the
                        // refresh condition.
                        if (downloadOperatorTemplates)
                        {
                            DataTable templates =
                                Tools.DataTableFromString(
                                    RemoteServiceProvider.Bridge.GetOperatorTemplates(RemoteServiceProvider.ClientId));

                            var templatesPath = Path.Combine(Program.LocalUserPath,
                                                   "temp\\operators_profiles");
                            // The folder is deleted and recreated, so no file from an earlier
                            // download remains.
                            if (Directory.Exists(templatesPath))
                                Directory.Delete(templatesPath, true);
                            Directory.CreateDirectory(templatesPath);

                            foreach (DataRow row in templates.Rows)
                            {
                                string filePath = Path.Combine(templatesPath, row.Field<string>("FileName"));
                                // File names from the server that resolve outside the folder are
                                // skipped, as template keys are in GenerateProfile.
                                if (!isInsideFolder(templatesPath, filePath))
                                    continue;
                                string data = row.Field<string>("Data");
                                // Rows whose data is empty or whitespace produce no file.
                                if (!string.IsNullOrWhiteSpace(data))
                                    File.WriteAllText(filePath, data);
                            }
                        }

                        break;
                    case transType.SendOperatorTemplates:
                        // Sending is left to the templates control. The type stays
                        // SendOperatorTemplates, so the refresh reloads only the subdealers and
                        // clears tableCache.
                        operatorsTemplateControl1.SendModifedTemplates();
                        break;
                    case transType.DeleteOperators:
                        var selectedOperatorsIds = operatorRestrictionControl.SelectedOperators.ToArray();
                        // With no operator selected, both the delete call and the profile reload
                        // are skipped.
                        if (selectedOperatorsIds.Length > 0)
                        {
                            RemoteServiceProvider.Bridge.DeleteOperators(RemoteServiceProvider.ClientId,
                                                                         selectedOperatorsIds);
                            transactionType = transType.Update;
                        }
                        break;
                }
                // Reached only by branches that break. Because savingData is cleared here, Save
                // and MassModify need it set again before each run.
                savingData = null;

                // The subdealers table is read again after every break branch, whatever the type.
                var tableText = RemoteServiceProvider.Bridge.GetSubdealersTable(RemoteServiceProvider.ClientId);
                subdealersCache = Tools.DataTableFromString(tableText);

                // Delete keeps its own type after its branch, so its list reload comes from this
                // test, while the Update block below does not run for it.
                if (transactionType == transType.Update ||
                    transactionType == transType.DownloadOperatorTemplates ||
                    transactionType == transType.Copy ||
                    transactionType == transType.CopyFrom ||
                    transactionType == transType.Delete ||
                    transactionType == transType.Save
                    )
                    // Operator templates are no profiles and have no list.
                    listCache = selectedMode == ViewMode.OperatorTemplates ? new DataTable() : getProfileList(getProfileType());
                // tableCache is dropped on every refresh and is set again only when the Update
                // block loads profile data.
                tableCache = null;
                if (transactionType == transType.Update)
                {
                    confirmed = false;
                    if (SelectedId == -1)
                        return;
                    DateTime dateStamp;
                    // The profile data and its change stamp arrive in one call. The stamp is
                    // stored per profile type and id, and Save later sends it back.
                    tableText = RemoteServiceProvider.Bridge.GetProfileDataWithChangeStampReturn(
                        RemoteServiceProvider.ClientId,
                        getProfileType(), SelectedId, out dateStamp);
                    var table = Tools.DataSetFromString(tableText);
                    // The inner dictionary for a profile type is created the first time a profile
                    // of that type is loaded.
                    if (!profileChangeStamp.ContainsKey(getProfileType()))
                        profileChangeStamp[getProfileType()] = new Dictionary<int, DateTime>();
                    profileChangeStamp[getProfileType()][SelectedId] = dateStamp;
                    tableCache = table.Tables[0];
                    switch (selectedMode)
                    {
                        case ViewMode.Profiles:
                            // coinComissionId stays 0 when the second table, its first row or a
                            // usable int in CoinComissionID is missing, because the catch swallows
                            // the failure.
                            coinComissionId = 0;
                            try
                            {
                                coinComissionId = (int) table.Tables[1].Rows[0]["CoinComissionID"];
                            }
                            catch
                            {
                            }
                            comissionCache = getProfileList(ProfileType.Sub);
                            taxCache = getProfileList(ProfileType.Tax);
                            var profiledTerminals = getProfileTerminals();
                            profileTerminals = profiledTerminals.Keys.ToArray();
                            // limitedProfileTerminals holds the terminals whose flag from
                            // getProfileTerminals is false, and SendProfile later updates only
                            // those.
                            limitedProfileTerminals =
                                profiledTerminals.Where(t => !t.Value).Select(p => p.Key).ToArray();
                            ticketCache = getProfileList(ProfileType.Ticket);
                            break;
                        case ViewMode.Configs:
                            // Configs load two tables: the first goes to configTicketsCache and
                            // the second becomes the displayed tableCache.
                            configTicketsCache = tableCache;
                            tableCache = table.Tables[1];
                            profiledTerminals = getProfileTerminals();
                            profileTerminals = profiledTerminals.Keys.ToArray();
                            limitedProfileTerminals =
                                profiledTerminals.Where(t => !t.Value).Select(p => p.Key).ToArray();
                            ticketCache = getProfileList(ProfileType.Ticket);
                            break;
                        case ViewMode.Interface:
                            // Only the terminal ids are refreshed here, and
                            // limitedProfileTerminals keeps its previous value.
                            profileTerminals = getProfileTerminals().Keys.ToArray();
                            break;
                        case ViewMode.Menus:
                        case ViewMode.ExtraMenus:
                            profiledTerminals = getProfileTerminals();
                            profileTerminals = profiledTerminals.Keys.ToArray();
                            limitedProfileTerminals =
                                profiledTerminals.Where(t => !t.Value).Select(p => p.Key).ToArray();
                            try
                            {
                                // The operator table is loaded once. Later menu reloads skip this
                                // while either the grid or the cache holds data.
                                if (operatorsTable.DataTable == null && operatorsTableCache == null)
                                {
                                    // Without a preselection, the first operator profile in the
                                    // list is used. An empty list leaves the id at -1, and the
                                    // request below is made with it.
                                    if (preselectedOperatorProfileId == -1)
                                    {
                                        var operatorProfiles = getProfileList(ProfileType.Operator);
                                        if (operatorProfiles.Rows.Count > 0)
                                            preselectedOperatorProfileId =
                                                (int) operatorProfiles.Rows[0]["ProfileID"];
                                    }
                                    DateTime tt;
                                    var tab =
                                        RemoteServiceProvider.Bridge.
                                            GetProfileDataWithChangeStampReturn(
                                                RemoteServiceProvider.ClientId, ProfileType.Operator,
                                                preselectedOperatorProfileId, out tt);
                                    var operatorsData = Tools.DataSetFromString(tab);
                                    operatorsTableCache = operatorsData.Tables[0];
                                    // The operator profile used here is also recorded as the
                                    // remembered selection of the Profiles mode.
                                    selectedIdMap[ViewMode.Profiles] = preselectedOperatorProfileId;
                                }
                                // The menu XML sits in the Body column of the first row, and its
                                // menu element goes to CheckAndDownloadImages. Parse or download
                                // failures are swallowed by the catch, so the transaction still
                                // completes.
                                if (tableCache.Rows.Count > 0)
                                {
                                    var doc = new XmlDocument();
                                    doc.LoadXml(tableCache.Rows[0]["Body"].ToString());
                                    if (doc.DocumentElement != null)
                                    {
                                        ResurrectPaymentControl.CheckAndDownloadImages(doc.DocumentElement["menu"]);
                                    }
                                }
                            }
                            catch
                            {
                            }
                            break;
                        case ViewMode.Adverts:
                        case ViewMode.AdvertsTop:
                            profiledTerminals = getProfileTerminals();
                            profileTerminals = profiledTerminals.Keys.ToArray();
                            limitedProfileTerminals =
                                profiledTerminals.Where(t => !t.Value).Select(p => p.Key).ToArray();
                            break;
                        case ViewMode.Coordinator:
                            // In Coordinator mode, ticketCache holds the coordinator profile list
                            // rather than tickets.
                            ticketCache = getProfileList(ProfileType.Coordinator);
                            tableText = RemoteServiceProvider.Bridge.GetSubdealersTable(RemoteServiceProvider.ClientId);
                            var subdealersTable = Tools.DataTableFromString(tableText);
                            var assignedSubdealers = new List<int>();
                            // Collects subdealers whose CoordinatorProfileID equals the selected
                            // profile. DBNull is tested first, so the int cast never sees a null.
                            foreach (DataRow row in subdealersTable.Rows)
                            {
                                if (!(row["CoordinatorProfileID"] is DBNull) && (int) row["CoordinatorProfileID"] == SelectedId)
                                {
                                    assignedSubdealers.Add((int) row["SubdealerID"]);
                                }
                            }
                            profileSubdealers = assignedSubdealers.ToArray();
                            break;
                        case ViewMode.Subcoms:
                            comissionCache = getProfileList(ProfileType.Sub);
                            tableText = RemoteServiceProvider.Bridge.GetSubdealersTable(RemoteServiceProvider.ClientId);
                            subdealersTable = Tools.DataTableFromString(tableText);
                            assignedSubdealers = new List<int>();
                            foreach (DataRow row in subdealersTable.Rows)
                            {
                                // This is the same scan as for coordinators, matching
                                // SubdealerComissionID against the selected profile.
                                if (!(row["SubdealerComissionID"] is DBNull) && (int) row["SubdealerComissionID"] == SelectedId)
                                {
                                    assignedSubdealers.Add((int) row["SubdealerID"]);
                                }
                            }
                            profileSubdealers = assignedSubdealers.ToArray();
                            break;
                        case ViewMode.Gates:
                            // Gates mode only refreshes the gateway settings templates. No
                            // terminal or subdealer data is loaded.
                            tableText = RemoteServiceProvider.Bridge.GetGatewaySettingsTemplates(RemoteServiceProvider.ClientId);
                            gatesTemplatesCache = Tools.DataTableFromString(tableText);
                            break;
                        case ViewMode.ComisRestricts:
                            comissionCache = getProfileList(ProfileType.Sub);
                            break;
                        case ViewMode.PaymentLimits:
                            profileTerminals = getProfileTerminals().Keys.ToArray();
                            break;
                    }
                }
            }
            catch (NotConfirmedDataException exception)
            {
                // A NotConfirmedDataException from any call ends the transaction in
                // GatewayDeleteConfirm, with the exception message in savingName. Caches assigned
                // before the throw keep their new values.
                transactionType = transType.GatewayDeleteConfirm;
                savingName = exception.Message;
            }
        }

        /// <summary>
        /// Sets which cells of an operator row can be edited and corrects their selections. Cells
        /// are addressed by fixed index: 1 holds the gateway id, 7 and 8 the gate mode, 9 and 10
        /// the card combos, and 17 to 21 the ticket and commission profile combos.
        /// </summary>
        private void enableRow(Row row, bool enable, bool fixedComission = false)
        {
            Cell gateModeCell = row.Cells[7];
            Cell gateModeComboCell = row.Cells[8];
            Cell gateCardsCombo = row.Cells[9];
            Cell gateCardsComboOut = row.Cells[10];
            var gatesCell = row.Cells[1];
            Cell spubTicketComboCell = row.Cells[17];
            Cell stubTicketComboCell = row.Cells[18];
            Cell paymentComissionComboCell = row.Cells[19];
            Cell printComissionComboCell = row.Cells[20];
            Cell extraComissionComboCell = row.Cells[21];

            bool isGateId = false;
            try
            {
                // isGateId is false when cell 1 holds 666 or 999, and also when its data is not an
                // int, since the failed cast is swallowed.
                isGateId = ((int)gatesCell.Data != 666) && ((int)gatesCell.Data != 999);
            }
            catch
            {
            }
            // Cells 11, 12, 15 and 16 also need either the ApplicationSettings feature to be off
            // or the user to be in the admin group.
            row.Cells[11].Enabled = row.Cells[12].Enabled = row.Cells[15].Enabled = row.Cells[16].Enabled = enable && isGateId &&
                                    (!RemoteServiceProvider.FeatureIsAllowed(Feature.ApplicationSettings) || RemoteServiceProvider.IsAdminGroup);

            // Cells 13 and 14 are editable only outside the admin group.
            row.Cells[13].Enabled = row.Cells[14].Enabled = enable && isGateId &&
                                    !RemoteServiceProvider.IsAdminGroup;
            row.Cells[24].Enabled = enable && isGateId && RemoteServiceProvider.AllowSetTaxes;
            spubTicketComboCell.Enabled = enable && isGateId;
            stubTicketComboCell.Enabled = enable && isGateId;
            // A fixed commission locks only the payment commission cell; the print and extra
            // commission cells follow the other rules.
            paymentComissionComboCell.Enabled = enable && isGateId && !fixedComission;
            printComissionComboCell.Enabled = enable && isGateId;
            extraComissionComboCell.Enabled = enable && isGateId;
            row.Cells[6].Enabled = enable && isGateId;
            row.Cells[22].Enabled = row.Cells[23].Enabled = enable && isGateId && RemoteServiceProvider.FeatureIsAllowed(Feature.EditOperatorCells);
            
            // Gate mode and card cells depend on enable alone, so they stay editable on rows whose
            // gateway cell is 666 or 999.
            gateCardsCombo.Enabled = gateCardsComboOut.Enabled = gateModeComboCell.Enabled =  gateModeCell.Enabled = enable;

            // Disabled rows are drawn 15 units darker than the table background in each colour
            // channel.
            row.BackColor = enable
                                ? operatorsTable.BackColor
                                : Color.FromArgb(operatorsTable.BackColor.R - 15, operatorsTable.BackColor.G - 15,
                                                 operatorsTable.BackColor.B - 15);

            if (enable)
            {
                try
                {
                    // The gate mode text is kept when it matches one of the modes allowed for the
                    // row's DataRow tag; otherwise it is replaced by the first allowed mode. An
                    // empty list leaves the text unchanged.
                    var allowedCardModes = getAllowedModeNames((DataRow)row.Tag);
                    if (allowedCardModes.Count > 0)
                    {
                        var i = 0;
                        for (; i < allowedCardModes.Count; i++)
                        {
                            if (gateModeCell.Text == allowedCardModes[i])
                                break;
                        }
                        if (i >= allowedCardModes.Count)
                        {
                            gateModeCell.Text = allowedCardModes[0];
                        }
                    }
                    // Each card combo falls back to cardNames[3] when its text matches no entry of
                    // cardNames.
                    int k = 0;
                    for (; k < cardNames.Length; k++)
                    {
                        if (gateCardsCombo.Text == cardNames[k])
                            break;
                    }
                    if (k >= cardNames.Length)
                        gateCardsCombo.Text = cardNames[3];
                    k = 0;
                    for (; k < cardNames.Length; k++)
                    {
                        if (gateCardsComboOut.Text == cardNames[k])
                            break;
                    }
                    if (k >= cardNames.Length)
                        gateCardsComboOut.Text = cardNames[3];
                    // The ticket and commission cells are checked against the current ticketList
                    // and comissionList. Any failure in this block is swallowed.
                    checkOperatorsProfileCell(spubTicketComboCell, ticketList);
                    checkOperatorsProfileCell(stubTicketComboCell, ticketList);
                    checkOperatorsProfileCell(paymentComissionComboCell, comissionList);
                    checkOperatorsProfileCell(printComissionComboCell, comissionList);
                    checkOperatorsProfileCell(extraComissionComboCell, comissionList);
                }
                catch
                {
                }
            }
            else
            {
                // Disabled rows show the off text in both card cells and in the mode cell.
                gateCardsCombo.Text = gateCardsComboOut.Text = gateModeCell.Text = Properties.Resources.ProfilesManagementTab_CellTextOff;
            }
        }
        /// <summary>
        /// Both paths are made absolute, which resolves any .. parts, and the folder gets exactly
        /// one trailing separator so that a sibling such as C:\t2 does not count as inside C:\t.
        /// The comparison ignores case. Example: folder C:\t with path C:\t\..\x.xml resolves to
        /// C:\x.xml, which does not start with C:\t\, so the result is false.
        /// </summary>
        private static bool isInsideFolder(string folder, string path)
        {
            var root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) +
                       Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Does nothing until tableCache has been loaded. The whole DataSet owning tableCache is
        /// written with its schema, so all of its tables are exported, not only the shown one. The
        /// suggested file name is the mode, such as Profiles.xml.
        /// </summary>
        private void exportXmlButton_Click(object sender, EventArgs e)
        {
            if (tableCache == null)
                return;

            using (var sf = new SaveFileDialog())
            {
                sf.FileName = selectedMode + ".xml";
                sf.Filter = "XML tables(*.xml)|*.xml";
                if (sf.ShowDialog() != DialogResult.OK)
                    return;

                using (var stringWriter = new StringWriter())
                {
                    tableCache.DataSet.WriteXml(stringWriter, XmlWriteMode.WriteSchema);
                    File.WriteAllText(sf.FileName, stringWriter.ToString(), Tools.DefaultEncoding);
                }
            }
        }

        private void filterGoButton_Click(object sender, EventArgs e)
        {
            // The Go button only triggers UpdateTable and does not start a server transaction
            // itself.
            UpdateTable();
        }

        private void gateCheckButton_Click(object sender, EventArgs e)
        {
            // checkAllGates is set before the run so that the GateCheck branch sends an empty
            // gateway list instead of selectedGatewayId. Nothing in this handler resets it to
            // false.
            checkAllGates = true;
            transactionType = transType.GateCheck;
            RunTransaction();
        }
    }
}
