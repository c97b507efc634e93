/*
 * Before each outgoing request, serializes the credential to an XML string and adds it to the
 * message as a header. Replies are not inspected.
 */
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using System.ServiceModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Server.Client.Credential
{
    /// <summary>
    /// Message inspector for save credentials as a header
    /// </summary>
    public class SequoiaCredentialMessageInspector:IClientMessageInspector
    {
        private readonly ICredential m_Credential;

        public SequoiaCredentialMessageInspector(ICredential credential)
        {
            m_Credential = credential;
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            var messageHeader = new MessageHeader<string>
                                {
                                    Actor = "Anyone"
                                };
            // Serialization runs again for every request, rather than once in the constructor.
            var serializedValue = Utilities.SerializeObjectToXml(m_Credential);
            messageHeader.Content = serializedValue;
            // The header's name is ICredential's full type name and its namespace is ICredential's
            // CLR namespace. A receiver must look the header up by these same two values.
            var untypedHeader = messageHeader.GetUntypedHeader(typeof(ICredential).FullName, typeof(ICredential).Namespace);
            request.Headers.Add(untypedHeader);
            // The null correlation state is passed to AfterReceiveReply, which ignores it.
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }

    }
}
