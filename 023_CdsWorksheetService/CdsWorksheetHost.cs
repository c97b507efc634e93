/*
 * Runs the CDS worksheet WCF service as a hybrid console or Windows service. Main hands the host
 * and installer types to the inherited Run. OnStart builds the Unity container, passes it to a
 * ValidationInitialiser, and then calls StartService. StartService registers the service contract
 * against CdsWorksheetService, wraps it in a UnityServiceHost and opens it. The container field
 * must be set before InitialiseService runs, because both the registration and the host
 * construction read it. OnStop closes the host if one was created, and the host's lifecycle events
 * go to static handlers that only log.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Service.Common.Unity;
using System.ServiceModel;
using Microsoft.Practices.Unity;
using System.ServiceProcess;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

namespace CYRETIX.Sequoia.CdsWorksheetService
{
    /// <summary>
    /// Provides a console for the cds worksheet service
    /// </summary>
    public class CdsWorksheetServiceHost : HybridConsoleApplicationWindowsService
    {
        /// <summary>
        /// Created once in InitialiseInjectionContainer and shared with the ServiceHost, so each
        /// service instance is resolved from this container.
        /// </summary>
        private IUnityContainer m_UnityContainer;
        /// <summary>
        /// Stays null until StartService assigns it, which is why OnStop checks for null before
        /// closing.
        /// </summary>
        private ServiceHost m_ServiceHost;

        private static void Main(string[] args)
        {
            // Run comes from HybridConsoleApplicationWindowsService; the string is passed through
            // to it as given.
            Run<CdsWorksheetServiceHost, CdsWorksheetHostInstaller>(@"Global\{7D0B4B86-2213-44F3-BC14-EB16B474557C}");
        }

        #region Windows Service Methods
        /// <summary>
        /// Called when the service is first run
        /// </summary>
        /// <param name="args"></param>
        protected override void OnStart(string[] args)
        {
            // Order matters here: the container has to exist before the ValidationInitialiser and
            // StartService use m_UnityContainer.
            try
            {
                Logger.Info(@"Sequoia CdsWorksheet Service");
                Logger.Info(@"Initialising service...");
                InitialiseInjectionContainer();
                // Receives the container that was just built, so it can only run after
                // InitialiseInjectionContainer.
                var validationInitialiser = new ValidationInitialiser(m_UnityContainer, ValidationRegistrationType.None);
                Logger.Info(@"Starting service...");
                StartService();
                Logger.Info(@"Service started");
                Logger.Info(@"------------------------------------------------------");
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Error in OnStart CdsWorksheet Service").Exception(e));
                // Rethrows after logging so the base class sees the startup failure instead of
                // running with no open host.
                throw;
            }
        }

        /// <summary>
        /// Called when the service is stopped
        /// </summary>
        protected override void OnStop()
        {
            try
            {
                Logger.Info(@"Stopping CdsWorksheet service...");
                //// Close the ServiceHost.
                if (this.m_ServiceHost != null)
                {
                    // Closing raises the Closing and Closed events, which OnHostClosing and
                    // OnHostClosed log.
                    this.m_ServiceHost.Close();
                }
                Logger.InfoFormat("CdsWorksheet Service stopped");
            }
            catch (Exception exception)
            {
                // Errors during stop are logged and swallowed, unlike in OnStart, so stopping does
                // not throw.
                Logger.Error(x => x.Message("There was an error while stopping CdsWorksheet Service").Exception(exception));
            }
        }

        /// <summary>
        /// Start the service
        /// </summary>
        private void StartService()
        {
            try
            {
                Logger.Info(@"Starting CdsWorksheet service...");
                //// Create a ServiceHost for the CdsWorksheetService type.
                m_ServiceHost = InitialiseService();


                //// Open the ServiceHostBase to create listeners and start 
                //// listening for messages.
                this.m_ServiceHost.Open();
                Logger.Info(@"CdsWorksheet Service started...");

            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while starting CdsWorksheet service").Exception(exception));
                // Rethrows into OnStart, which logs the same failure a second time and rethrows
                // again.
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Sets up the injection container
        /// </summary>
        private void InitialiseInjectionContainer()
        {
            Logger.Debug(@"Initializing injection container...");
            this.m_UnityContainer = new UnityContainerFactory().GetContainer(@"OneContainerToRuleThemAll");
            Logger.Debug(@"Injection container initialized.");

        }

        /// <summary>
        /// Initialise the service host
        /// </summary>
        private ServiceHost InitialiseService()

        {
            // Maps the contract interface to the concrete class in the shared container, so
            // resolving the contract yields CdsWorksheetService.
            m_UnityContainer.RegisterType(typeof(CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.ServiceContracts.ICdsWorksheetService), typeof(CdsWorksheetService));
            UnityServiceHost host = new UnityServiceHost(m_UnityContainer, typeof(CdsWorksheetService));

            // The handlers are attached before the host is returned, and the host is not yet open,
            // so Opening and Opened fire during the Open call in StartService.
            host.Opening += OnHostOpening;
            host.Opened += OnHostOpened;
            host.Closing += OnHostClosing;
            host.Closed += OnHostClosed;
            host.Faulted += OnHostFaulted;
                      

            return host;
        }

        private static void OnHostFaulted(object sender, EventArgs e)
        {
            Logger.ErrorFormat(@"{0} Faulted", sender);
        }

        private static void OnHostClosed(object sender, EventArgs e)
        {
            Logger.InfoFormat(@"{0} Service is shutdown.", sender);
        }

        private static void OnHostClosing(object sender, EventArgs e)
        {
            Logger.InfoFormat(@"{0} Closing connections...", sender);
        }

        private static void OnHostOpened(object sender, EventArgs e)
        {
            Logger.InfoFormat(@"{0} Listening on:", sender);
            // The type check guards the cast; the loop writes one log line per channel dispatcher,
            // giving each listener URI the host accepts messages on.
            if (sender is ServiceHost)
            {
                foreach (var channelDispatcher in ((ServiceHost)sender).ChannelDispatchers)
                {
                    Logger.InfoFormat(@"	{0}", channelDispatcher.Listener.Uri);
                }
            }
        }

        private static void OnHostOpening(object sender, EventArgs e)
        {
            Logger.InfoFormat(@"{0} Opening connections...", sender);

        }
    }
}
