/*
 * Drives the main window's terminals tab through its private handlers and fields, then checks the
 * shared data set, the grid and the files on disk. Each test runs its body through fixture.Ui and
 * adds terminals with ids in a range of its own (31xx, 32xx … 47xx). It then calls Tab to clear
 * the filters, reload and select, fires a menu handler or sets transactionType and runs it, and
 * asserts on the Commands, Files, ApplyLaterCommands and Terminals rows. The fixture's data set
 * and form are shared by every test in the class, so rows stay between tests. Any filter, check
 * button or group a test turns on is turned off again, by Tab or in a finally block.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Elvilix.PaymentProcessing.MonitoringClient;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.PaymentProcessing.MyTools;
using Elvilix.ToolsAndExtensions;
using Xunit;
using XPTable.Models;
using SevenZip = Elvilix.ToolsAndExtensions.SevenZip;
using static Elvilix.Tests.Grids;
using static Elvilix.Tests.Hidden;

namespace Elvilix.Tests
{
    /// <summary>
    /// The terminals tab in the main window, each test on terminals of its own. The
    /// stand-in grants no licensed feature: where one gates a job, the test calls the handler the
    /// gated control would call.
    /// </summary>
    public class JobsTerminalsTests : IClassFixture<AccountsFixture>
    {
        /// <summary>
        /// Expected verbatim in the errorTextBox of ServerSideErrorGag when no selected terminal is
        /// left to take a command; it is compared as is and not built from parts.
        /// </summary>
        private const string NoTerminalMessage = "Попытка отправить команду на все терминалы";

        /// <summary>
        /// One AccountsFixture serves the whole class through IClassFixture, so Db rows added by
        /// one test are still there for the next.
        /// </summary>
        private readonly AccountsFixture fixture;

        public JobsTerminalsTests(AccountsFixture fixture)
        {
            this.fixture = fixture;
            // xUnit builds a new instance for each test, so this constructor runs every time; the
            // check on the Config row keeps the four rows of profile 90 from being added again on
            // each run.
            if (Db.Tables["Profiles"].Select("Kind = 'Config' AND ProfileID = 90").Length == 0)
            {
                // One row per kind, all with ProfileID 90, so a terminal's ProfileID, ConfigID,
                // MenuID and AdvertID of 90 each name a row; "Profile 90" is the name the grid
                // test later reads from profileNameMap.
                foreach (var kind in new[] { "Profile", "Config", "Menu", "Advert" })
                    Add("Profiles", "Kind", kind, "ProfileID", 90, "Name", kind + " 90", "SubdealerID", 1, "AccessType", 0, "flags", 0, "Type", 0,
                        "Active", 1, "ChangeStamp", DateTime.Now);
            }
        }

        /// <summary>
        /// The service's own data set: the tests write rows into it directly, and the tab sees them
        /// the next time it loads.
        /// </summary>
        private DataSet Db
        {
            get { return fixture.Server.Service.Db; }
        }

        #region Helpers

        /// <summary>
        /// Builds the row from alternating column-name/value pairs and appends it at once. Callers
        /// that set more columns on the returned row are changing the live row the tab will read.
        /// </summary>
        private DataRow Add(string table, params object[] values)
        {
            var row = AccountsFixture.Row(Db, table, values);
            Db.Tables[table].Rows.Add(row);
            return row;
        }

        /// <summary>
        /// A terminal that reports now, with the profile, config, menu and advert 90 unless told not.
        /// </summary>
        private DataRow Terminal(int id, string name, int version = 12, int type = 0, int flags = 0, bool profiles = true, int subdealer = 1)
        {
            // Fresh LastConnectTime and payment times with Status 0 keep a terminal off the
            // problem list. In the filter test only 3201, whose Status is changed to
            // ClientNotConnected, shows there. Address is "Street " plus the id, which the
            // clipboard test expects.
            var row = Add("Terminals", "TerminalID", id, "SubdealerID", subdealer, "Name", name, "Address", "Street " + id, "Memo", "", "Type", type,
                "Model", 0, "Version", version, "Flags", flags, "SubFlags", 0, "Status", 0, "TerminalNotes", 1, "TerminalAmount", 100.0,
                "CoinsAmount", 0.0, "PayAllAmount", 0.0, "PayCompleteAmount", 0.0, "SimBalance", -1, "SignalLevel", 50, "Traffic", 0, "TrafficOut", 0,
                "HeartbeatReplyDelay", 0, "PreprocLimit", 0.0, "Circulation", 0.0, "IncassPercent", 0.0, "LastConnectTime", DateTime.Now,
                "LastPaymentTime", DateTime.Now, "LastPaymentCompleteTime", DateTime.Now);
            // With profiles false the four id columns are not set here, so an editor test has to
            // pick the config itself and a POS terminal has none bound.
            foreach (var column in profiles ? new[] { "ProfileID", "ConfigID", "MenuID", "AdvertID" } : new string[0])
                row[column] = 90;
            return row;
        }

        /// <summary>
        /// With no extra arguments the handler gets (target, EventArgs.Empty), the sender and args
        /// pair of an event handler, so "x_Click" methods can be called by name. Any arguments
        /// given replace both, e.g. letterChosen with "F".
        /// </summary>
        private static void Call(object target, string method, params object[] args)
        {
            Hidden.Call(target, method, args.Length > 0 ? args : new object[] { target, EventArgs.Empty });
        }

        /// <summary>
        /// The window's terminals tab with every filter off, loaded again, with these terminals selected.
        /// </summary>
        private TerminalsMonitoringTab Tab(params int[] selected)
        {
            // Waits until the form is no longer busy before touching the filters, so an earlier
            // load cannot overwrite them. viewDeletedTerminalsCheck is not reset here; the delete
            // test clears it in its own finally block.
            var tab = Get<TerminalsMonitoringTab>(fixture.Form, "terminalsMonitoringTab");
            ProgramFixture.Pump(() => !ProgramFixture.Busy(fixture.Form));
            Get<TextBox>(tab, "terminalSearchTextBox").Text = "";
            Get<KryptonCheckButton>(tab, "viewProblemTerminalsCheck").Checked = false;
            // filteredLetter is private and set through reflection to "", the same value
            // letterChosen is given to clear the letter filter.
            typeof(TerminalsMonitoringTab).GetField("filteredLetter", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(tab, "");
            // Subdealer -1 is how this helper turns the subdealer filter off, so terminals of
            // every subdealer are listed.
            tab.SetSubdealerID(-1);
            // Selection comes after UpdateTable and Wait because the reload rebuilds the grid
            // rows.
            tab.UpdateTable();
            ProgramFixture.Wait(tab);
            Select(tab, selected);
            return tab;
        }

        private static void Select(TerminalsMonitoringTab tab, params int[] ids)
        {
            // Rows are matched by the TerminalID of their bound DataRow, so the selection does not
            // depend on where a terminal lands in the grid.
            Grids.Select(Grid(tab), r => ids.Contains((int)r["TerminalID"]));
        }

        private static int[] Shown(TerminalsMonitoringTab tab)
        {
            // Ids in grid order, read from each Row's Tag. Other tests' terminals stay in Db, so
            // callers usually narrow the result to their own id range.
            return Grid(tab).TableModel.Rows.Cast<Row>().Select(r => (int)((DataRow)r.Tag)["TerminalID"]).ToArray();
        }

        /// <summary>
        /// Runs a transaction of the tab as its handlers set it.
        /// </summary>
        private static void Run(TerminalsMonitoringTab tab, string transaction)
        {
            // Enum.Parse throws ArgumentException on an unknown name, so a misspelled transaction
            // fails the test at once instead of running some other job.
            var field = typeof(TerminalsMonitoringTab).GetField("transactionType", BindingFlags.NonPublic | BindingFlags.Instance);
            field.SetValue(tab, Enum.Parse(field.FieldType, transaction));
            // Sets the same field a menu handler would set before its run, so the job runs without
            // its gated control.
            ProgramFixture.Run(tab);
        }

        /// <summary>
        /// A menu item of the tab, answered Yes on its question.
        /// </summary>
        private static void Ask(TerminalsMonitoringTab tab, string menuItem)
        {
            // The click comes first because it raises the question; only then does
            // commonQuestionGag_Yes have something to confirm. The wait lets the job finish before
            // the caller asserts.
            Call(tab, menuItem + "_Click", Get(tab, menuItem), EventArgs.Empty);
            Call(tab, "commonQuestionGag_Yes");
            ProgramFixture.Wait(tab);
        }

        /// <summary>
        /// The commands queued and not yet carried out for the terminal.
        /// </summary>
        private CommandId[] Commands(int id)
        {
            // Only rows still in Created status count, so commands the tab marked Deleted drop
            // out. Rows come back in table order, which tests compare as exact arrays to check the
            // order of queueing.
            return Db.Tables["Commands"].Rows.Cast<DataRow>()
                .Where(r => (int)r["TerminalID"] == id && (int)r["Status"] == (int)CommandStatus.Created)
                .Select(r => (CommandId)(int)r["Type"]).ToArray();
        }

        private DataRow Kept(int id, string prefix)
        {
            // Single throws when no row or more than one row matches, so each call also asserts
            // exactly one kept file. The match is on a prefix because tests only know the start of
            // the stored FileName; TerminalID 0 holds files shared by several terminals.
            return Db.Tables["Files"].Rows.Cast<DataRow>().Single(r => (string)r["Folder"] == "generic" && (int)r["TerminalID"] == id
                                                                     && ((string)r["FileName"]).StartsWith(prefix));
        }

        private DataRow Later(ApplyLaterCommandId type, string data)
        {
            // Data holds the terminal ids joined with commas, e.g. "3611,3612"; Single makes a
            // missing or doubled row fail the test.
            return Db.Tables["ApplyLaterCommands"].Rows.Cast<DataRow>().Single(r => (int)r["Type"] == (int)type && (string)r["Data"] == data);
        }

        private int Flags(int id)
        {
            // Takes the first match; Select returns an empty array once the terminal row is
            // removed, and this index then throws.
            return (int)Db.Tables["Terminals"].Select("TerminalID = " + id)[0]["Flags"];
        }

        #endregion

        [Fact]
        public void TheGridShowsATerminalWithItsProfileNamesErrorsQueuedFileExchangeAndStateIcon()
        {
            fixture.Ui(() =>
            {
                Terminal(3101, "Grid kiosk", flags: (int)TerminalFlag.ACTIVE);
                // ErrorID equals the terminal id so the error row stays unique among tests; its
                // Message is what column 39 should show.
                Add("DeviceErrors", "ErrorID", 3101, "TerminalID", 3101, "DeviceType", (int)EventDevice.Printer, "DeviceNumber", 1, "ErrorCode", 3,
                    "Message", "paper low", "Description", "Paper is low", "Weight", 1, "EventDateTime", DateTime.Now, "Status", 0);
                // Queues a file upload for 3101 so the grid has a pending exchange to mark with an
                // image in column 34.
                RemoteServiceProvider.Bridge.QueueForUpload(RemoteServiceProvider.ClientId, new[] { 3101 }, "config.7z");
                var tab = Tab();
                var row = Grid(tab).TableModel.Rows.Cast<Row>().Single(r => (int)((DataRow)r.Tag)["TerminalID"] == 3101);
                // Column 2 holds the terminal name.
                Assert.Equal("Grid kiosk", row.Cells[2].Text);
                Assert.Equal("paper low", row.Cells[39].Text);
                Assert.NotNull(row.Cells[34].Image);
                Assert.Equal("Profile 90", Get<System.Collections.Generic.Dictionary<int, string>>(tab, "profileNameMap")[90]);
                // the state icons follow the 62 images the list had before them
                Assert.NotNull(row.Cells[36].Image);
                // The tooltip of the state icon is the flag text of ACTIVE, the flag the terminal
                // was made with.
                Assert.Equal(CommonMethods.GetTerminalFlagText(TerminalFlag.ACTIVE), row.Cells[36].ToolTipText);
            });
        }

        [Fact]
        public void SearchFirstLetterProblemOnlyAndTheSubdealerNarrowTheRows()
        {
            fixture.Ui(() =>
            {
                var second = Db.Tables["Subdealers"].NewRow();
                // Copying the whole ItemArray of subdealer 1 fills every required column; only the
                // id and parent change, giving a child subdealer 3200.
                second.ItemArray = Db.Tables["Subdealers"].Select("SubdealerID = 1")[0].ItemArray;
                second["SubdealerID"] = 3200;
                second["ParentID"] = 1;
                Db.Tables["Subdealers"].Rows.Add(second);
                // Status ClientNotConnected makes 3201 the only problem terminal of this test;
                // 3202 keeps the defaults and stays off that list.
                Terminal(3201, "Filter alpha")["Status"] = (int)HeartbeatStatus.ClientNotConnected;
                Terminal(3202, "Filter beta");
                Terminal(3203, "Other kiosk", subdealer: 3200);
                var tab = Tab();

                // Lowercase "filter b" matches "Filter beta" only, so the search ignores case and
                // takes the space as part of the text.
                Get<TextBox>(tab, "terminalSearchTextBox").Text = "filter b";
                Call(tab, "terminalSearchGoButton_Click");
                Assert.Equal(new[] { 3202 }, Shown(tab).Where(id => id > 3200 && id < 3300));
                // Cleared before the next filter so the letter check is not also narrowed by the
                // search.
                Get<TextBox>(tab, "terminalSearchTextBox").Text = "";

                // Letter F keeps both "Filter" names and drops "Other kiosk"; OrderBy makes the
                // comparison independent of grid order.
                Call(tab, "letterChosen", "F");
                Assert.Equal(new[] { 3201, 3202 }, Shown(tab).Where(id => id > 3200 && id < 3300).OrderBy(id => id));
                // An empty letter turns the letter filter back off.
                Call(tab, "letterChosen", "");

                // the thresholds a saved settings file starts with
                Program.AppSettings.HeartBeatThreshold = 15;
                Program.AppSettings.PaymentThreshold = 300;
                Program.AppSettings.NoteCountThreshold = 600;
                // The check state is set by hand and then its handler called, standing for the two
                // parts of a user click.
                Get<KryptonCheckButton>(tab, "viewProblemTerminalsCheck").Checked = true;
                Call(tab, "viewProblemTerminalsCheck_Click");
                Assert.Equal(new[] { 3201 }, Shown(tab).Where(id => id > 3200 && id < 3300));
                // Turned off again so later tests, and Tab, start with the problem filter off.
                Get<KryptonCheckButton>(tab, "viewProblemTerminalsCheck").Checked = false;

                // Only 3203 belongs to subdealer 3200, so the assertion compares the whole list,
                // not a range.
                fixture.Form.SwitchToSubdealerTerminals(3200);
                ProgramFixture.Wait(tab);
                Assert.Equal(new[] { 3203 }, Shown(tab));
                // Back to the full list for the tests that follow.
                fixture.Form.SwitchToTerminals();
                ProgramFixture.Wait(tab);
            });
        }

        [Fact]
        public void AGroupTabShowsOnlyItsTerminalsAndIsKeptInTheLocalSettings()
        {
            fixture.Ui(() =>
            {
                Terminal(3301, "Group one");
                Terminal(3302, "Group two");
                Terminal(3303, "Group three");
                var tab = Tab();
                // the group menu is gated by the TerminalGroups feature: its handler's call
                var groups = Get(tab, "groupProcessing");
                // AddGroup is looked up by its exact parameter types; the group "Pair" holds 3301
                // and 3302, so 3303 must not be shown.
                groups.GetType().GetMethod("AddGroup", new[] { typeof(string), typeof(int[]), typeof(ObjectId) })
                    .Invoke(groups, new object[] { "Pair", new[] { 3301, 3302 }, ObjectId.TerminalInfoDataset });
                try
                {
                    Assert.Equal(new[] { 3301, 3302 }, Shown(tab).OrderBy(id => id));
                    // The group is written to local_settings.xml with its ids joined by a comma.
                    Assert.Contains("3301,3302", File.ReadAllText(Path.Combine(Program.LocalUserPath, "files", "local_settings.xml")));
                }
                finally
                {
                    // In finally so a failed assertion still removes the group; otherwise later
                    // tests would see only this group's terminals.
                    groups.GetType().GetMethod("RemoveCurrent").Invoke(groups, null);
                }
            });
        }

        [Fact]
        public void RebootGoesToTheRealTerminalsAndBlockToEverySelectedOne()
        {
            fixture.Ui(() =>
            {
                Terminal(3401, "Real kiosk");
                Terminal(3402, "Virtual kiosk", type: (int)TerminalType.VIRTUAL);
                var tab = Tab(3401, 3402);
                // Reboot asked for both selected terminals reaches only the real one; the virtual
                // one gets no command.
                Ask(tab, "rebootMenuItem");
                Assert.Equal(new[] { CommandId.RebootTerminal }, Commands(3401));
                Assert.Empty(Commands(3402));

                // The selection is set again before the second menu item rather than left to
                // whatever the first job left behind.
                Select(tab, 3401, 3402);
                Ask(tab, "blockMenuItem");
                // Contains for 3401 since it already holds the reboot; 3402 has block as its only
                // command.
                Assert.Contains(CommandId.SetBlock, Commands(3401));
                Assert.Equal(new[] { CommandId.SetBlock }, Commands(3402));
            });
        }

        [Fact]
        public void DeleteDeviceQueuesItsRemovalWithTheErrorOfTheChosenDevice()
        {
            fixture.Ui(() =>
            {
                Terminal(3431, "Device kiosk");
                Add("DeviceErrors", "ErrorID", 3431, "TerminalID", 3431, "DeviceType", (int)EventDevice.Validator, "DeviceNumber", 1, "ErrorCode", 5,
                    "Message", "jam", "Description", "Bill jam", "Weight", 2, "EventDateTime", DateTime.Now, "Status", 0);
                var tab = Tab(3431);
                // Selecting the first cell picks the device table's only row, the validator error
                // added above.
                Grid(tab, "deviceTable").TableModel.Selections.AddCell(0, 0);
                Call(tab, "deviceDeleteMenuItem_Click");
                ProgramFixture.Wait(tab);
                // Single asserts exactly one RemoveDevice command, and its Data carries the
                // terminal id as text.
                Assert.Equal("3431", Db.Tables["Commands"].Select("TerminalID = 3431 AND Type = " + (int)CommandId.RemoveDevice).Single()["Data"]);
            });
        }

        [Fact]
        public void ShutdownIsConfirmedOnTheWarningAndQueued()
        {
            fixture.Ui(() =>
            {
                Terminal(3411, "Shutdown kiosk");
                var tab = Tab(3411);
                // Shutdown first shows a warning; the command is queued only after
                // terminalDeletionControl_OK confirms it.
                Call(tab, "shutdownMenuItem_Click");
                Call(tab, "terminalDeletionControl_OK");
                ProgramFixture.Wait(tab);
                Assert.Equal(new[] { CommandId.ShutDown }, Commands(3411));
            });
        }

        [Fact]
        public void ACommandWithNoTerminalLeftToTakeItGetsTheProgramsMessage()
        {
            fixture.Ui(() =>
            {
                Terminal(3421, "Virtual only", type: (int)TerminalType.VIRTUAL);
                var tab = Tab(3421);
                // With the only selected terminal virtual, no terminal is left for the profile;
                // the error gag is placed on the tab (it has a Parent) and nothing is queued.
                Run(tab, "SendProfile");
                var gag = Get<Control>(tab, "ServerSideErrorGag");
                Assert.NotNull(gag.Parent);
                Assert.Equal(NoTerminalMessage, Get<TextBox>(gag, "errorTextBox").Text);
                Assert.Empty(Commands(3421));
            });
        }

        [Fact]
        public void SendProfileToElevenTerminalsQueuesItsFiveCommandsEachWhileTheApplyLaterGateIsClosed()
        {
            fixture.Ui(() =>
            {
                // Eleven terminals, 3501 through 3511.
                var ids = Enumerable.Range(3501, 11).ToArray();
                foreach (var id in ids)
                    Terminal(id, "Profile kiosk " + id);
                // 3512 has UpdateDisabled and an old version, so it is left out however its
                // version compares.
                Terminal(3512, "Forbidden kiosk", version: 5, flags: (int)TerminalFlag.UpdateDisabled);
                var tab = Tab(ids.Concat(new[] { 3512 }).ToArray());
                Ask(tab, "mnuSendProfile");
                // the forbidden terminal is left out, and its old version does not count
                foreach (var id in ids)
                {
                    // Each real terminal gets the same five commands in this order; the array
                    // comparison checks the order as well.
                    Assert.Equal(new[] { CommandId.SendProfile, CommandId.SendConfig, CommandId.SendAdsWow, CommandId.SendTicketTemplate, CommandId.SendEzyconf },
                        Commands(id));
                }
                Assert.Empty(Commands(3512));
                // Leaving out the forbidden terminal also writes a log line naming it.
                Assert.Contains(Db.Tables["Logs"].Rows.Cast<DataRow>(), r => (string)r["Text"] == "Terminal 3512 update forbidden");

                // with the apply_later_feature the tab hands the whole list to the server instead
                RemoteServiceProvider.Bridge.ApplyLaterSendProfile(RemoteServiceProvider.ClientId, ids);
                // Later throws unless exactly one row has Data "3501,3502,…,3511", so this line is
                // the assertion.
                Later(ApplyLaterCommandId.SendProfile, string.Join(",", ids));
            });
        }

        [Fact]
        public void TheLaterVariantsScheduleTheChosenProfileAndAdvertForTheRealTerminals()
        {
            fixture.Ui(() =>
            {
                Terminal(3521, "Later kiosk");
                Terminal(3522, "Later virtual", type: (int)TerminalType.VIRTUAL);
                var tab = Tab(3521, 3522);
                // both menu items are gated by SendScheduledAdverts
                foreach (var later in new[] { "sendProfileLater", "sendAdvertLater" })
                {
                    // Selected again on each pass so the second item does not depend on what the
                    // first left selected.
                    Select(tab, 3521, 3522);
                    Call(tab, later + "_Click");
                    // The two menu items open different controls of the same type, looked up by
                    // their own field names.
                    var control = Get<SendProfileLaterControl>(tab, later == "sendProfileLater" ? "sendProfileLaterControl" : "sendAdvertProfileLaterControl");
                    ProgramFixture.Wait(control);
                    var combo = Get<ComboBox>(control, "profileComboBox");
                    // Profile 90 is picked from the combo's NameIdPair items by id.
                    combo.SelectedItem = combo.Items.Cast<NameIdPair>().Single(p => p.Id == 90);
                    Call(control, "dateTimeGag_OK");
                    ProgramFixture.Wait(control);
                    // After OK the control is no longer on bottomMostPanel, so the dialog has
                    // closed.
                    Assert.DoesNotContain(control, Get<Control>(tab, "bottomMostPanel").Controls.Cast<Control>());
                }
                // Data is "3521" alone: the virtual terminal is dropped, and Object holds the
                // chosen profile id as text.
                Assert.Equal("90", Later(ApplyLaterCommandId.AssignAndSendProfile, "3521")["Object"]);
                Assert.Equal("90", Later(ApplyLaterCommandId.AssignAndSendAdvertProfile, "3521")["Object"]);
            });
        }

        [Fact]
        public void AnUpdateIsKeptForItsTerminalAndTheUpdaterForSeveralIsQueuedUnderTheSharedName()
        {
            fixture.Ui(() =>
            {
                Terminal(3601, "Update kiosk");
                Terminal(3602, "Update kiosk two");
                string file = Path.Combine(Program.LocalUserPath, "update.7z");
                // Three known bytes so the kept file's Data can be compared byte for byte.
                File.WriteAllBytes(file, new byte[] { 1, 2, 3 });
                var tab = Tab(3601);
                // fileToUpload is set directly, giving the job its file without any file dialog.
                typeof(TerminalsMonitoringTab).GetField("fileToUpload", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(tab, file);
                Run(tab, "UploadUpdate");
                var kept = Kept(3601, "update.7z");
                Assert.Equal(new byte[] { 1, 2, 3 }, (byte[])kept["Data"]);
                // The queued command names the kept file by its stored FileName.
                Assert.Equal(kept["FileName"], Db.Tables["Commands"].Select("TerminalID = 3601")[0]["Data"]);

                Select(tab, 3601, 3602);
                // With two terminals selected the updater is kept once under TerminalID 0, and
                // each terminal's command Data is "OneFileForSeveralTerminals" followed by that
                // stored name.
                Run(tab, "UploadUpdate2");
                var updater = Kept(0, "updater.7z");
                Assert.Contains(Db.Tables["Commands"].Select("TerminalID = 3602").Cast<DataRow>(),
                    r => (string)r["Data"] == "OneFileForSeveralTerminals" + updater["FileName"]);
            });
        }

        [Fact]
        public void TheLaterUploadIsScheduledWithTheChosenFileForTheSelectedTerminals()
        {
            fixture.Ui(() =>
            {
                Terminal(3611, "Later update one");
                Terminal(3612, "Later update two");
                string file = Path.Combine(Program.LocalUserPath, "later.exe");
                File.WriteAllBytes(file, new byte[] { 4, 5 });
                var tab = Tab(3611, 3612);
                // sendUpdateLater is gated by SendScheduledDevConfig
                Call(tab, "sendUpdateLater_Click");
                // The path goes into the control's text box, where the OK handler reads it.
                Get<TextBox>(Get(tab, "sendUpdateLaterControl"), "filePathTextBox").Text = file;
                Call(tab, "sendUpdateLaterControl_OK");
                ProgramFixture.Wait(tab);
                var later = Later(ApplyLaterCommandId.QueueForUpload, "3611,3612");
                // The local file is later.exe, yet the shared kept file name starts with
                // update.exe; Object carries the same prefix that several-terminal commands use.
                Assert.Equal("OneFileForSeveralTerminals" + Kept(0, "update.exe")["FileName"], later["Object"]);
            });
        }

        [Fact]
        public void DownloadConfigUnpacksTheKeptArchivesAndAsksTheTerminalForMissingOnes()
        {
            fixture.Ui(() =>
            {
                Terminal(3701, "Config kiosk");
                Terminal(3702, "No config kiosk");
                string folder = Path.Combine(Program.LocalUserPath, "pack");
                Directory.CreateDirectory(folder);
                // Both archives are kept on the server for 3701 only, so 3702 has nothing to
                // download.
                foreach (var name in new[] { "config", "operators" })
                {
                    File.WriteAllText(Path.Combine(folder, name + ".xml"), "<" + name + "/>");
                    SevenZip.ZipFile(Path.Combine(folder, name + ".7z"), Path.Combine(folder, name + ".xml"));
                    RemoteServiceProvider.Bridge.WriteGenericFile(RemoteServiceProvider.ClientId, 3701, name + ".7z",
                        File.ReadAllBytes(Path.Combine(folder, name + ".7z")));
                }
                var tab = Tab(3701, 3702);
                Run(tab, "DownloadConfig");
                // The kept config.7z for 3701 is unpacked under cfgs/3701 in the user's folder.
                Assert.Equal("<config/>", File.ReadAllText(Path.Combine(Program.LocalUserPath, "cfgs", "3701", "config.xml")));
                // For 3702, which has no kept archive, the tab queues a DownloadConfig command
                // instead.
                Assert.Equal(new[] { CommandId.DownloadConfig }, Commands(3702));
                // The tab also shows fileNotExistsGag on bottomMostPanel; its OK handler is called
                // so the gag does not stay for later tests.
                var gag = Get<Control>(tab, "fileNotExistsGag");
                Assert.Contains(gag, Get<Control>(tab, "bottomMostPanel").Controls.Cast<Control>());
                Call(tab, "fileNotExistsGag_OK");
                ProgramFixture.Wait(tab);
            });
        }

        [Fact]
        public void UploadConfigPacksTheLocalConfigAndQueuesIt()
        {
            fixture.Ui(() =>
            {
                Terminal(3801, "Upload kiosk");
                // cfgs/<id> is the folder DownloadConfig unpacks into; the edited config placed
                // there is what UploadConfig packs.
                string folder = Path.Combine(Program.LocalUserPath, "cfgs", "3801");
                Directory.CreateDirectory(folder);
                File.WriteAllText(Path.Combine(folder, "config.xml"), "<config>edited</config>");
                var tab = Tab(3801);
                Run(tab, "UploadConfig");
                string unpacked = Path.Combine(Program.LocalUserPath, "unpacked");
                // The kept archive is written to disk and unpacked to show that it holds the
                // edited text.
                File.WriteAllBytes(Path.Combine(Program.LocalUserPath, "sent.7z"), (byte[])Kept(3801, "config.7z")["Data"]);
                SevenZip.Unzip(Path.Combine(Program.LocalUserPath, "sent.7z"), unpacked);
                Assert.Equal("<config>edited</config>", File.ReadAllText(Path.Combine(unpacked, "config.xml")));
                // Sending the packed config queues one file exchange command.
                Assert.Equal(new[] { CommandId.FILE_EXCELLENT_EXCHANGE }, Commands(3801));
            });
        }

        [Fact]
        public void FilesAndAMessageGoToAPosDeviceAndItsFilesComeBack()
        {
            fixture.Ui(() =>
            {
                // Type combines the Vending and POS flags; profiles false leaves the profile ids
                // unbound.
                Terminal(3811, "Vending POS", type: (int)(TerminalType.Vending | TerminalType.POS), profiles: false);
                string file = Path.Combine(Program.LocalUserPath, "price.txt");
                File.WriteAllText(file, "price list");
                var tab = Tab(3811);
                // the file and message items are gated by SendUploadCommands
                typeof(TerminalsMonitoringTab).GetField("fileList", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(tab, new[] { file });
                Run(tab, "UploadFiles");
                // The file is kept under its own name with its UTF-8 content unchanged.
                Assert.Equal("price list", Encoding.UTF8.GetString((byte[])Kept(3811, "price.txt")["Data"]));
                Select(tab, 3811);
                // RefreshFiles adds a RequestTerminalFile after the exchange already queued by the
                // upload.
                Run(tab, "RefreshFiles");
                Assert.Equal(new[] { CommandId.FILE_EXCELLENT_EXCHANGE, CommandId.RequestTerminalFile }, Commands(3811));

                Select(tab, 3811);
                Call(tab, "mnuSendMessage_Click");
                var input = Get<MessageInputGag>(tab, "messageInputGag");
                // The message text is set on the input gag before its send handler runs.
                typeof(MessageInputGag).GetProperty("MessageText").SetValue(input, "Out of order");
                Call(tab, "messageInputGag_SendMessage");
                ProgramFixture.Wait(tab);
                // The message is kept as text1.message, and its content ends with " - Out of
                // order"; only the end of the text is checked.
                Assert.EndsWith(" - Out of order", Encoding.UTF8.GetString((byte[])Kept(3811, "text1.message")["Data"]));

                Select(tab, 3811);
                // This time fileList holds only the kept name, which DownloadFiles fetches into
                // cfgs/3811.
                typeof(TerminalsMonitoringTab).GetField("fileList", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(tab, new[] { "text1.message" });
                Run(tab, "DownloadFiles");
                Assert.EndsWith("Out of order", File.ReadAllText(Path.Combine(Program.LocalUserPath, "cfgs", "3811", "text1.message")));
            });
        }

        [Fact]
        public void CancelTasksDeletesTheTerminalsQueuedCommands()
        {
            fixture.Ui(() =>
            {
                Terminal(3901, "Cancel kiosk");
                // Two queued items for 3901: a reboot command and a file upload.
                RemoteServiceProvider.AddCommand(RemoteServiceProvider.ClientId, new[] { 3901 }, CommandId.RebootTerminal, "");
                RemoteServiceProvider.Bridge.QueueForUpload(RemoteServiceProvider.ClientId, new[] { 3901 }, "config.7z");
                var tab = Tab(3901);
                Ask(tab, "cancelTasksMenuItem");
                Assert.Empty(Commands(3901));
                // Both rows remain with Status Deleted: cancelling marks the commands rather than
                // removing them.
                Assert.Equal(2, Db.Tables["Commands"].Select("TerminalID = 3901 AND Status = " + (int)CommandStatus.Deleted).Length);
            });
        }

        [Fact]
        public void DeleteFlagsTheTerminalsRestoreClearsTheFlagAndASecondDeleteRemovesOne()
        {
            fixture.Ui(() =>
            {
                Terminal(4001, "Delete kiosk one");
                Terminal(4002, "Delete kiosk two");
                var tab = Tab(4001, 4002);
                // The first delete needs no warning: it sets the Deleted flag on both terminals,
                // and they leave the grid.
                Call(tab, "deleteMenuItem_Click");
                ProgramFixture.Wait(tab);
                // The bitwise AND of both Flags values with Deleted equals Deleted only if both
                // carry the flag.
                Assert.Equal((int)TerminalFlag.Deleted, Flags(4001) & Flags(4002) & (int)TerminalFlag.Deleted);
                Assert.DoesNotContain(4001, Shown(tab));

                var deleted = Get<KryptonCheckButton>(tab, "viewDeletedTerminalsCheck");
                // With the deleted check on, flagged terminals are listed again; Tab does not
                // reset this check, hence the finally block.
                deleted.Checked = true;
                try
                {
                    tab = Tab(4001);
                    Call(tab, "undoDeleteMenuItem_Click");
                    ProgramFixture.Wait(tab);
                    // Restore clears the Deleted flag of 4001.
                    Assert.Equal(0, Flags(4001) & (int)TerminalFlag.Deleted);

                    // a terminal already deleted is removed after the warning
                    Select(tab, 4002);
                    // Deleting 4002, which already has the Deleted flag, shows the warning; after
                    // OK the row is removed from Terminals.
                    Call(tab, "deleteMenuItem_Click");
                    Call(tab, "terminalDeletionControl_OK");
                    ProgramFixture.Wait(tab);
                    Assert.Empty(Db.Tables["Terminals"].Select("TerminalID = 4002"));
                }
                finally
                {
                    deleted.Checked = false;
                }
            });
        }

        [Fact]
        public void UpdatesOffThenOnFlipTheFlagAndTheTasksMenuOffersTheOtherOne()
        {
            fixture.Ui(() =>
            {
                Terminal(4101, "Flag kiosk");
                var tab = Tab(4101);
                // Updates off sets UpdateDisabled on the terminal.
                Ask(tab, "updateOffToolStripMenuItem");
                Assert.NotEqual(0, Flags(4101) & (int)TerminalFlag.UpdateDisabled);
                Select(tab, 4101);
                // The opening handler, given the tab and a CancelEventArgs, leaves only the update
                // item that fits the selection's flag available.
                Call(tab, "tasksMenuStrip_Opening", tab, new CancelEventArgs());
                Assert.True(Get<ToolStripMenuItem>(tab, "updateOnToolStripMenuItem").Available);
                Assert.False(Get<ToolStripMenuItem>(tab, "updateOffToolStripMenuItem").Available);
                // Updates on clears the flag again.
                Ask(tab, "updateOnToolStripMenuItem");
                Assert.Equal(0, Flags(4101) & (int)TerminalFlag.UpdateDisabled);

                // the preprocessing block is gated by BlockPreprocessing
                Select(tab, 4101);
                // The preprocessing job sets PreprocessBlock on the selected terminal.
                Run(tab, "PreprocessingBlockUnblock");
                Assert.NotEqual(0, Flags(4101) & (int)TerminalFlag.PreprocessBlock);
            });
        }

        [Fact]
        public void ANewTerminalIsAddedWithItsProfileAndValidatorBindAndShowsInTheGrid()
        {
            fixture.Ui(() =>
            {
                var tab = Tab();
                Call(tab, "addTerminalButton_Click");
                var edit = Get<TerminalEditControl>(tab, "terminalEditControl");
                ProgramFixture.Wait(edit);
                // The code typed here becomes the new terminal's TerminalID.
                Get<TextBox>(edit, "txtTerminalCode").Text = "4201";
                edit.TerminalName = "Added kiosk";
                edit.ValidatorBind = true;
                var profiles = Get<ComboBox>(edit, "comboProfiles");
                // Profile 90 is picked by id from the profile combo.
                profiles.SelectedItem = profiles.Items.Cast<NameIdPair>().Single(p => p.Id == 90);
                Call(edit, "okButton_Click");
                ProgramFixture.Wait(edit);
                ProgramFixture.Wait(tab);
                var row = Db.Tables["Terminals"].Select("TerminalID = 4201").Single();
                Assert.Equal("Added kiosk", row["Name"]);
                Assert.Equal(90, row["ProfileID"]);
                Assert.NotEqual(0, (int)row["Flags"] & (int)TerminalFlag.ValidatorBind);
                // The new terminal's only command is Reload.
                Assert.Equal(new[] { CommandId.Reload }, Commands(4201));
                // The new terminal shows in the grid once the tab has reloaded.
                Assert.Contains(4201, Shown(tab));
            });
        }

        [Fact]
        public void EditingRenamesTheTerminalAssignsTheChosenConfigAndReloadsIt()
        {
            fixture.Ui(() =>
            {
                // Without profiles, ConfigID can only come from the config picked in the editor.
                Terminal(4211, "Edit kiosk", profiles: false);
                var tab = Tab(4211);
                Call(tab, "editMenuItem_Click");
                var edit = Get<TerminalEditControl>(tab, "terminalEditControl");
                ProgramFixture.Wait(edit);
                edit.TerminalName = "Edited kiosk";
                var configs = Get<ComboBox>(edit, "comboConfigs");
                configs.SelectedItem = configs.Items.Cast<NameIdPair>().Single(p => p.Id == 90);
                Call(edit, "okButton_Click");
                ProgramFixture.Wait(edit);
                ProgramFixture.Wait(tab);
                var row = Db.Tables["Terminals"].Select("TerminalID = 4211").Single();
                Assert.Equal("Edited kiosk", row["Name"]);
                Assert.Equal(90, row["ConfigID"]);
                // Assigning the config queues UpdateConfig and then Reboot, in that order.
                Assert.Equal(new[] { CommandId.UpdateConfig, CommandId.Reboot }, Commands(4211));
            });
        }

        [Fact]
        public void EditingAPosTerminalKeepsItsTaxAndInterfaceProfiles()
        {
            fixture.Ui(() =>
            {
                // Type 1 with a tax profile of 95 and an interface of 96; the editor is opened and
                // confirmed without touching them.
                var terminal = Terminal(4213, "Pos kiosk", type: 1, profiles: false);
                terminal["TaxProfileId"] = 95;
                terminal["InterfaceID"] = 96;
                var tab = Tab(4213);
                Call(tab, "editMenuItem_Click");
                var edit = Get<TerminalEditControl>(tab, "terminalEditControl");
                ProgramFixture.Wait(edit);
                Call(edit, "okButton_Click");
                ProgramFixture.Wait(edit);
                ProgramFixture.Wait(tab);
                // The same DataRow still holds both values after OK.
                Assert.Equal(95, terminal["TaxProfileId"]);
                Assert.Equal(96, terminal["InterfaceID"]);
            });
        }

        [Fact]
        public void ATerminalWithoutTypeAndFlagsIsListedWithItsFiscalPrinterAndOpensInTheEditor()
        {
            fixture.Ui(() =>
            {
                var terminal = Terminal(4231, "Bare kiosk");
                // Null Type and Flags, together with the fiscal-mode status, are what the grid,
                // the tasks menu and the editor must cope with here.
                terminal["Type"] = DBNull.Value;
                terminal["Flags"] = DBNull.Value;
                terminal["Status"] = (int)HeartbeatStatus.PrinterInFiscalMode;
                try
                {
                    // the grid is drawn to its end (its transaction completes)
                    var tab = Tab(4231);
                    Call(tab, "tasksMenuStrip_Opening", tab, new CancelEventArgs());
                    Call(tab, "editMenuItem_Click");
                    var edit = Get<TerminalEditControl>(tab, "terminalEditControl");
                    Assert.Contains(edit, Get<Control>(tab, "bottomMostPanel").Controls.Cast<Control>());
                    Assert.Equal("Bare kiosk", edit.TerminalName);
                    // With null flags the editor shows no validator bind.
                    Assert.False(edit.ValidatorBind);
                    ProgramFixture.Wait(edit);
                    Call(edit, "cancelButton_Click");
                }
                finally
                {
                    // In finally so the row with null columns is gone before any other test loads
                    // the grid.
                    terminal.Delete();
                }
            });
        }

        [Fact]
        public void ChoosingARegionLoadsItsSubregionsFromTheClassifier()
        {
            fixture.Ui(() =>
            {
                // A region and one subregion under it, linked by ParentId.
                Add("Kladr", "Id", 4221, "Level", (int)KladrLevels.Regions, "ParentId", 0, "Title", "North");
                Add("Kladr", "Id", 4222, "Level", (int)KladrLevels.SubRegions, "ParentId", 4221, "Title", "North coast");
                var tab = Tab();
                Call(tab, "addTerminalButton_Click");
                var edit = Get<TerminalEditControl>(tab, "terminalEditControl");
                ProgramFixture.Wait(edit);
                // the address combos are built only with KladrWithTaxService: the region combo's handler
                var region = new ComboBox { Name = "kladrRegion" };
                region.Items.Add(new NameIdPair("North", 4221));
                region.SelectedIndex = 0;
                // The combo built here is passed as the sender of the editor's selection handler,
                // with region 4221 selected.
                Call(edit, "comboBox_SelectedIndexChanged", region, EventArgs.Empty);
                ProgramFixture.Wait(edit);
                // The subregion table then holds exactly the one child of 4221.
                Assert.Equal("North coast", edit.KladrTables[KladrLevels.SubRegions].Rows.Cast<DataRow>().Single()["Title"]);
                Call(edit, "cancelButton_Click");
            });
        }

        [Fact]
        public void KeysAreMadeRegisteredAndWrittenForTheTerminalAndAKeyMadeElsewhereReplacesItsAccountKey()
        {
            fixture.Ui(() =>
            {
                var terminal = Terminal(4301, "Key kiosk");
                var tab = Tab(4301);
                Call(tab, "mnuUpdateKeys_Click");
                var update = Get<KeyUpdateControl>(tab, "keyUpdateControl");
                // Confirming the key update writes a key holding Modulus into PreprocessingKey,
                // keeps a "keys" file with the private part, and queues SendProfile then
                // SendConfig.
                Call(update, "okButton_Click");
                ProgramFixture.Wait(update);
                Assert.Contains("<Modulus>", (string)terminal["PreprocessingKey"]);
                Assert.Contains("<private>", Encoding.UTF8.GetString((byte[])Kept(4301, "keys")["Data"]));
                Assert.Equal(new[] { CommandId.SendProfile, CommandId.SendConfig }, Commands(4301));

                ProgramFixture.Wait(tab);
                Select(tab, 4301);
                Call(tab, "mnuLocalUpdateKeys_Click");
                var local = Get<LocalKeyUpdateControl>(tab, "localKeyUpdateControl");
                Call(local, "okButton_Click");
                ProgramFixture.Wait(local);
                // The local variant writes keys.xml under Keys/4301 in the user's folder instead
                // of queueing anything.
                Assert.Contains("<private>", File.ReadAllText(Path.Combine(Program.LocalUserPath, "Keys", "4301", "keys.xml")));

                // replacing keys is gated by EsqReplacesServiceMenu; the terminal signs in as account 4301
                var account = Add("Accounts", "Login", "4301", "Name", "Key kiosk", "Password", "", "Active", 1, "SubdealerID", 1, "RoleId", 0,
                    "MaxCredit", 0.0, "Sign", 0);
                ProgramFixture.Wait(tab);
                Select(tab, 4301);
                Call(tab, "mnuReplaceKeys_Click");
                var replace = Get<KeyReplaceControl>(tab, "keyReplaceControl");
                Get<TextBox>(replace, "keyTextBox").Text = "PUBLIC KEY 4301";
                Call(replace, "okButton_Click");
                ProgramFixture.Wait(replace);
                // The text from keyTextBox becomes the account's PublicKey.
                Assert.Equal("PUBLIC KEY 4301", account["PublicKey"]);
                ProgramFixture.Wait(tab);
            });
        }

        [Fact]
        public void TerminalInfoShowsTheTerminalsReportWithTranslatedNames()
        {
            fixture.Ui(() =>
            {
                // The report is stored as XML in TermInfo.
                Terminal(4401, "Info kiosk")["TermInfo"] = "<info><appinfo><softver>5.2.1</softver></appinfo></info>";
                var tab = Tab(4401);
                Call(tab, "TerminalInfoButton_Click");
                var gag = Get<TerminalInfoGag>(tab, "terminalInfoGag");
                Assert.Contains(gag, Get<Control>(tab, "bottomMostPanel").Controls.Cast<Control>());
                string text = Get<TextBox>(gag, "messageTextBox").Text;
                Assert.Contains("Info kiosk", text);
                Assert.Contains("5.2.1", text);
                // The tag name softver does not appear: the gag shows translated names with the
                // values.
                Assert.DoesNotContain("softver", text);
                // The OK handler closes the gag so the panel is clear for later tests.
                Call(tab, "terminalInfoGag_OK");
            });
        }

        [Fact]
        public void AClickOnTheBillRejectCountListsTheValidatorErrors()
        {
            fixture.Ui(() =>
            {
                Terminal(4501, "Reject kiosk");
                // One validator error with a count of 4 for this terminal.
                Add("ValidatorErrors", "TerminalID", 4501, "SessionNumber", "", "Kind", 0, "Count", 4, "Description", "Bill jam");
                var tab = Tab();
                var grid = Grid(tab);
                var row = grid.TableModel.Rows.Cast<Row>().Single(r => (int)((DataRow)r.Tag)["TerminalID"] == 4501);
                // Column 53 holds the bill reject count.
                Assert.Equal("4", row.Cells[53].Text);
                // The cell click is built for that cell of that row, at the row's own index and
                // column 53.
                Call(tab, "dataTable_CellClick", grid,
                    new XPTable.Events.CellMouseEventArgs(row.Cells[53], grid, new CellPos(row.Index, 53), new Rectangle(0, 0, 10, 10)));
                // The list opens in a new InformationForm, taken as the last one open.
                var form = Application.OpenForms.OfType<InformationForm>().Last();
                try
                {
                    // Each error is listed as its count and description joined by padded dashes.
                    Assert.Contains("     4   -   Bill jam", Get<TextBox>(form, "infoTextBox").Text);
                }
                finally
                {
                    // In finally so the form is closed even when the assertion fails.
                    form.Close();
                }
            });
        }

        [Fact]
        public void TheJumpsReachTheOtherTabsWithTheSelectedTerminal()
        {
            fixture.Ui(() =>
            {
                Terminal(4601, "Jump kiosk");
                var tab = Tab(4601);
                // fiscal, device errors, apply-later, work time and phone white list are gated by features
                var jumps = new[]
                {
                    "viewPaymentsButton", "viewPaymentsButton", "viewIncassationsButton", "viewIncassationsButton",
                    "manageCommandsMenuItem", "viewCommandsButton", "manageLogsMenuItem", "viewLogsButton",
                    "blackListButton", "viewBlackListButton", "viewFiscalReportsButton", "viewFiscalDataButton",
                    "viewDeviceErrorsButton", "viewDeviceErrorsButton", "applyLaterCommandsButton", "viewApplyLaterCommandsButton",
                    "terminalsWorkTimeButton", "viewTerminalsWorkTimeButton", "phoneWhiteListButton", "phoneWhiteListButton"
                };
                // Steps by two, one pair per pass; the handler name is the assertion message, so a
                // failure names the jump.
                for (int i = 0; i < jumps.Length; i += 2)
                {
                    Select(tab, 4601);
                    Call(tab, jumps[i] + "_Click");
                    // Waits for the form to finish switching before reading the check button.
                    ProgramFixture.Pump(() => !ProgramFixture.Busy(fixture.Form));
                    Assert.True(Get<KryptonCheckButton>(fixture.Form, jumps[i + 1]).Checked, jumps[i]);
                    // Only on the first jump, the payments one, is the payments tab's terminal
                    // filter checked to be 4601 alone.
                    if (i == 0)
                        Assert.Equal(new[] { 4601 }, Get<int[]>(Get(fixture.Form, "paymentsViewTab"), "filteredTerminals"));
                }
                // Back to the terminals tab for the tests that follow.
                fixture.Form.SwitchToTerminals();
            });
        }

        [Fact]
        public void PaymentsJumpListsThePaymentsOfTodayAndTheTwoDaysBefore()
        {
            fixture.Ui(() =>
            {
                Terminal(4602, "Days kiosk");
                // Three payments dated today, one day back and two days back, with
                // InitialSessionNumber D0, D1 and D2.
                for (int day = 0; day < 3; day++)
                    Add("Payments", "Kind", 0, "TerminalID", 4602, "InitialSessionNumber", "D" + day, "SessionNumber", "", "StatusID", 0, "ErrorCode", 0,
                        "GatewayID", 71, "OperatorID", 70, "Params", "NUMBER=9161234567\\n", "Amount", 100.0, "AmountAll", 100.0, "OriginalAmount", 100.0,
                        "PaybackAmount", 0.0, "Flags", 0, "CommandType", 0, "CurrencyName", "RUB", "InitializeDateTime", DateTime.Now.AddDays(-day),
                        "PaymentDateTime", DateTime.Now.AddDays(-day));
                var tab = Tab(4602);
                Call(tab, "viewPaymentsButton_Click");
                var payments = Get<PaymentsViewTab>(fixture.Form, "paymentsViewTab");
                ProgramFixture.Wait(payments);
                // All three are listed, compared in sorted order.
                Assert.Equal(new[] { "D0", "D1", "D2" }, Grid(payments).TableModel.Rows.Cast<Row>()
                    .Select(r => (string)((DataRow)r.Tag)["InitialSessionNumber"]).OrderBy(s => s));
                // The date range runs from two days back up to one millisecond before the day two
                // days ahead.
                Assert.Equal(DateTime.Today.AddDays(-2), payments.dateFromFilterBox.Value);
                Assert.Equal(DateTime.Today.AddDays(2).AddMilliseconds(-1), payments.dateToFilterBox.Value);
                fixture.Form.SwitchToTerminals();
            });
        }

        [Fact]
        public void CopyRowsPutsTheSelectedTerminalsOnTheClipboard()
        {
            fixture.Ui(() =>
            {
                Terminal(4701, "Copy kiosk");
                var tab = Tab(4701);
                Call(tab, "copyToolStripMenuItem_Click");
                // The row is copied as text with fields separated by semicolons: id, name and
                // address, followed by the empty memo.
                Assert.Contains(";4701;Copy kiosk;Street 4701;;", Clipboard.GetText());
            });
        }
    }
}
