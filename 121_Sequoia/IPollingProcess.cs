using System;
using CYRETIX.Sequoia.Gateways.Drabenix.Common.Constants;

namespace CYRETIX.Sequoia.Gateways.Drabenix
{
    /// <summary>
    /// Defines the public face of the polling process implementation.
    /// </summary>
    public interface IPollingProcess
    {
        /// <summary>
        /// Starts this instance.
        /// </summary>
        void Start();
        /// <summary>
        /// Stops this instance.
        /// </summary>
        void Stop();

        /// <summary>
        /// Raised when the status of the polling process changes.
        /// </summary>
        event Action<DrabenixGatewayStatus> StatusChanged;
    }
}
