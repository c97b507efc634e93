
/*
 * Contract for sending a message to a recipient under an event operation.
 */
namespace CYRETIX.Sequoia.CustomsWarehousingService.Proxies
{
    public interface IPublisherServiceProxy
    {
        void PublishMessage(string recipient, string eventOperation, object content);
    }
}
