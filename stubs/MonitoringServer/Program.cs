// Stand-in for the processing server, written for this project: the console host of MonitoringService.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;
using System.Xml;
using Elvilix.PaymentProcessing.Common.Internal;
using Elvilix.ToolsAndExtensions;

namespace MonitoringServer
{
    public static class Program
    {
        /// <summary>
        /// Serializers that know int[] among values typed as object (GetZKHData's operatorIDs); the
        /// host under Mono takes no known types from the contract for them.
        /// </summary>
        private class KnownTypesBehavior : DataContractSerializerOperationBehavior
        {
            public KnownTypesBehavior(OperationDescription operation) : base(operation)
            {
            }

            public override XmlObjectSerializer CreateSerializer(Type type, string name, string ns, IList<Type> knownTypes)
            {
                return base.CreateSerializer(type, name, ns, knownTypes.Concat(new[] { typeof(int[]) }).ToList());
            }

            public override XmlObjectSerializer CreateSerializer(Type type, XmlDictionaryString name, XmlDictionaryString ns, IList<Type> knownTypes)
            {
                return base.CreateSerializer(type, name, ns, knownTypes.Concat(new[] { typeof(int[]) }).ToList());
            }
        }

        /// <summary>
        /// MonitoringServer.exe &lt;port&gt; &lt;data file&gt; &lt;address&gt;: serves the data file's state at the
        /// address (127.0.0.1 for a loopback stand-in) until the process is stopped.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("Usage: MonitoringServer.exe <port> <data file> <address>");
                return 1;
            }
            var host = Start(args[1], int.Parse(args[0]), args[2]);
            Console.WriteLine("Listening on " + host.Description.Endpoints[0].Address.Uri);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>
        /// Loads the data file and opens the service at the address the program builds for it:
        /// net.tcp://address:port/ElvilixPaymentProcessing/ plus the contract name without its "I".
        /// </summary>
        public static ServiceHost Start(string dataFile, int port, string address)
        {
            var binding = new NetTcpBinding(SecurityMode.None)
            {
                MaxReceivedMessageSize = 200 * 1024 * 1024,
                MaxBufferSize = 200 * 1024 * 1024,
                OpenTimeout = TimeSpan.FromMinutes(5),
                CloseTimeout = TimeSpan.FromMinutes(5),
                SendTimeout = TimeSpan.FromMinutes(5),
                ReceiveTimeout = TimeSpan.FromHours(1),
                ReaderQuotas = XmlDictionaryReaderQuotas.Max
            };

            var host = new ServiceHost(new MonitoringService(dataFile));
            var endpoint = host.AddServiceEndpoint(typeof(IMonitoringServices), binding,
                Tools.GetServiceAddress("net.tcp", address, "ElvilixPaymentProcessing", port) + typeof(IMonitoringServices).Name.Substring(1));
            foreach (var operation in endpoint.Contract.Operations)
            {
                operation.Behaviors.Remove<DataContractSerializerOperationBehavior>();
                operation.Behaviors.Add(new KnownTypesBehavior(operation));
            }
            host.Open();
            return host;
        }
    }
}
