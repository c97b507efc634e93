/*
 * Picks the request handler for a message action by resolving the IHeliosRequestHandler registered
 * in the Unity container under that action's name. A null or empty action returns null without
 * touching the container, so callers must check for null.
 */
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Constants;
using CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Http.Client;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.Request
{
    public class HeliosRequestHandlerFactory : IHeliosRequestHandlerFactory
    {
        private readonly IUnityContainer m_UnityContainer;

        public HeliosRequestHandlerFactory(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        public IHeliosRequestHandler GetMessageHandler(string messageAction)
        {
            if (string.IsNullOrEmpty(messageAction))
                return null;

            // Each call asks the container again; whether the same instance comes back depends on
            // how the name was registered.
            return m_UnityContainer.Resolve<IHeliosRequestHandler>(messageAction);
        }
    }
}
