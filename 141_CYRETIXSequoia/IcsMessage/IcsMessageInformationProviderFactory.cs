/*
 * Picks a message information provider for a message type by resolving the container registration
 * named after that type. A null or empty type returns null without using the container. Any other
 * type with no registration falls back to the provider registered as "TEMP", so two different
 * unregistered types both resolve through that same name.
 */
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ics.IcsMessage
{
	internal class IcsMessageInformationProviderFactory : IIcsMessageInformationProviderFactory
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		private readonly IUnityContainer m_UnityContainer;

		public IcsMessageInformationProviderFactory(IUnityContainer unityContainer)
		{
			m_UnityContainer = unityContainer;
		}

		public IIcsMessageInformationProvider GetMessageInformationProvider(string messageType)
		{
			if (string.IsNullOrEmpty(messageType))
			{
				return null;
			}

			Logger.DebugFormat("Attempting to resolve ICSMessageInformationProvider with type {0}", messageType);

			var hasResolved = m_UnityContainer.CanResolve<IIcsMessageInformationProvider>(messageType);

			return hasResolved ? m_UnityContainer.Resolve<IIcsMessageInformationProvider>(messageType) : m_UnityContainer.Resolve<IIcsMessageInformationProvider>("TEMP");
		}
	}
}
