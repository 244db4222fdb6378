using System;
using System.ServiceModel;
using Elvilix.PaymentProcessing.Common.CustomExceptions;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;

namespace Elvilix.PaymentProcessing.Common.Internal
{
    /// <summary>
    /// Runs the calls, one at a time, on one channel of the service that stays open between them; a
    /// channel that is no longer open, or a call that fails other than with a fault of the server,
    /// makes the next call open a new one (under Mono a new connection to a server that is still
    /// closing the previous one may never be answered). Faults of the server come out as
    /// the client's exceptions: FaultException&lt;NotLoggedException&gt; as NotLoggedInException,
    /// FaultException&lt;AuthorizationException&gt; as AuthorizationFailedExcpetion, the details of an
    /// exception (a server that includes exception details in its faults) as that exception when it
    /// is one of the client's (PermissionDeniedException, DatabaseBridgeException,
    /// NotConfirmedDataException, ...), and any other fault as ServerSideException, each with the
    /// server's message.
    /// </summary>
    public class ServiceExecutor : IServiceExecutor
    {
        private readonly string address;

        private ServiceFactory factory;

        private readonly Logger logger;

        private readonly string trustedDnsName;

        private readonly object callLock = new object();

        private object service;

        private ICommunicationObject channel;

        public ServiceExecutor(string address, Logger logger, string trustedDnsName)
        {
            this.address = address;
            factory = new ServiceFactory(address);
            this.logger = logger;
            this.trustedDnsName = trustedDnsName;
            // the open channel is closed while the process still runs; left to the finalizers, its
            // factory would close it after its connection is gone
            AppDomain.CurrentDomain.DomainUnload += closeChannel;
            AppDomain.CurrentDomain.ProcessExit += closeChannel;
        }

        private void closeChannel(object sender, EventArgs e)
        {
            lock (callLock)
            {
                if (service == null)
                    return;
                try
                {
                    channel.Close();
                }
                catch
                {
                    channel.Abort();
                }
                service = null;
            }
        }

        public TResult Execute<TService, TResult>(Func<TService, TResult> action)
        {
            TResult result = default(TResult);
            Execute<TService>(service => { result = action(service); });
            return result;
        }

        public void Execute<TService>(Action<TService> func)
        {
            lock (callLock)
            {
                if (!(service is TService) || channel.State != CommunicationState.Opened)
                {
                    service = factory.GetService<TService>(trustedDnsName);
                    channel = (ICommunicationObject)service;
                }
                try
                {
                    func((TService)service);
                }
                catch (FaultException fault)
                {
                    // a fault leaves the channel usable
                    logger?.Log(typeof(TService).Name + ": " + fault.Message);
                    throw ClientException(fault);
                }
                catch
                {
                    channel.Abort();
                    service = null;
                    // under Mono aborting a channel also closes the factory it came from, so the next
                    // call gets new factories
                    factory = new ServiceFactory(address);
                    throw;
                }
            }
        }

        private static Exception ClientException(FaultException fault)
        {
            if (fault is FaultException<NotLoggedException>)
                return new NotLoggedInException(((FaultException<NotLoggedException>)fault).Detail.Message);
            if (fault is FaultException<AuthorizationException>)
                return new AuthorizationFailedExcpetion(((FaultException<AuthorizationException>)fault).Detail.Message);
            ExceptionDetail detail = fault is FaultException<ExceptionDetail> ? ((FaultException<ExceptionDetail>)fault).Detail : null;
            if (detail == null)
                return new ServerSideException(fault.Message);
            // the server sends the details of its exception; one of the client's exceptions comes back as itself
            Type type = typeof(ServerSideException).Assembly.GetType(detail.Type);
            if (type != null && typeof(Exception).IsAssignableFrom(type))
                return (Exception)Activator.CreateInstance(type, detail.Message);
            return new ServerSideException(detail.Message);
        }
    }
}
