namespace CYRETIX.Sequoia.Server.Client.RpcGateway
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Defines the RPC client events and service configuration.
    /// </summary>
    public interface IRpcClientConfiguration
    {
        /// <summary>
        /// Indicates how frequently long polling events to the Rpc Gateway service.
        /// </summary>
        TimeSpan LongPollingInterval { get; set; }

        /// <summary>
        /// Indicates how frequently short polling events to the Rpc Gateway service.
        /// </summary>
        TimeSpan ShortPollingInterval { get; set; }

        /// <summary>
        /// Indicates how long short polling will continue in the absence of incoming events.
        /// </summary>
        TimeSpan ShortPollingDuration { get; set; }

        /// <summary>
        /// Lists available contracts that this service will support, corresponds to the ServiceContractType enum.
        /// The client needs to indicate what contracts it supports.
        /// </summary>
        List<string> Contracts { get; set; }
    }
}
