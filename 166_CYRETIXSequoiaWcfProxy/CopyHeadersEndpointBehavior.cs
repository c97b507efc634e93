/*
 * Attaches a fixed list of message headers to a client endpoint: when the client runtime is built,
 * it adds a CopyHeadersMessageInspector holding the same list, so each outgoing request carries
 * those headers.
 */
using System.Collections.Generic;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace CYRETIX.Sequoia.WcfProxy
{
	public class CopyHeadersEndpointBehavior : IEndpointBehavior
	{
		private readonly List<MessageHeader> m_MessageHeadersToCopy;

		public CopyHeadersEndpointBehavior(List<MessageHeader> messageHeadersToCopy)
		{
			m_MessageHeadersToCopy = messageHeadersToCopy;
		}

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
		/// Only the client side acts, and the other three hooks are empty. The inspector receives
		/// the same list reference that was passed in, not a copy.
		/// </summary>
		public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
		{
			var inspector = new CopyHeadersMessageInspector(m_MessageHeadersToCopy);

			clientRuntime.MessageInspectors.Add(inspector);
		}
	}
}
