namespace CYRETIX.Sequoia.Server.Client.RpcGateway
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.RpcGateway;

    /// <summary>
    /// RpcGateway client interface
    /// </summary>
    public interface IRpcGatewayServiceClient : IServiceClient
    {
        #region Public Methods

        /// <summary>
        /// Returns the list of all registered servers for the local enterprise
        /// </summary>
        /// <returns>List of server ids registered for the local enterprise</returns>
        List<IRegisteredServer> GetRegisteredServers();

        /// <summary>
        /// Executes a specified remote procedure on the dedicated server for specified enterprise
        /// </summary>
        /// <param name="targetOrganisationId">
        /// The target organisation identifier.
        /// </param>
        /// <param name="contract">
        /// The contract.
        /// </param>
        /// <param name="methodName">
        /// The method name.
        /// </param>
        /// <param name="parameters">
        /// The parameters.
        /// </param>
        /// <param name="broadcastToAllServers">
        /// Indicates if the RPC is to be broadcast to all servers.
        /// </param>
        /// <returns>
        /// An instance of <see cref="IRemoteInvocationResult"/>.
        /// </returns>
        IRemoteInvocationResult InvokeRemoteProcedure(
            System.Guid targetOrganisationId,
            string contract,
            string methodName,
            List<object> parameters,
            bool broadcastToAllServers = false);

        #endregion
    }
}
