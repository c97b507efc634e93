/*
 * Picks the success handler for a message action by resolving the Unity registration whose name
 * equals that action string.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Mpe.Cds.Contracts;
using System.Reflection;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Mpe.Cds.Factories
{
    public class HeliosRequestSuccessFactory : IHeliosRequestSuccessFactory
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
 
        private readonly IUnityContainer m_UnityContainer;

        public HeliosRequestSuccessFactory(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        /// <summary>
        /// Nothing is cached here: each call asks the container again, so the returned instance's
        /// lifetime follows how the named registration was set up.
        /// </summary>
        public IHeliosRequestSuccessHandler GetResponseHandler(string messageAction)
        {
            Logger.DebugFormat("Attempting to resolve IHeliosResponseHandler with message action {0}", messageAction);
            return m_UnityContainer.Resolve<IHeliosRequestSuccessHandler>(messageAction);
        }
    }
}
