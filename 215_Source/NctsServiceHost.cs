using System;
using System.Configuration.Install;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Service.Common.Unity;
using CYRETIX.Sequoia.Service.Contracts.NctsService.ServiceContracts;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.NctsService
{
    public class NctsServiceHost : HybridConsoleApplicationWindowsService
    {
        #region Fields

        private IUnityContainer m_UnityContainer;
        private ServiceHost m_ServiceHost;

        #endregion


        /// <summary>
        /// Entry point.
        /// </summary>
        /// <param name="args">The args.</param>
        private static void Main(string[] args)
        {
            Run<NctsServiceHost, NctsHostInstaller>(@"Global\{1214D782-B207-4080-AB87-66BAE835B3C0}");
        }


        /// <summary>
        /// When implemented in a derived class, executes when a Start command is sent to the service by the Service Control Manager (SCM) or when the operating system starts (for a service that starts automatically). Specifies actions to take when the service starts.
        /// </summary>
        /// <param name="args">Data passed by the start command.</param>
        protected override void OnStart(string[] args)
        {
            try
            {
                Logger.Info("Sequoia Ncts Service");
                Logger.Info("Initialising service...");


                InitialiseInjectionContainer();

                new ValidationInitialiser(m_UnityContainer, ValidationRegistrationType.Server);


                Logger.Info("Starting service...");
                StartService();

                Logger.Info("Service started");
                Logger.Info("------------------------------------------------------");
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error in OnStart Ncts Service").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// When implemented in a derived class, executes when a Stop command is sent to the service by the Service Control Manager (SCM). Specifies actions to take when a service stops running.
        /// </summary>
        protected override void OnStop()
        {
            try
            {
                Logger.Info("Stopping Ncts service...");

                if (m_ServiceHost != null)
                {
                    m_ServiceHost.Close();
                }

                Logger.InfoFormat("Ncts Service stopped");
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("There was an error while stopping Ncts Service").Exception(exception));
            }
        }

        /// <summary>
        /// Starts the service.
        /// </summary>
        private void StartService()
        {
            try
            {
                Logger.Info("Starting Ncts service...");
                m_ServiceHost = InitialiseService();
                m_ServiceHost.Open();

                Logger.Info("Ncts Service started...");
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while starting Ncts service").Exception(exception));
                throw;
            }
        }


        /// <summary>
        /// Initialises the injection container.
        /// </summary>
        private void InitialiseInjectionContainer()
        {
            Logger.Debug("Initializing injection container...");
            var container =
                  new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll");

            m_UnityContainer = container;

            Logger.Debug("Injection container initialized.");
        }


        /// <summary>
        /// Initialises the service.
        /// </summary>
        private ServiceHost InitialiseService()
        {

            m_UnityContainer.RegisterType(typeof(INctsService), typeof(NctsService));


            ServiceHost serverHost = new UnityServiceHost(m_UnityContainer, typeof(NctsService));

            serverHost.Opening += OnHostOpening;
            serverHost.Opened += OnHostOpened;
            serverHost.Closing += OnHostClosing;
            serverHost.Closed += OnHostClosed;
            serverHost.Faulted += OnHostFaulted;

            return serverHost;
        }

        /// <summary>
        /// Called when [host faulted].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private static void OnHostFaulted(object sender, EventArgs e)
        {
            Logger.ErrorFormat("{0} Faulted", sender);
        }

        /// <summary>
        /// Called when [host closed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private static void OnHostClosed(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Service is shutdown.", sender);
        }

        /// <summary>
        /// Called when [host closing].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private static void OnHostClosing(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Closing connections...", sender);
        }

        /// <summary>
        /// Called when [host opened].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private static void OnHostOpened(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Listening on:", sender);

            var ical = sender as ServiceHost;
            if (ical == null)
            {
                return;
            }

            foreach (ChannelDispatcher dispatcher in ical.ChannelDispatchers)
            {
                Logger.InfoFormat("\t{0}", dispatcher.Listener.Uri);
            }
        }

        /// <summary>
        /// Called when [on host opening].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private static void OnHostOpening(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Opening connections...", sender);
        }
    }
}
