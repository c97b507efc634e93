/*
 * Hosts a self-hosted ServiceStack JSON interop endpoint whose services resolve their dependencies
 * from a child Unity container. The constructor applies the ServiceStack licence and creates the
 * child container. Configure, which the base Init calls, points Funq at that container first.
 * StartServer does nothing unless the Enabled setting is on; otherwise it initialises the hosting
 * context, then initialises and starts the host on the configured endpoint. StopServer stops the
 * host, then cleans up the context. Exceptions from starting or stopping are logged, not thrown.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.ServiceStack;
using CYRETIX.Common.ServiceStack.Licensing;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Interop.Http.Properties;
using Microsoft.Practices.Unity;
using ServiceStack.Configuration;
using ServiceStack.Text;

namespace CYRETIX.Sequoia.Interop.Http
{
	using System.Reflection;
	using CYRETIX.Common.ServiceStack;
	using CYRETIX.Sequoia.Common;
	using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
	using CYRETIX.Sequoia.Server.Client.PublicationService;
	using CYRETIX.Sequoia.Service.Contracts.Interop.Dto;
	using Microsoft.Practices.Unity;
		
	/// <summary>
	/// Defines a HTTP server that provides interoperability using JSON
	/// </summary>
	public class HttpServer : ServiceStack.AppSelfHostBase, IHttpServer
	{
		#region Fields

		/// <summary>
		/// One static logger is shared by every instance; it is named after the type that declares
		/// the current method, which is this class.
		/// </summary>
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

		private readonly IUnityContainer m_UnityContainer;
		private readonly IHttpServerHostingContext m_ServerContext;

		#endregion

		#region Constructors

		public HttpServer(IUnityContainer unityContainer, IHttpServerHostingContext serverContext) 
			: base("CYRETIX Sequoia Interoperability Server", typeof(HttpServer).Assembly)
		{
			// Runs in the constructor, so the licence is in place before StartServer calls Init
			// and Start.
			ServiceStackLicenseProvider.ApplyLicence();

			// Beware, only singletons
			m_UnityContainer = unityContainer.CreateChildContainer();
			m_ServerContext = serverContext;
		}
		
		#endregion

		/// <summary>
		/// Configures the application
		/// </summary>
		/// <param name="container"></param>
		public override void Configure(Funq.Container container)
		{
			// Specify to look at the container adapter first
			container.CheckAdapterFirst = true;

			// With CheckAdapterFirst set, Funq asks this adapter before its own registrations.
			// Services therefore receive what the child container resolves, including anything it
			// takes from its parent.
			container.Adapter = new UnityContainerAdaptor(m_UnityContainer);
		}

		///<summary>
		/// Starts the server
		///</summary>
		public void StartServer()
		{
			// When disabled, the method returns before the hosting context is initialised or any
			// listener is opened.
			if (!Settings.Default.Enabled)
			{
				Logger.Info("HTTP Interop server is not enabled");
				return;
			}

			try
			{
				// The context is initialised before Init and Start, so it is ready before the
				// endpoint accepts requests.
				m_ServerContext.Initialise();
				Init().Start(Settings.Default.HttpEndpoint);
				Logger.Info(x => x.Message("HTTP Interop server is listening on endpoint {0}", Settings.Default.HttpEndpoint));
			}
			catch (Exception e)
			{
				// The exception is only logged, so a caller of StartServer is not told that the
				// server failed to start.
				Logger.Error(x => x.Message("An unexpected exception occured when attepting to start the HTTP interop server").Exception(e));
			}
		}

		public void StopServer()
		{
			try
			{
				Stop();
				// CleanUp runs only if Stop returned without throwing.
				m_ServerContext.CleanUp();
			}
			catch (Exception e)
			{
				Logger.Error(x => x.Message("An unexpected exception occured when attempting to stop the server").Exception(e));
			}
		}
	}
}
