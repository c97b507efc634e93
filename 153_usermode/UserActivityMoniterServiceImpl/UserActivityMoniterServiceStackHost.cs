/*
 * Runs a ServiceStack self-hosted HTTP listener whose services are resolved from a Unity container
 * that the caller supplies. Configure points Funq at that container. Start initialises the host
 * and listens on the endpoint given at construction. Stop shuts the host down and logs any failure
 * instead of rethrowing it.
 */
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.ServiceStack;
using Funq;
using Microsoft.Practices.Unity;
using ServiceStack;

namespace CYRETIX.Sequoia.LicenceService.UserActivityMoniterServiceImpl
{
	/// <summary>
	/// Hosts the user activity monitor (GET /Users, <see cref="UserActivityMoniterRestService"/>) at the licence service's
	/// UserActivityMoniterServiceHttpEndPoint, its services resolved from the host's container (as the service monitor's EventLoggingServiceStackHost).
	/// </summary>
	public class UserActivityMoniterServiceStackHost : AppSelfHostBase
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

		private readonly IUnityContainer m_UnityContainer;
		private readonly string m_HttpEndpoint;

		public UserActivityMoniterServiceStackHost(IUnityContainer unityContainer, string httpEndpoint)
			: base("UserActivityMoniterServiceStackHost", typeof(UserActivityMoniterServiceStackHost).Assembly)
		{
			m_UnityContainer = unityContainer;
			m_HttpEndpoint = httpEndpoint;
		}

		public override void Configure(Container container)
		{
			// Funq asks the Unity adaptor before its own registrations, so types registered in
			// Unity take precedence.
			container.CheckAdapterFirst = true;
			container.Adapter = new UnityContainerAdaptor(m_UnityContainer);
		}

		public void Start()
		{
			Init().Start(m_HttpEndpoint);
			Logger.Info(x => x.Message("UserActivityMonitor is listening on endpoint {0}", m_HttpEndpoint));
		}

		/// <summary>
		/// This hides the base Stop rather than overriding it, so the catch applies only when Stop
		/// is called through this type.
		/// </summary>
		public new void Stop()
		{
			try
			{
				base.Stop();
			}
			catch (System.Exception ex)
			{
				Logger.Error(x => x.Message("An unexpected exception occured when attempting to stop the server").Exception(ex));
			}
		}
	}
}
