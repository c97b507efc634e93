/*
 * Hosts the CDS declaration builder as a WCF service, started through the base class's Run as a
 * console app or a Windows service. OnStart raises the thread pool minimums, builds the Unity
 * container and sets up validation against it. It then registers the service type and opens a
 * UnityServiceHost. The container must exist before the host is built, because InitialiseService
 * and the validation setup both read m_UnityContainer. OnStop closes the host if it exists. The
 * host's lifecycle events are only logged.
 */
using System;
using System.Configuration.Install;
using System.ServiceModel;
using System.Threading;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Service.Common.Unity;
using CYRETIX.Sequoia.Service.Contracts.CdsDeclarationBuilderService.ServiceContracts;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService
{
    public class CdsDeclarationBuilderServiceHost : HybridConsoleApplicationWindowsService
    {
        private IUnityContainer m_UnityContainer;
        private ServiceHost m_ServiceHost;

        private static void Main(string[] args)
        {
            // Passes the host and installer types to the base Run, with a name in the Global\
            // namespace.
            Run<CdsDeclarationBuilderServiceHost, CdsDeclarationBuilderServiceInstaller>("Global\\{97E63BF8-B505-4C56-92FE-0922B6DC392B}");
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                Logger.Info("Sequoia CDS Declaration Builder Service");
                Logger.Info("Initialising service...");

                int workerThreads;
                int completionPortThreads;
                // Setting the minimums to the current maximums lets the pool create threads on
                // demand. Without this, the pool adds threads slowly once it goes past the
                // minimum.
                ThreadPool.GetMaxThreads(out workerThreads, out completionPortThreads);
                ThreadPool.SetMinThreads(workerThreads, completionPortThreads);
                Logger.InfoFormat("Max threads set to: {0}, Max completion port threads set to: {1}", workerThreads, completionPortThreads);

                // This must run first, since the next line and StartService both use
                // m_UnityContainer and would otherwise see null.
                InitialiseInjectionContainer();
                // The instance is not kept; only the work done in its constructor matters here.
                new ValidationInitialiser(m_UnityContainer, ValidationRegistrationType.Network);

                Logger.Info("Starting service...");

                StartService();

                Logger.Info("Service started");
                Logger.Info("------------------------------------------------------");
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error in starting CDS Declaration Builder Service").Exception(ex));
                // The exception is rethrown so the failure reaches the base class and the service
                // does not appear to have started.
                throw;
            }
        }

        protected override void OnStop()
        {    
            try
            {
                Logger.Info("Stopping CDS Declaration Builder service...");
                
                // The host is null when OnStart failed before the host was created.
                if (m_ServiceHost != null)
                {
                    m_ServiceHost.Close();
                }

                Logger.InfoFormat("CDS Declaration Builder Service stopped");
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("There was an error while stopping CDS Declaration Builder Service").Exception(exception));
            }
        }

        private void StartService()
        {
            try
            {
                Logger.Info("Starting Declaration Builder service...");

                // The host is created first, and Open then raises the Opening and Opened handlers
                // attached in InitialiseService.
                m_ServiceHost = InitialiseService();
                m_ServiceHost.Open();

                Logger.Info("Declaration Builder Service started...");
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while starting Declaration Builder service").Exception(exception));
                throw;
            }
        }

        private void InitialiseInjectionContainer()
        {
            Logger.Debug("Initializing injection container...");

            IUnityContainerFactory unityContainerFactory = new UnityContainerFactory();
            m_UnityContainer = unityContainerFactory.GetContainer("OneContainerToRuleThemAll");
        }

        private ServiceHost InitialiseService()
        {
            // Maps the contract to its implementation in the container, so the host can resolve
            // service instances through it.
            m_UnityContainer.RegisterType(typeof (ICdsDeclarationBuilderService), typeof (CdsDeclarationBuilderService));

            var serviceHost = new UnityServiceHost(m_UnityContainer, typeof(CdsDeclarationBuilderService));

            // The handlers are attached before the host is returned, so Open's events are logged.
            serviceHost.Opening += OnHostOpening;
            serviceHost.Opened += OnHostOpened;
            serviceHost.Closing += OnHostClosing;
            serviceHost.Closed += OnHostClosed;
            serviceHost.Faulted += OnHostFaulted;

            return serviceHost;
        }

        private void OnHostFaulted(object sender, EventArgs e)
        {
            Logger.ErrorFormat("{0} Faulted", sender);
        }

        private void OnHostClosed(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Service is shutdown.", sender);
        }

        private void OnHostClosing(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Closing connections...", sender);
        }

        private void OnHostOpened(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Listening on:", sender);
            
            // If the sender is not a ServiceHost, only the header line is logged and no addresses
            // follow it.
            var serviceHost = sender as ServiceHost;
            if (serviceHost == null)
            {
                return;
            }
            
            foreach (var channelDispatcher in serviceHost.ChannelDispatchers)
            {
                // Each channel dispatcher logs the URI its listener is bound to.
                Logger.InfoFormat("\t{0}", channelDispatcher.Listener.Uri);
            }
        }

        private void OnHostOpening(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Opening connections...", sender);
        }
    }
}
