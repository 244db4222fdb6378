/*
 * Drives the payments and incassations tabs through their grids, button handlers and private
 * state, and checks the rows and commands that land in the shared DataSet. The fixture's DataSet
 * persists across tests, so each test first calls NewTerminal and seeds only that terminal's rows;
 * the filters and the Commands helper then never see another test's data. Tabs are built, given a
 * terminal filter and run to completion before any selection is made, because handlers act on the
 * rows shown in the grid. Dialogs the code under test opens are answered by a timer queued
 * beforehand with Answer, since a modal dialog blocks the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Elvilix.PaymentProcessing.MonitoringClient;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using Xunit;
using XPTable.Editors;
using XPTable.Models;
using static Elvilix.Tests.Grids;
using static Elvilix.Tests.Hidden;

namespace Elvilix.Tests
{
    /// <summary>
    /// The payments and incassations tabs against the stand-in, each on payments of
    /// its own terminal.
    /// </summary>
    public class JobsPaymentsTests : IClassFixture<ProgramFixture>
    {
        /// <summary>
        /// Operator 10 has one masked field with id 100. It seeds the Operators row and is also
        /// handed to ResurrectControl as operatorXml, so both see the same single field.
        /// </summary>
        private const string Template = "<operator id='10'><name>Mobile</name><name_for_cheque>Mobile Ltd</name_for_cheque>" +
            "<inn_for_cheque>7700000010</inn_for_cheque><limit min='1' max='15000' /><fields><field id='100' type='masked'>" +
            "<name>Phone</name><mask>(***) ***-**-**</mask></field></fields></operator>";

        /// <summary>
        /// Static because xUnit builds a new instance for each test, and an instance field would
        /// hand out the same number again. The first NewTerminal call returns 601.
        /// </summary>
        private static int lastTerminal = 600;

        private readonly ProgramFixture fixture;

        /// <summary>
        /// Runs before every test. The Operators row is added only when absent, because the DataSet
        /// outlives each test instance and a second add would duplicate OperatorID 10.
        /// </summary>
        public JobsPaymentsTests(ProgramFixture fixture)
        {
            this.fixture = fixture;
            // The row is built detached by Row and only its ItemArray values are added as a new
            // row.
            if (Db.Tables["Operators"].Select("OperatorID = 10").Length == 0)
                Db.Tables["Operators"].Rows.Add(Row("Operators", "OperatorID", 10, "NormenoOperatorID", 210, "Name", "Mobile", "GatewayID", 1,
                    "FormatString", "NUMBER=%100%", "Template", Template).ItemArray);
        }

        private DataSet Db
        {
            get { return fixture.Server.Service.Db; }
        }

        #region Helpers

        /// <summary>
        /// Values come as name/value pairs. For example, ("Terminals", "TerminalID", 601, "Name",
        /// "Kiosk 601") sets two columns, so an odd count runs past the array on its last name. The
        /// row is returned detached; callers add it themselves.
        /// </summary>
        private DataRow Row(string table, params object[] values)
        {
            var row = Db.Tables[table].NewRow();
            for (int i = 0; i < values.Length; i += 2)
                row[(string)values[i]] = values[i + 1];
            return row;
        }

        private int NewTerminal()
        {
            // The pre-increment means the returned id is already in use by no earlier call.
            int id = ++lastTerminal;
            Db.Tables["Terminals"].Rows.Add(Row("Terminals", "TerminalID", id, "SubdealerID", 1, "Name", "Kiosk " + id));
            return id;
        }

        /// <summary>
        /// Defaults give Amount 98 against AmountAll 100, so each payment carries a commission of
        /// 2. Several assertions depend on this, such as the Amount=98 handbill data and the 52
        /// left after recalculation. The row is added to the table before being returned, so
        /// callers that change a field afterwards change the stored row.
        /// </summary>
        private DataRow Payment(int kind, int terminal, string session, int status, string prms = "NUMBER=9161234567\\n", int flags = 0)
        {
            var row = Row("Payments", "Kind", kind, "TerminalID", terminal, "InitialSessionNumber", session, "SessionNumber", "", "StatusID", status,
                "ErrorCode", 0, "GatewayID", 1, "OperatorID", 10, "Params", prms, "Amount", 98.0, "AmountAll", 100.0, "OriginalAmount", 98.0,
                "PaybackAmount", 0.0, "Flags", flags, "CommandType", 0, "CurrencyName", "RUB", "InitializeDateTime", DateTime.Now,
                "PaymentDateTime", DateTime.Now);
            Db.Tables["Payments"].Rows.Add(row);
            return row;
        }

        private DataRow[] Commands(int terminal)
        {
            // The filter is on the test's own terminal, so Assert.Single counts only the commands
            // this test caused.
            return Db.Tables["Commands"].Select("TerminalID = " + terminal);
        }

        /// <summary>
        /// The payments tab showing the payments of the terminals as the filter asks for them
        /// (criteria box index 1 is All payments).
        /// </summary>
        private static PaymentsViewTab PaymentsTab(PaymentFilter filter, int criteria, params int[] terminals)
        {
            // The criteria index and transType are set before Run, so the first load already uses
            // the filter and criteria asked for.
            var tab = new PaymentsViewTab();
            tab.CreateControl();
            tab.SetFilteredTerminals(terminals, "");
            tab.PaymentFilter = filter;
            ((ComboBox)Get(tab, "paymentCriteriaBox")).SelectedIndex = criteria;
            Set(tab, "transType", "TableUpdate");
            ProgramFixture.Run(tab);
            return tab;
        }

        private static void Select(Control tab, params string[] sessions)
        {
            // The string cast fails on a row whose InitialSessionNumber is DBNull, so such rows
            // have to be selected through Grids.Select directly, as one test below does.
            Grids.Select(Grid(tab), r => sessions.Contains((string)r["InitialSessionNumber"]));
        }

        /// <summary>
        /// Runs a handler of the tab that starts its transaction, and waits for it.
        /// </summary>
        private static void Handle(AsyncTransactionControl tab, string handler)
        {
            // The tab itself is passed as the sender, and Wait blocks until the started
            // transaction ends, so assertions read the finished state.
            Call(tab, handler, tab, EventArgs.Empty);
            ProgramFixture.Wait(tab);
        }

        /// <summary>
        /// Presses the button of the next dialog the program opens (its modal loop runs the timer);
        /// a file dialog first gets its proposed name in the folder given.
        /// </summary>
        private static void Answer(string button, string folder = null)
        {
            // The timer is started before the code that opens the dialog runs, and it keeps
            // ticking every 200 ms until a matching button appears.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                // The open forms are copied to a list first, because clicking a button can close a
                // form and change Application.OpenForms during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    // The "&" is stripped so mnemonic captions such as "&Save" match the plain
                    // name asked for.
                    var found = ProgramFixture.Controls(form).OfType<Button>().FirstOrDefault(b => b.Visible && b.Text.Replace("&", "") == button);
                    if (found == null)
                        continue;
                    // Stopping before the click keeps a later tick from pressing a button on the
                    // next dialog too.
                    timer.Stop();
                    // The editable drop-down combo box is taken as the file name field. Only its
                    // file name part is kept and moved into the folder, so the proposed name
                    // survives.
                    var name = ProgramFixture.Controls(form).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                    if (folder != null && name != null)
                        name.Text = Path.Combine(folder, Path.GetFileName(name.Text));
                    found.PerformClick();
                    return;
                }
            };
            timer.Start();
        }

        #endregion

        #region Payments tab

        /// <summary>
        /// Of three payments, the kind 0 one falls outside PreprocessingPayments, and the status
        /// 100 one falls outside criteria index 3 once PaymentCriteriaMap holds the pair (2, 7).
        /// Only 1601 is left. The count box then shows 1, and the commission shows 2.0, from
        /// AmountAll 100 minus Amount 98.
        /// </summary>
        [Fact]
        public void ViewKeepsThePaymentsOfTheTerminalsKindAndCriteria()
        {
            int terminal = NewTerminal();
            Payment(1, terminal, "1601", 7);
            Payment(1, terminal, "1602", 100);
            Payment(0, terminal, "1603", 7);
            Db.Tables["PaymentCriteriaMap"].Rows.Add(2, 7);

            var tab = PaymentsTab(PaymentFilter.PreprocessingPayments, 3, terminal);

            var row = Assert.Single(Grid(tab).TableModel.Rows.Cast<Row>());
            Assert.Equal("1601", ((DataRow)row.Tag)["InitialSessionNumber"]);
            Assert.Equal("1", ((TextBox)Get(tab, "paymentsTotalSummaryTextBox")).Text);
            Assert.Equal(2.0.CurrencyToS(), ((TextBox)Get(tab, "comissionAmountTextBox")).Text);
        }

        /// <summary>
        /// The tab is built by hand rather than through PaymentsTab, so no load runs before the
        /// search. Only the Return key in the search box starts the request, and only 1612 has 222
        /// in its Params.
        /// </summary>
        [Fact]
        public void SearchByParametersAsksTheServerForThePhrase()
        {
            int terminal = NewTerminal();
            Payment(1, terminal, "1611", 7, "NUMBER=111\\n");
            Payment(1, terminal, "1612", 7, "NUMBER=222\\n");
            var tab = new PaymentsViewTab();
            tab.CreateControl();
            tab.SetFilteredTerminals(new[] { terminal }, "");
            tab.PaymentFilter = PaymentFilter.PreprocessingPayments;
            ((ComboBox)Get(tab, "paymentCriteriaBox")).SelectedIndex = 1;
            tab.SearchTextBox = "222";

            Call(tab, "accountSearchTextBox_KeyUp", tab, new KeyEventArgs(Keys.Return));
            ProgramFixture.Wait(tab);

            Assert.Equal("1612", ((DataRow)Assert.Single(Grid(tab).TableModel.Rows.Cast<Row>()).Tag)["InitialSessionNumber"]);
        }

        /// <summary>
        /// The combined view lists both kinds, giving two rows. After everything is selected, the
        /// selection is narrowed to the row whose InitialSessionNumber is DBNull. Run then reloads
        /// the table, and that row must still be the single selected item.
        /// </summary>
        [Fact]
        public void APaymentWithoutItsInitialSessionIsShownSelectedAndKeptSelected()
        {
            int terminal = NewTerminal();
            Payment(1, terminal, "1621", 7)["InitialSessionNumber"] = DBNull.Value;
            Payment(0, terminal, "1622", 7)["SessionNumber"] = "1623";
            var tab = PaymentsTab(PaymentFilter.MonitoringAndPreproc, 1, terminal);
            Assert.Equal(2, Grid(tab).TableModel.Rows.Count);

            Grids.Select(Grid(tab), r => true);
            Grids.Select(Grid(tab), r => r["InitialSessionNumber"] is DBNull);
            ProgramFixture.Run(tab);

            Assert.True(((DataRow)Assert.Single(Grid(tab).SelectedItems).Tag)["InitialSessionNumber"] is DBNull);
        }

        /// <summary>
        /// Notes are keyed by terminal and initial session. Selecting both payments must show 100 +
        /// 500 = 600 in the note data box.
        /// </summary>
        [Fact]
        public void DetailsOfSeveralPaymentsSumTheirNotes()
        {
            int terminal = NewTerminal();
            Payment(1, terminal, "1701", 7);
            Payment(1, terminal, "1702", 7);
            Db.Tables["PaymentNotes"].Rows.Add(terminal, "1701", "100", "RUB");
            Db.Tables["PaymentNotes"].Rows.Add(terminal, "1702", "500", "RUB");
            var tab = PaymentsTab(PaymentFilter.PreprocessingPayments, 1, terminal);

            Select(tab, "1701", "1702");

            var lines = ((TextBox)Get(tab, "noteDataTextBox")).Lines;
            Assert.Contains(lines, l => l.Contains("600"));
        }

        /// <summary>
        /// Only the status 2 payment yields a CancelPayment command. The status 7 payment keeps
        /// CommandType 0, so it is neither sent nor marked.
        /// </summary>
        [Fact]
        public void CancelSendsTheUnfinishedMonitoringPaymentsOnly()
        {
            int terminal = NewTerminal();
            Payment(0, terminal, "1801", 2);
            var done = Payment(0, terminal, "1802", 7);
            var tab = PaymentsTab(PaymentFilter.MonitoringPayments, 1, terminal);
            Select(tab, "1801", "1802");

            Handle(tab, "deletePaymentsButton_Click");

            var command = Assert.Single(Commands(terminal));
            Assert.Equal((int)CommandId.CancelPayment, command["Type"]);
            Assert.Contains("SessionNumber=1801", (string)command["Data"]);
            Assert.Equal(0, done["CommandType"]);
        }

        /// <summary>
        /// For a preprocessing payment of status 0, cancelling sends
        /// InvokePaymentErrorProcessRoutine instead, and writes the same type into the payment's
        /// CommandType.
        /// </summary>
        [Fact]
        public void CancelOfAPreprocessingPaymentInvokesTheErrorRoutine()
        {
            int terminal = NewTerminal();
            var payment = Payment(1, terminal, "1811", 0);
            var tab = PaymentsTab(PaymentFilter.PreprocessingPayments, 1, terminal);
            Select(tab, "1811");

            Handle(tab, "deletePaymentsButton_Click");

            Assert.Equal((int)CommandId.InvokePaymentErrorProcessRoutine, Assert.Single(Commands(terminal))["Type"]);
            Assert.Equal((int)CommandId.InvokePaymentErrorProcessRoutine, payment["CommandType"]);
        }

        /// <summary>
        /// CancelPSlist is a static setting, so the value set here stays for later tests in the
        /// same process. Only gateway 1 is listed, so the gateway 2 payment 1902 is left out.
        /// </summary>
        [Fact]
        public void CancelAtThePaymentSystemTakesTheListedGatewaysOnly()
        {
            int terminal = NewTerminal();
            Payment(1, terminal, "1901", 7);
            Payment(1, terminal, "1902", 7)["GatewayID"] = 2;
            InterfaceSettings.CancelPSlist = new List<int> { 1 };
            var tab = PaymentsTab(PaymentFilter.PreprocessingPayments, 1, terminal);
            Select(tab, "1901", "1902");

            Handle(tab, "cancelpaymentWarningGag_Yes");

            var command = Assert.Single(Commands(terminal));
            Assert.Equal((int)CommandId.CancelPaymentPs, command["Type"]);
            Assert.Contains("SessionNumber=1901", (string)command["Data"]);
        }

        /// <summary>
        /// OnLoad is called by hand so the menu gets its visibility set. The claim handler still
        /// sends ClaimPayment while btnClaims is hidden.
        /// </summary>
        [Fact]
        public void ClaimsAreHiddenWithoutTheFeatureAndSendTheClaimBehindIt()
        {
            int terminal = NewTerminal();
            Payment(1, terminal, "2001", 100);
            var tab = PaymentsTab(PaymentFilter.PreprocessingPayments, 1, terminal);
            Call(tab, "OnLoad", EventArgs.Empty);
            Assert.False(((ToolStripMenuItem)Get(tab, "btnClaims")).Visible);
            Select(tab, "2001");

            Handle(tab, "claimsPaymentsWarning_Yes");

            Assert.Equal((int)CommandId.ClaimPayment, Assert.Single(Commands(terminal))["Type"]);
        }

        /// <summary>
        /// The command data carries the payment's Amount (98), not its AmountAll (100).
        /// </summary>
        [Fact]
        public void HandbillSendsThePreprocessingPaymentWithItsAmount()
        {
            int terminal = NewTerminal();
            Payment(1, terminal, "2101", 100);
            var tab = PaymentsTab(PaymentFilter.PreprocessingPayments, 1, terminal);
            Select(tab, "2101");

            Handle(tab, "handbillWarning_Yes");

            var command = Assert.Single(Commands(terminal));
            Assert.Equal((int)CommandId.HandbillPayment, command["Type"]);
            Assert.Contains("Amount=98", (string)command["Data"]);
        }

        /// <summary>
        /// The handler is called directly while btnRefund is disabled, and it still sends a
        /// RefundMonitoringPayment command.
        /// </summary>
        [Fact]
        public void RefundIsOffOutsideTheFeatureAndSendsTheRefundBehindIt()
        {
            int terminal = NewTerminal();
            Payment(0, terminal, "2201", 7);
            var tab = PaymentsTab(PaymentFilter.MonitoringPayments, 1, terminal);
            Select(tab, "2201");
            Assert.False(((ToolStripMenuItem)Get(tab, "btnRefund")).Enabled);

            Handle(tab, "refundWarning_Yes");

            Assert.Equal((int)CommandId.RefundMonitoringPayment, Assert.Single(Commands(terminal))["Type"]);
        }

        /// <summary>
        /// Of the two selected payments, only the status 100 one (2301) is sent as
        /// ReturnCardPayment. The status 7 one gets no command.
        /// </summary>
        [Fact]
        public void ReturnTakesPreprocessingPaymentsOfReturnableStatus()
        {
            int terminal = NewTerminal();
            Payment(1, terminal, "2301", 100);
            Payment(1, terminal, "2302", 7);
            var tab = PaymentsTab(PaymentFilter.PreprocessingPayments, 1, terminal);
            Select(tab, "2301", "2302");

            Handle(tab, "returnWarning_Yes");

            var command = Assert.Single(Commands(terminal));
            Assert.Equal((int)CommandId.ReturnCardPayment, command["Type"]);
            Assert.Contains("SessionNumber=2301", (string)command["Data"]);
        }

        /// <summary>
        /// Both payments get a ResurrectPayment command. The status 2 one goes with empty Params,
        /// and the status 100 one keeps its own NUMBER parameter.
        /// </summary>
        [Fact]
        public void MassResurrectSendsNewParamsOnlyForUnfinishedPayments()
        {
            int terminal = NewTerminal();
            Payment(1, terminal, "2401", 2);
            Payment(1, terminal, "2402", 100);
            var tab = PaymentsTab(PaymentFilter.PreprocessingPayments, 1, terminal);
            Select(tab, "2401", "2402");

            Handle(tab, "massResurrection_Yes");

            var data = Commands(terminal).Where(c => (int)c["Type"] == (int)CommandId.ResurrectPayment).Select(c => (string)c["Data"]).ToList();
            Assert.Contains(data, d => d.Contains("SessionNumber=2401") && d.Contains("Params=\n"));
            Assert.Contains(data, d => d.Contains("SessionNumber=2402") && d.Contains("Params=NUMBER=9161234567"));
        }

        /// <summary>
        /// A resurrect control that has the operator's fields built as after its selection, shown
        /// in a form.
        /// </summary>
        private static ResurrectPaymentControl ResurrectControl(Form host, int terminal, string session, string phone)
        {
            // The control is added to a form that is shown before anything else. An empty session
            // passes null as the original payment, which the create test uses for a new payment.
            var control = new ResurrectPaymentControl { Dock = DockStyle.Fill };
            host.Controls.Add(control);
            host.Show();
            control.SetOriginalPayment(session == "" ? null : new[] { "Mobile", "NUMBER=9161234567\\n" });
            Set(control, "terminalId", terminal);
            Set(control, "initialSessionNumber", session);
            Set(control, "preprocessingPayment", true);
            Set(control, "newOperatorId", 10);
            Set(control, "operatorXml", Template);
            // buildFields creates the inputs from operatorXml and confirmParamsChange accepts
            // them. Only after these calls does newPanel hold the MaskedTextBox looked up below,
            // exactly one of it, for field 100.
            Call(control, "buildFields");
            Call(control, "confirmParamsChange", control, EventArgs.Empty);
            var mask = ProgramFixture.Controls((Control)Get(control, "newPanel")).OfType<MaskedTextBox>().Single();
            mask.Text = phone;
            ((TextBox)Get(control, "amountAllTextBox")).Text = "500";
            ((TextBox)Get(control, "comissionTextBox")).Text = "10";
            return control;
        }

        /// <summary>
        /// With no original payment, the button stores a new payment. Params read
        /// recepient=10&amp;field100=&lt;phone&gt;, and Amount is 500 − 10 = 490. The control's
        /// initialSessionNumber must then equal the new row's session.
        /// </summary>
        [Fact]
        public void CreatePaymentKeepsItAndReturnsTheNewSession()
        {
            int terminal = NewTerminal();
            using (var host = new Form())
            {
                var control = ResurrectControl(host, terminal, "", "9161112233");
                bool ok = false;
                control.ResurrectPaymentOK += (sender, e) => ok = true;

                Call(control, "doPaymentButton_Click", control, EventArgs.Empty);
                ProgramFixture.Pump(() => ok);

                var payment = Assert.Single(Db.Tables["Payments"].Select("TerminalID = " + terminal));
                Assert.Equal("recepient=10&field100=9161112233", payment["Params"]);
                Assert.Equal(490.0, payment["Amount"]);
                Assert.Equal(500.0, payment["AmountAll"]);
                Assert.Equal(payment["InitialSessionNumber"], Get(control, "initialSessionNumber"));
            }
        }

        /// <summary>
        /// Payment 2511 has the same params and an AmountAll of 500, matching what the control
        /// sends. The button therefore raises ResurrectPaymentConfirmation, lists 2511 in
        /// PaymentTable and sends nothing. Only ProceedTransaction then sends
        /// ResurrectPreprocessingPayment for 2512.
        /// </summary>
        [Fact]
        public void ResurrectOfAPaymentThatExistsAsksFirst()
        {
            int terminal = NewTerminal();
            Payment(1, terminal, "2511", 100, "recepient=10&field100=9161112233")["AmountAll"] = 500.0;
            Payment(1, terminal, "2512", 100);
            using (var host = new Form())
            {
                var control = ResurrectControl(host, terminal, "2512", "9161112233");
                bool asked = false;
                control.ResurrectPaymentConfirmation += (sender, e) => asked = true;

                Call(control, "doPaymentButton_Click", control, EventArgs.Empty);
                ProgramFixture.Pump(() => asked);

                Assert.Equal("2511", Assert.Single(control.PaymentTable.Rows.Cast<DataRow>())["InitialSessionNumber"]);
                Assert.Empty(Commands(terminal));

                control.ProceedTransaction();
                ProgramFixture.Pump(() => Commands(terminal).Length > 0);
                var command = Assert.Single(Commands(terminal));
                Assert.Equal((int)CommandId.ResurrectPreprocessingPayment, command["Type"]);
                Assert.Contains("SessionNumber=2512", (string)command["Data"]);
            }
        }

        /// <summary>
        /// commentRow is set to the first row's DataRow. The comment text is passed as the
        /// handler's sender, and it is written into that payment's Comment column.
        /// </summary>
        [Fact]
        public void CommentOfTheDialogIsAddedToThePayment()
        {
            int terminal = NewTerminal();
            var payment = Payment(1, terminal, "2601", 7);
            var tab = PaymentsTab(PaymentFilter.PreprocessingPayments, 1, terminal);
            Set(tab, "commentRow", Grid(tab).TableModel.Rows[0].Tag);

            Call(tab, "addComment_OK", "Customer called back", EventArgs.Empty);
            ProgramFixture.Wait(tab);

            Assert.Equal("Customer called back", payment["Comment"]);
        }

        /// <summary>
        /// The fourth ValidatorErrors value (3) is what column 29 shows. Clicking that cell opens
        /// an InformationForm with the message. The form is closed so later lookups with Single
        /// find one form.
        /// </summary>
        [Fact]
        public void ValidatorErrorsCellShowsTheRejections()
        {
            int terminal = NewTerminal();
            Payment(1, terminal, "2701", 100);
            Db.Tables["ValidatorErrors"].Rows.Add(terminal, "2701", 1, 3, "Banknote not recognised");
            var tab = PaymentsTab(PaymentFilter.PreprocessingPayments, 1, terminal);
            var grid = Grid(tab);
            var cell = grid.TableModel.Rows[0].Cells[29];
            Assert.Equal("3", cell.Text);

            Call(tab, "dataTable_CellClick", grid, new XPTable.Events.CellMouseEventArgs(cell, grid, new CellPos(0, 29), new Rectangle(0, 0, 50, 20),
                new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            ProgramFixture.Wait(tab);

            var form = Application.OpenForms.OfType<InformationForm>().Single();
            Assert.Contains("Banknote not recognised", ProgramFixture.Controls(form).OfType<TextBox>().Single().Text);
            form.Close();
        }

        /// <summary>
        /// The error rows are keyed by 2711 and 2712, each with a third value that follows its
        /// payment's Kind. The monitoring row is found by its shown session 2713, yet it must open
        /// the message stored under its own 2712.
        /// </summary>
        [Fact]
        public void ValidatorErrorsOfTheCombinedViewAreThoseOfTheRowsOwnPayment()
        {
            int terminal = NewTerminal();
            Payment(1, terminal, "2711", 100);
            Payment(0, terminal, "2712", 7)["SessionNumber"] = "2713";
            Db.Tables["ValidatorErrors"].Rows.Add(terminal, "2711", 1, 1, "Rejected at preprocessing");
            Db.Tables["ValidatorErrors"].Rows.Add(terminal, "2712", 0, 1, "Rejected at monitoring");
            var tab = PaymentsTab(PaymentFilter.MonitoringAndPreproc, 1, terminal);
            var grid = Grid(tab);

            // the monitoring payment's row shows its session number 2713 as the initial one
            foreach (var shown in new[] { new[] { "2711", "Rejected at preprocessing" }, new[] { "2713", "Rejected at monitoring" } })
            {
                // Tag holds the DataRow behind each grid row, and Equals is used because the
                // column value is an object.
                var row = grid.TableModel.Rows.Cast<Row>().Single(r => ((DataRow)r.Tag)["InitialSessionNumber"].Equals(shown[0]));
                Call(tab, "dataTable_CellClick", grid, new XPTable.Events.CellMouseEventArgs(row.Cells[29], grid, new CellPos(row.Index, 29),
                    new Rectangle(0, 0, 50, 20), new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                ProgramFixture.Wait(tab);

                var form = Application.OpenForms.OfType<InformationForm>().Single();
                Assert.Contains(shown[1], ProgramFixture.Controls(form).OfType<TextBox>().Single().Text);
                form.Close();
            }
        }

        /// <summary>
        /// The import file holds one payment for operator 10 and one for unknown operator 999.
        /// After the load, the grid shows statuses 113 and 100 in that order. Confirming keeps only
        /// IMP-1, whose single NUMBER field is folded into an imported_params parameter, and IMP-2
        /// is dropped.
        /// </summary>
        [Fact]
        public void ImportedPaymentsOfKnownOperatorsAreKeptOnConfirm()
        {
            int terminal = NewTerminal();
            string file = Path.Combine(Program.LocalUserPath, "import.xml");
            File.WriteAllText(file, "<PAYMENTS><PAYMENT><DATETIME>2024-05-01 10:00:00</DATETIME><RECEPIENT>10</RECEPIENT><COMMENT>IMP-1</COMMENT>" +
                "<AMOUNTALL>100</AMOUNTALL><AMOUNT>98</AMOUNT><NUMBER>9160000001</NUMBER></PAYMENT><PAYMENT><DATETIME>2024-05-01 10:00:00</DATETIME>" +
                "<RECEPIENT>999</RECEPIENT><COMMENT>IMP-2</COMMENT><AMOUNTALL>50</AMOUNTALL><AMOUNT>49</AMOUNT></PAYMENT></PAYMENTS>");
            var tab = PaymentsTab(PaymentFilter.PreprocessingPayments, 1, terminal);
            Call(tab, "OnLoad", EventArgs.Empty);
            // The import menu item stays hidden after OnLoad, yet the import runs when
            // importFileName and transType are set and the tab is run.
            Assert.False(((ToolStripMenuItem)Get(tab, "btnImportPayments")).Visible);
            Set(tab, "importFileName", file);
            Set(tab, "transType", "ImportPayments");

            ProgramFixture.Run(tab);
            Assert.Equal(new[] { 113, 100 }, Grid(tab).TableModel.Rows.Cast<Row>().Select(r => (int)((DataRow)r.Tag)["StatusID"]));
            Handle(tab, "btnConfirmImportedPayments_Click");

            var kept = Assert.Single(Db.Tables["Payments"].Select("Params LIKE '*imported_params*'").Where(r => r["Comment"].Equals("IMP-1")));
            Assert.Equal("recepient=10&imported_params=NUMBER=9160000001\\n", kept["Params"]);
            Assert.Empty(Db.Tables["Payments"].Select("Comment = 'IMP-2'"));
        }

        [Fact]
        public void ExportWritesTheRowsAsTabSeparatedText()
        {
            int terminal = NewTerminal();
            Payment(1, terminal, "3001", 7);
            var tab = PaymentsTab(PaymentFilter.PreprocessingPayments, 1, terminal);
            // The export is saved with code page 1251 and read back with it. Each row starts with
            // the terminal name and id.
            string text = Export(() => Call(tab, "exportAll_Click", tab, EventArgs.Empty), "Payments*.xls", Encoding.GetEncoding(1251));

            Assert.Contains("Kiosk " + terminal + "\t" + terminal + "\t", text);
            Assert.Contains("\tMobile\t100\t98\t0\t7\t0\t'3001'\t''", text);
        }

        /// <summary>
        /// With no terminals ever set, UpdateTable starts no transaction. It shows a SetupFilterGag
        /// inside sideBarSplitContainer instead, so the search reaches into the split container's
        /// child controls.
        /// </summary>
        [Fact]
        public void UpdateWithoutTerminalsShowsTheSetupGag()
        {
            var tab = new PaymentsViewTab();
            tab.CreateControl();

            tab.UpdateTable();

            Assert.False(tab.InProgress);
            Assert.Contains(((Control)Get(tab, "sideBarSplitContainer")).Controls.Cast<Control>().SelectMany(ProgramFixture.Controls), c => c is SetupFilterGag);
        }

        /// <summary>
        /// Moving the from date three days ahead must drag the to date to the same day; only the
        /// date part is compared.
        /// </summary>
        [Fact]
        public void AFromDateAfterTheToDateMovesTheToDate()
        {
            var tab = new PaymentsViewTab();
            tab.dateFromFilterBox.Value = DateTime.Today.AddDays(3);

            Call(tab, "dateFromFilterBox_ValueChanged", tab, EventArgs.Empty);

            Assert.Equal(DateTime.Today.AddDays(3), tab.dateToFilterBox.Value.Date);
        }

        #endregion

        #region Incassations tab

        private DataRow Incassation(int terminal, int id, double amount, int flags, DateTime begin, DateTime end)
        {
            // Every amount field except the two monitoring ones is set to the given amount, with a
            // ComisPercent of 2. ExtraInfo carries the firm id and account that the registry CSV
            // reads.
            var row = Row("Incassations", "IncassID", id, "TerminalID", terminal, "SubdealerID", 1, "EventDateTime", end, "ServerDateTime", end,
                "IncassBeginDate", begin, "Amount", amount, "MonitoringAmount", 0.0, "FullMonitoringAmount", 0.0, "FullMonitoringAmountForDay", amount,
                "PrintAmount", amount, "FiscalAmount", amount, "FiscalMemoryAmount", amount, "Flags", flags, "CurrencyName", "RUB",
                "NoteData", "v[0,RUB]=(100:1);v[0,RUB]=(50:1)", "ComisPercent", 2.0,
                "ExtraInfo", "<extra_info><firm_id>F100</firm_id><settlement_account>40702810000000000001</settlement_account></extra_info>");
            Db.Tables["Incassations"].Rows.Add(row);
            return row;
        }

        private static IncassationsViewTab IncassationsTab(params int[] terminals)
        {
            var tab = new IncassationsViewTab();
            tab.CreateControl();
            tab.SetFilteredTerminals(terminals, "");
            // UpdateTable is followed by Wait so the grid is filled before the caller reads it.
            tab.UpdateTable();
            ProgramFixture.Wait(tab);
            return tab;
        }

        /// <summary>
        /// 3101 is shown with 150 in the note data box. 3102 is shown only under the incassNo radio
        /// button, because of its IncasForNO flag. 3103 ended twenty days ago and appears in
        /// neither view.
        /// </summary>
        [Fact]
        public void IncassationsShowTheCollectedOnesOfTheRangeAndTheirTotal()
        {
            int terminal = NewTerminal();
            Incassation(terminal, 3101, 150, 0, DateTime.Today, DateTime.Now);
            Incassation(terminal, 3102, 500, (int)IncassationFlags.IncasForNO, DateTime.Today, DateTime.Now);
            Incassation(terminal, 3103, 70, 0, DateTime.Today.AddDays(-30), DateTime.Today.AddDays(-20));

            var tab = IncassationsTab(terminal);

            var row = Assert.Single(Grid(tab).TableModel.Rows.Cast<Row>());
            Assert.Equal(3101, ((DataRow)row.Tag)["IncassID"]);
            Assert.Contains(((TextBox)Get(tab, "noteDataTextBox")).Lines, l => l.Contains(150.0.CurrencyToS()));

            ((RadioButton)Get(tab, "incassNoRadioButton")).Checked = true;
            ProgramFixture.Wait(tab);
            Assert.Equal(3102, ((DataRow)Assert.Single(Grid(tab).TableModel.Rows.Cast<Row>()).Tag)["IncassID"]);
        }

        /// <summary>
        /// paybackRadioButton is disabled, yet checking it in code loads the deincassation grid,
        /// whose first cell shows the id 3111.
        /// </summary>
        [Fact]
        public void PaybacksAreOffWithoutTheFeatureAndListedBehindIt()
        {
            int terminal = NewTerminal();
            Db.Tables["Deincassations"].Rows.Add(Row("Deincassations", "DeincassationID", 3111, "TerminalID", terminal, "SubdealerID", 1,
                "EventDateTime", DateTime.Now, "ServerDateTime", DateTime.Now, "NominalR", 50.0, "MonitoringPayback", 600.0, "DispensedAmount", 550.0).ItemArray);
            var tab = IncassationsTab(terminal);
            var payback = (RadioButton)Get(tab, "paybackRadioButton");
            Assert.False(payback.Enabled);

            payback.Checked = true;
            ProgramFixture.Wait(tab);

            var grid = ((DeincassationControl)Get(tab, "deincassationTable")).XPDataTable;
            Assert.Equal("3111", Assert.Single(grid.TableModel.Rows.Cast<Row>()).Cells[0].Text);
        }

        /// <summary>
        /// Column 12 is hidden after SetVisibleColumns. The EditingStopped handler still writes the
        /// editor's 140 into PrintAmount.
        /// </summary>
        [Fact]
        public void EditedPrintAmountIsSaved()
        {
            int terminal = NewTerminal();
            var incassation = Incassation(terminal, 3201, 150, 0, DateTime.Today, DateTime.Now);
            var tab = IncassationsTab(terminal);
            tab.SetVisibleColumns();
            var grid = Grid(tab);
            Assert.False(grid.ColumnModel.Columns[12].Visible);
            var editor = new TextCellEditor();
            editor.TextBox.Text = "140";

            Call(tab, "dataTable_EditingStopped", grid, new XPTable.Events.CellEditEventArgs(grid.TableModel.Rows[0].Cells[12], editor, grid, 0, 12,
                Rectangle.Empty));
            ProgramFixture.Wait(tab);

            Assert.Equal(140.0, incassation["PrintAmount"]);
        }

        /// <summary>
        /// The incassation runs from an hour ago to a minute ahead. Payment 3301 falls inside that
        /// span and 3302, dated two hours back, does not. MonitoringAmount becomes 98 and
        /// FullMonitoringAmount becomes 100. Column 10 then shows 150 − 98 = 52.
        /// </summary>
        [Fact]
        public void RecalculateSumsTheMonitoringPaymentsOfTheIncassation()
        {
            int terminal = NewTerminal();
            var incassation = Incassation(terminal, 3301, 150, 0, DateTime.Now.AddHours(-1), DateTime.Now.AddMinutes(1));
            Payment(0, terminal, "3301", 7);
            Payment(0, terminal, "3302", 2)["PaymentDateTime"] = DateTime.Now.AddHours(-2);
            var tab = IncassationsTab(terminal);
            // Recalculation works on the selected incassation, so a cell of the only row is
            // selected first.
            Grid(tab).TableModel.Selections.SelectCell(0, 0);

            Handle(tab, "recalculateButton_Click");

            Assert.Equal(98.0, incassation["MonitoringAmount"]);
            Assert.Equal(100.0, incassation["FullMonitoringAmount"]);
            Assert.Equal(52.0.CurrencyToS(), Grid(tab).TableModel.Rows[0].Cells[10].Text);
        }

        /// <summary>
        /// The profile's Data is a serialized DataSet whose Body holds the receipt text. Picking
        /// the ticket in the combo box saves its id to the settings, which a freshly loaded
        /// Settings must show.
        /// </summary>
        [Fact]
        public void PrintingIsOffWithoutTheFeatureAndFillsTheReceiptBehindIt()
        {
            int terminal = NewTerminal();
            Incassation(terminal, 3401, 150, 0, DateTime.Today, DateTime.Now);
            Db.Tables["Profiles"].Rows.Add(Row("Profiles", "Kind", "Ticket", "ProfileID", 3401, "Name", "Receipt", "SubdealerID", 1,
                "Data", Tools.DataSetToString(new DataSet { Tables = { new DataTable("Table") { Columns = { "Body" }, Rows = { { "Receipt %CHQNUMBER%" } } } } })).ItemArray);
            var tab = IncassationsTab(terminal);
            Assert.False(((Control)Get(tab, "printHeaderGroup")).Visible);
            var tickets = (ComboBox)Get(tab, "ticketsComboBox");
            tickets.Items.Add(new NameIdPair("Receipt", 3401));
            tickets.SelectedIndex = 0;
            var saved = new Settings();
            saved.Load();
            Assert.Equal(3401, saved.PrintIncassTicketId);
            Grid(tab).TableModel.Selections.SelectCell(0, 0);

            // The Cancel answer is queued before the handler, so the print dialog it opens is
            // dismissed. The ticket body and incassData are still filled, and the printed
            // incassation carries the Stopped bit.
            Answer("Cancel");
            Handle(tab, "printReceiptButton_Click");

            Assert.Equal("Receipt %CHQNUMBER%", Get(tab, "ticketBody"));
            var printed = Assert.Single((List<IncassationData>)Get(tab, "incassData"));
            Assert.Equal(3401, printed.IncassId);
            Assert.Equal((int)IncassationFlags.Stopped, printed.Flags & (int)IncassationFlags.Stopped);
        }

        /// <summary>
        /// The amounts written are 150, 0, 0 and 150, in that column order.
        /// </summary>
        [Fact]
        public void ExportWritesTheIncassationsAsTabSeparatedText()
        {
            int terminal = NewTerminal();
            Incassation(terminal, 3501, 150, 0, DateTime.Today, DateTime.Now);
            var tab = IncassationsTab(terminal);

            string text = Export(() => Call(tab, "exportAllToolStripMenuItem_Click", tab, EventArgs.Empty), "Collections*.xls", Encoding.GetEncoding(1251));

            Assert.Contains("Kiosk " + terminal + "\t" + terminal + "\t", text);
            Assert.Contains("\t150\t0\t0\t150\t", text);
        }

        /// <summary>
        /// A single line is written, holding the firm id, the account, the amount and the
        /// commission. The commission is 150 × 2% = 3,00, and both numbers use a comma as the
        /// decimal mark.
        /// </summary>
        [Fact]
        public void RegistryCsvListsFirmAccountAmountAndCommission()
        {
            int terminal = NewTerminal();
            Incassation(terminal, 3601, 150, 0, DateTime.Today, DateTime.Now);
            var tab = IncassationsTab(terminal);

            string text = Export(() => Call(tab, "exportReestrButton_Click", tab, EventArgs.Empty), "*-1-2.csv", Tools.DefaultEncoding);

            Assert.Equal("F100;40702810000000000001;150,00;3,00\r\n", text);
        }

        /// <summary>
        /// Runs an export, saving under the name its file dialog proposes in a folder of its own, and
        /// reads the file back.
        /// </summary>
        private static string Export(Action export, string pattern, Encoding encoding)
        {
            // A new folder named by a Guid keeps Directory.GetFiles from matching an earlier
            // export. Answer is queued before export runs, because the save dialog blocks until it
            // is answered.
            string folder = Directory.CreateDirectory(Path.Combine(Program.LocalUserPath, Guid.NewGuid().ToString("N"))).FullName;
            Answer("Save", folder);
            export();
            return File.ReadAllText(Directory.GetFiles(folder, pattern).Single(), encoding);
        }

        #endregion
    }
}
