/*
 * Handles a single remote invocation, the one passed to the constructor. It checks that the
 * invocation names a contract and a method, and that the contract is one this service is
 * configured for. It then resolves a client object for that contract, hands both to the invoker
 * and raises ResponseReady with the result. A failed check or an unresolved client is not thrown
 * to the caller; it comes back through ResponseReady as a result whose Exception is set.
 * Exceptions from resolving the client or from the invoker are not caught here and reach the
 * caller of ProcessInvocationRequest.
 */
using System;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.RpcGateway;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.RpcGateway;
using CYRETIX.Sequoia.ServiceMonitor.RpcGateway;

namespace CYRETIX.Sequoia.ServiceMonitor.RpcGateway
{
    public class InvocationRequestProcessor : IInvocationRequestProcessor
    {
        /// <summary>
        /// Built in a field initializer, where the current method is the constructor, so the logger
        /// is named after this class.
        /// </summary>
        private readonly ILoggingService m_Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IRemoteInvocation m_RemoteInvocation;
        private readonly IRpcClientConfiguration m_RpcClientConfiguration;
        private readonly IServiceClientProvider m_ServiceClientProvider;
        private readonly IServiceClientInvoker m_ServiceClientInvoker;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public event Action<IRemoteInvocationResult> ResponseReady;

        public InvocationRequestProcessor(IRemoteInvocation remoteInvocation,
            IRpcClientConfigurationReader rpcClientConfigurationReader,
            IServiceClientProvider serviceClientProvider,
            IServiceClientInvoker serviceClientInvoker,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_RemoteInvocation = remoteInvocation;
            m_ServiceClientProvider = serviceClientProvider;
            m_ServiceClientInvoker = serviceClientInvoker;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            // The configuration is fetched once, here, and every later contract check uses the
            // object returned at construction.
            m_RpcClientConfiguration = rpcClientConfigurationReader.GetConfiguration();
        }


        public void ProcessInvocationRequest()
        {
            try
            {
                // A failed check throws, and the exception is turned into a result below instead
                // of being rethrown, so subscribers also hear about rejected requests.
                CanProcessRequest();
            }
            catch (Exception ex)
            {
                m_Logger.Error(_ => _.Message("Failed to process a request:[{0}]", m_RemoteInvocation.ToDebugString())
                                          .Exception(ex));
                var remoteInvocationResult = m_DomainEntitiesProvider.CreateSequoiaEntity<IRemoteInvocationResult>();
                remoteInvocationResult.Exception = ex;
                OnResponseReady(remoteInvocationResult);
                return;
            }
            
            // The client is looked up by contract name only; a null answer is reported as a result
            // with a new exception, the same way as a failed check.
            object dispatcher =  m_ServiceClientProvider.GetServiceClient(m_RemoteInvocation.Contract);
            if (dispatcher == null)
            {
                m_Logger.Error(_ => _.Message(
                    "Failed to resolve a service client for contract:[{0}]",
                    m_RemoteInvocation.Contract));
                var remoteInvocationResult = m_DomainEntitiesProvider.CreateSequoiaEntity<IRemoteInvocationResult>();
                remoteInvocationResult.Exception = new Exception(string.Format(
                    "Failed to resolve a service client for contract:[{0}]",
                    m_RemoteInvocation.Contract));
                OnResponseReady(remoteInvocationResult);
                return;
            }

            // ResponseReady is raised at most once per call, on whichever of the three paths is
            // taken.
            var remoteInvocationResult2 = m_ServiceClientInvoker.ProcessRequest(m_RemoteInvocation, dispatcher);
            OnResponseReady(remoteInvocationResult2);
        }

        private void CanProcessRequest()
        {
            if (m_RemoteInvocation == null)
            {
                m_Logger.Warn(_ => _.Message("A null IRemoteInvocation cannot be processed"));
                throw new Exception("IRemoteInvocation is null. Cannot process request");
            }

            if (string.IsNullOrEmpty(m_RemoteInvocation.Contract))
            {
                m_Logger.Warn(_ => _.Message("No Contract specified on IRemoteInvocation. Request cannot be processed"));
                throw new Exception("Contract is null. Cannot process request");
            }

            if (string.IsNullOrEmpty(m_RemoteInvocation.MethodName))
            {
                m_Logger.Warn(_ => _.Message("No MethodName specified on IRemoteInvocation, Contract[{0}]. Request cannot be processed",
                                             m_RemoteInvocation.Contract));
                throw new Exception(string.Format("MethodName is null, Contract[{0}]. Cannot process request",
                                                  m_RemoteInvocation.Contract));
            }

            // Matching ignores case, so a request for "orders" passes when the configuration lists
            // "Orders". A null Contracts list makes Contains throw, and that exception is reported
            // like any other failed check.
            if (!m_RpcClientConfiguration.Contracts.Contains(m_RemoteInvocation.Contract,
                                                             StringComparer.OrdinalIgnoreCase))
            {
                m_Logger.Error(_ => _.Message(
                    "This service does not process requests on Contract:[{0}]. Failed to process a request:[{1}]",
                    m_RemoteInvocation.Contract, m_RemoteInvocation.ToDebugString()));
                throw new Exception(string.Format(
                    "This service does not process requests on Contract:[{0}]. Failed to process a request:[{1}]",
                    m_RemoteInvocation.Contract, m_RemoteInvocation.ToDebugString()));
            }
        }

        /// <summary>
        /// With no subscribers the result is dropped without any log entry.
        /// </summary>
        private void OnResponseReady(IRemoteInvocationResult remoteInvocationResult)
        {
            if (ResponseReady != null)
            {
                ResponseReady(remoteInvocationResult);
            }
        }
    }
}
