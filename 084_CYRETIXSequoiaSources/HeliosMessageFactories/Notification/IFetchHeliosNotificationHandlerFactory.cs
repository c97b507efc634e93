/*
 * Picks the notification handler that matches a message action string.
 */
namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.Notification
{
    public interface IFetchHeliosNotificationHandlerFactory
    {
        IFetchHeliosNotificationHandler GetMessageHandler(string messageAction);
    }
}
