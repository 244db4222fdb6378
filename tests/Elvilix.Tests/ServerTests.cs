using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Elvilix.PaymentProcessing.Common.Internal;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;
using Xunit;

namespace Elvilix.Tests
{
    public class ServerTests : IClassFixture<ServerFixture>
    {
        private readonly ServerFixture server;

        public ServerTests(ServerFixture server)
        {
            this.server = server;
        }

        private Client signIn(string login, string password)
        {
            return server.Executor().Execute((IMonitoringServices service) =>
                service.AuthorizeSubdealer(Guid.NewGuid().ToString("N"), "127.0.0.1", login, password));
        }

        [Fact]
        public void TheAdministratorOfTheDataFileSignsInWithAllRightsAndNoLicensedFeature()
        {
            var client = signIn("admin", "admin");
            Assert.NotEqual(-1, client.Counter);
            Assert.Equal(-1L, client.Permissions);
            Assert.Equal(-1L, client.Permissions2);
            Assert.True(server.Executor().Execute((IMonitoringServices service) => service.VerifyVersion(client, new Version(1, 0, 0, 0))));
            var permissions = Tools.DataTableFromString(server.Executor().Execute((IMonitoringServices service) => service.GetServerPermissions(client)));
            // no FeatureList row: even an empty one would be read as feature 0
            Assert.Empty(permissions.Select("Name = 'FeatureList'"));
        }

        [Fact]
        public void AWrongPasswordSignsNothingIn()
        {
            var client = signIn("admin", "wrong");
            Assert.Equal(-1, client.Counter);
            // the program signs in again when a call says it is not signed in
            Assert.Throws<NotLoggedInException>(() => server.Executor().Execute((IMonitoringServices service) => service.GetAccountTable(client)));
        }

        [Fact]
        public void AnAddedAccountIsListedAndSignsInUntilBlocked()
        {
            var admin = signIn("admin", "admin");
            var executor = server.Executor();
            executor.Execute((IMonitoringServices service) => service.AddAccount(admin, "Cashier", "cashier", "secret", 1, 1, null, new List<Changes>(), 0));
            var accounts = Tools.DataTableFromString(executor.Execute((IMonitoringServices service) => service.GetAccountTable(admin)));
            Assert.Equal("Administrators", accounts.Select("Login = 'cashier'").Single()["RoleName"]);
            Assert.NotEqual(-1, signIn("cashier", "secret").Counter);
            Assert.Throws<DatabaseBridgeException>(() =>
                executor.Execute((IMonitoringServices service) => service.AddAccount(admin, "Other", "cashier", "x", 1, 1, null, null, 0)));

            executor.Execute((IMonitoringServices service) => service.UpdateAccount(admin, 1, "Cashier", "cashier", "cashier", "secret", -1, null, 0, null, 0));
            Assert.Equal(-1, signIn("cashier", "secret").Counter);
        }

        [Fact]
        public void ADeletedTerminalLeavesTheMonitoringSetUnlessAsked()
        {
            var admin = signIn("admin", "admin");
            var executor = server.Executor();
            int id = executor.Execute((IMonitoringServices service) =>
                service.AddTerminal(admin, new TerminalParams { SubdealerId = 1, Name = "Station", Address = "Square 1" }, "pc", "127.0.0.1", "user"));
            executor.Execute((IMonitoringServices service) =>
                service.SetTerminalFlags(admin, new[] { id }, (int)TerminalFlag.Deleted, ~(int)TerminalFlag.Deleted));
            Func<bool, DataSet> monitoring = deleted => Tools.DataSetFromString(executor.Execute((IMonitoringServices service) =>
                service.GetTerminalsMonitoringTableNoCache(admin, -admin.Id, deleted)));

            Assert.Empty(monitoring(false).Tables[0].Select("TerminalID = " + id));
            var set = monitoring(true);
            Assert.Equal(8, set.Tables.Count);
            Assert.Equal("Main subdealer", set.Tables[0].Select("TerminalID = " + id).Single()["SubdealerName"]);
        }
    }
}
