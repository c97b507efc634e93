using CYRETIX.Sequoia.Common.Domain.Entities.RpcGateway;

namespace CYRETIX.Sequoia.ServiceMonitor.RpcGateway
{
    /// <summary>
    /// Describes a service client invoker
    /// </summary>
    public interface IServiceClientInvoker
    {
        /// <summary>
        /// Invokes the service client based on the info provided by the
        /// remote invocation
        /// </summary>
        /// <param name="remoteInvocation">The remote invocation details</param>
        /// <param name="serviceClient">The service client</param>
        /// <returns>The result of the service client invokation</returns>
        IRemoteInvocationResult ProcessRequest(IRemoteInvocation remoteInvocation, object serviceClient);
    }
}
