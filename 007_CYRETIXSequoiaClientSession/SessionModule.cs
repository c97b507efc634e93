/*
 * Arms the client's inactivity timeout when the module starts. The user service supplies a timeout
 * in minutes, and a positive value installs an IdleMessageFilter for the whole application. When
 * the filter reports idleness, the handler runs the timeout dialog presenter and passes its result
 * back through ShouldTerminate.
 */
using System;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Session.SessionTimeoutDialogEditor;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Server.Client.UserService;
using System.Windows.Forms;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Session
{
	public class SessionModule : IModule
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		private  readonly IUnityContainer m_Container;
		public SessionModule(IUnityContainer container)
		{
			m_Container = container;
		}

		public void Initialize()
		{
			int sessionTimeout;

			try
			{
				Logger.Debug(x => x.Message("About to invoke GetSessionTimeout method on User Service"));

				IUserServiceClient userServiceClient = m_Container.Resolve<IUserServiceClient>();
				sessionTimeout = userServiceClient.GetSessionTimeout();

				Logger.Debug(x => x.Message(string.Format("Session timeout is set to: {0}", sessionTimeout)));
			}
			catch (Exception ex)
			{
				Logger.Info(x => x.Message("An unexpected error occurred when invoking the userServiceClient.GetSessionTimeout method").Exception(ex));
				// A failed lookup only logs and returns, so no idle timeout is enforced.
				return;
			}

			// Zero or negative disables the timeout; for example, 20 becomes a 20-minute span,
			// which the filter checks every 2 seconds.
			if (sessionTimeout <= 0)
			{
				Logger.Debug(x => x.Message("No session timeout set Sequoia will reamin active indefinitely"));
				return;
			}

			IdleMessageFilter filter = new IdleMessageFilter(TimeSpan.FromMinutes(sessionTimeout));
			filter.IdleTimeoutReached += IdleTimeoutReached;

			Application.AddMessageFilter(filter);
		}


		private void IdleTimeoutReached( object sender, IdleTimeoutEventArgs e )
		{
			ISessionTimeoutDialogPresenter timeoutDialogPresenter = m_Container.Resolve<ISessionTimeoutDialogPresenter>();

			timeoutDialogPresenter.Initialise();
			bool abort = timeoutDialogPresenter.GetResult();
			timeoutDialogPresenter.HostClosed();

			// The filter reads this after the event: true exits the process, while false resets
			// its activity time and restarts polling.
			e.ShouldTerminate = abort;
		}

	}
}
