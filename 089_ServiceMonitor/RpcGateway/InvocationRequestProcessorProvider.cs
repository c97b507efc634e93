/*
 * Supplies an invocation processor for one remote invocation by resolving
 * IInvocationRequestProcessor from the Unity container. The invocation is passed as the
 * constructor argument named remoteInvocation, and the container supplies all other arguments.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.RpcGateway;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.ServiceMonitor.RpcGateway
{
    public class InvocationRequestProcessorProvider : IInvocationRequestProcessorProvider
    {
        private readonly IUnityContainer m_UnityContainer;

        public InvocationRequestProcessorProvider(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        public IInvocationRequestProcessor GetInvocationRequestProcessor(IRemoteInvocation remoteInvocation)
        {
            // ParameterOverride matches by name, so renaming the processor's remoteInvocation
            // constructor parameter would stop the invocation from being passed in.
            return m_UnityContainer.Resolve<IInvocationRequestProcessor>(new ParameterOverride("remoteInvocation",
                                                                                               remoteInvocation));
        }
    }
}
