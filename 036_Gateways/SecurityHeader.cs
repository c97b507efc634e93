// Written for the build: the WS-Security header with which TransmitProcess and MailboxChecker log on to NCTS for a badge
// (a UsernameToken with the badge's login name and password), and the client message inspector and endpoint behaviour
// that put it on each request.
namespace CYRETIX.Sequoia.Gateways.Ncts
{
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;
    using System.Xml;

    /// <summary>
    /// Writes a WS-Security header carrying a username token with one badge's login name and
    /// password.
    /// </summary>
    public class SecurityHeader : MessageHeader
    {
        private const string WsseNamespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        private readonly string m_UserName;
        private readonly string m_Password;

        public SecurityHeader(string userName, string password)
        {
            m_UserName = userName;
            m_Password = password;
        }

        /// <summary>
        /// Name and Namespace together identify the header element as the wsse Security element.
        /// </summary>
        public override string Name { get { return "Security"; } }

        public override string Namespace { get { return WsseNamespace; } }

        /// <summary>
        /// MustUnderstand true obliges the receiving endpoint to process the header or return a
        /// fault, rather than ignore it.
        /// </summary>
        public override bool MustUnderstand { get { return true; } }

        protected override void OnWriteHeaderContents(XmlDictionaryWriter writer, MessageVersion messageVersion)
        {
            // The base class writes the enclosing Security element from Name and Namespace. This
            // method writes UsernameToken, holding Username and a Password element whose Type
            // attribute marks the password as sent as plain text.
            writer.WriteStartElement("wsse", "UsernameToken", WsseNamespace);
            writer.WriteElementString("wsse", "Username", WsseNamespace, m_UserName);
            writer.WriteStartElement("wsse", "Password", WsseNamespace);
            writer.WriteAttributeString("Type", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordText");
            writer.WriteString(m_Password);
            writer.WriteEndElement();
            writer.WriteEndElement();
        }
    }

    public class ClientInspector : IClientMessageInspector
    {
        /// <summary>
        /// The same header instances are added to every request sent through the client this
        /// inspector is attached to.
        /// </summary>
        private readonly MessageHeader[] m_Headers;

        public ClientInspector(params MessageHeader[] headers)
        {
            m_Headers = headers;
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            foreach (var header in m_Headers)
            {
                request.Headers.Add(header);
            }

            // No correlation state is needed because AfterReceiveReply does nothing with the
            // reply.
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }
    }

    /// <summary>
    /// This endpoint behaviour only installs the inspector on the client runtime. The other
    /// interface members are empty, so nothing changes on the dispatch side or in the binding.
    /// </summary>
    public class InspectorBehaviour : IEndpointBehavior
    {
        private readonly IClientMessageInspector m_Inspector;

        public InspectorBehaviour(IClientMessageInspector inspector)
        {
            m_Inspector = inspector;
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.MessageInspectors.Add(m_Inspector);
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }
    }
}
