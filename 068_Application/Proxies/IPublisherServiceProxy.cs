/*
 * Contract for publishing a content object to a recipient under an event operation.
 */
namespace CYRETIX.Sequoia.LongRunningProcessHostingService.Proxies
{
    public interface IPublisherServiceProxy
    {
        void PublishMessage(string recipient, string eventOperation, object content);
    }
}
