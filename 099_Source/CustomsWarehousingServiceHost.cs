/*
 * Runs a WCF service inside a Windows service. Main passes the host class and its installer class
 * to the inherited Run helper. OnStart raises the thread pool minimums and builds the Unity
 * container. It then sets up validation, opens a UnityServiceHost for CustomsWarehousingService,
 * and finally resolves the stock removal processor. All of these steps share m_UnityContainer, so
 * InitialiseInjectionContainer must run before StartService and StartLongRunningProcesses. OnStop
 * closes the host if one was created and logs any failure instead of rethrowing it.
 */
using System;
using System.Collections.Generic;
using System.Configuration.Install;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceProcess;
using System.Threading;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl;
using CYRETIX.Sequoia.Service.Common.Unity;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.ServiceContracts;

using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.CustomsWarehousingService
{
    public class CustomsWarehousingServiceHost : HybridConsoleApplicationWindowsService
    {
        #region Fields

        /// <summary>
        /// Assigned in InitialiseInjectionContainer at the start of OnStart, and used afterwards
        /// for validation, service registration and processor resolution.
        /// </summary>
        private IUnityContainer m_UnityContainer;
        /// <summary>
        /// Assigned only by StartService, so it is still null if OnStart failed before the host was
        /// created.
        /// </summary>
        private ServiceHost m_ServiceHost;

        #endregion

        #region Entry Point

        private static void Main(string[] args)
        {
            // Hands this host type, its installer type and a fixed global name string to the
            // inherited Run helper.
            Run<CustomsWarehousingServiceHost, CustomsWarehousingServiceHostInstaller>(@"Global\{{93C08CE8-5CFE-479C-9928-DE1F611F7C94}}");
        }

        #endregion Entry Point

        #region Private Methods

        protected override void OnStart(string[] args)
        {
            #region Exception Handling

            try
            {

            #endregion Exception Handling

            Logger.Info("Sequoia Customs Warehousing Service");
            Logger.Info("Initialising services...");

            int workers, io;
            // Copies the maximum worker and completion port thread counts into the minimums, so
            // the pool creates threads on demand up to the maximum without its gradual ramp-up.
            // For example, maxima of 2047 and 1000 become minima of 2047 and 1000.
            ThreadPool.GetMaxThreads(out workers, out io);
            ThreadPool.SetMinThreads(workers, io);
            Logger.InfoFormat("Max threads set to: {0}, Max completion port threads set to: {1}", workers, io);

            InitialiseInjectionContainer();

            // The instance is not kept. It is created after the container exists and before the
            // host is registered and opened.
            new ValidationInitialiser(m_UnityContainer, ValidationRegistrationType.Server);

            Logger.Info("Starting Customs Warehousing Service...");
            StartService();
            Logger.Info("Customs Warehousing Service started");
            
            // Runs only once the service host has opened successfully.
            StartLongRunningProcesses();
            Logger.Info("------------------------------------------------------");

            #region Exception Handling

            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error in OnStart Customs Warehousing Service").Exception(exception));
                // Rethrows after logging, so a failed start reaches the caller of OnStart.
                throw;
            }

            #endregion Exception Handling
        }

        private void StartLongRunningProcesses()
        {
            // The resolved object is not stored. Only the act of resolving it through the
            // container happens here, after the host is already listening.
            m_UnityContainer.Resolve<IStockRemovalProcessor>();
        }

        private void StartService()
        {
            try
            {
                Logger.Info("Starting Customs Warehousing service...");
                m_ServiceHost = InitialiseService();
                m_ServiceHost.Open();

                Logger.Info("Customs Warehousing Service started...");
            }
            catch (Exception exception)
            {
                // Rethrown to OnStart, whose handler logs the same failure a second time before
                // rethrowing it.
                Logger.Error(x => x.Message("Error while starting Customs Warehousing service").Exception(exception));
                throw;
            }
        }

        private void InitialiseInjectionContainer()
        {
            //Load the container initialiser
            Logger.Debug("Initializing injection container...");

            var containerInitialiser = new UnityContainerFactory();

            m_UnityContainer = containerInitialiser.GetContainer("OneContainerToRuleThemAll");

            Logger.Debug("Injection container initialized.");
        }

        private ServiceHost InitialiseService()
        {
            //Register the Service
            m_UnityContainer.RegisterType(typeof(ICustomsWarehousingService), typeof(CustomsWarehousingService));

            var host = new UnityServiceHost(m_UnityContainer, typeof(CustomsWarehousingService));

            // Handlers are attached before StartService calls Open, so the Opening and Opened
            // events are logged.
            host.Opening += OnHostOpening;
            host.Opened += OnHostOpened;
            host.Closing += OnHostClosing;
            host.Closed += OnHostClosed;
            host.Faulted += OnHostFaulted;

            return host;
        }

        protected override void OnStop()
        {
            try
            {
                Logger.Info("Stopping Customs Warehousing service...");

                // Null when OnStart failed before StartService assigned the host.
                if (m_ServiceHost != null)
                {
                    m_ServiceHost.Close();
                }

                Logger.InfoFormat("Customs Warehousing Service stopped");
            }
            catch (Exception exception)
            {
                // The exception is logged and swallowed, so a failure while closing never leaves
                // OnStop with an exception.
                Logger.Error(x => x.Message("There was an error while stopping Customs Warehousing Service").Exception(exception));
            }
        }

        #region Event Handling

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

            // Only a ServiceHost exposes ChannelDispatchers. For any other sender, only the header
            // line is logged.
            if (serviceHost == null) return;

            foreach (ChannelDispatcher cd in serviceHost.ChannelDispatchers)
            {
                // Logs one listener URI per channel dispatcher, indented under the header line.
                Logger.InfoFormat("\t{0}", cd.Listener.Uri);
            }
        }

        private static void OnHostOpening(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Opening connections...", sender);
        }

        #endregion Event Handling

        #endregion Private Methods
    }
    #region Service Process Installer
    [System.ComponentModel.RunInstaller(true)]
    public class CustomsWarehousingServiceHostInstaller : Installer
    {
        public CustomsWarehousingServiceHostInstaller()
        {
            // Runs under the built-in NetworkService account, so no user name or password is
            // supplied.
            var serviceProcessInstaller = new ServiceProcessInstaller { Account = ServiceAccount.NetworkService, Password = null, Username = null };
			var serviceInstaller = new ServiceInstaller { Description = "Provides Customs Warehousing information for CYRETIX Sequoia", ServiceName = "asmcustwaresvc", DisplayName = "CYRETIX Sequoia Customs Warehousing Service" };

            // Both installers are added together: the process installer sets the account, and the
            // service installer sets the service name, display name and description.
            Installers.AddRange(new Installer[]{serviceProcessInstaller, serviceInstaller});
        }
    }
    #endregion
}
