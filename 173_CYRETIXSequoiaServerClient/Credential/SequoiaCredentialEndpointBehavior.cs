/*
 * Registers credential handling on the client side of a WCF endpoint: when the behavior is applied
 * to a client, it adds a message inspector that carries the supplied credential into each outgoing
 * request. The validation, binding-parameter and dispatch hooks are left empty.
 */
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;

namespace CYRETIX.Sequoia.Server.Client.Credential
{
    /// <summary>
    /// Endpoint behaviour for enabling custom message handling for the credential
    /// </summary>
    public class SequoiaCredentialEndpointBehavior : IEndpointBehavior
    {
        /// <summary>
        /// Kept for the behavior's lifetime and passed to every inspector it creates.
        /// </summary>
        private readonly ICredential m_Credential;

        public SequoiaCredentialEndpointBehavior(ICredential credential)
        {
            m_Credential = credential;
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
        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // A new inspector is built each time the behavior is applied to a client runtime, and
            // each one uses this same credential.
            var inspector = new SequoiaCredentialMessageInspector(m_Credential);
            clientRuntime.MessageInspectors.Add(inspector);
        }
    }
}
