namespace CYRETIX.Sequoia.IcsDeclarationService
{
    using System;
    using System.ServiceModel;
    using System.Threading;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common.Domain.Validation;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
    using CYRETIX.Sequoia.Common.EnterpriseLibrary;
    using CYRETIX.Sequoia.IcsDeclarationService.Properties;
    using CYRETIX.Sequoia.Service.Common.Unity;
    using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.ServiceContracts;

    using Microsoft.Practices.Unity;

    /// <summary>
    /// Defines the ICS Declaration Service host instance
    /// </summary>
    public class IcsDeclarationServiceHost : HybridConsoleApplicationWindowsService
    {
        #region Constants and Fields

        /// <summary>
        /// Holds a reference to the initialised Unity injection container
        /// </summary>
        private IUnityContainer m_UnityContainer;

        /// <summary>
        /// Holds a reference to the currently running service host instance
        /// </summary>
        private ServiceHost m_ServiceHost;

        #endregion

        /// <summary>
        /// Entry point for the service
        /// </summary>
        /// <param name="args">
        /// Command-line arguments
        /// </param>
        private static void Main(string[] args)
        {
            Run<IcsDeclarationServiceHost, IcsDeclarationServiceHostInstaller>(
                "Global\\{4782C8EC-17D8-4CC5-B7FE-B31E3B326FBE}");
        }

        /// <summary>
        /// Called to start the service
        /// </summary>
        /// <param name="args">
        /// The arguments.
        /// </param>
        protected override void OnStart(string[] args)
        {
            try
            {
                Logger.Info("Sequoia ICS Declaration Service");
                Logger.Info("Initialising service...");

                // Set the minimum CLR threads to the maximum number of threads
                int minWorkerThreads;
                int minIoThreads;
                ThreadPool.GetMaxThreads(out minWorkerThreads, out minIoThreads);
                ThreadPool.SetMinThreads(minWorkerThreads, minIoThreads);

                Logger.InfoFormat(
                    "Max threads set to: {0}, Max completion port threads set to: {1}",
                    minWorkerThreads,
                    minIoThreads);

                // Initialise Unity and cascade injected dependencies
                this.InitialiseInjectionContainer();

                // Needs to be called after initialising the UIC
                new ValidationInitialiser(
                    this.m_UnityContainer, ValidationRegistrationType.Server);

                Logger.Info("Starting service...");

                this.StartService();

                Logger.Info("Service started");
                Logger.Info("------------------------------------------------------");
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Error in OnStart ICS Declaration Service").Exception(e));
                throw;
            }
        }

        /// <summary>
        /// Called when the service is stopping
        /// </summary>
        protected override void OnStop()
        {
            try
            {
                Logger.Info("Stopping ICS Declaration service...");

                if (this.m_ServiceHost != null)
                {
                    this.m_ServiceHost.Close();
                }

                Logger.InfoFormat("ICS Declaration Service stopped");
            }
            catch (Exception exception)
            {
                Logger.Error(
                    x => x.Message("There was an error while stopping ICS Declaration Service").Exception(exception));
            }
        }

        /// <summary>
        /// Starts the service's host
        /// </summary>
        private void StartService()
        {
            try
            {
                Logger.Info("Starting ICS Declaration service...");

                this.m_ServiceHost = this.InitialiseService();
                this.m_ServiceHost.Open();

                Logger.Info("ICS Declaration Service started...");
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while starting ICS Declaration service").Exception(exception));
                throw;
            }
        }

        /// <summary>
        /// Initialises the injection container
        /// </summary>
        private void InitialiseInjectionContainer()
        {
            Logger.Debug("Initializing injection container...");

            // Create an IUnityContainer with similiar setup as in CYRETIX.Sequoia.Server.Client
            this.m_UnityContainer = new UnityContainerFactory().GetContainer(
                "OneContainerToRuleThemAll");

            Logger.Debug("Injection container initialized.");
        }

        /// <summary>
        /// Intialises the WCF service
        /// </summary>
        /// <returns>Returns a new service host instance</returns>
        private ServiceHost InitialiseService()
        {
            // Register the type mappings with the container.
            this.m_UnityContainer.RegisterType(
                typeof(IIcsDeclarationService), typeof(IcsDeclarationService));

            // Create the service host
            var serviceHost = new UnityServiceHost(
                this.m_UnityContainer, typeof(IcsDeclarationService));

            // Attach event handlers to WCF service host events
            serviceHost.Opening += OnHostOpening;
            serviceHost.Opened += OnHostOpened;
            serviceHost.Closing += OnHostClosing;
            serviceHost.Closed += OnHostClosed;
            serviceHost.Faulted += OnHostFaulted;

            return serviceHost;
        }

        /// <summary>
        /// Writes feedback to the console about the service's status
        /// </summary>
        /// <param name="sender">The host that sent the notification</param>
        /// <param name="e">The event arguments</param>
        private static void OnHostFaulted(object sender, EventArgs e)
        {
            Logger.ErrorFormat("{0} Faulted", sender);
        }

        /// <summary>
        /// Writes feedback to the console about the service's status
        /// </summary>
        /// <param name="sender">The host that sent the notification</param>
        /// <param name="e">The event arguments</param>
        private static void OnHostClosed(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Service is shutdown.", sender);
        }

        /// <summary>
        /// Writes feedback to the console about the service's status
        /// </summary>
        /// <param name="sender">The host that sent the notification</param>
        /// <param name="e">The event arguments</param>
        private static void OnHostClosing(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Closing connections...", sender);
        }

        /// <summary>
        /// Writes feedback to the console about the service's status
        /// </summary>
        /// <param name="sender">The host that sent the notification</param>
        /// <param name="e">The event arguments</param>
        private static void OnHostOpened(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Listening on:", sender);

            var host = sender as ServiceHost;

            if (host == null)
            {
                return;
            }

            foreach (var endpoint in host.ChannelDispatchers)
            {
                Logger.InfoFormat("\t{0}", endpoint.Listener.Uri);
            }
        }

        /// <summary>
        /// Writes feedback to the console about the services status
        /// </summary>
        /// <param name="sender">The host that sent the notification</param>
        /// <param name="e">The event arguments</param>
        private static void OnHostOpening(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Opening connections...", sender);
        }
    }
}
