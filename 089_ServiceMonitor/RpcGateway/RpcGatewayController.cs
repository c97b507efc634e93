/*
 * Connects this service to the RPC gateway and answers the invocations the gateway pushes to it.
 * The constructor subscribes to the client's Faulted and RemoteInvocationRequest events. Start
 * registers the server under the organisation identifier on a thread-pool thread, and Stop
 * disconnects. Each incoming invocation gets its own work item, where a processor from the
 * provider handles it, and the processor's ResponseReady result is sent back through the same
 * client. Client faults and registration failures are logged and passed on through this class's
 * Faulted event.
 */
using System;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Licensing;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Threading;
using CYRETIX.Sequoia.Common.Domain.Entities.RpcGateway;
using CYRETIX.Sequoia.Server.Client.RpcGateway;

namespace CYRETIX.Sequoia.ServiceMonitor.RpcGateway
{
    internal class RpcGatewayController : IRpcGatewayController
    {
        private readonly ILoggingService m_Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IRpcGatewayClientServiceServiceClient m_RpcGatewayClientServiceServiceClient;
        private readonly OrganisationIdentifierReader m_OrganisationIdentifierReader;
        private readonly IInvocationRequestProcessorProvider m_InvocationRequestProcessorProvider;


        public event Action Faulted;

        public RpcGatewayController(IRpcGatewayClientServiceServiceClient rpcGatewayClientServiceServiceClient,
            OrganisationIdentifierReader organisationIdentifierReader,
            IInvocationRequestProcessorProvider invocationRequestProcessorProvider)
        {
            m_RpcGatewayClientServiceServiceClient = rpcGatewayClientServiceServiceClient;
            m_OrganisationIdentifierReader = organisationIdentifierReader;
            m_InvocationRequestProcessorProvider = invocationRequestProcessorProvider;
            // Both subscriptions are made before Start, so requests that arrive as soon as
            // registration completes already have a handler.
            m_RpcGatewayClientServiceServiceClient.Faulted += OnRpcGatewayClientServiceServiceClientOnFaulted;
            m_RpcGatewayClientServiceServiceClient.RemoteInvocationRequest +=
                OnRemoteInvocationRequest;

        }

        public void Start()
        {
            // Registration runs off the caller's thread, so Start returns before the server is
            // registered, and a failure shows up only through Faulted.
            new ThreadPoolWrapper().QueueUserWorkItem(Initialize);
        }

        public void Stop()
        {
            m_RpcGatewayClientServiceServiceClient.Disconnect();
        }

        private void OnRemoteInvocationRequest(IRemoteInvocation remoteInvocation)
        {
            // Queued so that this handler returns to the client without waiting for the invocation
            // to finish.
            new ThreadPoolWrapper().QueueUserWorkItem(state =>
                                                          {
                                                              try
                                                              {
                                                                  var invocationProcessor =
                                                                      m_InvocationRequestProcessorProvider.
                                                                          GetInvocationRequestProcessor(remoteInvocation);
                                                                  // Subscribed before processing starts because
                                                                  // ResponseReady is raised synchronously inside
                                                                  // ProcessInvocationRequest, so SendEventResponse
                                                                  // runs on this same work item.
                                                                  invocationProcessor.ResponseReady +=
                                                                      SendEventResponse;
                                                                  invocationProcessor.ProcessInvocationRequest();
                                                              }
                                                              catch (Exception ex)
                                                              {
                                                                  var message = string.Format(
                                                                      "An error ocurred while processing a RPC request. Original request:[{0}]",
                                                                      remoteInvocation.ToDebugString());
                                                                  m_Logger.Error(_ =>
                                                                                 _.Message(message)
                                                                                     .Exception(ex));
                                                              }
                                                          });
        }

        private void SendEventResponse(IRemoteInvocationResult remoteInvocationResult)
        {
            // A failed send is logged and not retried, so that result never reaches the gateway.
            try
            {
                m_RpcGatewayClientServiceServiceClient.SendEventResponse(remoteInvocationResult);
            }
            catch (Exception ex)
            {
                m_Logger.Error(_ =>
                               _.Message(
                                   "Failed to send an Event Response to the RPC Service. Content:[{0}]",
                                   remoteInvocationResult.ToDebugString())
                                   .Exception(ex));
            }
        }

        private void OnRpcGatewayClientServiceServiceClientOnFaulted(Exception exception)
        {
            m_Logger.Error(_ => _.Message("RPC Gateway Client faulted.")
                                      .Exception(exception)
                );
            // Unsubscribing stops repeated client faults from raising Faulted again. A
            // registration failure still raises it, because Initialize calls this method directly.
            m_RpcGatewayClientServiceServiceClient.Faulted -= OnRpcGatewayClientServiceServiceClientOnFaulted;
            if (Faulted != null)
            {
                Faulted();
            }
        }

        private void Initialize(object state)
        {
            try
            {
                m_RpcGatewayClientServiceServiceClient.RegisterServer(m_OrganisationIdentifierReader.OrganisationIdentifier);
            }
            catch (Exception ex)
            {
                // A registration failure is handled like a client fault, which also detaches this
                // class from the client's own Faulted event.
                OnRpcGatewayClientServiceServiceClientOnFaulted(ex);
            }
        }
    }
}
