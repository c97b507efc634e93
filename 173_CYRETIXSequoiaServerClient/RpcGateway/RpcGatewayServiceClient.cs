using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.RpcGateway;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.RpcGateway.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.RpcGateway.Mappers;
using CYRETIX.Sequoia.Service.Contracts.RpcGateway.ServiceContracts;

namespace CYRETIX.Sequoia.Server.Client.RpcGateway
{
    /// <summary>
    /// The client class for the RpcGateway
    /// </summary>
    public class RpcGatewayServiceClient : ServiceClient<IRpcGatewayService>, IRpcGatewayServiceClient
    {
        /// <summary>
        /// The DomainEntities Provider
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Logger for this class
        /// </summary>
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Initializes a new instance of the <see cref="RpcGatewayServiceClient"/> class.
        /// </summary>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        public RpcGatewayServiceClient(IDomainEntitiesProvider domainEntitiesProvider) : base(EndpointConfigurationNames.RpcGatewaysService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Gets the registered servers.
        /// </summary>
        /// <returns>A list of registered RPC servers</returns>
        public List<IRegisteredServer> GetRegisteredServers()
        {
            try
            {
                using (ServiceClientWrapper<IRpcGatewayService> proxyWrapper = GetDisposableProxy())
                {
                    var result = proxyWrapper.Channel.GetRegisteredServers(new GetRegisteredServersRequest());

                    if (result.RegisteredServerDtos != null && result.RegisteredServerDtos.Count > 0)
                    {
                        return result.RegisteredServerDtos.Select(e => RegisterServerRequestDtoMapper.ToDomain(e, m_DomainEntitiesProvider)).ToList();
                    }
                    return new List<IRegisteredServer>();
                }
            }
            catch (Exception exception)
            {
                m_Logger.Error(_ => _.Message("An error occurred while retrieving a list of registered services from the RpcGatewayService").Exception(exception));
                throw;
            }
        }

        /// <summary>
        /// Send an request for a procedure to be synchronously or asynchronously executed on one or all of the registered remote servers.
        /// </summary>
        /// <param name="targetOrganisationId">The required organisationId the task is to be executed on/</param>
        /// <param name="contract">The contract the procedure belongs to.</param>
        /// <param name="methodName">Name of the method.</param>
        /// <param name="parameters">The parameters.</param>
        /// <param name="broadcastToAllServers">Indicates that the procedure is executed on all registered servers</param>
        /// <returns>
        /// The result of the procedure invocation.
        /// </returns>
        public IRemoteInvocationResult InvokeRemoteProcedure(Guid targetOrganisationId, string contract, string methodName, List<object> parameters, bool broadcastToAllServers = false)
        {
            #region Setting up to send to the service
            var request = BuildRequest(targetOrganisationId, contract, methodName, parameters, broadcastToAllServers);
            ValidateRequest(request);
            #endregion

            try
            {
                using (ServiceClientWrapper<IRpcGatewayService> proxyWrapper = GetDisposableProxy())
                {
                    // Give back the result from invoking the remote procedure.
                    var result = proxyWrapper.Channel.InvokeRemoteProcedure(request);
                    return RemoteInvocationResultDtoMapper.ToDomain(result.RemoteInvocationResultDto, m_DomainEntitiesProvider);
                }
            }
            catch (Exception exception)
            {
                m_Logger.Error(_ => _.Message("An error ocurred while invoking a RPC").Exception(exception));
                throw;
            }
        }

        /// <summary>
        /// Builds the request.
        /// </summary>
        /// <param name="targetOrganisationId">The target organisation id.</param>
        /// <param name="contract">The Type of object the called is expecting to be returned.</param>
        /// <param name="methodName">Name of the method.</param>
        /// <param name="parameters">The parameters.</param>
        /// <param name="broadcastToAllServers">if set to <c>true</c> [broadcast to all servers].</param>
        private InvokeRemoteProcedureRequest BuildRequest(Guid targetOrganisationId, string contract, string methodName, List<object> parameters, bool broadcastToAllServers)
        {
            var invocation = m_DomainEntitiesProvider.CreateSequoiaEntity<IRemoteInvocation>();
            invocation.Contract = contract;                
            invocation.CorrelationId = Guid.NewGuid();
            invocation.MethodName = methodName;
            invocation.Parameters = parameters;
            
            return new InvokeRemoteProcedureRequest
                {
                    OrganisationId = targetOrganisationId,
                    BroadcastToAllServers = broadcastToAllServers,
                    RemoteInvocationDto = RemoteInvocationDtoMapper.ToDto(invocation)
                };
        }

        /// <summary>
        /// This method validates <see cref="InvokeRemoteProcedureRequest"/>
        /// </summary>
        /// <param name="request">The <see cref="InvokeRemoteProcedureRequest"/></param>
        private void ValidateRequest(InvokeRemoteProcedureRequest request)
        {
            // If targetOrganisationId == null and BroadcastToAllServers false
            if (request.OrganisationId == Guid.Empty && !request.BroadcastToAllServers)
            {
                m_Logger.Warn(_ => _.Message(@"Cannot send an invocation request with null targetOrganisationId and broadcastToAllServers set to false. Either specify a target organisation id or set broadcastToAllServers to true."));
                throw new ArgumentException(@"Cannot send an invocation request with null targetOrganisationId and broadcastToAllServers set to false. Either specify a target organisation id or set broadcastToAllServers to true.", "request");
            }

            // If targetOrganisationId != null and BroadcastToAllServers == true
            if (request.OrganisationId != Guid.Empty && request.BroadcastToAllServers)
            {
                m_Logger.Warn(_ => _.Message(@"Ambiguous values: Cannot send an invocation request with a targetOrganisationId set and broadcastToAllServers set to true. Either specify a targetOrganisationId and set broadcastToAllServers to false or specify null targetOrganisationId and broadcastToAllServers to true."));
                throw new ArgumentException(@"Ambiguous values: Cannot send an invocation request with a targetOrganisationId set and broadcastToAllServers set to true. Either specify a targetOrganisationId and set broadcastToAllServers to false or specify null targetOrganisationId and broadcastToAllServers to true.", "request");
            }
        }
    }
}
