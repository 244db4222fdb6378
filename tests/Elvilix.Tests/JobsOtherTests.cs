/*
 * Exercises the news, private cabinet, advert, black list, phone white list, terminal work time
 * and import/export tabs against the DataSet that the fixture's server service exposes as Db. Each
 * test builds a tab and drives its private handlers or transactions by name through Call, Set and
 * Run. It waits on ProgramFixture for the asynchronous work, then checks rows in Db and cells in
 * the tab's grids. Db is shared through the class fixture, so the constructor seeds it only once.
 * Later tests add their own rows, and one test puts back the seeded fields it changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Elvilix.PaymentProcessing.MonitoringClient;
using Elvilix.PaymentProcessing.Features;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using Xunit;
using XPTable.Models;
using static Elvilix.Tests.Grids;
using static Elvilix.Tests.Hidden;

namespace Elvilix.Tests
{
    /// <summary>
    /// News, private cabinet, adverts, black list, phone white list, terminals work time and
    /// import/export against the stand-in. The stand-in grants no feature, so news,
    /// the private cabinet and SMS adverts are run behind their gates: the tab is made and its own
    /// handlers and transactions are called as the gated button would.
    /// </summary>
    public class JobsOtherTests : IClassFixture<ProgramFixture>
    {
        /// <summary>
        /// Gives access to the server service whose Db every helper and assertion reads.
        /// </summary>
        private readonly ProgramFixture fixture;

        /// <summary>
        /// xUnit builds a new instance for each test but passes the same ProgramFixture, so these
        /// rows would be added again on every test if nothing guarded them.
        /// </summary>
        public JobsOtherTests(ProgramFixture fixture)
        {
            this.fixture = fixture;
            // A non-empty Tags table means an earlier test already seeded Db, so nothing is added
            // twice.
            if (Db.Tables["Tags"].Rows.Count > 0)
                return;
            // TagID is the row count plus one, so the tags get IDs 1, 2 and 3. The news tests rely
            // on 1 being Important and 2 being Tariffs.
            foreach (var tag in new[] { "Important", "Tariffs", "Service" })
                Add("Tags", "TagID", Db.Tables["Tags"].Rows.Count + 1, "Name", tag);
            // Terminals 101 and 102 both belong to subdealer 1. Later tests expect exactly these
            // two IDs as cabinet points, and one work time row per terminal.
            foreach (var terminal in new[] { 101, 102 })
                Add("Terminals", "TerminalID", terminal, "SubdealerID", 1, "Name", "Kiosk " + terminal, "Flags", 0);
            // Bralanix, with gateway 1000, is expected among the import/export departments.
            // Operator 131314 is used by the payment, the white list and the registry import.
            Add("Operators", "OperatorID", 131314, "Name", "Uprcomp 3", "GatewayID", 5);
            Add("Operators", "OperatorID", 15000, "Name", "Bralanix", "GatewayID", 1000);
            // The payment on terminal 101 is dated one day back. The report test expects its
            // account 123456. Inside this ordinary string literal, \\n is a backslash followed by
            // n, not a line break.
            Add("Payments", "Kind", 0, "TerminalID", 101, "SessionNumber", "S1", "OperatorID", 131314, "Params", "ACCOUNT=123456\\n",
                "Amount", 150.0, "AmountAll", 150.0, "InitializeDateTime", DateTime.Now.AddDays(-1), "PaymentDateTime", DateTime.Now.AddDays(-1));
            // Both subscribers start unblocked with TryCount 3. The grid joins sname and fname
            // into "Ivanov Petr". The CabinetPoints value "101 102" becomes the payments tab's
            // terminal filter.
            foreach (var phone in new[] { "9001112233", "9004445566" })
                Add("PrivateCabinet", "PhoneNumber", phone, "Blocked", 0, "Balance", 10.0, "TryCount", 3, "RegisterType", 1, "Comment", "",
                    "PersonalInfo", "<i><sname>Ivanov</sname><fname>Petr</fname></i>", "CabinetPoints", "101 102");
            // Task 1 waits and task 2 is canceled, so the active task view lists only Top-up.
            Add("PrivateCabinetTasks", "TaskID", 1, "PhoneNumber", "9001112233", "Name", "Top-up", "Amount", 100.0, "Status", (int)CommandStatus.Wait);
            Add("PrivateCabinetTasks", "TaskID", 2, "PhoneNumber", "9001112233", "Name", "Water", "Amount", 50.0, "Status", (int)CommandStatus.Canceled);
            // The export test looks for this access history entry in the workbook's first sheet.
            Add("BlackListAccessHistory", "AccessTime", DateTime.Now, "TerminalId", 101, "AccessInfo", "payment refused", "Data", "9005550000");
        }

        #region Helpers

        /// <summary>
        /// Read through the fixture on each use rather than kept in a field.
        /// </summary>
        private DataSet Db
        {
            get { return fixture.Server.Service.Db; }
        }

        /// <summary>
        /// values alternates column name and value, so Add("Tags", "TagID", 1, "Name", "x") sets
        /// two columns. An odd count would index past the end at values[i + 1]. The row joins the
        /// table at once, and the new row is returned so a test can keep watching it.
        /// </summary>
        private DataRow Add(string table, params object[] values)
        {
            var row = Db.Tables[table].NewRow();
            for (int i = 0; i < values.Length; i += 2)
                row[(string)values[i]] = values[i + 1];
            Db.Tables[table].Rows.Add(row);
            return row;
        }

        /// <summary>
        /// filter uses DataTable.Select expression syntax, and the empty default returns every row.
        /// The array is taken once, but its DataRow objects are live, so tests can read fields
        /// after a handler changes them.
        /// </summary>
        private DataRow[] Rows(string table, string filter = "")
        {
            return Db.Tables[table].Select(filter);
        }

        /// <summary>
        /// Runs a handler of the control that starts its transaction, and waits for it.
        /// </summary>
        private static void Handle(AsyncTransactionControl control, string handler)
        {
            // The handler gets the control as sender and EventArgs.Empty, the shape of a WinForms
            // event. The wait must follow, because the handler only starts the transaction and the
            // rows change later.
            Call(control, handler, control, EventArgs.Empty);
            ProgramFixture.Wait(control);
        }

        /// <summary>
        /// Sets the control's next transaction and runs it.
        /// </summary>
        private static void Run(AsyncTransactionControl control, string transaction)
        {
            // The field has to be set before Run, because Run performs whatever transaction name
            // it holds, such as Save or SmsTableUpdate.
            Set(control, "transactionType", transaction);
            ProgramFixture.Run(control);
        }

        /// <summary>
        /// The tab is created, loaded and waited on, so every cabinet test starts from a finished
        /// load that shows the current PrivateCabinet rows.
        /// </summary>
        private PrivateCabinetTab Cabinet()
        {
            var tab = new PrivateCabinetTab();
            tab.CreateControl();
            tab.UpdateTable();
            ProgramFixture.Wait(tab);
            return tab;
        }

        /// <summary>
        /// The news tab loaded; its page needs the logo template and the subdealer tree.
        /// </summary>
        private NewsManagementTab News()
        {
            // The template is unpacked from the service's files folder into LocalUserPath/logo,
            // where the page test later reads statistics.html.
            SevenZip.Unzip(Path.Combine(fixture.Server.Service.FilesFolder, "logo.7z"), Path.Combine(Program.LocalUserPath, "logo"));
            // WaitOne(0) only tests the event without blocking. When it is not yet signalled, a
            // subdealer tab is loaded and waited on before the news tab is made.
            if (!MainForm.SubTreeBuildingEvent.WaitOne(0))
            {
                var subdealers = new SubdealersManagementTab();
                subdealers.UpdateTable();
                ProgramFixture.Wait(subdealers);
            }
            var tab = new NewsManagementTab();
            tab.CreateControl();
            tab.UpdateTable();
            ProgramFixture.Wait(tab);
            return tab;
        }

        /// <summary>
        /// Unlike the other tab helpers, this one loads nothing. Each advert test runs the
        /// transaction it needs, such as SmsTableUpdate or FlashTableUpdate.
        /// </summary>
        private ReklamManagementTab Adverts()
        {
            var tab = new ReklamManagementTab();
            tab.CreateControl();
            return tab;
        }

        #endregion

        #region News

        [Fact]
        public void NewsAreReadIntoThePageBuiltFromTheLogoTemplate()
        {
            // The gate is shown closed, so the news tab is reached only through these direct
            // calls.
            Assert.False(RemoteServiceProvider.FeatureIsAllowed(Feature.Announcements));
            // News item 90 belongs to subdealer 1 and carries tag 1, which the seeding made
            // Important. The grid check below reads that tag name in cell 3.
            Add("News", "NewsID", 90, "NewsDate", DateTime.Now.AddDays(-1), "Header", "Office closed", "Body", "On Friday", "SubdealerID", 1,
                "AccountName", "Administrator", "Admin", 1);
            Add("NewsTags", "NewsID", 90, "TagID", 1);
            var tab = News();
            // the archive of all news (the main page shows as many as the settings' NewsCount)
            Get<ComboBox>(tab, "archiveComboBox").SelectedIndex = 4;
            // The selection change is followed by a wait, because the page is written by the work
            // it starts and is read from disk next.
            ProgramFixture.Wait(tab);

            // The written file is read from disk, so the checks see what the tab produced from the
            // template.
            string page = File.ReadAllText(Path.Combine(Program.LocalUserPath, "logo", "statistics.html"));
            Assert.Contains("Main subdealer (1)", page);
            Assert.Contains("<b>Office closed</b>", page);
            Assert.DoesNotContain("%HEADER%", page);
            Assert.Contains(Grid(tab).TableModel.Rows.Cast<Row>(), r => r.Cells[3].Text == "Important");
        }

        [Fact]
        public void OwnNewsAreAddedEditedAndDeleted()
        {
            var tab = News();
            var edit = Get<NewsEditControl>(tab, "newsEditControl");
            // addButton_Click prepares newsEditControl for a new item. Its fields are then set
            // directly, as a user would type them.
            Call(tab, "addButton_Click", null, EventArgs.Empty);
            edit.Header = "New tariffs";
            edit.Body = "From Monday";
            // Selection {2} gives the item the Tariffs tag. The check below finds that single tag
            // row by the new NewsID.
            Get<SelectionControl>(edit, "selectionControl").Selection = new List<int> { 2 };
            // The tab is waited on as well as the edit control, so its grid holds the new item
            // before it is selected.
            Run(edit, "Save");
            ProgramFixture.Wait(tab);
            var news = Rows("News", "Header = 'New tariffs'").Single();
            // The save assigns the ID, so it is read back and used for every later lookup.
            int id = (int)news["NewsID"];
            Assert.Equal(2, Rows("NewsTags", "NewsID = " + id).Single()["TagID"]);

            // With this item selected, editButton_Click loads it into the same edit control, so
            // only the header needs to change.
            Select(Grid(tab), r => (int)r["NewsID"] == id);
            Call(tab, "editButton_Click", null, EventArgs.Empty);
            edit.Header = "New tariffs (July)";
            Run(edit, "Save");
            ProgramFixture.Wait(tab);
            // news is the row found after the first save. Its Header changing in place shows the
            // edit updated that row rather than adding another.
            Assert.Equal("New tariffs (July)", news["Header"]);

            Select(Grid(tab), r => (int)r["NewsID"] == id);
            // deleteNews_Yes is the confirmation's yes handler, called directly so no question box
            // appears.
            Handle(tab, "deleteNews_Yes");
            Assert.Empty(Rows("News", "NewsID = " + id));
        }

        [Fact]
        public void ANewsItemWithoutAHeaderOrATagCannotBePublished()
        {
            // A local one-row tag table is enough, since only the edit control's button state is
            // checked here.
            var tags = new DataTable();
            tags.Columns.Add("TagID", typeof(int));
            tags.Columns.Add("Name", typeof(string));
            tags.Rows.Add(2, "Tariffs");
            var edit = new NewsEditControl { Body = "From Monday", TagNames = tags };
            Get<SelectionControl>(edit, "selectionControl").Selection = new List<int> { 2 };
            var ok = Get<Control>(edit, "okButton");
            // With a body and a tag but no header, the recomputed state leaves okButton disabled.
            edit.HandleControlBlocking();
            Assert.False(ok.Enabled);
            // Setting Header enables the button with no HandleControlBlocking call. Clearing
            // Selection below needs that call before the button turns off again.
            edit.Header = "New tariffs";
            Assert.True(ok.Enabled);
            Get<SelectionControl>(edit, "selectionControl").Selection = new List<int>();
            edit.HandleControlBlocking();
            Assert.False(ok.Enabled);
        }

        #endregion

        #region Private cabinet

        [Fact]
        public void SubscribersAreFoundByPhraseAndByTheExtendedFilter()
        {
            Assert.False(RemoteServiceProvider.FeatureIsAllowed(Feature.PrivateCabinet));
            var tab = Cabinet();
            // Both seeded subscribers are listed, and cell 4 shows the names taken from
            // PersonalInfo.
            Assert.Equal(2, Grid(tab).TableModel.Rows.Count);
            Assert.Equal("Ivanov Petr", Grid(tab).TableModel.Rows[0].Cells[4].Text);

            // 4455 occurs only in 9004445566, so exactly one row must remain after the reload.
            Get<TextBox>(tab, "filterTextBox").Text = "4455";
            tab.UpdateTable();
            ProgramFixture.Wait(tab);
            Assert.Equal("9004445566", Grid(tab).TableModel.Rows.Cast<Row>().Single().Cells[1].Text);

            // the filter dialog as the tab sets it up, with blocked = "ДА" and the rest left as it is
            var filter = new ExtendedFilterControl();
            // initExtendedFilter sets the dialog up as the tab does. Index 1 of AComboBoxBlocked1
            // then selects blocked subscribers.
            Call(tab, "initExtendedFilter", filter);
            ((ComboBox)filter.Controls.Find("AComboBoxBlocked1", true)[0]).SelectedIndex = 1;
            // The phrase is cleared and its box disabled, so only extendedFilter narrows the list.
            Get<TextBox>(tab, "filterTextBox").Text = "";
            Get<TextBox>(tab, "filterTextBox").Enabled = false;
            Set(tab, "extendedFilter", filter.Filter);
            // 9001112233 is made blocked, with TryCount 0, for this one load. Its seeded values
            // are put back right after, because the same rows serve the other tests.
            Rows("PrivateCabinet", "PhoneNumber = '9001112233'")[0]["TryCount"] = 0;
            Rows("PrivateCabinet", "PhoneNumber = '9001112233'")[0]["Blocked"] = 1;
            tab.UpdateTable();
            ProgramFixture.Wait(tab);
            Rows("PrivateCabinet", "PhoneNumber = '9001112233'")[0]["TryCount"] = 3;
            Rows("PrivateCabinet", "PhoneNumber = '9001112233'")[0]["Blocked"] = 0;
            var row = Grid(tab).TableModel.Rows.Cast<Row>().Single();
            Assert.Equal("9001112233", row.Cells[1].Text);
            Assert.Equal("ДА", row.Cells[2].Text);
        }

        [Fact]
        public void ASubscriberIsBlockedWithACommentAndUnblocked()
        {
            var tab = Cabinet();
            // subscriber is the live row, so its fields can be read after each handler without
            // another query.
            var subscriber = Rows("PrivateCabinet", "PhoneNumber = '9004445566'")[0];
            Select(Grid(tab), r => (string)r["PhoneNumber"] == "9004445566");
            Get<TextBox>(tab, "commentTextBox").Text = "by request";
            // Blocking sets TryCount to 0 and adds the comment, in brackets, to the Comment field.
            Handle(tab, "blockButton_Click");
            Assert.Equal(0, subscriber["TryCount"]);
            Assert.Contains("(by request)", (string)subscriber["Comment"]);
            Assert.Equal("ДА", Grid(tab).TableModel.Rows.Cast<Row>().Single(r => r.Cells[1].Text == "9004445566").Cells[2].Text);

            Select(Grid(tab), r => (string)r["PhoneNumber"] == "9004445566");
            // The row is selected again after the reload. The same button then unblocks, giving
            // TryCount a non-zero value that the test does not pin.
            Handle(tab, "blockButton_Click");
            Assert.NotEqual(0, subscriber["TryCount"]);
        }

        [Fact]
        public void TheSubscriberIsRemindedOfThePin()
        {
            var tab = Cabinet();
            Select(Grid(tab), r => (string)r["PhoneNumber"] == "9001112233");
            // The reminder appears as exactly one SmsOutbox row for this phone.
            Handle(tab, "remindPinButton_Click");
            Assert.Single(Rows("SmsOutbox", "Phone = '9001112233'"));
        }

        [Fact]
        public void TheLimitsOfTheSelectedSubscribersAreEdited()
        {
            var tab = Cabinet();
            // Selecting every row makes the limit apply to both subscribers.
            Select(Grid(tab), r => true);
            Call(tab, "editButton_Click", null, EventArgs.Empty);
            var edit = Get<PrivateCabinetEditControl>(tab, "privateCabinetEditControl");
            // The edit control is waited on before DayLimit is set, so its own load cannot
            // overwrite the value.
            ProgramFixture.Wait(edit);
            edit.DayLimit = 700;
            Handle(edit, "okButton_Click");
            ProgramFixture.Wait(tab);
            Assert.All(Rows("PrivateCabinet"), r => Assert.Equal(700.0, r["DayLimit"]));
            // Cell 14 shows the limit with two decimals, so 700 reads as 700.00.
            Assert.Equal("700.00", Grid(tab).TableModel.Rows[0].Cells[14].Text);
        }

        [Fact]
        public void TheTableIsExportedAndUnpackedIntoTheExportFolder()
        {
            var tab = Cabinet();
            Handle(tab, "exportButton_Click");
            // the folder is then handed to the desktop to open, which this machine has not got
            var exported = Path.Combine(Program.LocalUserPath, "files", "exported", "privatecabinet.xml");
            // Reading the unpacked XML back gives one table holding both subscribers.
            var table = new DataSet();
            table.ReadXml(exported);
            Assert.Equal(2, table.Tables[0].Rows.Count);
        }

        [Fact]
        public void ThePaymentsButtonOpensTheSubscribersPaymentsOnTheCabinetPoints()
        {
            // A real MainForm is needed, because the payments button switches to a tab that lives
            // on the form. It is disposed and Program.MainForm is reset in finally, so later tests
            // cannot reach this form.
            var form = new MainForm();
            try
            {
                form.Show();
                // Messages are pumped every 10 ms for up to 60 seconds until SwitchToAnyTabsFlag
                // clears. If the time runs out, the test goes on anyway.
                for (DateTime end = DateTime.Now.AddSeconds(60); form.SwitchToAnyTabsFlag && DateTime.Now < end; Thread.Sleep(10))
                    Application.DoEvents();
                var tab = Cabinet();
                Select(Grid(tab), r => (string)r["PhoneNumber"] == "9004445566");
                Call(tab, "paymentsButton_Click", null, EventArgs.Empty);
                var payments = Get<PaymentsViewTab>(form, "paymentsViewTab");
                Assert.True(Get<Control>(form, "viewPaymentsButton").Visible);
                // The payments tab gets the text filter CABINET_USER= followed by the phone. Its
                // terminal filter is parsed from the CabinetPoints text "101 102".
                Assert.Contains(ProgramFixture.Controls(payments).OfType<TextBox>(), t => t.Text == "CABINET_USER=9004445566");
                Assert.Equal(new[] { 101, 102 }, Get<int[]>(payments, "filteredTerminals"));
            }
            finally
            {
                form.Dispose();
                Program.MainForm = null;
            }
        }

        [Fact]
        public void CabinetTasksAreListedCanceledRunAndDeleted()
        {
            var tab = Cabinet();
            var tabs = Get<TabControl>(tab, "tabControl");
            // The tasks page is selected, and the task control is then waited on before its grid
            // is read.
            tabs.SelectedTab = Get<TabPage>(tab, "tasksTab");
            var tasks = Get<PrivateCabinetTasks>(tab, "privateCabinetTasks");
            ProgramFixture.Wait(tasks);
            // active tasks only: the canceled one is left out
            Assert.Equal("Top-up", Grid(tasks).TableModel.Rows.Cast<Row>().Single().Cells[2].Text);

            Select(Grid(tasks), r => true);
            // Canceling moves task 1 from Wait to Canceled.
            Handle(tasks, "cancelButton_Click");
            Assert.Equal((int)CommandStatus.Canceled, Rows("PrivateCabinetTasks", "TaskID = 1")[0]["Status"]);

            // With viewActiveButton unchecked, the refresh lists canceled tasks too, so tasks 1
            // and 2 can both be selected below.
            Get<ComponentFactory.Krypton.Toolkit.KryptonCheckButton>(tasks, "viewActiveButton").Checked = false;
            Handle(tasks, "refreshButton_Click");
            Select(Grid(tasks), r => (int)r["TaskID"] == 1);
            // Running the canceled task 1 puts it back to Wait.
            Handle(tasks, "runButton_Click");
            Assert.Equal((int)CommandStatus.Wait, Rows("PrivateCabinetTasks", "TaskID = 1")[0]["Status"]);

            Select(Grid(tasks), r => (int)r["TaskID"] == 2);
            Handle(tasks, "deleteButton_Click");
            Assert.Empty(Rows("PrivateCabinetTasks", "TaskID = 2"));
        }

        #endregion

        #region Adverts

        [Fact]
        public void AdvertFilesArePackedAndQueuedToTheTerminals()
        {
            var tab = Adverts();
            string file = Path.Combine(Program.LocalUserPath, "banner.swf");
            File.WriteAllText(file, "banner");
            // The cache row holds the file path and 0, and FlashTableUpdate carries it into the
            // flash table.
            Get<DataTable>(tab, "flashTableCache").Rows.Add(file, 0);
            Run(tab, "FlashTableUpdate");
            // The terminals are set directly, so the upload targets 101 and 102.
            Set(tab, "filteredTerminals", new[] { 101, 102 });

            // uploadUpdate returns 1 here. The packed archive is kept in Files under the generic
            // folder with a name starting interface.7z. Each terminal gets a Commands row whose
            // Data is OneFileForSeveralTerminals followed by that name.
            Assert.Equal(1, Call(tab, "uploadUpdate"));
            var kept = Rows("Files", "Folder = 'generic' AND FileName LIKE 'interface.7z*'").Single();
            var commands = Rows("Commands", "Data = 'OneFileForSeveralTerminals" + kept["FileName"] + "'");
            Assert.Equal(new[] { 101, 102 }, commands.Select(c => (int)c["TerminalID"]).OrderBy(t => t));
        }

        /// <summary>
        /// The ID is 100 plus the current row count. The other fields are fixed: an amount range of
        /// 0 to 100, a count of 5, sender SHOP and one part.
        /// </summary>
        private void SmsAdvert(string text, int status)
        {
            Add("SmsAdverts", "SmsAdvertID", 100 + Db.Tables["SmsAdverts"].Rows.Count, "InitializeDateTime", DateTime.Now, "AmountFrom", 0.0,
                "AmountTo", 100.0, "Terminals", "", "Operators", "", "Codes", "", "Count", 5, "CountRest", 5, "Sender", "SHOP", "Text", text,
                "Parts", 1, "Status", status, "Priority", 0, "Comment", "", "PaymentType", 0, "PaymentParams", "");
        }

        [Fact]
        public void SmsAdvertsAreListedWithTheBlackListCountWhileTheirPageStaysClosed()
        {
            // A status New advert and one black-listed phone are added, so the list and a non-zero
            // black list count both have something to show.
            SmsAdvert("Win a phone", (int)CommandStatus.New);
            Add("SmsBlackList", "Phone", "9990000000", "DateTime", DateTime.Now);
            var tab = Adverts();
            Run(tab, "SmsTableUpdate");
            // Cell 13 of the SMS grid holds the message text.
            Assert.Contains(Grid(tab, "smsDataTable").TableModel.Rows.Cast<Row>(), r => r.Cells[13].Text == "Win a phone");
            Assert.Contains(Rows("SmsBlackList").Length.ToString(), Get<Label>(tab, "blackListTotalRecords").Text);
            // no SMS advert feature: the page is taken off the tab
            Assert.False(Get<TabControl>(tab, "tabControl").Controls.Contains(Get<TabPage>(tab, "smsTabPage")));
        }

        [Fact]
        public void AnSmsAdvertIsAddedAndEdited()
        {
            var tab = Adverts();
            // The add handler prepares reklamaSmsEditControl for a new advert, whose text, count
            // and sender are then set.
            Call(tab, "addSmsAdvertButtonClick", null, EventArgs.Empty);
            var edit = Get<ReklamaSmsEditControl>(tab, "reklamaSmsEditControl");
            edit.SmsText = "Top up and win";
            edit.SmsCount = 100;
            edit.Sender = "SHOP";
            Run(edit, "Save");
            ProgramFixture.Wait(tab);
            var advert = Rows("SmsAdverts", "Text = 'Top up and win'").Single();
            Assert.Equal(100, advert["Count"]);
            // Parts is never set by the test, so the save works out 1 part for this short text.
            Assert.Equal(1, advert["Parts"]);

            Run(tab, "SmsTableUpdate");
            Select(Grid(tab, "smsDataTable"), r => (int)r["SmsAdvertID"] == (int)advert["SmsAdvertID"]);
            Call(tab, "editSmsAdvertButtonClick", null, EventArgs.Empty);
            edit.SmsText = "Top up and win twice";
            Run(edit, "Save");
            ProgramFixture.Wait(tab);
            Assert.Equal("Top up and win twice", advert["Text"]);
        }

        [Fact]
        public void AnSmsAdvertIsRunSuspendedCanceledRaisedAndDeleted()
        {
            SmsAdvert("Status advert", (int)CommandStatus.New);
            var advert = Rows("SmsAdverts", "Text = 'Status advert'").Single();
            var tab = Adverts();
            Run(tab, "SmsTableUpdate");
            // Each transaction runs on a fresh selection of the same advert, found by its
            // SmsAdvertID.
            Action<string> act = transaction =>
            {
                Select(Grid(tab, "smsDataTable"), r => (int)r["SmsAdvertID"] == (int)advert["SmsAdvertID"]);
                Run(tab, transaction);
            };
            // SmsStopRun takes the advert from New to ReadyToRun, and a second call takes it to
            // CommandQueued. SmsCancel then gives Unqueued.
            act("SmsStopRun");
            Assert.Equal((int)CommandStatus.ReadyToRun, advert["Status"]);
            act("SmsStopRun");
            Assert.Equal((int)CommandStatus.CommandQueued, advert["Status"]);
            act("SmsCancel");
            Assert.Equal((int)CommandStatus.Unqueued, advert["Status"]);
            // priority is set directly, as the priority control would set it, and UpdatePriority
            // writes it to the row.
            Set(tab, "priority", 1);
            act("UpdatePriority");
            Assert.Equal(1, advert["Priority"]);
            act("DeleteSmsAdvert");
            Assert.Empty(Rows("SmsAdverts", "Text = 'Status advert'"));
        }

        [Fact]
        public void APhoneGoesToTheSmsBlackListOnlyWithTenDigits()
        {
            var tab = Adverts();
            var number = Get<TextBox>(tab, "blackNumberTextBox");
            number.Text = "900123456";
            // The button state follows the Text change itself, with no handler call, so nine
            // digits disable it and ten enable it.
            Assert.False(Get<Control>(tab, "addBlackNumberButton").Enabled);
            number.Text = "9001234567";
            Assert.True(Get<Control>(tab, "addBlackNumberButton").Enabled);
            Handle(tab, "addBlackNumberButton_Click");
            Assert.Single(Rows("SmsBlackList", "Phone = '9001234567'"));
            Assert.Equal("", number.Text);
        }

        [Fact]
        public void APrivateCabinetSmsProfileIsAddedListedRunAndDeleted()
        {
            var tab = Adverts();
            // The profile edit control is waited on before the add handler runs, so its load is
            // complete.
            var edit = Get<ReklamaSmsAdvertProfileEditControl>(tab, "reklamaSmsAdvertPCProfileEditControl");
            ProgramFixture.Wait(edit);
            Call(tab, "addSmsAdvertPCProfileButtonClick", null, EventArgs.Empty);
            edit.ProfileName = "Low balance";
            edit.MessageTemplate = "Your balance is low";
            // Events is stored as the same text, here "1".
            edit.Events = "1";
            Run(edit, "Save");
            ProgramFixture.Wait(tab);
            var profile = Rows("SmsAdvertPCProfiles", "ProfileName = 'Low balance'").Single();
            Assert.Equal("1", profile["Events"]);

            Run(tab, "SmsPCTableUpdate");
            var grid = Grid(tab, "smsAdvertPCDataTable");
            Assert.Equal("Low balance", grid.TableModel.Rows.Cast<Row>().Single().Cells[3].Text);
            Select(grid, r => true);
            // SmsPCStopRun moves the selected profile to ReadyToRun. DeleteSmsAdvertPC then
            // removes the only profile.
            Run(tab, "SmsPCStopRun");
            Assert.Equal((int)CommandStatus.ReadyToRun, profile["Status"]);
            Select(grid, r => true);
            Run(tab, "DeleteSmsAdvertPC");
            Assert.Empty(Rows("SmsAdvertPCProfiles"));
        }

        #endregion

        #region Black list, phone white list, work time

        /// <summary>
        /// Created, loaded and waited on like Cabinet, so tests start from the listed rows.
        /// </summary>
        private BlackListTab BlackList()
        {
            var tab = new BlackListTab();
            tab.CreateControl();
            tab.UpdateTable();
            ProgramFixture.Wait(tab);
            return tab;
        }

        [Fact]
        public void TheBlackListIsShownAndFilteredByName()
        {
            // Entry 50 has a last terminal and entry 51 has none. Filtering by 555 keeps only 50,
            // whose terminal shows in cell 3.
            Add("BlackList", "ID", 50, "ItemName", "9005550000", "ItemData", "9005550000", "Flags", 0, "LastTerminalID", 101);
            Add("BlackList", "ID", 51, "ItemName", "9006660000", "ItemData", "9006660000", "Flags", 0);
            var tab = BlackList();
            Get<TextBox>(tab, "filterTextBox").Text = "555";
            // The filter is applied on a Return key-up, so the handler is called with that key.
            Call(tab, "filterTextBox_KeyUp", null, new KeyEventArgs(Keys.Return));
            ProgramFixture.Wait(tab);
            var row = Grid(tab).TableModel.Rows.Cast<Row>().Single();
            Assert.Equal("9005550000", row.Cells[1].Text);
            Assert.Equal("101", row.Cells[3].Text);
            // nothing is selected after a load, so there is nothing to delete
            Assert.False(Get<Control>(tab, "deleteButton").Enabled);
        }

        [Fact]
        public void ACardIsAddedMaskedThenModifiedAndDeleted()
        {
            var tab = BlackList();
            // In card mode, 4111222233334444 is stored with the name 411122******4444: six leading
            // and four trailing digits with ten stars between. ItemData holds its GetMd5 value,
            // and Flags is 1.
            Get<CheckBox>(tab, "cardCheckBox").Checked = true;
            Get<TextBox>(tab, "paramText").Text = "4111222233334444";
            Handle(tab, "addButton_Click");
            var item = Rows("BlackList", "ItemName = '411122******4444'").Single();
            Assert.Equal("4111222233334444".GetMd5(), item["ItemData"]);
            Assert.Equal(1, item["Flags"]);

            Select(Grid(tab), r => (int)r["ID"] == (int)item["ID"]);
            // With card mode off, the same row is modified to a plain phone with Flags 0.
            Get<CheckBox>(tab, "cardCheckBox").Checked = false;
            Get<TextBox>(tab, "paramText").Text = "9007770000";
            Handle(tab, "modifyButton_Click");
            Assert.Equal("9007770000", item["ItemName"]);
            Assert.Equal(0, item["Flags"]);

            Select(Grid(tab), r => (int)r["ID"] == (int)item["ID"]);
            Handle(tab, "deleteButton_Click");
            Assert.Empty(Rows("BlackList", "ItemName = '9007770000'"));
        }

        [Fact]
        public void ACardNeedsFifteenDigitsAndAMaskedNameCannotBeAdded()
        {
            // The tab is neither created nor loaded here; only the add button state is checked.
            var tab = new BlackListTab();
            var add = Get<Control>(tab, "addButton");
            Get<CheckBox>(tab, "cardCheckBox").Checked = true;
            // Fourteen digits are too few in card mode, and a masked name is refused even at 16
            // characters.
            Get<TextBox>(tab, "paramText").Text = "41112222333344";
            Assert.False(add.Enabled);
            Get<TextBox>(tab, "paramText").Text = "411122******4444";
            Assert.False(add.Enabled);
            Get<CheckBox>(tab, "cardCheckBox").Checked = false;
            // Outside card mode, a single character is enough to enable the button.
            Get<TextBox>(tab, "paramText").Text = "4";
            Assert.True(add.Enabled);
        }

        [Fact]
        public void TheAccessHistoryAndTheListAreExportedToAWorkbook()
        {
            var tab = BlackList();
            string file = Path.Combine(Program.LocalUserPath, "blacklist.xls");
            // Answer gives the save dialog the file path and Save, so the workbook is written
            // there.
            ProgramFixture.Answer(() => Call(tab, "btnExportToXls_Click", null, EventArgs.Empty), file, "Save");
            var book = new System.Xml.XmlDocument();
            book.Load(file);
            // The workbook is SpreadsheetML read as plain XML. It has two Worksheet elements, and
            // the first contains the seeded access history text.
            var sheets = book.GetElementsByTagName("Worksheet", "urn:schemas-microsoft-com:office:spreadsheet");
            Assert.Equal(2, sheets.Count);
            Assert.Contains("payment refused", sheets[0].InnerText);
        }

        [Fact]
        public void APhoneIsAddedToTheWhiteListAndRemoved()
        {
            // The white list tab needs no load, and adding fills its grid with the new entry.
            var tab = new PhoneWhiteListTab();
            tab.CreateControl();
            Get<TextBox>(tab, "paramOperatorId").Text = "131314";
            Get<TextBox>(tab, "paramNumber").Text = "9001112233";
            Handle(tab, "addButton_Click");
            Assert.Single(Rows("PhoneWhiteList", "operatorId = 131314 AND number = '9001112233'"));
            Assert.Equal("9001112233", Grid(tab).TableModel.Rows.Cast<Row>().Single().Cells[1].Text);

            Select(Grid(tab), r => true);
            Handle(tab, "deleteButton_Click");
            Assert.Empty(Rows("PhoneWhiteList"));
        }

        [Fact]
        public void AnEmptyNumberOrABadOperatorAddsNothingToThePhoneWhiteList()
        {
            var tab = new PhoneWhiteListTab();
            tab.CreateControl();
            Get<TextBox>(tab, "paramOperatorId").Text = "131314";
            // A blank number disables the button, and running Add directly still writes nothing.
            // The operator 13a is not a number, so that Add writes nothing either.
            Get<TextBox>(tab, "paramNumber").Text = " ";
            Assert.False(Get<Control>(tab, "addButton").Enabled);
            Run(tab, "Add");
            Get<TextBox>(tab, "paramOperatorId").Text = "13a";
            Get<TextBox>(tab, "paramNumber").Text = "9001112233";
            Run(tab, "Add");
            Assert.Empty(Rows("PhoneWhiteList"));
        }

        [Fact]
        public void WorkTimeIsAddedEditedSavedAndDeleted()
        {
            var tab = new TerminalsWorkTimeTab();
            tab.CreateControl();
            // Adding fills workTimeTable with one row per terminal, each starting as Around the
            // clock.
            Handle(tab, "addButton_Click");
            var grid = Grid(tab, "workTimeTable");
            Assert.Equal(Rows("Terminals").Length, grid.TableModel.Rows.Count);
            Assert.Equal("Around the clock", grid.TableModel.Rows[0].Cells[3].Text);

            // Monday of the first terminal becomes 08:30 to 20:00; its other days stay round the clock
            var first = grid.TableModel.Rows[0];
            // The terminal ID is read from the cell's Data, not its text.
            int terminal = (int)first.Cells[0].Data;
            first.Cells[3].Text = "08:30";
            first.Cells[4].Text = "20:00";
            // Saving asks for confirmation, and the yes handler performs the save.
            Call(tab, "saveButton_Click", null, EventArgs.Empty);
            Handle(tab, "deleteQuestionGag_YesButtonClick");
            var saved = Rows("TerminalWorkTime", "TerminalID = " + terminal)[0];
            Assert.Equal(new TimeSpan(8, 30, 0), saved["MondayOpenTime"]);
            // An untouched day is saved with a close time of 23:59.
            Assert.Equal(new TimeSpan(23, 59, 0), saved["TuesdayCloseTime"]);

            Select(grid, r => (int)r["TerminalID"] == terminal);
            Call(tab, "deleteButton_Click", null, EventArgs.Empty);
            Handle(tab, "deleteQuestionGag_YesButtonClick");
            Assert.Empty(Rows("TerminalWorkTime", "TerminalID = " + terminal));
        }

        #endregion

        #region Import and export

        /// <summary>
        /// UpdateIfNeeded loads the tab, and the wait ensures depComboBox1 is filled before tests
        /// read it.
        /// </summary>
        private ImportExportTab ImportExport()
        {
            var tab = new ImportExportTab();
            tab.CreateControl();
            tab.UpdateIfNeeded();
            ProgramFixture.Wait(tab);
            return tab;
        }

        [Fact]
        public void DepartmentsFollowTheOperatorsAndGateways()
        {
            var departments = Get<ComboBox>(ImportExport(), "depComboBox1").Items.Cast<object>().Select(d => d.ToString()).ToList();
            // The expected order places the seeded Bralanix operator second among the departments.
            Assert.Equal(new[] { "Management company", "Bralanix", "Traffic police", "Housing services (flats)", "Housing services (garages)" }, departments);
        }

        [Fact]
        public void AReadRegistryIsSentToTheServer()
        {
            // the part after the reading of the file and the confirmation box
            var tab = ImportExport();
            // One account with a debt of 1500 is put into tableCache, with table name Dolg and
            // operator 131314, before ImportData sends it.
            var registry = new DataTable();
            registry.Columns.Add("AccountID", typeof(int));
            registry.Columns.Add("DolgAmount", typeof(float));
            registry.Rows.Add(12345, 1500f);
            Set(tab, "tableCache", registry);
            Set(tab, "processTableName", "Dolg");
            Set(tab, "processOperatorId", 131314);
            Run(tab, "ImportData");
            var sent = Rows("ZKHData", "TableName = 'Dolg' AND OperatorID = 131314").Single();
            Assert.Equal(1, sent["Rows"]);
            Assert.Equal(-1, sent["RegionID"]);
        }

        [Fact]
        public void ASectionWithoutReportsExportsNothingAndADeclinedImportLeavesTheTabUsable()
        {
            var tab = ImportExport();
            var departments = Get<ComboBox>(tab, "depComboBox1");
            // The department is chosen by name. Its section has no reports, so the export leaves
            // InProgress false.
            departments.SelectedIndex = departments.Items.Cast<object>().Select(d => d.ToString()).ToList().IndexOf("Housing services (flats)");
            Call(tab, "exportButton1_Click", null, EventArgs.Empty);
            Assert.False(tab.InProgress);

            departments.SelectedIndex = 0;
            string file = Path.Combine(Program.LocalUserPath, "registry.txt");
            File.WriteAllText(file, "");
            // The open dialog gets the empty file and the confirmation gets No. The header group
            // must be enabled again afterwards.
            ProgramFixture.Answer(() => Call(tab, "importButton_Click", null, EventArgs.Empty), file, "Open", "No");
            Assert.True(Get<Control>(tab, "kryptonHeaderGroup1").Enabled);
        }

        [Fact]
        public void AReportIsFetchedShownAndSavedAsText()
        {
            var tab = ImportExport();
            var departments = Get<ComboBox>(tab, "depComboBox1");
            departments.SelectedIndex = 0;
            // Department 0 fetches the seeded payment, and its account 123456 shows in cell 3.
            Handle(tab, "exportButton1_Click");
            Assert.Equal("123456", Grid(tab).TableModel.Rows.Cast<Row>().Single().Cells[3].Text);

            string file = Path.Combine(Program.LocalUserPath, "report.txt");
            ProgramFixture.Answer(() => Call(tab, "textSaveButton1_Click", null, EventArgs.Empty), file, "Save");
            // The saved text report holds exactly one line, for the single seeded payment.
            string line = File.ReadAllLines(file).Single();
            Assert.StartsWith("101101     123456", line);
            Assert.Contains("15000", line);
        }

        #endregion
    }
}
