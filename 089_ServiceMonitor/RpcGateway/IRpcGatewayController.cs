using System;

namespace CYRETIX.Sequoia.ServiceMonitor.RpcGateway
{
    interface IRpcGatewayController
    {
        /// <summary>
        /// Start the gateway controller
        /// </summary>
        void Start();

        /// <summary>
        /// Stop the gateway controller
        /// </summary>
        void Stop();

        /// <summary>
        /// Raised when the service controller faults
        /// </summary>
        event Action Faulted;
    }
}
