/*
 * Checks how reports are built in four ways: a pivot made straight from a hand-built table, a
 * declaration's round trip through its text form, the MonitoringServer service computing a report
 * from rows added to its tables, and the reports tab doing the same through its own controls.
 * ReportDeclarationFactory builds a declaration, and AppendParam and AppendSort adjust it.
 * ReportFactory then either creates a report object from the declaration or turns it to text and
 * back; that text is what GetDynReport receives. Only the last test touches the class's shared
 * ProgramFixture, so the rows it adds stay in that fixture's server for the rest of the class.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Elvilix.PaymentProcessing.MonitoringClient;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using ReportsConstructor;
using Xunit;
using static Elvilix.Tests.Grids;
using static Elvilix.Tests.Hidden;

namespace Elvilix.Tests
{
    public class ReportsTests : IClassFixture<ProgramFixture>
    {
        /// <summary>
        /// Connection data passed to every ReportFactory.Create call here, with only its login set.
        /// </summary>
        private static readonly ClientConnectionData client = new ClientConnectionData { login = "admin" };
        private readonly ProgramFixture fixture;

        public ReportsTests(ProgramFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Formats with "N" and the program's own number format, so the expected strings use the
        /// same separators and decimal digits as the report's cells, whatever the test machine's
        /// culture.
        /// </summary>
        private static string N(double value)
        {
            return value.ToString("N", Elvilix.PaymentProcessing.MyTools.Tools.CurrentNumberFormat);
        }

        /// <summary>
        /// Takes count values starting at position from and turns each into a string, so a DBNull
        /// cell compares as "" in the expected arrays.
        /// </summary>
        private static string[] cells(DataRow row, int from, int count)
        {
            return row.ItemArray.Skip(from).Take(count).Select(v => v.ToString()).ToArray();
        }

        [Fact]
        public void PivotGroupsRowsAndColumnsAndTotalsThem()
        {
            var declaration = ReportDeclarationFactory.CreatePayments();
            // positions in the Row and Col tables: rows by status, columns by terminal
            ReportDeclarationFactory.AppendParam(declaration, "RowIdx", "2");
            ReportDeclarationFactory.AppendParam(declaration, "ColIdx", "1");
            var report = ReportFactory.Create(declaration, client, 1, "", "", "", "", new DateTime(2024, 1, 1), new DateTime(2024, 1, 2), 100);

            // The columns the Payments declaration works with: MStatus supplies the row captions,
            // TerminalName and TerminalID supply the column captions, and Amount and AmountAll are
            // summed.
            var rows = new DataTable();
            rows.Columns.Add("MStatus", typeof(string));
            rows.Columns.Add("TerminalID", typeof(int));
            rows.Columns.Add("TerminalName", typeof(string));
            rows.Columns.Add("EuroID", typeof(string));
            rows.Columns.Add("Amount", typeof(double));
            rows.Columns.Add("AmountAll", typeof(double));
            rows.Rows.Add("Ok", 1, "First", "", 100.0, 110.0);
            rows.Rows.Add("Failed", 2, "Second", "", 20.0, 20.0);
            // Status Ok appears again, this time for terminal 2, so the Ok row fills both terminal
            // blocks. Failed has only terminal 2, which leaves it a zero count under terminal 1.
            rows.Rows.Add("Ok", 2, "Second", "", 50.0, 50.0);
            // The data goes in before MakeReport, which builds its table from what
            // PrepareReportData received.
            report.PrepareReportData(rows);
            DataTable result = report.MakeReport();

            // column captions, field names, a row per status in first-seen order, the totals row;
            // one status caption, then blocks of 4 fields: terminal 1, terminal 2, row totals
            Assert.Equal(5, result.Rows.Count);
            Assert.Equal(13, result.Columns.Count);
            // The caption row's cells 1 and 2 are the first terminal block's caption: its name and
            // its ID.
            Assert.Equal(new[] { "First", "1" }, cells(result.Rows[0], 1, 2));
            // In each block the fourth field is AmountAll minus Amount. For terminal 1 that is 110
            // − 100 = 10. The row totals are count 1 + 1 = 2, Amount 100 + 50 = 150 and AmountAll
            // 110 + 50 = 160.
            Assert.Equal(new[] { "Ok", "1", N(100), N(110), N(10), "1", N(50), N(50), N(0), "2", N(150), N(160), N(10) }, cells(result.Rows[2], 0, 13));
            // Failed has no terminal 1 payment, so its count there is "0". Positions 9 to 12
            // follow the caption and two terminal blocks (1 + 4 + 4), which makes them the row
            // totals.
            Assert.Equal(new[] { "Failed", "0" }, cells(result.Rows[3], 0, 2));
            Assert.Equal(new[] { "1", N(20), N(20), N(0) }, cells(result.Rows[3], 9, 4));
            // Each column summed down the status rows, for example terminal 2's Amount: 20 + 50 =
            // 70, and the grand count 1 + 2 = 3.
            Assert.Equal(new[] { "Total", "1", N(100), N(110), N(10), "2", N(70), N(70), N(0), "3", N(170), N(180), N(10) }, cells(result.Rows[4], 0, 13));
        }

        [Fact]
        public void TemplateComesBackFromItsTextWithItsTypes()
        {
            var declaration = ReportDeclarationFactory.CreateIncass();
            ReportDeclarationFactory.AppendParam(declaration, "RowIdx", "1");
            ReportDeclarationFactory.AppendSort(declaration, "TerminalID", (int)SortDirection.Descending, 2);

            // The declaration goes to text and is read back, the same text form that GetDynReport
            // is given in the next test.
            var back = ReportFactory.FromString(ReportFactory.ToString(declaration));

            // Every table of the declaration must come back with the same number of rows.
            foreach (DataTable table in declaration.Tables)
                Assert.Equal(table.Rows.Count, back.Tables[table.TableName].Rows.Count);
            // The Id column comes back as an int rather than a string, so the text form keeps
            // column types.
            Assert.IsType<int>(back.Tables["Section"].Rows[0]["Id"]);
            var report = ReportFactory.Create(back, client, 1, "", "", "", "", new DateTime(2024, 1, 1), new DateTime(2024, 1, 2), 100);
            // The factory still picks the report class that matches the declaration after the
            // round trip.
            Assert.IsType<IncassReport>(report);
            // the sort code is a caption of grouping 2, so rows sort by that caption's position
            Assert.Equal(SortDirection.Descending, report.sortDirection);
            Assert.Equal(SortData.RowCaption, report.sortData);
            Assert.Equal(1, report.sortColumn);
            Assert.Equal(SortType.Num, report.sortType);
        }

        [Fact]
        public void StandInServerComputesTheReportFromItsTables()
        {
            // A service object of its own on the shipped data file, called directly with no host
            // or network between.
            var server = new MonitoringServer.MonitoringService(ServerFixture.DataFile);
            // The returned session is what GetDynReport takes below.
            var session = server.AuthorizeSubdealer("", "127.0.0.1", "admin", "admin");
            var db = server.Db;
            // Criterion 13 is mapped to status 7, the StatusID each payment below gets.
            db.Tables["PaymentCriteria"].Rows.Add(13, "Successful");
            db.Tables["PaymentCriteriaMap"].Rows.Add(13, 7);
            var terminal = db.Tables["Terminals"].NewRow();
            terminal["TerminalID"] = 10; terminal["SubdealerID"] = 1; terminal["Name"] = "Kiosk";
            db.Tables["Terminals"].Rows.Add(terminal);
            var op = db.Tables["Operators"].NewRow();
            op["OperatorID"] = 5; op["Name"] = "Mobile"; op["GatewayID"] = 1;
            db.Tables["Operators"].Rows.Add(op);
            var day = new DateTime(2024, 5, 1);
            // Two payments with AmountAll one more than Amount, timed at amount/10 hours: 100 at
            // 10:00 and 50 at 05:00, both inside the same day.
            foreach (var amount in new[] { 100.0, 50.0 })
            {
                var payment = db.Tables["Payments"].NewRow();
                payment["Kind"] = 0; payment["TerminalID"] = 10; payment["OperatorID"] = 5; payment["StatusID"] = 7; payment["Flags"] = 0;
                payment["Amount"] = amount; payment["AmountAll"] = amount + 1; payment["InitializeDateTime"] = day.AddHours(amount / 10);
                db.Tables["Payments"].Rows.Add(payment);
            }

            var declaration = ReportDeclarationFactory.CreatePayments();
            declaration.Tables["Condition"].Select("Code='PaymentTimeType'")[0]["Value"] = "0";
            ReportDeclarationFactory.AppendParam(declaration, "RowIdx", "1");
            ReportDeclarationFactory.AppendParam(declaration, "ColIdx", "0");
            // Each call asks for one whole day, from midnight to 23:59:59.999 (from + 1 day − 1
            // ms), sends the declaration as text, and reads the "Report" table out of the returned
            // data-set text.
            Func<DateTime, DataTable> report = from => Elvilix.ToolsAndExtensions.Tools.DataSetFromString(server.GetDynReport(session,
                ReportFactory.ToString(declaration), new int[0], new int[0], new int[0], new int[0], from, from.AddDays(1).AddMilliseconds(-1), false)).Tables["Report"];

            // field names and the terminal's row (a single row gets no totals row); a period without
            // payments gives the field names only
            DataTable made = report(day);
            Assert.Equal(2, made.Rows.Count);
            // Count 2, Amount 100 + 50 = 150, AmountAll 101 + 51 = 152, and their difference 152 −
            // 150 = 2.
            Assert.Equal(new[] { "Kiosk", "10", "", "2", N(150), N(152), N(2) }, cells(made.Rows[1], 0, 7));
            // The following day has no payments, so only the field-names row is left.
            Assert.Single(report(day.AddDays(1)).Rows.Cast<DataRow>());
        }

        [Fact]
        public void ReportsTabBuildsThePaymentsReportOfAPeriodAndAnEmptyOneForAPeriodWithout()
        {
            // The same rows as in the test above, added this time to the fixture's server, which
            // RemoteServiceProvider was pointed at when the fixture was built.
            var db = fixture.Server.Service.Db;
            db.Tables["PaymentCriteria"].Rows.Add(13, "Successful");
            db.Tables["PaymentCriteriaMap"].Rows.Add(13, 7);
            var terminal = db.Tables["Terminals"].NewRow();
            terminal["TerminalID"] = 901; terminal["SubdealerID"] = 1; terminal["Name"] = "Kiosk R";
            db.Tables["Terminals"].Rows.Add(terminal);
            var op = db.Tables["Operators"].NewRow();
            op["OperatorID"] = 905; op["Name"] = "Mobile"; op["GatewayID"] = 1;
            db.Tables["Operators"].Rows.Add(op);
            var day = new DateTime(2024, 6, 1);
            foreach (var amount in new[] { 100.0, 50.0 })
            {
                var payment = db.Tables["Payments"].NewRow();
                payment["Kind"] = 0; payment["TerminalID"] = 901; payment["OperatorID"] = 905; payment["StatusID"] = 7; payment["Flags"] = 0;
                payment["Amount"] = amount; payment["AmountAll"] = amount + 1; payment["InitializeDateTime"] = day.AddHours(amount / 10);
                db.Tables["Payments"].Rows.Add(payment);
            }

            var tab = new ReportsConstructorTab();
            tab.CreateControl();
            // Waits until the tab's first update has finished, so its lists are filled before the
            // combo boxes are set.
            ProgramFixture.Wait(tab.UpdateIfNeeded());
            // The lines below read the tab's declaration field, so the report type is chosen
            // first.
            Get<ComboBox>(tab, "reportTypeComboBox").SelectedItem = "Payments";
            // the payments are selected by their start time, rows grouped by terminal
            Get<ComboBox>(tab, "conditionComboBox").SelectedIndex = Get<DataSet>(tab, "declaration").Tables["Condition"].Rows
                .IndexOf(Get<DataSet>(tab, "declaration").Tables["Condition"].Select("Code = 'PaymentTimeType'")[0]);
            Get<CheckedListBox>(tab, "conditionValuesListBox").SetItemChecked(0, true);
            Get<ComboBox>(tab, "rowComboBox").SelectedIndex = 1;
            // Sets both pickers to one whole day, starts the tab's update, and waits with message
            // pumping until its completion has run before reading the grid's table.
            Func<DateTime, DataTable> report = from =>
            {
                Get<DateTimePicker>(tab, "dateFromFilterBox").Value = from;
                Get<DateTimePicker>(tab, "dateToFilterBox").Value = from.AddDays(1).AddMilliseconds(-1);
                tab.UpdateTable();
                ProgramFixture.Wait(tab);
                return Grid(tab).DataTable;
            };

            // field names and the terminal's row; a period without payments gives the field names
            // only, and no error
            Assert.Equal(new[] { "Kiosk R", "901", "", "2", N(150), N(152), N(2) }, cells(report(day).Rows[1], 0, 7));
            Assert.Single(report(day.AddDays(1)).Rows.Cast<DataRow>());
            // Wait pumps messages once more after completion, so an error overlay queued by the
            // transaction would already be among the panel's controls by now.
            Assert.DoesNotContain(Get<ServerSideErrorGag>(tab, "ServerSideErrorGag"), Get<Control>(tab, "dataTable").Controls.Cast<Control>());
        }
    }
}
