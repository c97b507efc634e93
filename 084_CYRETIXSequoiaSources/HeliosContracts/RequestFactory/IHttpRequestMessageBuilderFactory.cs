/*
 * Picks a request builder by message command, paired with either a message action or a gateway
 * name. Other methods return builders whose requests carry one stream, or several documents
 * selected by a type string.
 */
namespace CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory
{
    public interface IHttpRequestMessageBuilderFactory
    {
        IHttpRequestMessageBuilder GetHttpRequestMessage(MessageActionEnum messageCommand, string messageAction);

        IHttpRequestMessageBuilder GetHttpRequestMessage(string gateway, MessageActionEnum messageCommand);

        IHttpRequestStreamMessageBuilder GetHttpRequestMessageContainingStream(string gateway, MessageActionEnum messageCommand);

        IHttpRequestWithAttachmentsMessageBuilder GetHttpRequestMessageContainingMultipleStreams(string type, MessageActionEnum messageCommand);
    }
}
