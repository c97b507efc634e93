/*
 * A WCF endpoint behavior that, when applied to a client endpoint, adds a RequestMessageInspector
 * built around a shared request provider. The provider is held by reference, so a Request set on
 * it after the behavior is added still decides what later calls send.
 */
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace CYRETIX.Sequoia.Server.Client.RequestInspector
{
    public class RequestEndpointBehavior<T> : IEndpointBehavior
        where T : class
    {
        private readonly MessageInspectorRequestProvider<T> m_MessageInspectorRequestProvider;

        public RequestEndpointBehavior(MessageInspectorRequestProvider<T> messageInspectorRequestProvider)
        {
            this.m_MessageInspectorRequestProvider = messageInspectorRequestProvider;
        }

        /// <summary>
        /// Validation, binding parameters and service-side dispatch are left unchanged. The
        /// behavior acts only through ApplyClientBehavior.
        /// </summary>
        public void Validate(ServiceEndpoint endpoint)
        {
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        /// <summary>
        /// WCF calls this when it builds the client runtime, so each runtime built gets its own
        /// inspector over the same provider.
        /// </summary>
        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            RequestMessageInspector<T> messageInpector =
                new RequestMessageInspector<T>(this.m_MessageInspectorRequestProvider);
            clientRuntime.MessageInspectors.Add((IClientMessageInspector) messageInpector);
        }
    }
}
