/*
 * Declares a contract for publishing content to a recipient under an event operation.
 */
namespace CYRETIX.Sequoia.DocumentStoreService.Proxies
{
    public interface IPublisherServiceProxy
    {
        void PublishMessage(string recipient, string eventOperation, object content);
    }
}
