/*
 * Turns a contract type name into a service client instance resolved from the Unity container.
 * When the name or the resolution fails, it logs the error and returns null instead of throwing.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.ServiceMonitor.RpcGateway
{
	public class ServiceClientProvider : IServiceClientProvider
	{
		private readonly IUnityContainer m_UnityContainer;
		private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
	
		public ServiceClientProvider(IUnityContainer unityContainer)
		{
			m_UnityContainer = unityContainer;
		}

		public object GetServiceClient(string contract)
		{
			try
			{
				// The contract string must be a type name that Type.GetType can find.
				return m_UnityContainer.Resolve(Type.GetType(contract));
			}
			catch (Exception ex)
			{
				m_Logger.Error(_ => _.Message("Failed to resolve service client for contract:[{0}]", contract).Exception(ex));

				return null;
			}
		}
	}
}
