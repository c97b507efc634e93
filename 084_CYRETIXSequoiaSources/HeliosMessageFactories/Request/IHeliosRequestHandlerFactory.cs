/*
 * Picks the request handler that matches a message action string.
 */
namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.Request
{
    public interface IHeliosRequestHandlerFactory
    {
        IHeliosRequestHandler GetMessageHandler(string messageAction);
    }
}
