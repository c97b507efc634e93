/*
 * Hosts the Sequoia user service as a WCF endpoint inside a process that can run as a console
 * program or as a Windows service. On start it raises the thread pool minimums to the maximums and
 * builds the Unity container. It then starts the toast notification expired processor resolved
 * from that container, and finally opens a Unity-backed service host for UserService whose
 * lifecycle events are logged. Stop runs in reverse order: the processor first, then the host. The
 * container field must be set before the processor is resolved or the host is built.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Sequoia.Service.Contracts.UserService.ServiceContracts;
using CYRETIX.Common.Logging;
using System.Threading;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Common.Unity;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.UserService.ToastNotificationExpiredProcessor;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;

namespace CYRETIX.Sequoia.UserService
{
	/// <summary> This class represents the CYRETIX.Sequoia.UserService host, which runs either as a console application or as a Windows service </summary>
	public class UserServiceHost : HybridConsoleApplicationWindowsService
	{
		private IUnityContainer m_UnityContainer;
	    private ServiceHost m_ServiceHost;
	    private IToastNotificationExpiredProcessor m_ToastNotificationExpiredProcessor;

		static void Main(string[] args)
		{
            //Embeded path is just a mutex string for the global named event
            UserServiceHost.Run<UserServiceHost, UserServiceHostInstaller>(@"Global\{{1AFFF30D-136A-4F86-896F-3FE007D36146}}");
		}

		protected override void OnStart(string[] args)
		{
			try
			{
				Logger.Info("Sequoia User Service");
				Logger.Info("Initialising services...");
				int maxWorkerThreads;
				int maxCompletionPortThreads;
				ThreadPool.GetMaxThreads(out maxWorkerThreads, out maxCompletionPortThreads);
				// With the minimum set to the maximum, the pool creates threads on demand up to
				// its limit instead of adding them gradually, so bursts of concurrent calls are
				// not held back.
				ThreadPool.SetMinThreads(maxWorkerThreads, maxCompletionPortThreads);
				Logger.InfoFormat("Max threads set to: {0}, Max completion port threads set to: {1}", maxWorkerThreads, maxCompletionPortThreads);

                InitialiseInjectionContainer();

				Logger.Info("Starting Toast Notification Expired Processor");
                // Resolving needs the container built just above. The processor is started before
                // the service host opens.
                m_ToastNotificationExpiredProcessor = m_UnityContainer.Resolve<IToastNotificationExpiredProcessor>();
                m_ToastNotificationExpiredProcessor.Start();

				// Start Service
				Logger.Info("Starting services...");
                StartService();

				Logger.Info("Services started");
			}
			catch (Exception ex)
			{
				Logger.Error(x => x.Message("Error in OnStart User Service").Exception(ex));
				// After logging, the exception is rethrown so start fails instead of leaving the
				// service half initialised.
				throw;
			}
			Logger.Info("------------------------------------------------------");
		}

		private void StartService()
		{
            try
            {
                Logger.Info("Starting User service...");

                m_ServiceHost = InitialiseService();
                // If Open throws, m_ServiceHost has already been assigned, so a later stop will
                // still try to close it.
                m_ServiceHost.Open();

                Logger.Info("User Service started...");
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while starting User service").Exception(exception));
                throw;
            }
        }

        private void InitialiseInjectionContainer()
        {
            Logger.Debug("Initializing injection container...");

            m_UnityContainer = new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll");

            Logger.Debug("Injection container initialized.");
        }

        private ServiceHost InitialiseService()
        {
            // UserService is registered against its contract so the container can build the
            // service type the host is given.
            m_UnityContainer.RegisterType(typeof(IUserService), typeof(UserService));
            
            var serviceHost = new UnityServiceHost(m_UnityContainer, typeof(UserService));

            serviceHost.Opening += OnHostOpening;
            serviceHost.Opened += OnHostOpened;

            serviceHost.Closing += OnHostClosing;
            serviceHost.Closed += OnHostClosed;
            serviceHost.Faulted += OnHostFaulted;

            return serviceHost;
        }

        protected override void OnStop()
        {
            try
            {
                // When no host was created, stop returns before stopping anything, including the
                // processor.
                if (m_ServiceHost == null) return;

                Logger.Info("Stopping Toast Notification Expired Processor");
                m_ToastNotificationExpiredProcessor.Stop();

                Logger.Info("Stopping User service...");

                m_ServiceHost.Close();

                Logger.InfoFormat("User Service stopped");
            }
            catch (Exception exception)
            {
                // Errors during stop are logged and not rethrown, unlike errors during start.
                Logger.Error(x => x.Message("There was an error while stopping User Service").Exception(exception));
            }
        }

        private static void OnHostFaulted(object sender, EventArgs e)
        {
            Logger.ErrorFormat("{0} Faulted", sender);
        }

        private static void OnHostClosed(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Service is shutdown.", sender);
        }

        private static void OnHostClosing(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Closing connections...", sender);
        }

        private static void OnHostOpened(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Listening on:", sender);
            var serviceHost = sender as ServiceHost;

            // Any sender that is not a ServiceHost gets only the heading logged.
            if (serviceHost == null) return;

            foreach (var factory in serviceHost.ChannelDispatchers)
            {
                // Logs each channel dispatcher's listener URI on its own indented line, under the
                // heading above.
                Logger.InfoFormat("\t{0}", factory.Listener.Uri);
            }
        }

        private static void OnHostOpening(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Opening connections...", sender);
        }
        
	}
}
