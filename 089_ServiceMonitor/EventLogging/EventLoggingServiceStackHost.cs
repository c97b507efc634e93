/*
 * Self-hosts a ServiceStack HTTP server on the given endpoint and has it resolve services from a
 * Unity container. Start and Stop log failures instead of throwing.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Common.ServiceStack;
using Funq;
using Microsoft.Practices.Unity;
using ServiceStack;
using ServiceStack.Configuration;
using System.Reflection;

namespace CYRETIX.Sequoia.ServiceMonitor.EventLogging
{
	public class EventLoggingServiceStackHost : AppSelfHostBase
	{
		private static readonly ILoggingService Logger =
			new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

		private readonly IUnityContainer m_UnityContainer;
		private readonly string m_HttpEndpoint;

		public EventLoggingServiceStackHost(IUnityContainer unityContainer, string httpEndpoint)
			: base("EventLoggingServiceStackHost", typeof(EventLoggingServiceStackHost).Assembly)
		{
			m_UnityContainer = unityContainer;
			m_HttpEndpoint = httpEndpoint;
		}

		public override void Configure(Container container)
		{
			// With CheckAdapterFirst set, Funq asks the Unity adapter before its own
			// registrations, so types registered in Unity take precedence.
			container.CheckAdapterFirst = true;
			container.Adapter = new UnityContainerAdaptor(m_UnityContainer);
		}

		public void Start()
		{
			try
			{
				// Init must run before Start, because Init is what invokes Configure and wires in
				// the adapter.
				Init().Start(m_HttpEndpoint);
				Logger.Info(x => x.Message("EventLogging is listening on endpoint {0}", m_HttpEndpoint));
			}
			catch (System.Exception ex)
			{
				Logger.Error(x => x.Message("An unexpected exception occured when attepting to start the HTTP interop server").Exception(ex));
			}
		}

		/// <summary>
		/// Declared with new, so this logging wrapper only runs through an
		/// EventLoggingServiceStackHost reference; a call through the base type goes straight to
		/// the base Stop.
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
