/*
 * Drives the accounts and subdealers tabs of the signed-in main window against the server's
 * DataSet. Tests add rows straight to Db, reload a tab, select a grid row and run the tab's
 * private click handlers by name, then check both the DataSet and the grid. AccountsFixture seeds
 * a second role, a second currency, two gateways and two operators before the window is shown. The
 * fixture is shared by every test in the class, so each test works on accounts and subdealers of
 * its own. Handlers start asynchronous transactions, so Click, Open and ProgramFixture.Wait block
 * on the named control before anything is asserted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Elvilix.PaymentProcessing.MonitoringClient;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using Xunit;
using XPTable.Models;
using static Elvilix.Tests.Grids;
using static Elvilix.Tests.Hidden;

namespace Elvilix.Tests
{
    /// <summary>
    /// The program's main window, signed in as the administrator, over the stand-in with a second
    /// role, a second currency, gateways and operators: the accounts and subdealers tabs use the
    /// subdealer tree of the window.
    /// </summary>
    public class AccountsFixture : WindowFixture
    {
        /// <summary>
        /// Each row is built by Row from column name and value pairs, and its ItemArray is added to
        /// the table.
        /// </summary>
        public AccountsFixture()
        {
            var db = Server.Service.Db;
            // Role 50 may view terminals, including all terminals, and manage access type. A later
            // test expects an account with this role to view terminals but not manage accounts.
            db.Tables["Profiles"].Rows.Add(Row(db, "Profiles", "Kind", "Role", "ProfileID", 50, "Name", "Cashiers", "SubdealerID", 1, "AccessType", 0,
                "flags", 0, "Type", 0, "Active", 1, "Permissions", (long)(ClientPermissions.CanViewTerminals | ClientPermissions.CanViewAllTerminals |
                ClientPermissions.CanManageAccessType), "Permissions2", 0L).ItemArray);
            // Currency 840 at rate 0.5, which the conversion test relies on.
            db.Tables["Currencies"].Rows.Add(Row(db, "Currencies", "Code", 840, "ISOName", "USD", "Name", "US dollar", "ShortName", "$", "Rate", 0.5,
                "RateBuy", 0.5, "RateSell", 0.5).ItemArray);
            db.Tables["Gateways"].Rows.Add(Row(db, "Gateways", "GatewayID", 71, "Name", "Alpha").ItemArray);
            db.Tables["Gateways"].Rows.Add(Row(db, "Gateways", "GatewayID", 72, "Name", "Beta").ItemArray);
            // Operators 70 and 71 sit on gateways 71 and 72, one operator per gateway.
            db.Tables["Operators"].Rows.Add(Row(db, "Operators", "OperatorID", 70, "NormenoOperatorID", 270, "Name", "Internet", "GatewayID", 71).ItemArray);
            db.Tables["Operators"].Rows.Add(Row(db, "Operators", "OperatorID", 71, "NormenoOperatorID", 271, "Name", "Phone", "GatewayID", 72).ItemArray);
            // The window is shown only after seeding, so its first load sees these rows. The
            // constructor then waits until the window is idle.
            ShowWindow();
            Pump(() => !Busy(Form));
        }
    }

    /// <summary>
    /// The accounts and subdealers tabs in the main window, each on accounts and
    /// subdealers of its own.
    /// </summary>
    public class JobsAccountsTests : IClassFixture<AccountsFixture>
    {
        private readonly AccountsFixture fixture;

        /// <summary>
        /// xUnit passes the one shared AccountsFixture, so every test sees the same window and
        /// DataSet.
        /// </summary>
        public JobsAccountsTests(AccountsFixture fixture)
        {
            this.fixture = fixture;
        }

        private DataSet Db
        {
            get { return fixture.Server.Service.Db; }
        }

        #region Helpers

        /// <summary>
        /// Runs a handler, then waits for the transaction it starts on the control.
        /// </summary>
        private static void Click(object target, string handler, AsyncTransactionControl waitFor = null)
        {
            // The handler gets the target as sender and EventArgs.Empty, as it would from a button
            // click.
            Call(target, handler, target, EventArgs.Empty);
            // Lets the UI work the handler posted run before the wait starts.
            Application.DoEvents();
            // waitFor is left null when the handler only shows a question or closes an editor,
            // since no transaction starts then.
            if (waitFor != null)
                ProgramFixture.Wait(waitFor);
        }

        /// <summary>
        /// The accounts tab of the window, shown for all subdealers and loaded again.
        /// </summary>
        private AccountsManagementTab Accounts()
        {
            var tab = Get<AccountsManagementTab>(fixture.Form, "accountsManagementTab");
            fixture.Form.SwitchToAccounts(0);
            // The table is reloaded so that rows added straight to Db appear in the grid.
            tab.UpdateTable();
            ProgramFixture.Wait(tab);
            return tab;
        }

        /// <summary>
        /// The subdealers tab of the window, shown and loaded again (the window's subdealer tree too).
        /// </summary>
        private SubdealersManagementTab Subdealers()
        {
            var tab = Get<SubdealersManagementTab>(fixture.Form, "subdealersManagementTab");
            // Switching tabs and reloading also refreshes the window's subdealer tree, which the
            // accounts tab reads.
            fixture.Form.SwitchToSubdealers();
            tab.UpdateTable();
            ProgramFixture.Wait(tab);
            return tab;
        }

        private DataRow Account(string login, int roleId = 1, int subdealerId = 1)
        {
            // An active account with password "pw", a credit limit of 0 and the given role and
            // subdealer.
            var row = AccountsFixture.Row(Db, "Accounts", "Login", login, "Name", "Name of " + login, "Password", "pw", "Active", 1,
                "SubdealerID", subdealerId, "RoleId", roleId, "MaxCredit", 0.0, "Sign", 0);
            Db.Tables["Accounts"].Rows.Add(row);
            return row;
        }

        private DataRow Subdealer(string name, int parentId = 1, double balance = 0, double deposit = 0)
        {
            // The id is one more than the current maximum, so each call makes a new subdealer. If
            // the maximum is 12, the new row gets 13. The balance goes into PreprocessingBalance.
            var row = AccountsFixture.Row(Db, "Subdealers", "SubdealerID", (int)Db.Tables["Subdealers"].Compute("MAX(SubdealerID)", "") + 1, "ParentID", parentId, "Name", name, "Active", 1, "Flags", 0,
                "BalanceFlags", 1, "PreprocessingBalance", balance, "PreprocessingMinimumBalance", 0.0, "ReservedBalance", 0.0, "Deposit", deposit,
                "GateProfileID", 0, "SubComissionPercent", 0.0, "SubMinComission", 0.0, "SubRewardPercent", 0.0);
            // The row itself is added, not a copy of its values. Tests later read fields such as
            // Name or Flags from the returned row after the program has changed them.
            Db.Tables["Subdealers"].Rows.Add(row);
            return row;
        }

        private void Balance(int subdealerId, int currency, double amount)
        {
            // CanSpendAmount starts equal to the balance. Any code other than 643 is named "USD".
            Db.Tables["VirtualBalances"].Rows.Add(AccountsFixture.Row(Db, "VirtualBalances", "SubdealerID", subdealerId, "CurrencyCode", currency,
                "CurrencyName", currency == 643 ? "RUB" : "USD", "Priority", 0, "Balance", amount, "ReservedBalance", 0.0, "CanSpendAmount", amount,
                "Overdraft", 0.0).ItemArray);
        }

        private double BalanceOf(int subdealerId, int currency)
        {
            var rows = Db.Tables["VirtualBalances"].Select("SubdealerID = " + subdealerId + " AND CurrencyCode = " + currency);
            // A subdealer with no balance row in that currency counts as 0.
            return rows.Length == 0 ? 0 : (double)rows[0]["Balance"];
        }

        /// <summary>
        /// The grid row of an account (by login) or of a subdealer (by id), or null.
        /// </summary>
        private static Row RowOf(Control tab, object key)
        {
            // Account rows carry a DataRow matched by Login, and subdealer rows a SubdealerNode
            // matched by subdealerID. Equals compares boxed values, so the key must have the same
            // type as the field: an int id does not match a long.
            return Grid(tab).TableModel.Rows.Cast<Row>().FirstOrDefault(r =>
                r.Tag is DataRow ? Equals(((DataRow)r.Tag)["Login"], key) : r.Tag is SubdealerNode && Equals(((SubdealerNode)r.Tag).subdealerID, key));
        }

        private static void Select(Control tab, object key)
        {
            var grid = Grid(tab);
            grid.TableModel.Selections.Clear();
            var row = RowOf(tab, key);
            // Selects the whole row as a user would. A key with no row leaves row null, and the
            // access fails.
            grid.TableModel.Selections.SelectCells(row.Index, 0, row.Index, grid.ColumnCount - 1);
        }

        /// <summary>
        /// Shows a dialog of the program without its modal loop and waits for its list control.
        /// </summary>
        private static T Open<T>(Form form, string control) where T : AsyncTransactionControl
        {
            // Show is used instead of ShowDialog so that the test keeps running while the form is
            // open.
            form.Show();
            var list = Get<T>(form, control);
            // Five short rounds give the control time to start its load, so the wait below does
            // not end before the load has even begun.
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            ProgramFixture.Pump(() => !list.InProgress);
            return list;
        }

        #endregion

        [Fact]
        public void TheAccountsTabListsTheAccountsWithTheirSubdealerRoleAndState()
        {
            fixture.Ui(() =>
            {
                Account("listed");
                var row = RowOf(Accounts(), "listed");

                // Cell 2 holds the subdealer, 3 the name, 5 the locked state and 6 the role.
                Assert.Equal("Main subdealer", row.Cells[2].Text);
                Assert.Equal("Name of listed", row.Cells[3].Text);
                Assert.Equal("No", row.Cells[5].Text);
                Assert.Equal("Administrators", row.Cells[6].Text);
            });
        }

        [Fact]
        public void AnAccountAddedWithARoleFromTheRoleListCanSignInAndIsThenEdited()
        {
            fixture.Ui(() =>
            {
                var tab = Accounts();
                var edit = Get<AccountEditControl>(tab, "accountEditControl");
                Click(tab, "addAccountButton_Click", edit);
                var roles = Get<ComboBox>(edit, "comboRoles");
                // The role list holds both roles in this order, including the one the fixture
                // added.
                Assert.Equal(new[] { "Administrators", "Cashiers" }, roles.Items.Cast<object>().Select(r => r.ToString()));
                edit.AccountName = "Ivan";
                edit.AccountLogin = "added";
                edit.AccountPassword = "secret";
                edit.RoleId = 50;
                // The credit text "150.5" must be stored as the number 150.5.
                Get<TextBox>(edit, "creditTextBox").Text = "150.5";
                Click(edit, "okButton_Click", edit);
                ProgramFixture.Wait(tab);

                var stored = Db.Tables["Accounts"].Select("Login = 'added'").Single();
                Assert.Equal(50, stored["RoleId"]);
                Assert.Equal(150.5, stored["MaxCredit"]);
                Assert.Equal("Cashiers", RowOf(tab, "added").Cells[6].Text);
                // Signing in as the new account shows the rights its role grants. The finally
                // block signs back in as the administrator, so later tests keep the full session.
                try
                {
                    RemoteServiceProvider.User = "added";
                    RemoteServiceProvider.Password = "secret";
                    RemoteServiceProvider.VerifyConnection();
                    Assert.True(RemoteServiceProvider.AllowViewTerminals);
                    Assert.False(RemoteServiceProvider.AllowManageAccounts);
                }
                finally
                {
                    RemoteServiceProvider.User = "admin";
                    RemoteServiceProvider.Password = "admin";
                    RemoteServiceProvider.VerifyConnection();
                }

                Select(tab, "added");
                Click(tab, "editAccountButton_Click", edit);
                Assert.Equal(50, edit.RoleId);
                edit.AccountName = "Ivan Petrov";
                // Changing the login replaces the stored row: the old login must be gone and the
                // new one must carry the new name.
                Get<TextBox>(edit, "loginTextBox").Text = "edited";
                Click(edit, "okButton_Click", edit);
                ProgramFixture.Wait(tab);

                Assert.Empty(Db.Tables["Accounts"].Select("Login = 'added'"));
                Assert.Equal("Ivan Petrov", Db.Tables["Accounts"].Select("Login = 'edited'").Single()["Name"]);
            });
        }

        [Fact]
        public void AnEmptyLoginOrPasswordKeepsOkOffAndATakenLoginGetsTheServersReasonOnTheEditor()
        {
            fixture.Ui(() =>
            {
                var tab = Accounts();
                var edit = Get<AccountEditControl>(tab, "accountEditControl");
                Click(tab, "addAccountButton_Click", edit);
                var ok = Get<Control>(edit, "okButton");
                // With only the role and the password set, the empty login keeps OK disabled.
                edit.RoleId = 1;
                edit.AccountPassword = "pw";
                Assert.False(ok.Enabled);

                // A login that already exists still enables OK, because only the server rejects
                // it.
                edit.AccountLogin = "admin";
                Assert.True(ok.Enabled);
                edit.AccountPassword = "";
                Assert.False(ok.Enabled);
                edit.AccountPassword = "pw";
                Assert.True(ok.Enabled);

                Click(edit, "okButton_Click", edit);
                // The server's refusal appears as an error panel inside the editor and names the
                // login. The table keeps a single admin row.
                var gag = Get<ServerSideErrorGag>(edit, "ServerSideErrorGag");
                Assert.Contains(gag, edit.Controls.Cast<Control>());
                Assert.Contains("admin", Get<Control>(gag, "errorTextBox").Text);
                Assert.Single(Db.Tables["Accounts"].Select("Login = 'admin'"));
                // Cancel starts no transaction, so nothing is waited for.
                Click(edit, "cancelButton_Click");
            });
        }

        [Fact]
        public void LockThenUnlockAnAccount()
        {
            fixture.Ui(() =>
            {
                Account("locked");
                var tab = Accounts();
                Select(tab, "locked");

                // The same handler locks an active account and unlocks a locked one. The first
                // call sets Active to 0 and shows "Yes" in cell 5.
                Click(tab, "blockButton_Click", tab);
                Assert.Equal(0, Db.Tables["Accounts"].Select("Login = 'locked'").Single()["Active"]);
                Assert.Equal("Yes", RowOf(tab, "locked").Cells[5].Text);

                Click(tab, "blockButton_Click", tab);
                Assert.Equal(1, Db.Tables["Accounts"].Select("Login = 'locked'").Single()["Active"]);
            });
        }

        [Fact]
        public void DeleteAnAccountAfterTheQuestion()
        {
            fixture.Ui(() =>
            {
                Account("deleted");
                var tab = Accounts();
                Select(tab, "deleted");
                // Delete only asks first: the question text must name the account, and nothing is
                // removed yet.
                Click(tab, "deleteAccountButton_Click");
                Assert.Contains("Name of deleted", Get<Control>(Get(tab, "deleteAccountGag"), "questionTextBox").Text);

                // Answering yes runs the deletion. It removes the stored row and the grid row.
                Click(tab, "deleteAccount_Yes", tab);

                Assert.Empty(Db.Tables["Accounts"].Select("Login = 'deleted'"));
                Assert.Null(RowOf(tab, "deleted"));
            });
        }

        [Fact]
        public void AnAccountsTerminalsOperatorsAndSubdealersAreChosenInTheirDialogs()
        {
            fixture.Ui(() =>
            {
                // A subdealer with one child and two terminals. Its account uses role 50.
                var sub = (int)Subdealer("Branch")["SubdealerID"];
                Subdealer("Branch kiosk", sub);
                Db.Tables["Terminals"].Rows.Add(AccountsFixture.Row(Db, "Terminals", "TerminalID", 4201, "SubdealerID", sub, "Name", "T4201", "Flags", 0).ItemArray);
                Db.Tables["Terminals"].Rows.Add(AccountsFixture.Row(Db, "Terminals", "TerminalID", 4202, "SubdealerID", sub, "Name", "T4202", "Flags", 0).ItemArray);
                Account("chooser", 50, sub);
                // Loads the subdealer tree so that the new subdealers are known to the accounts
                // tab.
                Subdealers();
                var tab = Accounts();
                Select(tab, "chooser");
                Assert.True(Get<Control>(tab, "selectTerminalsAccessButton").Enabled);

                using (var form = new TerminalSiezeForm(sub, "chooser", true))
                {
                    // Each dialog picks one item and saves it for the account: terminal 4202,
                    // operator 71 and the subdealer itself.
                    Open<TerminalSiezeControl>(form, "terminalSiezeControl").Selection = new[] { 4202 };
                    Click(form, "okButton_Click", Get<TerminalSiezeControl>(form, "terminalSiezeControl"));
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
                using (var form = new OperatorSiezeForm("chooser") { SubdealerId = sub })
                {
                    Open<OperatorSiezeControl>(form, "operatorSiezeControl").Selection = new[] { 71 };
                    Click(form, "okButton_Click", Get<OperatorSiezeControl>(form, "operatorSiezeControl"));
                }
                using (var form = new SubdealerSiezeForm(sub, "chooser"))
                {
                    Open<SubdealerSiezeControl>(form, "subdealerSiezeControl").Selection = new[] { sub };
                    Click(form, "okButton_Click", Get<SubdealerSiezeControl>(form, "subdealerSiezeControl"));
                }

                Assert.Equal(4202, Db.Tables["AccountTerminals"].Select("Login = 'chooser'").Single()["TerminalID"]);
                Assert.Equal(71, Db.Tables["AccountOperators"].Select("Login = 'chooser'").Single()["OperatorID"]);
                Assert.Equal(sub, Db.Tables["AccountSubdealers"].Select("Login = 'chooser'").Single()["SubdealerID"]);
                var row = RowOf(Accounts(), "chooser");
                // Cells 8, 9 and 10 show one chosen terminal, operator and subdealer.
                Assert.Equal(new[] { "1", "1", "1" }, new[] { row.Cells[8].Text, row.Cells[9].Text, row.Cells[10].Text });
            });
        }

        [Fact]
        public void TheSubdealerTreeShowsEachSubdealerUnderItsParentWithItsBalance()
        {
            fixture.Ui(() =>
            {
                var parent = (int)Subdealer("Tree parent", 1, 300)["SubdealerID"];
                var child = (int)Subdealer("Tree child", parent)["SubdealerID"];
                var tab = Subdealers();

                // The balance cell uses the program's currency format.
                Assert.Equal(Tools.CurrencyToS(300), RowOf(tab, parent).Cells[8].Text);
                // A child's name is drawn indented beneath its parent.
                Assert.Equal("     .  Tree child", RowOf(tab, child).Cells[2].Text);
                // The chain runs from the subdealer up through its parent to the root subdealer 1.
                Assert.Equal(new List<int> { child, parent, 1 }, fixture.Form.GetParentSubdealers(child));
            });
        }

        [Fact]
        public void ASubdealerIsAddedUnderTheSelectedOneThenRenamed()
        {
            fixture.Ui(() =>
            {
                var parent = (int)Subdealer("Selected")["SubdealerID"];
                var tab = Subdealers();
                var edit = Get<SubdealerEditControl>(tab, "subdealerEditControl");
                Select(tab, parent);
                // Adding while a subdealer is selected makes the new subdealer a child of it.
                Click(tab, "btnAddSubdealer_Click", edit);
                edit.SubdealerName = "Added";
                Click(edit, "okButton_Click", edit);
                ProgramFixture.Wait(tab);

                var added = Db.Tables["Subdealers"].Select("Name = 'Added'").Single();
                Assert.Equal(parent, added["ParentID"]);
                Assert.NotNull(RowOf(tab, added["SubdealerID"]));

                Select(tab, added["SubdealerID"]);
                Click(tab, "btnEdit_Click", edit);
                edit.SubdealerName = "Renamed";
                Click(edit, "okButton_Click", edit);
                ProgramFixture.Wait(tab);
                // The row added by the server is read directly, so the rename is seen without a
                // reload.
                Assert.Equal("Renamed", added["Name"]);
            });
        }

        [Fact]
        public void DeletingASubdealerTakesItOffTheTree()
        {
            fixture.Ui(() =>
            {
                var sub = (int)Subdealer("Deleted")["SubdealerID"];
                var tab = Subdealers();
                Select(tab, sub);
                // A subdealer with no child and no terminal may be deleted.
                Assert.True(Get<ToolStripMenuItem>(tab, "btnDeleteSubdealer").Enabled);
                Click(tab, "btnDeleteSubdealer_Click");

                // Confirms the deletion question. That removes the stored row and the tree row.
                Click(tab, "groupDeleteControl_OK", tab);

                Assert.Empty(Db.Tables["Subdealers"].Select("SubdealerID = " + sub));
                Assert.Null(RowOf(tab, sub));
            });
        }

        [Fact]
        public void ASubdealerWithASubdealerOrATerminalBelowItCannotBeDeleted()
        {
            fixture.Ui(() =>
            {
                var parent = (int)Subdealer("With child")["SubdealerID"];
                Subdealer("Child", parent);
                var owner = (int)Subdealer("With terminal")["SubdealerID"];
                Db.Tables["Terminals"].Rows.Add(AccountsFixture.Row(Db, "Terminals", "TerminalID", 4501, "SubdealerID", owner, "Name", "T4501", "Flags", 0).ItemArray);
                var tab = Subdealers();

                Select(tab, parent);
                // A child below the subdealer, or a terminal owned by it, disables delete.
                Assert.False(Get<ToolStripMenuItem>(tab, "btnDeleteSubdealer").Enabled);
                Select(tab, owner);
                Assert.False(Get<ToolStripMenuItem>(tab, "btnDeleteSubdealer").Enabled);
            });
        }

        [Fact]
        public void MoneyPutToASubdealerAndTakenBackMovesBetweenItAndTheAdministratorsSubdealer()
        {
            fixture.Ui(() =>
            {
                var sub = (int)Subdealer("Funded")["SubdealerID"];
                // Adds a balance row of 1000 in currency 643 for subdealer 1.
                Balance(1, 643, 1000);
                var tab = Subdealers();
                var amount = Get<SubdealerAmountControl>(tab, "subdealerAmountControl");
                // The root's balance is read after the tab has loaded, and every change is checked
                // relative to it.
                double root = BalanceOf(1, 643);

                Select(tab, sub);
                Click(tab, "btnAddAmount_Click", amount);
                amount.AddAmount = 400;
                Click(amount, "okButton_Click", amount);
                ProgramFixture.Wait(tab);
                // Putting 400 moves it from subdealer 1 to the selected subdealer.
                Assert.Equal(400, BalanceOf(sub, 643));
                Assert.Equal(root - 400, BalanceOf(1, 643));

                // Taking back 150 returns it: the subdealer keeps 250 and the root is down by 250.
                Click(tab, "btnGetAmount_Click", amount);
                amount.AddAmount = 150;
                Click(amount, "okButton_Click", amount);
                ProgramFixture.Wait(tab);
                Assert.Equal(250, BalanceOf(sub, 643));
                Assert.Equal(root - 250, BalanceOf(1, 643));
                Assert.Equal(Tools.CurrencyToS(250), RowOf(tab, sub).Cells[8].Text);
            });
        }

        [Fact]
        public void ConvertingBetweenCurrenciesStaysBehindItsFeatureAndMovesTheAmountsWithinTheSubdealer()
        {
            fixture.Ui(() =>
            {
                var sub = (int)Subdealer("Converting")["SubdealerID"];
                Balance(sub, 840, 100);
                var tab = Subdealers();
                Select(tab, sub);
                // The menu item is hidden because the conversion feature is off. The handler is
                // still run directly below.
                Assert.False(Get<ToolStripMenuItem>(tab, "btnConvertAmount").Available);

                var amount = Get<SubdealerAmountControl>(tab, "subdealerAmountControl");
                Click(tab, "btnConvertAmount_Click", amount);
                var map = fixture.Form.GetCurrencyMap();
                // The combo boxes hold the window's currency objects, so the items are taken from
                // its map by code.
                Get<ComboBox>(amount, "currencyFromComboBox").SelectedItem = map[840];
                Get<ComboBox>(amount, "currencyToComboBox").SelectedItem = map[643];
                amount.AddAmount = 10;
                Assert.True(Get<Control>(amount, "okButton").Enabled);
                Click(amount, "okButton_Click", amount);
                ProgramFixture.Wait(tab);

                // the 10 in 643 cost 5 in 840 at the stand-in's rate (0.5 of 840 for one of 643)
                Assert.Equal(10, BalanceOf(sub, 643));
                Assert.Equal(95, BalanceOf(sub, 840));
            });
        }

        [Fact]
        public void LockingASubdealerShowsOnItsRowAndTurnsTheButtonToUnlock()
        {
            fixture.Ui(() =>
            {
                var sub = Subdealer("Locked");
                var tab = Subdealers();
                Select(tab, sub["SubdealerID"]);

                Click(tab, "blockButton_Click", tab);

                // Locking sets the IsLockedForWork bit in Flags. The row shows "Yes" in cell 7,
                // and the button offers to unlock.
                Assert.NotEqual(0, (int)sub["Flags"] & (int)SubdealerFlags.IsLockedForWork);
                Assert.Equal("Yes", RowOf(tab, sub["SubdealerID"]).Cells[7].Text);
                Assert.Equal("Unlock", Get<ToolStripMenuItem>(tab, "blockButton").Text);
            });
        }

        [Fact]
        public void PayingTheDepositRecordsItAndClearsItOnTheRow()
        {
            fixture.Ui(() =>
            {
                var sub = (int)Subdealer("With deposit", 1, 0, 500)["SubdealerID"];
                var tab = Subdealers();
                Select(tab, sub);
                // Paying only asks first, and the deposit is recorded when the question is
                // confirmed.
                Click(tab, "btnPayDeposit_Click");

                Click(tab, "subdealerDepositGag_OK", tab);

                var paid = Db.Tables["SubdealerDeposits"].Select("SubdealerID = " + sub).Single();
                // The subdealer's whole deposit of 500 is recorded with PayType 0, and cell 27
                // then shows zero.
                Assert.Equal(500.0, paid["Amount"]);
                Assert.Equal(0, paid["PayType"]);
                Assert.Equal(Tools.CurrencyToS(0), RowOf(tab, sub).Cells[27].Text);
            });
        }

        [Fact]
        public void TheVirtualAccountPriorityStaysBehindItsFeatureAndTheCheckedAccountGetsIt()
        {
            fixture.Ui(() =>
            {
                var sub = (int)Subdealer("Virtual accounts")["SubdealerID"];
                Balance(sub, 643, 10);
                Balance(sub, 840, 10);
                var tab = Subdealers();
                Select(tab, sub);
                // The virtual accounts group stays hidden while its feature is off, but its grid
                // is still filled.
                Assert.False(Get<Control>(tab, "virtualAccountsGroup").Visible);

                var usd = Grid(tab, "virtualAccountsTable").TableModel.Rows.Cast<Row>().Single(r => r.Cells[3].Text == "USD");
                // Checking the USD row saves priority 1 for 840 and leaves 0 for 643.
                usd.Cells[0].Checked = true;
                ProgramFixture.Wait(tab);

                Assert.Equal(1, Db.Tables["VirtualBalances"].Select("SubdealerID = " + sub + " AND CurrencyCode = 840").Single()["Priority"]);
                Assert.Equal(0, Db.Tables["VirtualBalances"].Select("SubdealerID = " + sub + " AND CurrencyCode = 643").Single()["Priority"]);
            });
        }

        [Fact]
        public void TheServicesStayBehindTheirFeatureAndTheTerminalCountIsSaved()
        {
            fixture.Ui(() =>
            {
                var sub = Subdealer("With services");
                var tab = Subdealers();
                Select(tab, sub["SubdealerID"]);
                // The services item is not available while the feature is off. The handler still
                // opens the control when called.
                Assert.False(Get<ToolStripMenuItem>(tab, "servisesButton").Available);

                var services = Get<SubdealerServicesControl>(tab, "subdealerServicesControl");
                Click(tab, "servisesButton_Click", services);
                Get<TextBox>(services, "terminalsCountTextBox").Text = "7";
                Click(services, "okButton_Click", services);
                ProgramFixture.Wait(tab);

                // The count typed as "7" is stored as 7 on the live subdealer row.
                Assert.Equal(7, sub["ServiceTerminalCount"]);
            });
        }

        [Fact]
        public void TheServicesOfASubdealerThatIsGoneBringTheServersErrorAndNoCount()
        {
            fixture.Ui(() =>
            {
                // One more than the largest id, so no subdealer has this id.
                var services = new SubdealerServicesControl { SubdealerID = (int)Db.Tables["Subdealers"].Compute("MAX(SubdealerID)", "") + 1 };
                // The control gets a handle without a form, so its transaction can report back to
                // it.
                services.CreateControl();
                services.UpdateTable();
                ProgramFixture.Wait(services);

                Assert.Contains(Get<ServerSideErrorGag>(services, "ServerSideErrorGag"), services.Controls.Cast<Control>());
                // The server's error panel is shown, and the count box stays empty.
                Assert.Equal("", Get<TextBox>(services, "terminalsCountTextBox").Text);
            });
        }

        [Fact]
        public void GatewayAccessStaysBehindItsFeatureAndTheDialogSavesTheChosenGateways()
        {
            fixture.Ui(() =>
            {
                var sub = (int)Subdealer("Gateway access")["SubdealerID"];
                var tab = Subdealers();
                Select(tab, sub);
                // The access button is disabled while the feature is off. The dialog is opened
                // directly below.
                Assert.False(Get<Control>(tab, "gatewayAccessButton").Enabled);

                using (var form = new GatewaySiezeForm(sub))
                {
                    Open<GatewaySiezeControl>(form, "gatewaySiezeControl").Selection = new[] { 72 };
                    Click(form, "okButton_Click", Get<GatewaySiezeControl>(form, "gatewaySiezeControl"));
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }

                // Only gateway 72 is saved for the subdealer.
                Assert.Equal(72, Db.Tables["SubdealerGateways"].Select("SubdealerID = " + sub).Single()["GatewayID"]);
            });
        }

        [Fact]
        public void TerminalsChosenForASubdealerMoveToItAndBackWhenUnchosen()
        {
            fixture.Ui(() =>
            {
                var sub = (int)Subdealer("Terminal owner")["SubdealerID"];
                // The terminal starts under subdealer 1, and its row is live, so the moves show on
                // it.
                var terminal = AccountsFixture.Row(Db, "Terminals", "TerminalID", 5201, "SubdealerID", 1, "Name", "T5201", "Flags", 0);
                Db.Tables["Terminals"].Rows.Add(terminal);
                var tab = Subdealers();
                Select(tab, sub);
                Assert.True(Get<Control>(tab, "selectTerminalsAccessButton").Enabled);

                // An empty login ties the dialog to the subdealer rather than to an account.
                using (var form = new TerminalSiezeForm(sub, "", true))
                {
                    Open<TerminalSiezeControl>(form, "terminalSiezeControl").Selection = new[] { 5201 };
                    Click(form, "okButton_Click", Get<TerminalSiezeControl>(form, "terminalSiezeControl"));
                }
                Assert.Equal(sub, terminal["SubdealerID"]);

                using (var form = new TerminalSiezeForm(sub, "", true))
                {
                    // An empty selection gives the terminal back to subdealer 1.
                    Open<TerminalSiezeControl>(form, "terminalSiezeControl").Selection = new int[0];
                    Click(form, "okButton_Click", Get<TerminalSiezeControl>(form, "terminalSiezeControl"));
                }
                Assert.Equal(1, terminal["SubdealerID"]);
            });
        }

        [Fact]
        public void FromASubdealerTheProgramShowsItsTerminalsAndAccountsAndAddsAnAccountForIt()
        {
            fixture.Ui(() =>
            {
                var sub = (int)Subdealer("Shown")["SubdealerID"];
                var tab = Subdealers();
                Select(tab, sub);

                Click(tab, "btnShowTerminals_Click");
                // Showing terminals switches the window to the terminals tab, filtered by the
                // subdealer.
                Assert.Same(Get(fixture.Form, "terminalsMonitoringTab"), Get(fixture.Form, "oldTab"));
                Assert.Equal(sub, Get(Get(fixture.Form, "terminalsMonitoringTab"), "subdealerId"));
                // Waits for the switched tab to finish loading before the subdealers tab is shown
                // again.
                ProgramFixture.Pump(() => !ProgramFixture.Busy(fixture.Form));

                tab = Subdealers();
                Select(tab, sub);
                Click(tab, "btnShowAccounts_Click");
                // Showing accounts filters the accounts tab by the subdealer.
                Assert.Equal(sub, Get<AccountsManagementTab>(fixture.Form, "accountsManagementTab").SubdealerId);
                ProgramFixture.Pump(() => !ProgramFixture.Busy(fixture.Form));

                tab = Subdealers();
                Select(tab, sub);
                var edit = Get<AccountEditControl>(tab, "accountEditControl");
                Click(tab, "addAccountButton_Click", edit);
                // An account added from the subdealers tab starts with that subdealer.
                Assert.Equal(sub, edit.SubdealerId);
                edit.AccountLogin = "subaccount";
                edit.AccountPassword = "pw";
                edit.RoleId = 50;
                Click(edit, "okButton_Click", edit);
                ProgramFixture.Wait(tab);
                Assert.Equal(sub, Db.Tables["Accounts"].Select("Login = 'subaccount'").Single()["SubdealerID"]);

                var terminal = Get<TerminalEditControl>(tab, "terminalEditControl");
                Click(tab, "addTerminalButton_Click", terminal);
                // A terminal added from here also starts with the subdealer. The editor is then
                // cancelled without saving.
                Assert.Equal(sub, terminal.SubdealerId);
                Click(terminal, "cancelButton_Click");
            });
        }

        [Fact]
        public void TheSubdealerPickerGivesAPartlyCheckedSubdealerOnceAndOpeningOneChecksOnlyItsShownChildren()
        {
            fixture.Ui(() =>
            {
                var top = (int)Subdealer("Picker")["SubdealerID"];
                var parent = (int)Subdealer("Picker parent", top)["SubdealerID"];
                // Setting Active to 0 after the row is added makes this child closed, so the
                // picker gives it no row.
                Subdealer("Picker parent A, closed", parent)["Active"] = 0;
                var child = (int)Subdealer("Picker parent B", parent)["SubdealerID"];
                var next = (int)Subdealer("Picker sibling", top)["SubdealerID"];
                using (var form = new TermSubdealerSelectionForm())
                {
                    var picker = Open<SubdealerSelectionControl>(form, "subdealerSelectionControl");
                    picker.Selection = new[] { -parent };
                    // Reading Selection twice gives the same negative id, so a read does not
                    // change the selection.
                    Assert.Equal(new[] { -parent }, picker.Selection);
                    Assert.Equal(new[] { -parent }, picker.Selection);

                    // closed, checked and opened again: the closed child has no row of its own
                    picker.Selection = new[] { parent };
                    // Two clicks on the parent's second cell close and reopen it. The row is
                    // looked up again before each click because the rows can shift after one.
                    for (int i = 0; i < 2; i++)
                    {
                        var row = RowOf(picker, parent);
                        Call(picker, "dataTable_CellClick", Grid(picker),
                            new XPTable.Events.CellMouseEventArgs(row.Cells[1], Grid(picker), new CellPos(row.Index, 1), new System.Drawing.Rectangle(0, 0, 10, 10)));
                    }
                    // Reopening checks the parent's shown child, and the sibling at the top level
                    // stays unchecked.
                    Assert.True(RowOf(picker, child).Cells[0].Checked);
                    Assert.False(RowOf(picker, next).Cells[0].Checked);
                }
            });
        }
    }
}
