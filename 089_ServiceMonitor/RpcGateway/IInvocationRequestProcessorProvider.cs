using CYRETIX.Sequoia.Common.Domain.Entities.RpcGateway;

namespace CYRETIX.Sequoia.ServiceMonitor.RpcGateway
{
    /// <summary>
    /// Provides access to an invocation request processor
    /// </summary>
    public interface IInvocationRequestProcessorProvider
    {
        /// <summary>
        /// Gets an invocation request processor from which the request can be executed
        /// </summary>
        /// <param name="remoteInvocation">The invocation request</param>
        /// <returns></returns>
        IInvocationRequestProcessor GetInvocationRequestProcessor(IRemoteInvocation remoteInvocation);
    }
}
