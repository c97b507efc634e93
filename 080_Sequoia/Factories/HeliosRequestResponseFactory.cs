/*
 * Returns the Helios reply handler for a message action by resolving it from the Unity container,
 * using the action string as the registration name.
 */
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Mpe.Ncts.Factories
{
    public class HeliosRequestResponseFactory : IHeliosRequestResponseFactory
    {
        private readonly IUnityContainer m_UnityContainer;

        public HeliosRequestResponseFactory(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        public IHeliosRequestResponseHandler GetResponseHandler(string messageAction)
        {
            return m_UnityContainer.Resolve<IHeliosRequestResponseHandler>(messageAction);
        }
    }
}
