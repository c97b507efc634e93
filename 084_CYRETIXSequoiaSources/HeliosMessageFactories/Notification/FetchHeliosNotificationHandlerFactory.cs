/*
 * Picks a notification handler at runtime by asking a Unity container for the implementation
 * registered under the given message action name.
 */
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.Notification
{
    public class FetchHeliosNotificationHandlerFactory : IFetchHeliosNotificationHandlerFactory
    {
        private readonly IUnityContainer m_UnityContainer;

        public FetchHeliosNotificationHandlerFactory(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }
        public IFetchHeliosNotificationHandler GetMessageHandler(string messageAction)
        {
            // Each call resolves anew, so whether a handler instance is shared follows the
            // container's registration for that name.
            return m_UnityContainer.Resolve<IFetchHeliosNotificationHandler>(messageAction);
        }
    }
}
