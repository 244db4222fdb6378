/*
 * Drives the profiles tab of the main window through its private handlers and fields, then checks
 * both what the tab shows and what reached the server's DataSet. ProfilesFixture seeds operators,
 * a gateway, terminals, ticket types, an interface setting and a config template, then shows the
 * window; xUnit gives every fact of JobsProfilesTests that same fixture instance, so rows one test
 * adds stay visible to later ones. Most facts follow one order: Open or Create a section, change a
 * control, Confirm the save, switch to another section, reopen the first with the saved id and
 * compare. Every step that starts a transaction is followed by Wait, which polls the tab's
 * background worker while pumping messages, before any result is read. Sections gated by a
 * licensed feature are reached by writing the tab's static selectedMode instead of going through
 * the menu entry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Elvilix.PaymentProcessing.MonitoringClient;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using XPTable.Models;
using Xunit;
using Mode = Elvilix.PaymentProcessing.MonitoringClient.ProfilesManagementTab.ViewMode;
using static Elvilix.Tests.Grids;
using static Elvilix.Tests.Hidden;

namespace Elvilix.Tests
{
    /// <summary>
    /// The program's main window, signed in as the administrator, over the
    /// stand-in with operators, a gateway, terminals, ticket types and a config template.
    /// </summary>
    public class ProfilesFixture : WindowFixture
    {
        /// <summary>
        /// Seeds the server's DataSet before ShowWindow, so the window's first load already sees
        /// every row added here.
        /// </summary>
        public ProfilesFixture()
        {
            var db = Server.Service.Db;
            // Three operators whose NormenoOperatorID is OperatorID + 200 (61 → 261, 62 → 262, 63
            // → 263); the tests later find grid rows by these 26x values. All three share gateway
            // 61 and group 10.
            foreach (var op in new[] { 61, 62, 63 })
                db.Tables["Operators"].Rows.Add(Row(db, "Operators", "OperatorID", op, "NormenoOperatorID", op + 200, "Name", "Op" + op, "GatewayID", 61,
                    "GroupID", 10, "RegionName", "North", "RequestUrl", "/op" + op).ItemArray);
            // Gateway 61 carries one check test in its Data; the gateway test later builds a
            // GatewayTestControl from the same XML.
            db.Tables["Gateways"].Rows.Add(Row(db, "Gateways", "GatewayID", 61, "Name", "Alpha", "Data", "<gate><tests><check /></tests></gate>").ItemArray);
            // Terminals 161 and 162 belong to the same subdealer and differ only in Flags; the
            // send test expects commands for 161 and none for 162.
            db.Tables["Terminals"].Rows.Add(Row(db, "Terminals", "TerminalID", 161, "SubdealerID", 1, "Name", "T161", "Type", 0, "Version", 12, "Flags", 0).ItemArray);
            db.Tables["Terminals"].Rows.Add(Row(db, "Terminals", "TerminalID", 162, "SubdealerID", 1, "Name", "T162", "Type", 0, "Version", 12, "Flags", 8192).ItemArray);
            // Rows.Add with a single value fills the table's first column, giving one ticket type,
            // "payment".
            db.Tables["TicketTypes"].Rows.Add("payment");
            // A single interface setting, so the Interface section's grid holds exactly one row,
            // which EachSection reads with Single().
            db.Tables["InterfaceSettings"].Rows.Add("screen\\timeout", "60");
            // A config template with one placeholder, so configTable shows one row; the Configs
            // tests rely on Single() over it.
            db.Tables["Settings"].Rows.Add("ConfigTemplate", "<config><server><port>{int(1,65535,8080)//8080}</port></server></config>");
            ShowWindow();
        }
    }

    /// <summary>
    /// The profiles tab of the window. Sections a licensed feature gates are
    /// reached behind the gate, by setting the tab's section as its pop-up list would.
    /// </summary>
    public class JobsProfilesTests : IClassFixture<ProfilesFixture>
    {
        private readonly ProfilesFixture fixture;

        public JobsProfilesTests(ProfilesFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Read through the fixture on every access, so each assertion sees the live server data
        /// rather than a copy taken earlier.
        /// </summary>
        private DataSet Db
        {
            get { return fixture.Server.Service.Db; }
        }

        #region Helpers

        /// <summary>
        /// Covers static and instance members alike, because the fields read here include the
        /// instance TransactionWorker and the static selectedMode.
        /// </summary>
        private const BindingFlags All = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// Runs a handler (sender null) or, with arguments, any method of the control.
        /// </summary>
        private static void Call(object target, string method, params object[] args)
        {
            // With no arguments a handler gets (null, EventArgs.Empty); Call(Tab,
            // "createButton_Click") becomes createButton_Click(null, EventArgs.Empty). With
            // arguments they are passed as given, which is how a handler gets a real sender or a
            // non-handler method gets its parameters.
            Hidden.Call(target, method, args.Length == 0 ? new object[] { null, EventArgs.Empty } : args);
        }

        /// <summary>
        /// Waits for the control's transaction and any the completion of it started (the tab
        /// loads again when its completion picks another profile).
        /// </summary>
        private static void Wait(AsyncTransactionControl control)
        {
            // The worker is a private field of the base class, so it is read from
            // AsyncTransactionControl rather than from the control's own type.
            var worker = (System.ComponentModel.BackgroundWorker)typeof(AsyncTransactionControl).GetField("TransactionWorker", All).GetValue(control);
            // Polls every 10 ms for at most 60 seconds while the control reports InProgress or the
            // worker is busy; DoEvents lets the completion run on this thread, and a completion
            // that starts another load keeps the loop going until that one ends too.
            for (DateTime end = DateTime.Now.AddSeconds(60); (control.InProgress || worker.IsBusy) && DateTime.Now < end; Thread.Sleep(10))
                Application.DoEvents();
            ProgramFixture.Wait(control);
            // Fails the test once the 60 seconds run out with the worker still busy, instead of
            // letting later reads see a half-finished transaction.
            Assert.False(worker.IsBusy);
        }

        /// <summary>
        /// Looked up by field name on each use, so it always refers to the form's current
        /// profilesTab.
        /// </summary>
        private ProfilesManagementTab Tab
        {
            get { return (ProfilesManagementTab)Get(fixture.Form, "profilesTab"); }
        }

        /// <summary>
        /// Opens a section with a profile chosen (-1: none): from the pop-up list's entry when the
        /// section is offered, otherwise (a licensed feature gates it) as the entry would.
        /// </summary>
        private ProfilesManagementTab Open(Mode mode, int id = -1)
        {
            var tab = Tab;
            ((Dictionary<Mode, int>)Get(tab, "selectedIdMap"))[mode] = id;
            // TabsWithId maps menu text to mode numbers; FirstOrDefault on a KeyValuePair returns
            // default with a null Key when no entry matches, which marks a section a licensed
            // feature hides.
            var entry = ProfilesManagementTab.TabsWithId.FirstOrDefault(p => p.Value == (int)mode);
            if (entry.Key != null)
            {
                // A fresh ToolStripMenuItem carrying the entry's text stands in the sender
                // position, as a click on the pop-up list entry would supply it.
                Call(fixture.Form, "AnyProfile_Click", new ToolStripMenuItem(entry.Key), EventArgs.Empty);
            }
            else
            {
                // selectedMode is static, hence the null target; the id is set and the table
                // updated by hand because no menu handler runs on this path.
                typeof(ProfilesManagementTab).GetField("selectedMode", All).SetValue(null, mode);
                tab.SelectedId = id;
                tab.UpdateTable();
            }
            // Returns only after the section has loaded, so callers can read its controls at once.
            Wait(tab);
            return tab;
        }

        /// <summary>
        /// Clicks a button of the tab that asks first, answers yes and waits for the transaction.
        /// </summary>
        private void Confirm(string handler)
        {
            // The save and create buttons only ask a question; the yes handler is what starts the
            // transaction, so the two calls must come in this order before Wait.
            Call(Tab, handler);
            Call(Tab, "commonQuestionGag_Yes");
            Wait(Tab);
        }

        /// <summary>
        /// A new profile of the section, opened.
        /// </summary>
        private int Create(Mode mode)
        {
            // Opens with id -1 so no profile is chosen, then creates one; the returned SelectedId
            // is the profile the tab holds once the create's transaction and its follow-up load
            // finish.
            Open(mode);
            Confirm("createButton_Click");
            return Tab.SelectedId;
        }

        /// <summary>
        /// Runs one of the tab's transactions with the fields the handler would have set.
        /// </summary>
        private void Run(string transaction, params object[] fields)
        {
            // Fields come in name/value pairs, so an odd count would index past the end; e.g.
            // ("savingProfileId", 5) sets savingProfileId to 5.
            for (int i = 0; i < fields.Length; i += 2)
                Set(Tab, (string)fields[i], fields[i + 1]);
            // The transaction name is set last and RunTransaction follows, skipping the handler
            // and any question it would ask.
            Set(Tab, "transactionType", transaction);
            Tab.RunTransaction();
            Wait(Tab);
        }

        private DataRow Stored(int id)
        {
            // Takes the first match without checking, so it throws for a deleted id; deletion
            // checks use Select and Assert.Empty instead.
            return Db.Tables["Profiles"].Select("ProfileID = " + id)[0];
        }

        private static IEnumerable<Row> Rows(object grid)
        {
            // The grids are XPDataTable instances; the rows come from their TableModel.
            return ((XPDataTable.XPDataTable)grid).TableModel.Rows.Cast<Row>();
        }

        private static Row RowOf(object grid, string column, object value)
        {
            // Each grid row's Tag holds its DataRow. Equals compares boxed values, so an int
            // argument only matches an int column, and First throws when nothing matches.
            return Rows(grid).First(r => Equals(((DataRow)r.Tag)[column], value));
        }

        private string ErrorText(AsyncTransactionControl control)
        {
            // The error gag has a Parent only while it is shown, so a null result means no server
            // error is on screen.
            var gag = (ServerSideErrorGag)typeof(AsyncTransactionControl).GetField("ServerSideErrorGag", All).GetValue(control);
            return gag.Parent == null ? null : ((Control)Get(gag, "errorTextBox")).Text;
        }

        #endregion

        /// <summary>
        /// Builds the Data column the way the program stores it: a DataSet with one Body cell,
        /// serialised by Tools.DataSetToString.
        /// </summary>
        [Fact]
        public void OpenSection_ShowsTheSavedProfile()
        {
            var data = new DataSet();
            data.Tables.Add(new DataTable("Table"));
            data.Tables[0].Columns.Add("Body", typeof(string));
            data.Tables[0].Rows.Add("Line 1\r\nLine 2");
            Db.Tables["Profiles"].Rows.Add(ProfilesFixture.Row(Db, "Profiles", "Kind", "Ticket", "ProfileID", 900, "Name", "Shop receipt", "SubdealerID", 1,
                "AccessType", 0, "ChangeStamp", DateTime.Now, "Data", Tools.DataSetToString(data)).ItemArray);
            fixture.Ui(() =>
            {
                var tab = Open(Mode.Tickets, 900);
                Assert.Equal("Shop receipt", ((TextBox)Get(tab, "nameTextBox")).Text);
                // The two lines of Body must come back split on the CR LF pair.
                Assert.Equal(new[] { "Line 1", "Line 2" }, ((TextBox)Get(tab, "ticketTextBox")).Lines);
            });
        }

        /// <summary>
        /// Every block switches to another section and back before checking, so the values compared
        /// come from a fresh load of the saved profile rather than from the edited controls.
        /// </summary>
        [Fact]
        public void EachSection_SavesItsEditAndOpensItAgain()
        {
            fixture.Ui(() =>
            {
                // operators: an operator taken into the profile
                int id = Create(Mode.Profiles);
                // Cells[0] is the check box that takes operator 62 into the profile.
                RowOf(Get(Tab, "operatorsTable"), "OperatorID", 62).Cells[0].Checked = true;
                Confirm("profileSaveButton_Click");
                Open(Mode.Configs);
                Open(Mode.Profiles, id);
                Assert.True(RowOf(Get(Tab, "operatorsTable"), "OperatorID", 62).Cells[0].Checked);
                // Operator 61 was never checked and must stay out after the reload.
                Assert.False(RowOf(Get(Tab, "operatorsTable"), "OperatorID", 61).Cells[0].Checked);

                // settings: a value of the config template
                id = Create(Mode.Configs);
                // Cells[1] holds the value of the single template row.
                Rows(Get(Tab, "configTable")).Single().Cells[1].Text = "9090";
                Confirm("configSaveButton_Click");
                Open(Mode.Profiles);
                Open(Mode.Configs, id);
                Assert.Equal("9090", Rows(Get(Tab, "configTable")).Single().Cells[1].Text);

                // interface: a setting's value
                id = Create(Mode.Interface);
                // The grid is fetched once and reused after reopening, so the check also relies on
                // the interface control keeping the same grid instance.
                var grid = Get(Get(Tab, "interfaceControl"), "dataTable");
                Rows(grid).Single().Cells[2].Text = "90";
                Confirm("interfaceControlSaveButton_Click");
                Open(Mode.Configs);
                Open(Mode.Interface, id);
                Assert.Equal("90", Rows(grid).Single().Cells[2].Text);

                // operator restrictions: an operator restricted
                id = Create(Mode.OperRestricts);
                grid = Get(Get(Tab, "operatorRestrictionControl"), "dataTable");
                // 263 is operator 63's NormenoOperatorID.
                RowOf(grid, "NormenoOperatorID", 263).Cells[0].Checked = true;
                Confirm("operatorRestrictionSaveButton_Click");
                Open(Mode.Configs);
                Open(Mode.OperRestricts, id);
                // Exactly one row is checked after reopening, and it is operator 63.
                Assert.Equal(new[] { 263 }, Rows(grid).Where(r => r.Cells[0].Checked).Select(r => (int)((DataRow)r.Tag)["NormenoOperatorID"]));

                // subdealer commissions: the VAT flag
                id = Create(Mode.Subcoms);
                ((CheckBox)Get(Tab, "checkBoxVAT")).Checked = true;
                Confirm("subcomSaveButton_Click");
                Open(Mode.Configs);
                Open(Mode.Subcoms, id);
                Assert.True(((CheckBox)Get(Tab, "checkBoxVAT")).Checked);

                // gateways: a gateway added
                id = Create(Mode.Gates);
                // The add button takes the gateway chosen in the template list; with only Alpha
                // seeded, gateway 61 is added.
                Call(Tab, "addGateButton_Click");
                Confirm("gateSaveButton_Click");
                Open(Mode.Configs);
                Open(Mode.Gates, id);
                // Only the visible key controls count; exactly one must show, for gateway 61.
                Assert.Equal(61, ((Control)Get(Tab, "gatewayPanel")).Controls.OfType<GatewayKeyControl>().Single(c => c.Visible).GatewayId);
            });
        }

        [Fact]
        public void GatedSections_SaveAndOpenBehindTheGate()
        {
            // Coordinator has no menu entry, so Open reaches it through the gate path.
            Assert.DoesNotContain((int)Mode.Coordinator, ProfilesManagementTab.TabsWithId.Values);
            fixture.Ui(() =>
            {
                // coordinator: a forward within the group
                int id = Create(Mode.Coordinator);
                // The forward is written into the DataRow behind the grid row, not into a cell,
                // and the save reads it from there.
                var grid = Get(Get(Tab, "coordinatorControl"), "xpDataTable1");
                ((DataRow)RowOf(grid, "NormenoOperatorID", 261).Tag)["ForwardID"] = 262;
                Confirm("coordinatorSaveButton_Click");
                Open(Mode.Configs);
                Open(Mode.Coordinator, id);
                Assert.Equal(262, ((DataRow)RowOf(grid, "NormenoOperatorID", 261).Tag)["ForwardID"]);

                // payment limits: a day amount
                id = Create(Mode.PaymentLimits);
                grid = Get(Get(Tab, "paymentLimitsControl"), "dataTable");
                // In this grid the row is found by CyberID, and Cells[3] holds the day amount as a
                // double.
                RowOf(grid, "CyberID", 262).Cells[3].Data = 500.0;
                Confirm("paymentLimitsSaveButton_Click");
                Open(Mode.Configs);
                Open(Mode.PaymentLimits, id);
                Assert.Equal(500.0, RowOf(grid, "CyberID", 262).Cells[3].Data);

                // commission restrictions: a commission for an operator
                int comission = Create(Mode.Comissions);
                // The restriction profile is made after the commission profile so it can reference
                // that profile's id.
                id = Create(Mode.ComisRestricts);
                grid = Get(Get(Tab, "comissionRestrictionControl"), "dataTable");
                ((DataRow)RowOf(grid, "NormenoOperatorID", 263).Tag)["ComissionID"] = comission;
                Confirm("comissionRestrictionSaveButton_Click");
                Open(Mode.Configs);
                Open(Mode.ComisRestricts, id);
                // After reopening, Cells[4] shows the name stored for the referenced commission
                // profile.
                Assert.Equal(Stored(comission)["Name"], RowOf(grid, "NormenoOperatorID", 263).Cells[4].Text);

                // tax regime and taxes for operator: a tax taken in
                Db.Tables["Profiles"].Rows.Add(ProfilesFixture.Row(Db, "Profiles", "Kind", "Taxe", "ProfileID", 950, "Name", "Land", "SubdealerID", 1).ItemArray);
                // The same edit, save and reopen steps run for both sections, each taking in the
                // Taxe profile 950 added just above.
                foreach (var section in new[] { new { Mode = Mode.TaxProfile, Control = "taxProfileControl", Save = "taxProfileControlSaveButton_Click" },
                    new { Mode = Mode.TaxesForOperator, Control = "taxesForOperatorControl", Save = "taxesForOperatorControlSaveButton_Click" } })
                {
                    id = Create(section.Mode);
                    grid = Get(Get(Tab, section.Control), "dataTable");
                    RowOf(grid, "Id", 950).Cells[1].Checked = true;
                    Confirm(section.Save);
                    Open(Mode.Configs);
                    Open(section.Mode, id);
                    Assert.True(RowOf(grid, "Id", 950).Cells[1].Checked);
                }

                // adverts: an advert added
                id = Create(Mode.Adverts);
                // The same steps as Confirm, spelled out because the new advert's XmlData must be
                // set between adding and saving.
                Call(Tab, "addAdvertButton_Click");
                ((Control)Get(Tab, "advertPanel")).Controls.OfType<AdvertControl>().Last().XmlData = "<root><Title>Spring</Title></root>";
                Call(Tab, "advertSaveButton_Click");
                Call(Tab, "commonQuestionGag_Yes");
                Wait(Tab);
                Open(Mode.Configs);
                Open(Mode.Adverts, id);
                // Exactly one advert control is visible after the reload.
                Assert.Single(((Control)Get(Tab, "advertPanel")).Controls.OfType<AdvertControl>().Where(c => c.Visible));
            });
        }

        [Fact]
        public void StaleChangeStamp_GetsTheProgramsMessage()
        {
            fixture.Ui(() =>
            {
                // The test moves ChangeStamp one minute ahead of the stored value before saving.
                int id = Create(Mode.Tickets);
                // someone else saved the profile after it was read
                Stored(id)["ChangeStamp"] = DateTime.Now.AddMinutes(1);
                ((TextBox)Get(Tab, "nameTextBox")).Text = "Late edit";
                Confirm("ticketSaveButton_Click");
                // The server refuses the save and the gag shows the message.
                Assert.Contains("changed by someone else", ErrorText(Tab));
                // The refused save leaves the stored name as it was.
                Assert.NotEqual("Late edit", Stored(id)["Name"]);
            });
        }

        [Fact]
        public void CreateCopyCopyFromDelete()
        {
            fixture.Ui(() =>
            {
                int id = Create(Mode.Comissions);
                // The copy handler leaves the copy selected, so SelectedId now differs from id.
                Confirm("copyButton_Click");
                int copy = Tab.SelectedId;
                Assert.NotEqual(id, copy);
                // The copy's name starts with the original's name followed by " (copy".
                Assert.StartsWith(Stored(id)["Name"] + " (copy", (string)Stored(copy)["Name"]);
                // copy-from (feature AdvancedOperatorsProfiles: its button stays disabled)
                Assert.False(((Control)Get(Tab, "copyFromButton")).Enabled);
                // The original is saved, then CopyFrom runs directly with savingProfileId set,
                // since its button cannot be clicked.
                Open(Mode.Comissions, id);
                Confirm("comissionSaveButton_Click");
                Open(Mode.Comissions, copy);
                Run("CopyFrom", "savingProfileId", id);
                // CopyFrom leaves a string in the copy's Data, equal to the original's.
                Assert.IsType<string>(Stored(copy)["Data"]);
                Assert.Equal(Stored(id)["Data"], Stored(copy)["Data"]);
                // Deletes the copy, which is still the selected profile.
                Confirm("deleteButton_Click");
                Assert.Empty(Db.Tables["Profiles"].Select("ProfileID = " + copy));
                // the section forgets its last profile once deleted: opening it again asks the server for none
                Open(Mode.Comissions, id);
                Confirm("deleteButton_Click");
                Open(Mode.Configs);
                // Reopens Comissions with whatever id the section kept after the original was
                // deleted; no error may appear.
                Open(Mode.Comissions, ((Dictionary<Mode, int>)Get(Tab, "selectedIdMap"))[Mode.Comissions]);
                Assert.Null(ErrorText(Tab));
            });
        }

        [Fact]
        public void MassModify_BehindTheGate()
        {
            fixture.Ui(() =>
            {
                // The second profile is made first, so the tab ends up on the first one.
                int second = Create(Mode.Profiles);
                int first = Create(Mode.Profiles);
                // Operator 63 is checked on the first profile but not saved; getProfileDataTable
                // reads it from the grid.
                RowOf(Get(Tab, "operatorsTable"), "OperatorID", 63).Cells[0].Checked = true;
                Set(Tab, "massEditionState", true);
                var data = new DataSet();
                // The mass edit's DataSet holds the profile table built from the grid, then a
                // table of ProfileIDs listing the profiles to change, here only the second.
                data.Tables.Add((DataTable)Tab.GetType().GetMethod("getProfileDataTable", All).Invoke(Tab, null));
                data.Tables.Add(new DataTable());
                data.Tables[1].Columns.Add("ProfileID", typeof(int));
                data.Tables[1].Rows.Add(second);
                Run("MassModify", "savingData", data);
                var kept = Tools.DataSetFromString((string)Stored(second)["Data"]).Tables[0];
                // The second profile's stored Data now contains exactly operator 63.
                Assert.Equal(new[] { 63 }, kept.Rows.Cast<DataRow>().Select(r => (int)r["OperatorID"]));
            });
        }

        [Fact]
        public void AssignToTerminals_EachSectionWithTerminals()
        {
            fixture.Ui(() =>
            {
                // The six sections that can be assigned to terminals, each checked in turn.
                foreach (var mode in new[] { Mode.Profiles, Mode.Configs, Mode.Interface, Mode.Adverts, Mode.AdvertsTop, Mode.PaymentLimits })
                {
                    int id = Create(mode);
                    Run("AssignProfile", "savingProfileTerminals", new[] { 161 });
                    // Roles is opened between saving and reopening so the terminal list is loaded
                    // again.
                    Open(Mode.Roles);
                    Open(mode, id);
                    Assert.Equal(new[] { 161 }, (int[])Get(Tab, "profileTerminals"));
                }
            });
        }

        [Fact]
        public void SendProfile_QueuesCommandsAndLogsForbiddenTerminals()
        {
            fixture.Ui(() =>
            {
                int id = Create(Mode.Configs);
                // Both terminals are assigned, and the section is reloaded before sending.
                Run("AssignProfile", "savingProfileTerminals", new[] { 161, 162 });
                Open(Mode.Profiles);
                Open(Mode.Configs, id);
                Confirm("SendAllProfilesButton_Click");
                // Commands for terminal 161 in CommandID order; only the last four are compared,
                // since earlier tests may have queued commands before.
                var commands = Db.Tables["Commands"].Select("TerminalID = 161", "CommandID").Select(r => Convert.ToInt32(r["Type"])).ToList();
                Assert.Equal(new[] { CommandId.SendProfile, CommandId.ClearScrOrderCache, CommandId.ResetServerProgress, CommandId.ReloadPaymentProfileSettings }
                    .Select(c => (int)c), commands.Skip(commands.Count - 4));
                // Terminal 162 gets no commands and a log entry names it instead.
                Assert.Empty(Db.Tables["Commands"].Select("TerminalID = 162"));
                Assert.Contains(Db.Tables["Logs"].Rows.Cast<DataRow>(), r => (string)r["Text"] == "Terminal 162 update forbidden");
            });
        }

        [Fact]
        public void AssignSubcomToSubdealers_BehindTheGate()
        {
            fixture.Ui(() =>
            {
                int id = Create(Mode.Subcoms);
                // The access button is disabled, so AssignSubcom runs as a transaction directly.
                Assert.False(((Control)Get(Tab, "selectSubdealerAccessButton")).Enabled);
                Run("AssignSubcom", "savingProfileSubdealers", new[] { 1 });
                // Subdealer 1 now points at the new commission profile.
                Assert.Equal(id, Db.Tables["Subdealers"].Select("SubdealerID = 1")[0]["SubdealerComissionID"]);
            });
        }

        [Fact]
        public void AnalyzeSubcommissions_BehindTheGate()
        {
            fixture.Ui(() =>
            {
                int subcom = Create(Mode.Subcoms);
                // A coordinator profile is created before the analysis runs.
                Create(Mode.Coordinator);
                Run("AnalyzeSubComis", "savingProfileId", subcom);
                Assert.Null(ErrorText(Tab));
                // A profile id that does not exist makes the analysis show an error.
                Run("AnalyzeSubComis", "savingProfileId", 99999);
                Assert.NotNull(ErrorText(Tab));
            });
        }

        [Fact]
        public void ConfigTemplate_UploadAndDownload()
        {
            fixture.Ui(() =>
            {
                Open(Mode.Configs);
                const string xml = "<config><screen><mode>{list('day','night')//day}</mode></screen></config>";
                // Uploads the template, then clears savingProfileXml so the next check proves the
                // download filled it.
                Run("UploadConfigProfile", "savingProfileXml", xml);
                Set(Tab, "savingProfileXml", null);
                // the download's own work (its completion asks where to save the file)
                Set(Tab, "transactionType", "DownloadConfigProfile");
                // Runs only the transaction's work; the completion, which asks where to save, is
                // skipped.
                Hidden.Call(Tab, "DoTransaction");
                Assert.Equal(xml, Get(Tab, "savingProfileXml"));
            });
        }

        [Fact]
        public void GenerateProfileFiles()
        {
            fixture.Ui(() =>
            {
                Open(Mode.Configs);
                Run("GenerateProfile", "savingProfileXml", "<config />", "savingProfileTerminals", new[] { 161 });
                // The generated files land in the folder left in savingName.
                var folder = (string)Get(Tab, "savingName");
                // the program names its files with Windows separators
                Assert.Equal("<config />", File.ReadAllText(folder + "\\config.xml").TrimStart('\uFEFF'));
                // The operators file lists operator Op61.
                Assert.Contains("Op61", File.ReadAllText(folder + "\\operators.xml"));
            });
        }

        [Fact]
        public void TicketTypes_AddAndDelete()
        {
            fixture.Ui(() =>
            {
                // The ticket type controls are shown in the Configs section.
                Create(Mode.Configs);
                ((TextBox)Get(Tab, "ticketTypeTextBox")).Text = "refund";
                Call(Tab, "addTicketButton_Click");
                Wait(Tab);
                var grid = Grid(Get<Control>(Tab, "configTicketsControl"));
                var row = RowOf(grid, "TicketType", "refund");
                // Selects cells 0 to 1 of the row so the delete handler finds it selected.
                grid.TableModel.Selections.SelectCells(row.Index, 0, row.Index, 1);
                Call(Tab, "deleteTicketButton_Click");
                Wait(Tab);
                Assert.Empty(Db.Tables["TicketTypes"].Select("Name = 'refund'"));
                // The type is gone from both the server table and the grid.
                Assert.DoesNotContain(Rows(grid), r => Equals(((DataRow)r.Tag)["TicketType"], "refund"));
            });
        }

        [Fact]
        public void OperatorTemplates_DownloadEditSend()
        {
            fixture.Ui(() =>
            {
                // the download makes the local folder of the templates anew
                Open(Mode.OperatorTemplates);
                // Opening the section creates the local templates folder.
                Assert.True(Directory.Exists(Path.Combine(Program.LocalUserPath, "temp\\operators_profiles")));
                var file = Path.Combine(Program.LocalUserPath, "64.xml");
                // Operator 64 is new to the fixture; the template describes payment, check and
                // status URLs for it.
                File.WriteAllText(file, "<operator id=\"64\" cyber_id=\"264\"><name>New operator</name><processor id=\"0\" type=\"Normeno\">" +
                    "<payment><url>/pay64</url></payment><check><url>/check64</url></check><status><url>/status64</url></status></processor></operator>");
                ((OperatorsTemplateControl)Get(Tab, "operatorsTemplateControl1")).ImportOperatorsTemplates(new[] { file });
                Call(Tab, "saveTemplatesButton1_Click");
                Wait(Tab);
                Assert.Single(Db.Tables["OperatorTemplates"].Select("FileName = '64.xml'"));
                // Saving the templates also creates operator 64 with the template's name.
                Assert.Equal("New operator", Db.Tables["Operators"].Select("OperatorID = 64")[0]["Name"]);
            });
        }

        [Fact]
        public void NewTemplate_SendsTheNameTyped()
        {
            fixture.Ui(() =>
            {
                Open(Mode.OperatorTemplates);
                var templates = (OperatorsTemplateControl)Get(Tab, "operatorsTemplateControl1");
                templates.CreateNewTemplate();
                ((NumericUpDown)Get(templates, "operatorIDBox")).Value = 65;
                ((TextBox)Get(templates, "paymentTextBox2")).Text = "/pay65";
                ((TextBox)Get(templates, "operatorNameTextBox1")).Text = "Op65";
                Call(Tab, "saveTemplatesButton1_Click");
                Wait(Tab);
                Assert.Contains("<name>Op65</name>", (string)Db.Tables["OperatorTemplates"].Select("FileName = '65.xml'")[0]["Data"]);
            });
        }

        [Fact]
        public void DeleteOperators()
        {
            // Operator 66 is added before the UI starts and is the one deleted.
            Db.Tables["Operators"].Rows.Add(ProfilesFixture.Row(Db, "Operators", "OperatorID", 66, "NormenoOperatorID", 266, "Name", "Old", "GatewayID", 61).ItemArray);
            fixture.Ui(() =>
            {
                Create(Mode.OperRestricts);
                var grid = Grid(Get<Control>(Tab, "operatorRestrictionControl"));
                var row = RowOf(grid, "NormenoOperatorID", 266);
                // Selects the row, then calls the yes answer of the delete question directly.
                grid.TableModel.Selections.SelectCells(row.Index, 0, row.Index, 1);
                Call(Tab, "deleteOperator_Yes");
                Wait(Tab);
                Assert.Empty(Db.Tables["Operators"].Select("OperatorID = 66"));
                // Operator 66 is gone from the server table and the grid.
                Assert.DoesNotContain(Rows(grid), r => Equals(((DataRow)r.Tag)["NormenoOperatorID"], 266));
            });
        }

        [Fact]
        public void Gateways_CheckTestAndConfirmedRemoval()
        {
            fixture.Ui(() =>
            {
                int id = Create(Mode.Gates);
                Call(Tab, "addGateButton_Click");
                Confirm("gateSaveButton_Click");
                // The check reports gateway 61 as being in the profile.
                Call(Tab, "gateCheckButton_Click");
                Wait(Tab);
                Assert.Contains("61 Alpha: in the profile", ((Control)Get(Get(Tab, "messageGag"), "messageTextBox")).Text);

                var test = new GatewayTestControl(61, id) { XmlData = "<gate><tests><check /></tests></gate>" };
                // The test control is built for gateway 61 and the profile, run, and its result
                // must mention the check test.
                ProgramFixture.Run(test);
                Assert.Contains("check", (string)Get(test, "testResult"));

                // a gateway taken out of the profile is removed only once confirmed
                var panel = (Control)Get(Tab, "gatewayPanel");
                // Removes the visible gateway's control so the save finds one gateway fewer than
                // stored.
                panel.Controls.Remove(panel.Controls.OfType<GatewayKeyControl>().Single(c => c.Visible));
                Call(Tab, "gateSaveButton_Click", null, EventArgs.Empty);
                Wait(Tab);
                // The save asks before removing Alpha and stores nothing until the answer; the
                // stored Data still has one row.
                Assert.Contains("Alpha", ((Control)Get(Get(Tab, "deleteGatewayGag"), "questionTextBox")).Text);
                Assert.Equal(1, Tools.DataSetFromString((string)Stored(id)["Data"]).Tables[0].Rows.Count);
                Call(Tab, "deleteGateway_Yes");
                Wait(Tab);
                // Only the yes answer removes the gateway row.
                Assert.Equal(0, Tools.DataSetFromString((string)Stored(id)["Data"]).Tables[0].Rows.Count);
            });
        }

        [Fact]
        public void AddTax_BehindTheGate()
        {
            fixture.Ui(() =>
            {
                Open(Mode.Taxes);
                var control = (TaxControl)Get(Tab, "taxControl");
                // Loads the tax control with an empty Id/Name table before creating a tax through
                // it.
                control.UpdateTable(new DataTable { Columns = { { "Id", typeof(int) }, { "Name", typeof(string) } } }, "");
                ((TextBox)Get(control, "TaxNameTextBox")).Text = "Water";
                Call(control, "createButton_Click");
                int id = (int)Db.Tables["Profiles"].Select("Kind = 'Taxe' AND Name = 'Water'")[0]["ProfileID"];
                // The new Taxe profile appears in the control's grid with its ProfileID.
                Assert.Contains(Rows(Get(control, "dataTable")), r => Equals(((DataRow)r.Tag)["Id"], id));
            });
        }

        [Fact]
        public void ExportSubcoms_ImportsBackIntoTheSection()
        {
            fixture.Ui(() =>
            {
                Create(Mode.Subcoms);
                // the export's own writing (its dialog asks where)
                var file = Path.Combine(Program.LocalUserPath, "subcoms.xml");
                ((DataTable)Get(Tab, "tableCache")).DataSet.WriteXml(file, XmlWriteMode.WriteSchema);
                var imported = new DataSet();
                imported.ReadXml(file, XmlReadMode.ReadSchema);
                Set(Tab, "tableCache", imported.Tables[0]);
                // CompleteTransaction(true) runs the import's completion with the read table.
                Call(Tab, "CompleteTransaction", true);
                // The first three rows are operators 261, 262 and 263, in order.
                Assert.Equal(new[] { 261, 262, 263 }, Rows(Get(Tab, "subcomTable")).Select(r => (int)((DataRow)r.Tag)["NormenoOperatorID"]).Take(3));
            });
        }

        [Fact]
        public void Pickers_ListOperatorsAndGateways()
        {
            fixture.Ui(() =>
            {
                var gateways = new GatewaySelectionControl();
                // Each picker is run and must list the seeded gateway and operator.
                ProgramFixture.Run(gateways);
                Assert.Contains(Rows(Get(gateways, "dataTable")), r => Equals(((DataRow)r.Tag)["Name"], "Alpha"));
                using (var form = new OperatorSelectionForm())
                {
                    var operators = (OperatorSelectionControl)Get(form, "operatorSelectionControl");
                    ProgramFixture.Run(operators);
                    Assert.Contains(Rows(Get(operators, "dataTable")), r => Equals(((DataRow)r.Tag)["Name"], "Op61"));
                }
            });
        }

        [Fact]
        public void Roles_GridTogglesTheRolesBits()
        {
            fixture.Ui(() =>
            {
                int id = Create(Mode.Roles);
                var grid = Grid(Tab, "permissionsTable");
                // one row per bit, none for names without a bit
                Assert.Equal(Rows(grid).Count(), Rows(grid).Select(r => r.Cells[1].Text).Distinct().Count());
                // No row has a Tag of zero.
                Assert.DoesNotContain(Rows(grid), r => Convert.ToInt64(r.Tag) == 0);
                // The two enums are stored separately: ClientPermissions in Permissions,
                // ClientPermissions2 in Permissions2, both as long.
                Rows(grid).Single(r => Equals(r.Tag, ClientPermissions.CanViewPayments)).Cells[0].Checked = true;
                Rows(grid).Single(r => Equals(r.Tag, ClientPermissions2.CanViewConfigs)).Cells[0].Checked = true;
                Confirm("roleSaveButton_Click");
                Assert.Equal((long)ClientPermissions.CanViewPayments, Stored(id)["Permissions"]);
                Assert.Equal((long)ClientPermissions2.CanViewConfigs, Stored(id)["Permissions2"]);
            });
        }

        [Fact]
        public void Menus_NewMenuEditedAsXml_OpensAsATree()
        {
            fixture.Ui(() =>
            {
                // An operator profile is created before the menu.
                Create(Mode.Profiles);
                int id = Create(Mode.Menus);
                var editor = Tab.MenuEditor;
                ((Control)Get(editor, "scintillaEditor")).Text = "<root><menu><group id=\"100\"><operator_id id=\"61\" /></group></menu></root>";
                Confirm("menuSaveButton_Click");
                Open(Mode.Configs);
                Open(Mode.Menus, id);
                var tree = (TreeView)Get(editor, "treeView1");
                Assert.Contains("Op61", tree.Nodes.Cast<TreeNode>().SelectMany(Flatten).Select(n => n.Text));
            });
        }

        private static IEnumerable<TreeNode> Flatten(TreeNode node)
        {
            // Walks the node first, then each child's subtree, so every node at any depth is
            // listed once.
            return new[] { node }.Concat(node.Nodes.Cast<TreeNode>().SelectMany(Flatten));
        }

        [Fact]
        public void OperatorProfile_OffersTheCommissionProfiles()
        {
            fixture.Ui(() =>
            {
                // Names the commission profile, then creates an operator profile that must list
                // it.
                Create(Mode.Comissions);
                ((TextBox)Get(Tab, "nameTextBox")).Text = "Flat fee";
                Confirm("comissionSaveButton_Click");
                Create(Mode.Profiles);
                Assert.Contains(((System.Collections.ArrayList)Get(Tab, "comissionList")).Cast<NameIdFour>(), c => c.Name == "Flat fee");
            });
        }

        [Fact]
        public void Operators_RowThatCannotBeRead_StopsTheSave()
        {
            fixture.Ui(() =>
            {
                Create(Mode.Profiles);
                var row = RowOf(Get(Tab, "operatorsTable"), "OperatorID", 62);
                row.Cells[0].Checked = true;
                // no fixed commission, as the program reads it when loading
                ((DataRow)row.Tag)["FixedComissionID"] = DBNull.Value;
                var table = (DataTable)Hidden.Call(Tab, "getProfileDataTable");
                Assert.Equal(new[] { 62 }, table.Rows.Cast<DataRow>().Select(r => (int)r["OperatorID"]));
                // Blanking Cells[6] makes the row unreadable, and reflection wraps the error in
                // TargetInvocationException.
                row.Cells[6].Text = "";
                Assert.Throws<TargetInvocationException>(() => Hidden.Call(Tab, "getProfileDataTable"));
            });
        }

        [Fact]
        public void Configs_ImportedFile_FillsTheNestedSetting()
        {
            // Resets the template to the one-port version, so the grid has one row.
            Db.Tables["Settings"].Select("Name = 'ConfigTemplate'")[0]["Value"] = "<config><server><port>{int(1,65535,8080)//8080}</port></server></config>";
            fixture.Ui(() =>
            {
                Create(Mode.Configs);
                // The imported file also holds a screen element the template lacks; only the port
                // row is shown, filled with 9191.
                Hidden.Call(Tab, "importConfig", "<config><server><port>9191</port></server><screen>dark</screen></config>");
                Assert.Equal("9191", Rows(Get(Tab, "configTable")).Single().Cells[1].Text);
            });
        }

        [Fact]
        public void Gates_PriorityChange_KeepsTheGatewaysNotShown()
        {
            // Gateway 62 is added before the UI starts.
            Db.Tables["Gateways"].Rows.Add(ProfilesFixture.Row(Db, "Gateways", "GatewayID", 62, "Name", "Beta", "Data", "<gate />").ItemArray);
            fixture.Ui(() =>
            {
                int id = Create(Mode.Gates);
                var templates = (ComboBox)Get(Tab, "gateTemplateComboBox");
                foreach (var name in new[] { "Alpha", "Beta" })
                {
                    // Both gateways are added through the template list.
                    templates.SelectedItem = templates.Items.Cast<object>().Single(t => t.ToString() == name);
                    Call(Tab, "addGateButton_Click");
                }
                Confirm("gateSaveButton_Click");
                // a gateway whose settings template is gone stays in the profile, not shown
                Db.Tables["Gateways"].Rows.Remove(Db.Tables["Gateways"].Select("GatewayID = 62")[0]);
                Open(Mode.Configs);
                Open(Mode.Gates, id);
                ((Control)Get(Tab, "gatewayPanel")).Controls.OfType<GatewayKeyControl>().Single(c => c.Visible).Selected = true;
                Call(Tab, "increasePriority_Click");
                // A non-null sender is passed; savingData is read before answering the save's
                // question.
                Call(Tab, "gateSaveButton_Click", this, EventArgs.Empty);
                // Both gateways remain in savingData, including the hidden one.
                Assert.Equal(new[] { 61, 62 }, ((DataSet)Get(Tab, "savingData")).Tables[0].Rows.Cast<DataRow>().Select(r => (int)r["GatewayID"]).OrderBy(g => g));
                // Answering no leaves the stored profile as it was.
                Call(Tab, "commonQuestionGag_No");
            });
        }

        [Fact]
        public void OperatorTemplates_CheckAndPaymentOnOneUrl_IsSent()
        {
            fixture.Ui(() =>
            {
                Open(Mode.OperatorTemplates);
                var file = Path.Combine(Program.LocalUserPath, "67.xml");
                // The check and payment URLs are the same; the template is still saved.
                File.WriteAllText(file, "<operator id=\"67\" cyber_id=\"267\"><name>One url</name><processor id=\"0\" type=\"Normeno\">" +
                    "<payment><url>/op67</url></payment><check><url>/op67</url></check><status><url>/status67</url></status></processor></operator>");
                ((OperatorsTemplateControl)Get(Tab, "operatorsTemplateControl1")).ImportOperatorsTemplates(new[] { file });
                Call(Tab, "saveTemplatesButton1_Click");
                Wait(Tab);
                Assert.Single(Db.Tables["OperatorTemplates"].Select("FileName = '67.xml'"));
            });
        }

        [Fact]
        public void Menus_DropOntoOwnChildOrTheTop_LeavesTheNodeInPlace()
        {
            fixture.Ui(() =>
            {
                Create(Mode.Profiles);
                int id = Create(Mode.Menus);
                var editor = Tab.MenuEditor;
                ((Control)Get(editor, "scintillaEditor")).Text = "<root><menu><group id=\"100\"><group id=\"10\"><operator_id id=\"61\" /></group></group></menu></root>";
                Confirm("menuSaveButton_Click");
                Open(Mode.Configs);
                Open(Mode.Menus, id);
                var tree = (TreeView)Get(editor, "treeView1");
                tree.ExpandAll();
                var top = tree.Nodes[0];
                var group = top.Nodes[0];
                // Drop targets are the group's own grandchild and the top node.
                foreach (var target in new[] { group.Nodes[0].Nodes[0], top })
                {
                    // DragEventArgs takes screen coordinates, so a point two pixels inside the
                    // target is converted.
                    var point = tree.PointToScreen(new Point(target.Bounds.X + 2, target.Bounds.Y + 2));
                    Hidden.Call(editor, "treeView1_DragDrop", tree, new DragEventArgs(new DataObject(group), 0, point.X, point.Y, DragDropEffects.Link, DragDropEffects.Link));
                }
                // Neither drop moves the group: it stays under top with its operator node in
                // place.
                Assert.Same(top, group.Parent);
                Assert.Equal("Op61", group.Nodes[0].Nodes[0].Text);
            });
        }
    }
}
