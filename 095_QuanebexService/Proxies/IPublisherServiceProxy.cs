/*
 * Defines one call that sends any object, tagged with an operation name, to a recipient.
 */
namespace CYRETIX.Sequoia.QuanebexService.Proxies
{
    public interface IPublisherServiceProxy
    {
        void PublishMessage(string recipient, string eventOperation, object content);
    }
}
