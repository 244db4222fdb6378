using System;
using System.ServiceModel;
using Elvilix.PaymentProcessing.Common.CustomExceptions;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;

namespace Elvilix.PaymentProcessing.Common.Internal
{
    /// <summary>
    /// Runs one call on a fresh channel of the service and closes the channel afterwards (aborts it
    /// when the call fails other than with a fault of the server). Faults of the server come out as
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

        public ServiceExecutor(string address, Logger logger, string trustedDnsName)
        {
            this.address = address;
            factory = new ServiceFactory(address);
            this.logger = logger;
            this.trustedDnsName = trustedDnsName;
        }

        public TResult Execute<TService, TResult>(Func<TService, TResult> action)
        {
            TResult result = default(TResult);
            Execute<TService>(service => { result = action(service); });
            return result;
        }

        public void Execute<TService>(Action<TService> func)
        {
            TService service = factory.GetService<TService>(trustedDnsName);
            ICommunicationObject channel = (ICommunicationObject)service;
            try
            {
                func(service);
                channel.Close();
            }
            catch (FaultException fault)
            {
                // a fault leaves the channel usable, so it is closed as after a call that worked
                channel.Close();
                logger?.Log(typeof(TService).Name + ": " + fault.Message);
                throw ClientException(fault);
            }
            catch
            {
                channel.Abort();
                // under Mono aborting a channel also closes the factory it came from, so the next
                // call gets new factories
                factory = new ServiceFactory(address);
                throw;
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
