namespace CYRETIX.Sequoia.Server.Client.RpcGateway
{
    using System;

    /// <summary>
    /// The RpcInvocationContext interface.
    /// </summary>
    public interface IRpcInvocationContext
    {
        /// <summary>
        /// Gets or sets the target organisation identifier.
        /// </summary>
        Guid TargetOrganisationIdGuid { get; set; }

        /// <summary>
        /// Gets or sets the broadcast to all servers
        /// </summary>
        bool BroadcastToAllServers { get; set; }
    }
}
