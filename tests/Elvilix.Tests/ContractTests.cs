/*
 * Checks the contracts that the client and the server share. Enum values must resolve to display
 * texts, and faults thrown by a WCF service over an unsecured net.tcp loopback binding must reach
 * the caller through ServiceExecutor as the client's own exception types. A failed call must leave
 * the executor usable, and new settings must report no change until one is made. The WCF tests
 * take a free port from freeAddress and host FaultyServices there with openHost. They close the
 * host in finally, so the port is released even when an assertion fails.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using Elvilix.PaymentProcessing.Common;
using Elvilix.PaymentProcessing.Common.CustomExceptions;
using Elvilix.PaymentProcessing.Common.Internal;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.PaymentProcessing.MyTools;
using Xunit;

namespace Elvilix.Tests
{
    public class ContractTests
    {
        /// <summary>
        /// Resource texts are looked up by enum member. When a member has no text, the member's own
        /// name comes back. For a flags value, the texts of all its set flags are joined.
        /// </summary>
        [Fact]
        public void EnumTextsComeFromTheResourcesUnderEveryNameOfAMember()
        {
            // the client's name of a member finds the text kept under the contract's name
            Assert.Equal("Перезагрузка аппаратно-конфигурационного комплекса", CommonMethods.GetCommandText(CommandId.RebootTerminal));
            // Command statuses are resolved by Tools rather than CommonMethods, but they are
            // looked up the same way.
            Assert.Equal("Прервана", Tools.GetCommandStatusText(CommandStatus.Aborted));
            // the text of this task is kept under its former name
            Assert.Equal("Инкассаторский реестр", CommonMethods.GetSchedulerTaskTypeText(SchedulerTaskType.AhunovIncassationReestr));
            // no text: the member's own name
            Assert.Equal("ClearScrOrderCache", CommonMethods.GetCommandText(CommandId.ClearScrOrderCache));
            // A flags value keeps no order of its own, so the texts come out in the order the
            // lookup yields them, not in the order the flags are written in the expression.
            Assert.Equal("Аппаратная ошибка купюроприемника, Аппаратный сбой принтера",
                CommonMethods.GetHeartbeatStatusText(HeartbeatStatus.PrinterError | HeartbeatStatus.ValidatorError));
            // The profile column id is a name that is not the member's own name, so it comes from
            // a separate mapping rather than from the enum name.
            Assert.Equal("MenuExtraID", CommonMethods.GetProfileColumnId(ProfileType.ExtraMenu));
        }

        /// <summary>
        /// NotLoggedException is the only typed fault on the contract. The other failures reach the
        /// client through the exception detail that the service behavior turns on.
        /// </summary>
        [ServiceContract]
        public interface IFaultyServices
        {
            [OperationContract]
            [FaultContract(typeof(NotLoggedException))]
            int Call(string fault);
        }

        /// <summary>
        /// IncludeExceptionDetailInFaults sends the message of any unhandled exception to the
        /// client as a FaultException&lt;ExceptionDetail&gt;. The executor reads the
        /// PermissionDenied, NotConfirmedData and Other cases from it.
        /// </summary>
        [ServiceBehavior(IncludeExceptionDetailInFaults = true)]
        public class FaultyServices : IFaultyServices
        {
            public int Call(string fault)
            {
                // Each known string selects one kind of failure. Any other string, including "",
                // returns 42, so a test can check that the channel still answers.
                switch (fault)
                {
                    case "NotLogged":
                        // The same text is used for the detail's message and for the fault reason.
                        // The client is expected to surface it as NotLoggedInException with that
                        // message.
                        throw new FaultException<NotLoggedException>(new NotLoggedException("session expired"), "session expired");
                    case "PermissionDenied":
                        throw new PermissionDeniedException("no right");
                    case "NotConfirmedData":
                        throw new NotConfirmedDataException("gateway has payments");
                    case "Other":
                        throw new InvalidOperationException("disk full");
                    default:
                        return 42;
                }
            }
        }

        /// <summary>
        /// Binding port 0 makes the OS pick a free port. The listener is stopped at once so that
        /// the service host can bind the same port afterwards.
        /// </summary>
        private static string freeAddress()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // The address ends with a slash because openHost appends the service name to it.
            return "net.tcp://127.0.0.1:" + port + "/Test/";
        }

        private static ServiceHost openHost(string address)
        {
            var host = new ServiceHost(typeof(FaultyServices));
            // SecurityMode.None turns off transport security, so no credentials are needed on the
            // loopback.
            host.AddServiceEndpoint(typeof(IFaultyServices), new NetTcpBinding(SecurityMode.None), address + "FaultyServices");
            host.Open();
            return host;
        }

        [Fact]
        public void ServerFaultsComeOutAsTheClientsExceptions()
        {
            string address = freeAddress();
            ServiceHost host = openHost(address);
            try
            {
                // The executor is given only the base address. The calls below rely on it reaching
                // the FaultyServices endpoint under that address.
                var executor = new ServiceExecutor(address, null, "DPS");
                Assert.Equal(42, executor.Execute((IFaultyServices service) => service.Call("")));
                Assert.Equal("session expired",
                    Assert.Throws<NotLoggedInException>(() => executor.Execute((IFaultyServices service) => { service.Call("NotLogged"); })).Message);
                Assert.Throws<PermissionDeniedException>(() => executor.Execute((IFaultyServices service) => { service.Call("PermissionDenied"); }));
                Assert.Equal("gateway has payments",
                    Assert.Throws<NotConfirmedDataException>(() => executor.Execute((IFaultyServices service) => { service.Call("NotConfirmedData"); })).Message);
                // A server exception the client has no type for comes out as ServerSideException,
                // carrying the server's message.
                Assert.Equal("disk full",
                    Assert.Throws<ServerSideException>(() => executor.Execute((IFaultyServices service) => { service.Call("Other"); })).Message);
                // the channel of the service still works after the faults
                Assert.Equal(42, executor.Execute((IFaultyServices service) => service.Call("")));
            }
            finally
            {
                // The host is closed even after a failed assertion, so its port is freed.
                host.Close();
            }
        }

        [Fact]
        public void CallsWorkAgainAfterFailedOnes()
        {
            // No host listens on this port yet, so the first call must fail with a connection
            // refusal.
            string address = freeAddress();
            var executor = new ServiceExecutor(address, null, "DPS");
            // refused: a SocketException under Mono, EndpointNotFoundException under .NET
            Assert.ThrowsAny<Exception>(() => executor.Execute((IFaultyServices service) => service.Call("")));
            // The host opens on the same address after the failure. The next call only succeeds if
            // the executor builds a fresh channel.
            ServiceHost host = openHost(address);
            try
            {
                Assert.Equal(42, executor.Execute((IFaultyServices service) => service.Call("")));
                // a call that fails on this side aborts its channel; the exception passes unchanged
                Assert.Throws<FormatException>(() => executor.Execute((IFaultyServices service) => int.Parse("x" + service.Call(""))));
                // After a failure on the client side, the next call still returns 42.
                Assert.Equal(42, executor.Execute((IFaultyServices service) => service.Call("")));
            }
            finally
            {
                host.Close();
            }
        }

        [Fact]
        public void NewSettingsReportNoChangesUntilOneIsMade()
        {
            // A new ConfigurableSettings starts unchanged. Setting one property, here EmailPort,
            // is enough to flip IsSettingsChanged.
            var settings = new ConfigurableSettings();
            Assert.False(settings.IsSettingsChanged);
            settings.EmailPort = 465;
            Assert.True(settings.IsSettingsChanged);
        }
    }
}
