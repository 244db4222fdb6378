/*
 * Exercises the command, deferred-command, log and file, scheduler, report-query, device-error and
 * fiscal-data tabs against a shared in-memory DataSet served by the program fixture. The
 * constructor seeds rows once. Each test then builds a tab through Made, loads it with UpdateTable
 * or a similar call, and waits for its asynchronous transaction. It then drives the tab's private
 * handlers by name and checks either the grid rows, whose Tag holds the source DataRow, or the row
 * status in the DataSet. The tests share one DataSet, so rows added by one test stay visible to
 * the others unless that test removes them, and several filters use ID ranges for this reason.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Elvilix.PaymentProcessing.Features;
using Elvilix.PaymentProcessing.MonitoringClient;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.PaymentProcessing.MyTools;
using Elvilix.ToolsAndExtensions;
using Xunit;
using XPTable.Models;
using static Elvilix.Tests.Grids;
using static Elvilix.Tests.Hidden;

namespace Elvilix.Tests
{
    /// <summary>
    /// Command queue, deferred commands, logs and files, scheduler, report queries, device errors
    /// and fiscal data against the stand-in. Report queries, device errors and the
    /// server files are run behind their feature gates: the tab is made and its own handlers and
    /// transactions are called as the gated button would.
    /// </summary>
    public class JobsCommandsTests : IClassFixture<ProgramFixture>
    {
        private readonly ProgramFixture fixture;
        /// <summary>
        /// Five minutes before now, so every seeded time lies in the past when a tab's query runs,
        /// and on the same calendar date in most runs.
        /// </summary>
        private static readonly DateTime today = DateTime.Now.AddMinutes(-5);

        /// <summary>
        /// xUnit makes a new instance for each test but shares the fixture, so the check on
        /// terminal 701 stops the rows being added a second time to the one DataSet.
        /// </summary>
        public JobsCommandsTests(ProgramFixture fixture)
        {
            this.fixture = fixture;
            if (Db.Tables["Terminals"].Select("TerminalID = 701").Length > 0)
                return;
            // Only 701 and 702 receive seeded commands and errors; 703 has none, which lets the
            // picker test tick it without changing which rows the grid shows.
            foreach (var id in new[] { 701, 702, 703 })
                Add("Terminals", "TerminalID", id, "SubdealerID", 1, "Name", "Kiosk " + id, "Flags", 0, "Version", 20, "LastConnectTime", today);
            Add("Commands", "CommandID", 7001, "TerminalID", 701, "Type", (int)CommandId.Reboot, "Data", "", "Status", (int)CommandStatus.Created,
                "InitializeDateTime", today);
            Add("Commands", "CommandID", 7002, "TerminalID", 701, "Type", (int)CommandId.RequestLogs, "Data", "2024-01-01", "Status",
                (int)CommandStatus.Complete, "InitializeDateTime", today);
            Add("Commands", "CommandID", 7003, "TerminalID", 702, "Type", (int)CommandId.SendMessage, "Data", "Hi", "Status", 0, "InitializeDateTime", today);
            // Each triple is ID, type and status; all three deferred commands target terminal 701
            // and are due a day later.
            foreach (var command in new[] { new[] { 7101, 3, 0 }, new[] { 7102, 2, 100 }, new[] { 7103, 8, 7 } })
                Add("ApplyLaterCommands", "CommandID", command[0], "Type", command[1], "Status", command[2], "Object", "701", "Data", "701",
                    "InitializeDateTime", today, "ExecuteDateTime", today.AddDays(1));
            Add("Files", "Folder", "logs", "TerminalID", 701, "Path", "", "FileName", "today.log", "Data", Encoding.UTF8.GetBytes("started\n"), "Time", today);
            // Stored as a real 7z archive, so the open test can check that the program unpacks it.
            Add("Files", "Folder", "logs", "TerminalID", 701, "Path", "", "FileName", "old.log.7z", "Data", Archive("old.log", "old lines\n"), "Time", today);
            // TerminalID 0 and folder "files" put this row in the server's own file tree, under
            // the subfolder "docs", and not among a terminal's logs.
            Add("Files", "Folder", "files", "TerminalID", 0, "Path", "docs", "FileName", "readme.txt", "Data", new byte[] { 65 }, "Time", today);
            Add("TaskTemplates", "Type", (int)SchedulerTaskType.DownloadExchangeRates, "Xml", "<DownloadExchangeRates><url>http://127.0.0.1/r.xml</url></DownloadExchangeRates>");
            Add("SchedulerTasks", "ID", 1, "Type", (int)SchedulerTaskType.DownloadExchangeRates, "Name", "Rates", "ExecuteDateTime", today, "Login", "admin",
                "Status", (int)CommandStatus.Inactive, "UpdateDateTime", today,
                "Xml", "<DownloadExchangeRates loop=\"true\" period=\"1.00:00:00\"><fromPeriod>0.00:00:00</fromPeriod><periodDuration>1.00:00:00</periodDuration>"
                    + "<reportStart></reportStart><reportEnd></reportEnd><url>http://127.0.0.1/r.xml</url></DownloadExchangeRates>");
            var report = Encoding.UTF8.GetBytes("<NewDataSet><Report><C0>Kiosk 701</C0><C1>3</C1></Report></NewDataSet>");
            // Each pair is ReportID and status; only the row whose status is 113 gets the report
            // XML as its Data, so 7202 is the query that can be opened as a report.
            foreach (var query in new[] { new[] { 7201, 119 }, new[] { 7202, 113 }, new[] { 7203, 111 }, new[] { 7204, 119 } })
                Add("ReportQueries", "ReportID", query[0], "Status", query[1], "Priority", 0, "Name", "Query " + query[0], "InitializeDateTime", today,
                    "DateFrom", today.Date.AddDays(-1), "DateTo", today.Date, "Login", "admin", "Replica", 0, "ProgressPercent", 0, "QueryId", query[0],
                    "Template", "Payments", "Data", query[1] == 113 ? report : null);
            Add("DeviceErrors", "ErrorID", 7301, "TerminalID", 701, "DeviceType", 1, "ErrorCode", 5, "Description", "Paper out", "EventDateTime", today, "Status", 0);
            // 7302 starts with status 7, the value that marking an error processed writes, so the
            // device errors list leaves it out from the start.
            Add("DeviceErrors", "ErrorID", 7302, "TerminalID", 702, "DeviceType", 1, "ErrorCode", 7, "Description", "Cover open", "EventDateTime", today, "Status", 7);
            Add("FiscalData", "ID", 7401, "TerminalID", 701, "TerminalDateTime", today, "ServerDateTime", today, "Number", 12, "Data", "Z-REPORT 12");
        }

        #region Helpers

        /// <summary>
        /// The DataSet the fixture's service reads and writes; both the seeding and the assertions
        /// go through it.
        /// </summary>
        private DataSet Db
        {
            get { return fixture.Server.Service.Db; }
        }

        /// <summary>
        /// Reads values as column/value pairs and stores a null as DBNull.Value, so a test can
        /// leave a column such as Status empty.
        /// </summary>
        private void Add(string table, params object[] values)
        {
            var row = Db.Tables[table].NewRow();
            for (int i = 0; i < values.Length; i += 2)
                row[(string)values[i]] = values[i + 1] ?? DBNull.Value;
            Db.Tables[table].Rows.Add(row);
        }

        /// <summary>
        /// Reads the Status of the first row whose key column equals id; if no row matches,
        /// indexing [0] throws.
        /// </summary>
        private int Status(string table, string key, int id)
        {
            return Convert.ToInt32(Db.Tables[table].Select(key + " = " + id)[0]["Status"]);
        }

        /// <summary>
        /// A 7z archive holding one file of the given name and text.
        /// </summary>
        private static byte[] Archive(string name, string text)
        {
            // A unique folder under the temp path keeps parallel or repeated runs from sharing
            // files; the whole folder is deleted once the archive bytes are read.
            string folder = Path.Combine(Path.GetTempPath(), "Elvilix.Tests.7z." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, name), text);
            Elvilix.ToolsAndExtensions.SevenZip.ZipFile(Path.Combine(folder, "a.7z"), Path.Combine(folder, name));
            var data = File.ReadAllBytes(Path.Combine(folder, "a.7z"));
            Directory.Delete(folder, true);
            return data;
        }

        /// <summary>
        /// Calls a handler by name with a null sender and empty event args, as a button click
        /// would, and does not wait for any transaction it starts.
        /// </summary>
        private static void Call(object target, string name)
        {
            Hidden.Call(target, name, null, EventArgs.Empty);
        }

        /// <summary>
        /// Runs a handler of the control that starts its transaction, and waits for it.
        /// </summary>
        private static void Handle(AsyncTransactionControl control, string handler)
        {
            Call(control, handler);
            // The handler only starts the transaction, so the wait is needed before any assertion
            // reads the DataSet or the grid.
            ProgramFixture.Wait(control);
        }

        /// <summary>
        /// CreateControl builds the handle and child controls. The date filters, where a tab has
        /// them, are set to cover exactly today's date. For example, with today at 10:00 on some
        /// day, they run from 00:00:00.000 to 23:59:59.999 of that day, so every row timed "today"
        /// falls inside.
        /// </summary>
        private static T Made<T>(T tab) where T : AsyncTransactionControl
        {
            tab.CreateControl();
            foreach (var name in new[] { "dateFromFilterBox", "dateToFilterBox" })
            {
                // Looked up by reflection because the pickers are not public and not every tab has
                // them; a null field means the tab has no such filter.
                var field = typeof(T).GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null)
                    ((DateTimePicker)field.GetValue(tab)).Value = name == "dateFromFilterBox" ? today.Date : today.Date.AddDays(1).AddMilliseconds(-1);
            }
            return tab;
        }

        private static DataRow[] Shown(Control tab)
        {
            // Returns the DataRows behind the grid's rows in grid order, so tests check data
            // values and not cell text.
            return Grid(tab).TableModel.Rows.Cast<Row>().Select(r => (DataRow)r.Tag).ToArray();
        }

        private static void Select(Control tab, Func<DataRow, bool> which)
        {
            Grids.Select(Grid(tab), which);
        }

        #endregion

        #region Commands and deferred commands

        private CommandsManagementTab Commands()
        {
            // Filters to terminal 701 only, so 7003, which belongs to 702, must stay out of the
            // list.
            var tab = Made(new CommandsManagementTab());
            tab.SetFilteredTerminals(new[] { 701 }, "Kiosk 701");
            tab.UpdateTable();
            ProgramFixture.Wait(tab);
            return tab;
        }

        [Fact]
        public void CommandsTabShowsTheQueueOfTheChosenTerminals()
        {
            var tab = Commands();

            var ids = Shown(tab).Select(r => (int)r["CommandID"]).ToArray();
            Assert.Contains(7001, ids);
            Assert.Contains(7002, ids);
            Assert.DoesNotContain(7003, ids);
            // Cell 1 shows the terminal name, resolved from TerminalID, and cell 3 shows the
            // command type as text.
            var cells = Grid(tab).TableModel.Rows.Cast<Row>().First(r => (int)((DataRow)r.Tag)["CommandID"] == 7001).Cells;
            Assert.Equal("Kiosk 701", cells[1].Text);
            Assert.Equal(CommonMethods.GetCommandText(CommandId.Reboot), cells[3].Text);
        }

        /// <summary>
        /// Runs the tab's "..." handler; the picker it opens is answered, once its terminals are
        /// loaded, by the step given, which names the button to press (the modal loop runs the timer).
        /// </summary>
        private static void Pick(CommandsManagementTab tab, Func<Row[], string> answer)
        {
            // The "..." handler opens a modal dialog and does not return until it closes. The
            // timer is started first, and the modal loop runs its ticks, which lets the answer be
            // given from inside that loop.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                var form = Application.OpenForms.OfType<TerminalSelectionForm>().FirstOrDefault();
                var picker = form == null ? null : Get<TerminalSelectionControl>(form, "terminalSelectionControl");
                // Waits until the form exists, its picker control has finished loading and its
                // grid has a model; before that there are no rows to tick.
                if (picker == null || picker.InProgress || Grid(picker).TableModel == null)
                    return;
                // Stopped before the click so the answer is given once, even if the modal loop
                // runs another tick before the dialog closes.
                timer.Stop();
                Get<IButtonControl>(form, answer(Grid(picker).TableModel.Rows.Cast<Row>().ToArray())).PerformClick();
            };
            timer.Start();
            Call(tab, "selectTerminalsFilterButton_Click");
            // Reached only after the dialog has closed, so disposing the timer here cannot cut off
            // a pending answer.
            timer.Dispose();
        }

        [Fact]
        public void TerminalsTickedInThePickerFromTheStartAreListedAndTickedAgainOnTheNextPick()
        {
            // Runs on the fixture's UI thread, because the modal dialog and the Windows Forms
            // timer need a message loop there.
            fixture.Ui(() =>
            {
                var tab = Made(new CommandsManagementTab());
                Pick(tab, rows =>
                {
                    foreach (var row in rows)
                        row.Cells[0].Checked = new[] { 701, 703 }.Contains((int)((DataRow)row.Tag)["TerminalID"]);
                    return "okButton";
                });
                tab.UpdateTable();
                ProgramFixture.Wait(tab);
                // 703 was ticked too but has no commands, so only 701's commands appear.
                Assert.Equal(new[] { 701 }, Shown(tab).Select(r => (int)r["TerminalID"]).Distinct());

                int[] ticked = null;
                // The second pick only reads the tick marks and then cancels, so it does not
                // change the filter; it shows that the tab passes its current selection back to
                // the picker.
                Pick(tab, rows =>
                {
                    ticked = rows.Where(r => r.Cells[0].Checked).Select(r => (int)((DataRow)r.Tag)["TerminalID"]).OrderBy(i => i).ToArray();
                    return "cancelButton";
                });
                Assert.Equal(new[] { 701, 703 }, ticked);
            });
        }

        [Fact]
        public void DeletingASelectedCommandMarksItDeletedAndNothingSelectedDeletesNothing()
        {
            var tab = Commands();
            // With nothing selected the handler must not start a transaction, so InProgress stays
            // false right after the call.
            Call(tab, "openFileButton_Click");
            Assert.False(tab.InProgress);

            Select(tab, r => (int)r["CommandID"] == 7001);
            Handle(tab, "openFileButton_Click");

            Assert.Equal((int)CommandStatus.Deleted, Status("Commands", "CommandID", 7001));
            Assert.Equal((int)CommandStatus.Complete, Status("Commands", "CommandID", 7002));
        }

        private ApplyLaterCommandsManagementTab Deferred()
        {
            // No terminal filter is set, so the list covers every deferred command in the period.
            var tab = Made(new ApplyLaterCommandsManagementTab());
            tab.UpdateTable();
            ProgramFixture.Wait(tab);
            return tab;
        }

        [Fact]
        public void DeferredCommandsTabListsTheCommandsOfThePeriod()
        {
            var tab = Deferred();

            // IDs are limited to those above 7100 because another test can add 7104 and other rows
            // to the shared table.
            Assert.Equal(new[] { 7101, 7102, 7103 }, Shown(tab).Select(r => (int)r["CommandID"]).Where(i => i > 7100).OrderBy(i => i));
            Assert.Equal(CommonMethods.GetApplyLaterCommandText(ApplyLaterCommandId.SendProfile),
                Grid(tab).TableModel.Rows.Cast<Row>().First(r => (int)((DataRow)r.Tag)["CommandID"] == 7101).Cells[1].Text);
        }

        [Fact]
        public void DeletingDeferredCommandsDeletesOnlyThoseNotYetCarriedOut()
        {
            var tab = Deferred();
            // 7101 has not yet run, while 7103 already has, so deleting both marks only 7101 as
            // deleted.
            Select(tab, r => (int)r["CommandID"] == 7101 || (int)r["CommandID"] == 7103);
            Handle(tab, "deleteButton_Click");

            Assert.Equal((int)CommandStatus.Deleted, Status("ApplyLaterCommands", "CommandID", 7101));
            Assert.Equal((int)CommandStatus.Complete, Status("ApplyLaterCommands", "CommandID", 7103));
        }

        [Fact]
        public void RestartingDeferredCommandsRequeuesOnlyTheFailedOnes()
        {
            var tab = Deferred();
            // Of the two selected commands only 7102 is requeued; 7103 keeps its status, which the
            // test compares to Complete.
            Select(tab, r => (int)r["CommandID"] == 7102 || (int)r["CommandID"] == 7103);
            Handle(tab, "restartButton_Click");

            Assert.Equal((int)CommandStatus.New, Status("ApplyLaterCommands", "CommandID", 7102));
            Assert.Equal((int)CommandStatus.Complete, Status("ApplyLaterCommands", "CommandID", 7103));
        }

        [Fact]
        public void CommandsAndDeferredCommandsWithoutAStatusAreListed()
        {
            Add("Commands", "CommandID", 7005, "TerminalID", 703, "Type", (int)CommandId.Reboot, "Data", "", "Status", null, "InitializeDateTime", today);
            Add("ApplyLaterCommands", "CommandID", 7104, "Type", 3, "Status", null, "Object", "703", "Data", "703", "InitializeDateTime", today,
                "ExecuteDateTime", today.AddDays(1));
            // The finally block removes the two added rows, so their null status does not reach
            // the later tests that share the table.
            try
            {
                var tab = Made(new CommandsManagementTab());
                tab.SetFilteredTerminals(new[] { 703 }, "Kiosk 703");
                tab.UpdateTable();
                ProgramFixture.Wait(tab);
                // Terminal 703 has no other commands, so the grid holds exactly the added row; it
                // must be listed even though its status is null.
                Assert.Equal(CommonMethods.GetCommandText(CommandId.Reboot), Assert.Single(Grid(tab).TableModel.Rows.Cast<Row>()).Cells[3].Text);

                // a deferred command without a status counts as carried out
                var cells = Grid(Deferred()).TableModel.Rows.Cast<Row>().Single(r => (int)((DataRow)r.Tag)["CommandID"] == 7104).Cells;
                Assert.Equal(CommonMethods.GetCommandStatusText(CommandStatus.Complete), cells[2].Text);
            }
            finally
            {
                // Delete on a row that was added and never accepted removes it from the table at
                // once.
                Db.Tables["Commands"].Select("CommandID = 7005")[0].Delete();
                Db.Tables["ApplyLaterCommands"].Select("CommandID = 7104")[0].Delete();
            }
        }

        #endregion

        #region Logs and files

        private LogsManagementTab Logs(int terminal, bool onlyLogs)
        {
            var tab = Made(new LogsManagementTab());
            // ShowOnlyLogs with a terminal ID lists that terminal's logs. With terminal 0 and
            // ShowOnlyLogs false, the tab shows the server's own file tree.
            tab.ShowOnlyLogs = onlyLogs;
            tab.TerminalId = terminal;
            tab.InitializeRemoteFileSystem();
            ProgramFixture.Wait(tab);
            return tab;
        }

        private static string Local(string name)
        {
            // The place where fetched logs of terminal 701 are kept on this PC, under the
            // program's local user path.
            return Path.Combine(Program.LocalUserPath, "cfgs\\701\\logs\\" + name);
        }

        [Fact]
        public void LogsTabListsTheTerminalsLogsAndTheLogsAskedFor()
        {
            // A queued get-logs command for a date, which the tab lists as an entry named by that
            // date.
            Add("Commands", "CommandID", 7004, "TerminalID", 701, "Type", (int)CommandId.TerminalMonitoringGetLogs, "Data", "2024-02-02", "Status", 0,
                "InitializeDateTime", today);
            var tab = Logs(701, true);

            var names = Shown(tab).Select(r => (string)r["FileName"]).ToArray();
            Assert.Contains("today.log", names);
            Assert.Contains("old.log.7z", names);
            // flag 4: in request
            Assert.Equal(4, (int)Shown(tab).First(r => (string)r["FileName"] == "2024-02-02")["Flags"] & 4);
        }

        [Fact]
        public void GetFromServerKeepsTheLogOnThePc()
        {
            var tab = Logs(701, true);
            Select(tab, r => (string)r["FileName"] == "today.log");
            // Fetching copies the stored bytes into the local logs folder of terminal 701.
            Handle(tab, "getFromServerButton_Click");

            Assert.Equal("started\n", File.ReadAllText(Local("today.log")));
            // now on the PC and on the server
            Assert.Equal(3, (int)Shown(tab).First(r => (string)r["FileName"] == "today.log")["Flags"] & 3);
        }

        [Fact]
        public void RequestingLogsQueuesTheCommandForTheDay()
        {
            var tab = Logs(701, true);
            // The date picker is set directly; the handler queues a get-logs command whose Data is
            // that date written as yyyy-MM-dd.
            tab.dateFilterBox.Value = new DateTime(2024, 3, 4);
            Handle(tab, "queryLogsButton_Click");

            Assert.Single(Db.Tables["Commands"].Select("TerminalID = 701 AND Data = '2024-03-04' AND Type = " + (int)CommandId.TerminalMonitoringGetLogs));
        }

        [Fact]
        public void SentFilesReachTheServersFolderThroughA7zArchive()
        {
            // the server files view opens only with this feature
            Assert.False(RemoteServiceProvider.FeatureIsAllowed(Feature.view_terminal_software_version));
            var tab = Logs(0, false);
            // The root lists the "docs" subfolder, which comes from the Path of the seeded
            // readme.txt row, as an entry of folder type.
            Assert.Contains(Shown(tab), r => (string)r["FileName"] == "docs" && (int)r["Type"] == (int)LogsManagementTab.FsObjectType.Folder);
            // Entering the folder changes only the current path; the reload that follows fills the
            // grid with the folder's contents.
            Get<RemoteFileManagement>(tab, "remoteFileManagement").EnterToDirectory("docs");
            tab.UpdateTable();
            ProgramFixture.Wait(tab);

            string file = Path.Combine(Program.LocalUserPath, "note.txt");
            File.WriteAllText(file, "sent");
            // The file list and transaction name are set in the tab's private fields, and the
            // transaction runs as the send button would start it; the type name is used as it
            // stands.
            Set(tab, "sendingFiles", new[] { file });
            Set(tab, "transactionType", "SendFilesToServerAndClent");
            ProgramFixture.Run(tab);

            // The file is found under the folder "files" and the path of the entered subfolder.
            var kept = Db.Tables["Files"].Select("Folder = 'files' AND Path = 'docs' AND FileName = 'note.txt'");
            Assert.Equal("sent", Encoding.UTF8.GetString((byte[])kept.Single()["Data"]));
        }

        [Fact]
        public void AFileWhoseOverwriteIsDeclinedIsNeitherSentNorCopied()
        {
            var tab = Logs(0, false);
            Get<RemoteFileManagement>(tab, "remoteFileManagement").EnterToDirectory("docs");
            tab.UpdateTable();
            ProgramFixture.Wait(tab);
            // readme.txt exists on the server already, with the single byte 65, while added.txt
            // does not.
            string folder = Directory.CreateDirectory(Path.Combine(Program.LocalUserPath, "upload")).FullName;
            File.WriteAllText(Path.Combine(folder, "readme.txt"), "mine");
            File.WriteAllText(Path.Combine(folder, "added.txt"), "added");
            Set(tab, "sendingFiles", new[] { Path.Combine(folder, "readme.txt"), Path.Combine(folder, "added.txt") });

            // the question on readme.txt, which the server has, is answered No
            Set(tab, "transactionType", "SendFilesToServerAndClent");
            // Runs the transaction while the fixture answers its question with "No".
            ProgramFixture.Answer(() => ProgramFixture.Run(tab), null, "No");

            // The declined file keeps its old content, and its local copy under docs is never
            // made; the other file is both stored and copied.
            Assert.Equal(new byte[] { 65 }, Db.Tables["Files"].Select("Folder = 'files' AND Path = 'docs' AND FileName = 'readme.txt'").Single()["Data"]);
            Assert.Single(Db.Tables["Files"].Select("Folder = 'files' AND Path = 'docs' AND FileName = 'added.txt'"));
            Assert.False(File.Exists(Path.Combine(Program.LocalUserPath, "docs", "readme.txt")));
            Assert.Equal("added", File.ReadAllText(Path.Combine(Program.LocalUserPath, "docs", "added.txt")));
        }

        [Fact]
        public void OpeningAFetched7zLogUnpacksIt()
        {
            // No program on this machine opens a .7z, so the program unpacks it beside itself.
            var tab = Logs(701, true);
            Select(tab, r => (string)r["FileName"] == "old.log.7z");
            // Selecting the archived log and running the fetch-and-open transaction fetches it and
            // then opens it, which here means unpacking it.
            Set(tab, "transactionType", "GetLogsFromServerAndOpen");
            ProgramFixture.Run(tab);

            // Local("old.log") is a folder named after the archive's inner file, and the unpacked
            // file lies inside it.
            Assert.Equal("old lines\n", File.ReadAllText(Path.Combine(Local("old.log"), "old.log")));
        }

        #endregion

        #region Scheduler

        private SchedulerManagementTab Scheduler()
        {
            var tab = Made(new SchedulerManagementTab());
            tab.UpdateTable();
            ProgramFixture.Wait(tab);
            return tab;
        }

        /// <summary>
        /// Matches on the task name inside a quoted filter; returns null when no task has that name
        /// and throws if more than one does.
        /// </summary>
        private DataRow Task(string name)
        {
            return Db.Tables["SchedulerTasks"].Select("Name = '" + name + "'").SingleOrDefault();
        }

        [Fact]
        public void SchedulerListsTheTasksWithTheirPeriods()
        {
            var tab = Scheduler();

            // Cell 2 holds the name, cell 5 the period taken from the task XML's period attribute,
            // and cell 12 the status text.
            var cells = Grid(tab).TableModel.Rows.Cast<Row>().First(r => (int)((DataRow)r.Tag)["ID"] == 1).Cells;
            Assert.Equal("Rates", cells[2].Text);
            Assert.Equal("1.00:00:00", cells[5].Text);
            Assert.Equal(CommonMethods.GetCommandStatusText(CommandStatus.Inactive), cells[12].Text);
        }

        [Fact]
        public void RunAndCancelChangeTheTaskStatus()
        {
            var tab = Scheduler();
            // Selection is set again before cancel because the run's reload can rebuild the grid
            // rows.
            Select(tab, r => (int)r["ID"] == 1);
            Handle(tab, "runButton_Click");
            Assert.Equal((int)CommandStatus.Running, Status("SchedulerTasks", "ID", 1));

            Select(tab, r => (int)r["ID"] == 1);
            Handle(tab, "cancelButton_Click");
            Assert.Equal((int)CommandStatus.Inactive, Status("SchedulerTasks", "ID", 1));
        }

        [Fact]
        public void CopyMakesATaskWithTheSameSettingsAndDeleteRemovesItAfterTheConfirmation()
        {
            var tab = Scheduler();
            Select(tab, r => (int)r["ID"] == 1);
            Handle(tab, "copyButton_Click");
            // The copy keeps the original name followed by " (" and something more, so the LIKE
            // pattern finds it without knowing the rest.
            var copy = Db.Tables["SchedulerTasks"].Select("Name LIKE 'Rates (*'").Single();
            Assert.Equal(Task("Rates")["Xml"], copy["Xml"]);

            int id = (int)copy["ID"];
            Select(tab, r => (int)r["ID"] == id);
            // The delete button only shows a confirmation, so no transaction starts and InProgress
            // stays false; deleteControl_OK is the confirmation's OK and removes the task.
            Call(tab, "deleteButton_Click");
            Assert.False(tab.InProgress);
            Handle(tab, "deleteControl_OK");
            Assert.Empty(Db.Tables["SchedulerTasks"].Select("ID = " + id));
        }

        [Fact]
        public void AddedAndEditedTasksAreSavedWithTheirTemplateAndANamelessOneIsRefused()
        {
            var tab = Scheduler();
            // Opens the editor, which loads the task template asynchronously; the wait lets it
            // finish before the name is set.
            Call(tab, "addButton_Click");
            var editor = Get<SchedulerEditControl>(tab, "schedulerEditControl");
            ProgramFixture.Wait(editor);
            editor.TaskName = "Nightly";
            Handle(editor, "okButton_Click");
            ProgramFixture.Wait(tab);
            var added = Task("Nightly");
            Assert.Equal((int)SchedulerTaskType.DownloadExchangeRates, (int)added["Type"]);
            // Only a name was set, so the type and the URL come from the seeded
            // DownloadExchangeRates template.
            Assert.Contains("<url>http://127.0.0.1/r.xml</url>", (string)added["Xml"]);

            Select(tab, r => (int)r["ID"] == (int)added["ID"]);
            // Editing reuses the same editor control, which loads the selected task.
            Call(tab, "editButton_Click");
            ProgramFixture.Wait(editor);
            editor.TaskName = "";
            Handle(editor, "okButton_Click");
            // An empty name is refused inside the editor: an error gag is placed among its
            // controls with the message, and the stored task keeps its name.
            var gag = Get<ServerSideErrorGag>(editor, "ServerSideErrorGag");
            Assert.Contains(gag, editor.Controls.Cast<Control>());
            Assert.Equal("The task needs a name.", Get<Control>(gag, "errorTextBox").Text);
            Assert.NotNull(Task("Nightly"));

            editor.TaskName = "Nightly 2";
            Handle(editor, "okButton_Click");
            // Saving under a new name updates the same task, so the ID is unchanged.
            Assert.Equal(added["ID"], Task("Nightly 2")["ID"]);
        }

        #endregion

        #region Report queries, device errors, fiscal data

        private ReportQueriesManagementTab Queries()
        {
            // the report queries button shows only with this feature
            Assert.False(RemoteServiceProvider.FeatureIsAllowed(Feature.SqlFolder));
            var tab = Made(new ReportQueriesManagementTab());
            tab.UpdateTable();
            ProgramFixture.Wait(tab);
            return tab;
        }

        [Fact]
        public void ReportQueriesAreListedWithTheirStatus()
        {
            var tab = Queries();

            var cells = Grid(tab).TableModel.Rows.Cast<Row>().First(r => (int)((DataRow)r.Tag)["ReportID"] == 7202).Cells;
            Assert.Contains(cells.Cast<Cell>(), c => c.Text == CommonMethods.GetCommandStatusText(CommandStatus.Finish));
            // Four seeded queries lie above 7200; 7191 and 7192 from another test stay below that
            // bound and are not counted.
            Assert.Equal(4, Shown(tab).Count(r => (int)r["ReportID"] > 7200));
        }

        [Fact]
        public void CancelStopsAWaitingQuery()
        {
            var tab = Queries();
            Select(tab, r => (int)r["ReportID"] == 7201);
            // The handler named for opening a file is the one that cancels the selected queries; a
            // waiting query becomes Stopped.
            Handle(tab, "openFileButton_Click");

            Assert.Equal((int)CommandStatus.Stopped, Status("ReportQueries", "ReportID", 7201));
        }

        [Fact]
        public void CancelLeavesTheSelectedQueriesThatNoLongerWait()
        {
            foreach (var query in new[] { new[] { 7191, 119 }, new[] { 7192, 113 } })
                Add("ReportQueries", "ReportID", query[0], "Status", query[1], "Priority", 0, "Name", "Query " + query[0], "InitializeDateTime", today,
                    "DateFrom", today.Date.AddDays(-1), "DateTo", today.Date, "Login", "admin", "Replica", 0, "ProgressPercent", 0, "QueryId", query[0],
                    "Template", "Payments");
            var tab = Queries();
            Select(tab, r => (int)r["ReportID"] == 7191 || (int)r["ReportID"] == 7192);
            Handle(tab, "openFileButton_Click");

            Assert.Equal((int)CommandStatus.Stopped, Status("ReportQueries", "ReportID", 7191));
            Assert.Equal((int)CommandStatus.Finish, Status("ReportQueries", "ReportID", 7192));
        }

        [Fact]
        public void PriorityGoesUpAndDownForAWaitingQueryOnly()
        {
            var tab = Queries();
            // Both are selected, but only 7204 is waiting, so only its priority goes up. Lowering
            // it again brings it back to 0, the value it was seeded with.
            Select(tab, r => (int)r["ReportID"] == 7204 || (int)r["ReportID"] == 7202);
            Handle(tab, "priorityUpButton_Click");
            Assert.Equal(1, (int)Db.Tables["ReportQueries"].Select("ReportID = 7204")[0]["Priority"]);
            Assert.Equal(0, (int)Db.Tables["ReportQueries"].Select("ReportID = 7202")[0]["Priority"]);

            Select(tab, r => (int)r["ReportID"] == 7204);
            Handle(tab, "priorityDownButton_Click");
            Assert.Equal(0, (int)Db.Tables["ReportQueries"].Select("ReportID = 7204")[0]["Priority"]);
        }

        [Fact]
        public void RestartRequeuesAFailedQuery()
        {
            var tab = Queries();
            Select(tab, r => (int)r["ReportID"] == 7203);
            Handle(tab, "restartButton_Click");

            // Restart moves the failed query back to Undefined, so it can be queued again.
            Assert.Equal((int)CommandStatus.Undefined, Status("ReportQueries", "ReportID", 7203));
        }

        [Fact]
        public void AFinishedQueryOpensInTheReportsTab()
        {
            // Builds a DataSet from query 7202. Its ReportQuery table carries the query ID, and
            // the stored report XML feeds the reports grid, where the first cell of the first row
            // comes from C0.
            DataSet set = ReportQueriesManagementTab.SaveReportQuery(7202);
            var reports = new ReportsConstructorTab();
            reports.CreateControl();
            reports.SetReport(set);

            Assert.Equal(7202, (int)set.Tables["ReportQuery"].Rows[0]["QueryId"]);
            Assert.Equal("Kiosk 701", Grid(reports).TableModel.Rows[0].Cells[0].Text);
        }

        private DeviceErrorsTab Errors()
        {
            // the device errors button shows only with these features
            Assert.False(RemoteServiceProvider.FeatureIsAllowed(Feature.PrintersState));
            // Both features are off; the tab is still built and used directly.
            Assert.False(RemoteServiceProvider.FeatureIsAllowed(Feature.view_terminal_errors));
            var tab = Made(new DeviceErrorsTab());
            // Waits for the load started by creating the tab before the filter is set and the
            // table is reloaded.
            ProgramFixture.Wait(tab);
            tab.SetFilteredTerminals(new[] { 701, 702 }, "Kiosk 701, Kiosk 702");
            tab.UpdateTable();
            ProgramFixture.Wait(tab);
            return tab;
        }

        [Fact]
        public void DeviceErrorsShowTheErrorsNotProcessed()
        {
            var tab = Errors();

            // 7302 belongs to a filtered terminal but already carries the processed status, so
            // only 7301 is listed.
            Assert.Equal(new[] { 7301 }, Shown(tab).Select(r => (int)r["ErrorID"]));
            Assert.Equal("Kiosk 701", Grid(tab).TableModel.Rows[0].Cells[1].Text);
        }

        [Fact]
        public void MarkingAnErrorProcessedTakesItOffTheList()
        {
            var tab = Errors();
            Select(tab, r => (int)r["ErrorID"] == 7301);
            Handle(tab, "markProcessedButton_Click");

            // Marking processed writes status 7, and the reload that follows leaves the grid
            // empty.
            Assert.Equal(7, Status("DeviceErrors", "ErrorID", 7301));
            Assert.Empty(Shown(tab));
        }

        [Fact]
        public void FiscalDataShowsTheReportTextOfTheSelectedRow()
        {
            var tab = Made(new FiscalDataTab());
            tab.SetFilteredTerminals(new[] { 701 }, "Kiosk 701");
            tab.UpdateTable();
            ProgramFixture.Wait(tab);
            Select(tab, r => (int)r["ID"] == 7401);
            // The selection handler is invoked directly, with null arguments, to make the tab fill
            // its text box from the selected row.
            tab.GetType().GetMethod("dataTable_SelectionChanged", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tab, new object[] { null, null });

            // The report text is followed by two CRLF pairs.
            Assert.Equal("Z-REPORT 12\r\n\r\n", Get<TextBox>(tab, "fiscalReportTextBox").Text);
        }

        [Fact]
        public void WeekPresetsStartOnTheCulturesFirstDayOfTheWeek()
        {
            // With a week that starts tomorrow, today is its last day and it began six days ago
            // (on a Saturday that week starts on Sunday).
            var culture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            // Makes tomorrow's weekday the culture's first day of the week. For example, on a
            // Saturday the week starts on Sunday, so it ran from the previous Sunday, six days
            // ago, to today.
            culture.DateTimeFormat.FirstDayOfWeek = (DayOfWeek)(((int)DateTime.Today.DayOfWeek + 1) % 7);
            var start = DateTime.Today.AddDays(-6);
            var saved = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = culture;
            try
            {
                // Each of these tabs has the same date preset box and pickers, and each must
                // follow the current culture's first day of the week.
                foreach (var tab in new AsyncTransactionControl[] { new DeviceErrorsTab(), new IncassationsViewTab(), new LogsManagementTab(), new NewsManagementTab() })
                {
                    ProgramFixture.Wait(Made(tab));
                    var presets = Get<ComboBox>(tab, "datePredefinedFilterBox");
                    // Joins the tab's type name, both dates in the short date format and the
                    // preset index, so a failure shows which tab and range went wrong.
                    Func<string> range = () => tab.GetType().Name + " " + Get<DateTimePicker>(tab, "dateFromFilterBox").Value.Date.ToString("d")
                        + " - " + Get<DateTimePicker>(tab, "dateToFilterBox").Value.Date.ToString("d") + " #" + presets.SelectedIndex;
                    string thisWeek = tab.GetType().Name + " " + start.ToString("d") + " - " + DateTime.Today.ToString("d") + " #4";
                    // Index 4 selects this week and index 5 the week before, which ends the day
                    // before this week starts.
                    presets.SelectedIndex = 4;
                    Assert.Equal(thisWeek, range());
                    presets.SelectedIndex = 5;
                    Assert.Equal(tab.GetType().Name + " " + start.AddDays(-7).ToString("d") + " - " + start.AddDays(-1).ToString("d") + " #5", range());
                    // dates picked by hand that make up this week are found to be that preset
                    presets.SelectedIndex = 1;
                    Get<DateTimePicker>(tab, "dateFromFilterBox").Value = start;
                    // Setting the from date by hand does not by itself set the preset; this
                    // private method recognises the range and selects index 4 again.
                    Hidden.Call(tab, "setDatePredefined");
                    Assert.Equal(thisWeek, range());
                }
            }
            finally
            {
                // Restores the thread culture, because later tests on the same thread format and
                // compare dates with it.
                Thread.CurrentThread.CurrentCulture = saved;
            }
        }

        #endregion
    }
}
