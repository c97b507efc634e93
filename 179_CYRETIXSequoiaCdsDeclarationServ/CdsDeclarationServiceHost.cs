/*
 * Starts a WCF service host for CdsDeclarationService, with that service's instances supplied by a
 * Unity container. Main hands control to the base class's Run with this host type, the installer
 * type and a name string. OnStart builds the container, runs validation setup against it, then
 * creates and opens the ServiceHost. OnStop closes the host only if one was created. The host's
 * lifecycle events are used only for logging.
 */
using System;
using System.Configuration.Install;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Service.Common.Unity;
using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.CdsDeclarationService
{
    public class CdsDeclarationServiceHost : HybridConsoleApplicationWindowsService
    {
        /// <summary>
        /// Set by InitialiseInjectionContainer and then read by ValidationInitialiser and
        /// InitialiseService, so it must be set before either of them runs.
        /// </summary>
        private IUnityContainer m_UnityContainer;
        /// <summary>
        /// Stays null until StartService assigns it, which is why OnStop checks it first.
        /// </summary>
        private ServiceHost m_ServiceHost;

        private static void Main(string[] args)
        {
            Run<CdsDeclarationServiceHost, CdsDeclarationHostInstaller>("Global\\{11528D15-788D-43C5-83A6-8D4FCE1E5C84}");
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                Logger.Info("Sequoia CdsDeclaration Service");

                Logger.Info("Initialising service...");
                // The container must exist before the next two steps, because both of them use
                // m_UnityContainer.
                InitialiseInjectionContainer();

                // The instance is not stored, so only the work done while it is constructed has
                // any effect.
                new ValidationInitialiser(m_UnityContainer, ValidationRegistrationType.Server);

                Logger.Info("Starting service...");
                StartService();

                Logger.Info("Service started");
                Logger.Info("------------------------------------------------------");
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error in OnStart CdsDeclaration Service").Exception(exception));
                // Rethrown so that a failed start reaches the caller instead of leaving what looks
                // like a running service.
                throw;
            }
        }

        protected override void OnStop()
        {
            try
            {
                Logger.Info("Stopping CdsDeclaration service...");

                // Null if OnStart failed before StartService assigned the host, so there is
                // nothing to close.
                if (m_ServiceHost != null)
                {
                    m_ServiceHost.Close();
                }

                Logger.InfoFormat("CdsDeclaration Service stopped");
            }
            catch (Exception exception)
            {
                // Errors here are logged and not rethrown, so stopping always completes from the
                // caller's view.
                Logger.Error(x => x.Message("There was an error while stopping CdsDeclaration Service").Exception(exception));
            }
        }

        private void StartService()
        {
            try
            {
                Logger.Info("Starting CdsDeclaration service...");

                m_ServiceHost = InitialiseService();
                // The field is assigned before Open, so if Open throws, OnStop still finds the
                // host and closes it.
                m_ServiceHost.Open();

                Logger.Info("CdsDeclaration Service started...");
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while starting CdsDeclaration service").Exception(exception));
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
            // Maps the contract to its implementation in the shared container before the host is
            // built around that container.
            m_UnityContainer.RegisterType(
                typeof(ICdsDeclarationService),
                typeof(CdsDeclarationService));

            var host = new UnityServiceHost(m_UnityContainer, typeof(CdsDeclarationService));

            // Handlers are attached before the host is returned, so they are in place when
            // StartService calls Open.
            host.Opening += OnHostOpening;
            host.Opened += OnHostOpened;
            host.Closing += OnHostClosing;
            host.Closed += OnHostClosed;
            host.Faulted += OnHostFaulted;

            return host;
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

            // If the sender is not a ServiceHost, only the header line is logged.
            if (serviceHost == null)
            {
                return;
            }

            foreach (var channelDispatcher in serviceHost.ChannelDispatchers)
            {
                // Logs one listener URI per channel dispatcher, under the "Listening on:" line.
                Logger.InfoFormat("\t{0}", channelDispatcher.Listener.Uri);
            }
        }

        private static void OnHostOpening(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Opening connections...", sender);
        }
    }
}
