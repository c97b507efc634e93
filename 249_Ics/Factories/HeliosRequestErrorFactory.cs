/*
 * Picks the handler for a failed Helios request by resolving it from the injected Unity container
 * under a registration name equal to the message action. The container is kept for the object's
 * lifetime and used on every lookup.
 */
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Mpe.Ics.Contracts;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Mpe.Ics.Factories
{
    public class HeliosRequestErrorFactory : IHeliosRequestErrorFactory
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IUnityContainer m_UnityContainer;
        public HeliosRequestErrorFactory(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        public IHeliosRequestErrorHandler GetResponseHandler(string messageAction)
        {
            Logger.DebugFormat("Attempting to resolve IHeliosResponseHandler with message action {0}", messageAction);

            // The message action is the Unity registration name, so a handler is found only if one
            // was registered under exactly that name for this interface.
            return m_UnityContainer.Resolve<IHeliosRequestErrorHandler>(messageAction);
        }
    }
}
