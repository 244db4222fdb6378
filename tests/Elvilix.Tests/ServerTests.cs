/*
 * Exercises the in-process MonitoringServer through RemoteServiceProvider: the administrator's
 * rights after sign-in, a refused password, adding and blocking an account, and the deleted flag
 * on terminals. xUnit builds a new instance for every test, so the constructor signs in as admin
 * again each time and no test starts with another test's failed or changed sign-in. Bridge calls
 * take ClientId and SubdealerId from the sign-in in force at that moment.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Elvilix.PaymentProcessing.Features;
using Elvilix.PaymentProcessing.MonitoringClient;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using Xunit;

namespace Elvilix.Tests
{
    /// <summary>
    /// The stand-in server in this process, reached the program's way: RemoteServiceProvider signs
    /// in and its Bridge carries the calls.
    /// </summary>
    public class ServerTests : IClassFixture<ProgramFixture>
    {
        public ServerTests(ProgramFixture program)
        {
            signIn("admin", "admin");
        }

        /// <summary>
        /// What the Preferences screen does after its login fields change.
        /// </summary>
        private static void signIn(string login, string password)
        {
            RemoteServiceProvider.User = login;
            RemoteServiceProvider.Password = password;
            // Throws AuthorizationFailedExcpetion when the server refuses the login, as the tests
            // below expect.
            RemoteServiceProvider.VerifyConnection();
        }

        [Fact]
        public void TheAdministratorOfTheDataFileSignsInWithAllRightsAndNoLicensedFeature()
        {
            Assert.True(RemoteServiceProvider.Connected);
            Assert.True(RemoteServiceProvider.IsAdminGroup && RemoteServiceProvider.AllowManageAccounts && RemoteServiceProvider.CanViewDeviceErrors);
            Assert.Equal("1", Program.ServerRevision);
            // With the predicate form, this passes only if FeatureIsAllowed is false for every
            // Feature value.
            Assert.DoesNotContain(Enum.GetValues(typeof(Feature)).Cast<Feature>(), RemoteServiceProvider.FeatureIsAllowed);
        }

        [Fact]
        public void AWrongPasswordSignsNothingIn()
        {
            Assert.Throws<AuthorizationFailedExcpetion>(() => signIn("admin", "wrong"));
            // A refused sign-in also clears the earlier admin session and its rights.
            Assert.False(RemoteServiceProvider.Connected);
            Assert.False(RemoteServiceProvider.AllowViewTerminals);
        }

        [Fact]
        public void AnAddedAccountIsListedAndSignsInUntilBlocked()
        {
            RemoteServiceProvider.Bridge.AddAccount(RemoteServiceProvider.ClientId, "Cashier", "cashier", "secret", 1, 1, null, new List<Changes>(), 0);
            var accounts = RemoteServiceProvider.Bridge.GetAccountTable(RemoteServiceProvider.ClientId).DataTableFromString();
            // The new account is listed under the Administrators role.
            Assert.Equal("Administrators", accounts.Select("Login = 'cashier'").Single()["RoleName"]);
            // A second account with the same login "cashier" is refused, even with a different
            // name and password.
            Assert.Throws<DatabaseBridgeException>(() =>
                RemoteServiceProvider.Bridge.AddAccount(RemoteServiceProvider.ClientId, "Other", "cashier", "x", 1, 1, null, null, 0));

            // The new account can sign in with its own password.
            signIn("cashier", "secret");
            Assert.True(RemoteServiceProvider.Connected);

            // Signs back in as admin before the account is changed.
            signIn("admin", "admin");
            RemoteServiceProvider.Bridge.UpdateAccount(RemoteServiceProvider.ClientId, 1, "Cashier", "cashier", "cashier", "secret", -1, null, 0, null, 0);
            // After the update, the same login and password are refused.
            Assert.Throws<AuthorizationFailedExcpetion>(() => signIn("cashier", "secret"));
        }

        [Fact]
        public void ADeletedTerminalLeavesTheMonitoringSetUnlessAsked()
        {
            // AddTerminal returns the new terminal's ID, which the lookups below filter on.
            int id = RemoteServiceProvider.Bridge.AddTerminal(RemoteServiceProvider.ClientId,
                new TerminalParams { SubdealerId = 1, Name = "Station", Address = "Square 1" }, "pc", "127.0.0.1", "user");
            // Marks the new terminal as Deleted.
            RemoteServiceProvider.Bridge.SetTerminalFlags(RemoteServiceProvider.ClientId, new[] { id }, (int)TerminalFlag.Deleted, ~(int)TerminalFlag.Deleted);
            Func<bool, DataSet> monitoring = deleted => RemoteServiceProvider.Bridge.GetTerminalsMonitoringTableNoCache(
                RemoteServiceProvider.ClientId, -RemoteServiceProvider.SubdealerId, deleted).DataSetFromString();

            // Without the deleted argument, the deleted terminal is left out of the monitoring
            // table.
            Assert.Empty(monitoring(false).Tables[0].Select("TerminalID = " + id));
            var set = monitoring(true);
            Assert.Equal(8, set.Tables.Count);
            // Asked for deleted terminals, the set lists it with its subdealer's name taken from
            // the data file.
            Assert.Equal("Main subdealer", set.Tables[0].Select("TerminalID = " + id).Single()["SubdealerName"]);
        }
    }
}
