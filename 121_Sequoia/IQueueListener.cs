using System;
using CYRETIX.Sequoia.Gateways.Drabenix.Common.Constants;

namespace CYRETIX.Sequoia.Gateways.Drabenix
{
    /// <summary>
    /// Defines the public facade of the queue listener.
    /// </summary>
    public interface IQueueListener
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
        /// Raised when the status of the queue listener communications has changed.
        /// </summary>
        event Action<DrabenixGatewayStatus> StatusChanged;
    }
}
