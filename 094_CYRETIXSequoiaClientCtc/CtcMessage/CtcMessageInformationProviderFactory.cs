/*
 * Resolves a message information provider for a message type from the Unity container, using the
 * registration named by the type when one exists and the TEMP registration otherwise.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.CtcMessage
{
    internal class CtcMessageInformationProviderFactory : ICtcMessageInformationProviderFactory
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IUnityContainer m_UnityContainer;

        public CtcMessageInformationProviderFactory(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        #region ICtcMessageInformationProviderFactory Members

        public ICtcMessageInformationProvider GetMessageInformationProvider(string messageType)
        {
            // Null or empty types return null without consulting the container.
            if(string.IsNullOrEmpty(messageType))
            {
                return null;
            }

            Logger.DebugFormat("Attempting to resolve ICdsMessageInformationProvider with type {0}", messageType);
            // For example, a type with no named registration falls back to the provider registered
            // under TEMP.
            return m_UnityContainer.CanResolve<ICtcMessageInformationProvider>(messageType)
                       ? m_UnityContainer.Resolve<ICtcMessageInformationProvider>(messageType)
                       : m_UnityContainer.Resolve<ICtcMessageInformationProvider>("TEMP");
        }

        #endregion
    }
}
