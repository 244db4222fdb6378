using System;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using Elvilix.PaymentProcessing.Common.CustomExceptions;
using Elvilix.PaymentProcessing.Common.Internal;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.PaymentProcessing.MyTools;
using Xunit;

namespace Elvilix.Tests
{
    public class ContractTests
    {
        [Fact]
        public void EnumTextsComeFromTheResourcesUnderEveryNameOfAMember()
        {
            // the client's name of a member finds the text kept under the contract's name
            Assert.Equal("Перезагрузка аппаратно-конфигурационного комплекса", CommonMethods.GetCommandText(CommandId.RebootTerminal));
            Assert.Equal("Прервана", Tools.GetCommandStatusText(CommandStatus.Aborted));
            // the text of this task is kept under its former name
            Assert.Equal("Инкассаторский реестр", CommonMethods.GetSchedulerTaskTypeText(SchedulerTaskType.AhunovIncassationReestr));
            // no text: the member's own name
            Assert.Equal("ClearScrOrderCache", CommonMethods.GetCommandText(CommandId.ClearScrOrderCache));
            Assert.Equal("Аппаратная ошибка купюроприемника, Аппаратный сбой принтера",
                CommonMethods.GetHeartbeatStatusText(HeartbeatStatus.PrinterError | HeartbeatStatus.ValidatorError));
            Assert.Equal("MenuExtraID", CommonMethods.GetProfileColumnId(ProfileType.ExtraMenu));
        }

        [ServiceContract]
        public interface IFaultyServices
        {
            [OperationContract]
            [FaultContract(typeof(NotLoggedException))]
            int Call(string fault);
        }

        public class FaultyServices : IFaultyServices
        {
            public int Call(string fault)
            {
                switch (fault)
                {
                    case "":
                        return 42;
                    case "NotLogged":
                        throw new FaultException<NotLoggedException>(new NotLoggedException("session expired"), "session expired");
                    case "Other":
                        throw new FaultException("disk full");
                    default:
                        throw new FaultException(new FaultReason("no way"), new FaultCode(fault));
                }
            }
        }

        [Fact]
        public void ServerFaultsComeOutAsTheClientsExceptions()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string address = "net.tcp://127.0.0.1:" + port + "/Test/";
            var host = new ServiceHost(typeof(FaultyServices));
            host.AddServiceEndpoint(typeof(IFaultyServices), new NetTcpBinding(SecurityMode.None), address + "FaultyServices");
            host.Open();
            try
            {
                var executor = new ServiceExecutor(address, null, "DPS");
                Assert.Equal(42, executor.Execute((IFaultyServices service) => service.Call("")));
                Assert.Equal("session expired",
                    Assert.Throws<NotLoggedInException>(() => executor.Execute((IFaultyServices service) => { service.Call("NotLogged"); })).Message);
                Assert.Throws<PermissionDeniedException>(() => executor.Execute((IFaultyServices service) => { service.Call("PermissionDeniedException"); }));
                Assert.Equal("no way",
                    Assert.Throws<NotConfirmedDataException>(() => executor.Execute((IFaultyServices service) => { service.Call("NotConfirmedDataException"); })).Message);
                Assert.Equal("disk full",
                    Assert.Throws<ServerSideException>(() => executor.Execute((IFaultyServices service) => { service.Call("Other"); })).Message);
            }
            finally
            {
                host.Close();
            }
        }
    }
}
