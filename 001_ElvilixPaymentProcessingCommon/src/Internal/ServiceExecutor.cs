using System;
using System.ServiceModel;
using Elvilix.PaymentProcessing.Common.CustomExceptions;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Elvilix.ToolsAndExtensions;

namespace Elvilix.PaymentProcessing.Common.Internal
{
    /// <summary>
    /// Runs one call on a fresh channel of the service and closes the channel afterwards (aborts it
    /// when the call fails). Faults of the server come out as the client's exceptions:
    /// FaultException&lt;NotLoggedException&gt; as NotLoggedInException,
    /// FaultException&lt;AuthorizationException&gt; as AuthorizationFailedExcpetion, a FaultException
    /// whose code is named PermissionDeniedException, DatabaseBridgeException or
    /// NotConfirmedDataException as that exception, and any other fault as ServerSideException,
    /// each with the fault's message.
    /// </summary>
    public class ServiceExecutor : IServiceExecutor
    {
        private readonly ServiceFactory factory;

        private readonly Logger logger;

        private readonly string trustedDnsName;

        public ServiceExecutor(string address, Logger logger, string trustedDnsName)
        {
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
                channel.Abort();
                logger?.Log(typeof(TService).Name + ": " + fault.Message);
                throw ClientException(fault);
            }
            catch
            {
                channel.Abort();
                throw;
            }
        }

        private static Exception ClientException(FaultException fault)
        {
            if (fault is FaultException<NotLoggedException>)
                return new NotLoggedInException(((FaultException<NotLoggedException>)fault).Detail.Message);
            if (fault is FaultException<AuthorizationException>)
                return new AuthorizationFailedExcpetion(((FaultException<AuthorizationException>)fault).Detail.Message);
            switch (fault.Code == null ? null : fault.Code.Name)
            {
                case nameof(PermissionDeniedException):
                    return new PermissionDeniedException(fault.Message);
                case nameof(DatabaseBridgeException):
                    return new DatabaseBridgeException(fault.Message);
                case nameof(NotConfirmedDataException):
                    return new NotConfirmedDataException(fault.Message);
                default:
                    return new ServerSideException(fault.Message);
            }
        }
    }
}
