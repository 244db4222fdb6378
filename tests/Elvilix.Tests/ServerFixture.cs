using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using Elvilix.PaymentProcessing.Common.Internal;
using Elvilix.ToolsAndExtensions;

namespace Elvilix.Tests
{
    /// <summary>
    /// The processing server stand-in (stubs/MonitoringServer), started in this process on a free
    /// port of 127.0.0.1 with its shipped data file, once for the tests of a class.
    /// </summary>
    public class ServerFixture : IDisposable
    {
        private readonly ServiceHost host;

        public int Port { get; private set; }

        /// <summary>
        /// The stand-in's state, for checking what a job stored.
        /// </summary>
        public MonitoringServer.MonitoringService Service
        {
            get { return (MonitoringServer.MonitoringService)host.SingletonInstance; }
        }

        public ServerFixture()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            host = MonitoringServer.Program.Start(DataFile, Port, "127.0.0.1");
        }

        /// <summary>
        /// stubs/MonitoringServer/data.xml, found upwards from the tests' folder.
        /// </summary>
        public static string DataFile
        {
            get
            {
                for (var folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); folder != null; folder = folder.Parent)
                {
                    string file = Path.Combine(folder.FullName, "stubs", "MonitoringServer", "data.xml");
                    if (File.Exists(file))
                        return file;
                }
                throw new FileNotFoundException("stubs/MonitoringServer/data.xml");
            }
        }

        /// <summary>
        /// The program's way to the server: a ServiceExecutor at the address it builds.
        /// </summary>
        public ServiceExecutor Executor()
        {
            return new ServiceExecutor(Tools.GetServiceAddress("net.tcp", "127.0.0.1", "ElvilixPaymentProcessing", Port), null, "DPS");
        }

        public void Dispose()
        {
            host.Close();
        }
    }
}
