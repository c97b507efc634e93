/*
 * Declares a single operation that publishes content to a recipient under an event operation name.
 */
namespace CYRETIX.Sequoia.EntityLinkingService.Proxies
{
    public interface IPublisherServiceProxy
    {
        void PublishMessage(string recipient, string eventOperation, object content);
    }
}
