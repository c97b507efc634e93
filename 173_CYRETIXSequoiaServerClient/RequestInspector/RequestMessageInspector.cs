/*
 * A WCF client inspector that serializes the provider's current Request to XML and adds it as a
 * string header on every outgoing message. Replies are not inspected.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Server.Client.RequestInspector
{
    public class RequestMessageInspector<T> : IClientMessageInspector
        where T : class
    {
        private readonly MessageInspectorRequestProvider<T> m_MessageInspectorRequestProvider;

        public RequestMessageInspector(MessageInspectorRequestProvider<T> messageInspectorRequestProvider)
        {
            this.m_MessageInspectorRequestProvider = messageInspectorRequestProvider;
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            MessageHeader<string> header = new MessageHeader<string> {Actor = "Anyone"};
            // The request is serialized at send time, so each call carries the value the provider
            // holds at that moment.
            string serialisedRequest = Utilities.SerializeObjectToXml(m_MessageInspectorRequestProvider.Request);
            header.Content = serialisedRequest;

            // The header is named after T. For a T of Acme.Req, the name is "Acme.Req" and the
            // namespace is "Acme".
            MessageHeader untypedHeader = header.GetUntypedHeader(typeof (T).FullName, typeof (T).Namespace);
            request.Headers.Add(untypedHeader);

            // No correlation state is needed because AfterReceiveReply does nothing.
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }
    }
}
