using System;
using CYRETIX.Sequoia.Common.Domain.Entities.RpcGateway;

namespace CYRETIX.Sequoia.ServiceMonitor.RpcGateway
{

    /// <summary>
    /// Interface that describes an invocation request processor
    /// </summary>
    public interface IInvocationRequestProcessor
    {
        /// <summary>
        /// Process the invocation request and invoke the response callback
        /// </summary>
        void ProcessInvocationRequest();

        /// <summary>
        /// Event that is raised when the response is ready
        /// </summary>
        event Action<IRemoteInvocationResult> ResponseReady;
    }
}
