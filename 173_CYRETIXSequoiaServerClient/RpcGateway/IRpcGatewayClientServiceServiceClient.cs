/*
 * Contract for a remote-invocation client: a caller registers a server for an organisation,
 * handles raised invocation requests, returns their results through SendEventResponse, and watches
 * Faulted for exceptions.
 */
namespace CYRETIX.Sequoia.Server.Client.RpcGateway
{
    using System;
    using CYRETIX.Sequoia.Common.Domain.Entities.RpcGateway;

    public interface IRpcGatewayClientServiceServiceClient
    {
        #region Events

        event Action<IRemoteInvocation> RemoteInvocationRequest;

        event Action<Exception> Faulted;

        #endregion

        #region Public Methods

        bool RegisterServer(Guid organisationId);

        void SendEventResponse(IRemoteInvocationResult remoteInvocationResult);

        void Disconnect();

        #endregion
    }
}
