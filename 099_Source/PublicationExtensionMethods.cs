/*
 * Adds a publish helper that binary-serializes the payload and passes it, with the message name
 * and the fixed first argument "multicast", to the publisher proxy.
 */
namespace CYRETIX.Sequoia.CustomsWarehousingService
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.CustomsWarehousingService.Proxies;

    public static class PublicationExtensionMethods
    {
        public static void MultiCastPublish(this IPublisherServiceProxy proxy, string messageName, object payload)
        {
            proxy.PublishMessage("multicast", messageName, payload.BinarySerializeObject());
        }
    }
}
