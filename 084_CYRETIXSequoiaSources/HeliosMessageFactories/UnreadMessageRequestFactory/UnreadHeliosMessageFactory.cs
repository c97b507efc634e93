// Written for the build: the IUnreadHeliosMessageFactory that HeliosGatewayController asks for the fetchers of unread Helios
// messages once its web socket is up; no file of the first commit implements it. It hands on every IUnreadHeliosMessageFetcher
// that the container holds.
using System.Collections.Generic;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.UnreadMessageRequestFactory
{
    public class UnreadHeliosMessageFactory : IUnreadHeliosMessageFactory
    {
        private readonly IUnityContainer m_UnityContainer;

        public UnreadHeliosMessageFactory(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        public IEnumerable<IUnreadHeliosMessageFetcher> GetAllUnreadHeliosMessageFetchers()
        {
            return m_UnityContainer.ResolveAll<IUnreadHeliosMessageFetcher>();
        }
    }
}
