/*
 * Runs the consolidation service process, which hosts a WCF endpoint next to a Mucr close
 * processor, both taken from one Unity container. OnStart raises the thread-pool minimum, builds
 * the container, sets up validation, resolves and starts the processor, then creates and opens the
 * ServiceHost. OnStop stops the processor before closing the host, and does neither if the host
 * field was never set. Static handlers on the host log its lifecycle and list the listening
 * addresses once it opens.
 */
using System;
using System.Linq.Expressions;
using System.ServiceModel;
using System.Threading;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.ConsolidationService.MucrCloseProcessor;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.ServiceContracts;
using CYRETIX.Sequoia.Service.Common.Unity;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.ConsolidationService
{
    public class ConsolidationServiceHost : HybridConsoleApplicationWindowsService
    {
        #region Fields

        private IUnityContainer m_UnityContainer;
        private ServiceHost m_ServiceHost;
        private IConsolidationMucrCloseProcessor m_ConsolidationMucrCloseProcessor;

        #endregion

        #region App boilerplate

        /// <summary>
        /// Hands this host type and its installer type to the base class's Run, together with a
        /// fixed name string.
        /// </summary>
        private static void Main(string[] args)
        {
            Run<ConsolidationServiceHost, ConsolidationServiceHostInstaller>("Global\\{{67D2B90C-76C5-475E-8203-FBEADBD9EB27}}");
        }

        #endregion

        #region Overrides of HybridConsoleApplicationWindowsService

        protected override void OnStart(string[] args)
        {
            try
            {
                Logger.Info("Sequoia Consolidation Service");
                Logger.Info("Initialising service...");

                int maxThreads;
                int completionThreads;
                // Reads the pool's maximum worker and I/O completion thread counts and makes them
                // the minimums, so the pool creates threads up to that size on demand instead of
                // adding them gradually under load.
                ThreadPool.GetMaxThreads(out maxThreads, out completionThreads);
                ThreadPool.SetMinThreads(maxThreads, completionThreads);
                Logger.InfoFormat("Max threads set to: {0}, Max completion port threads set to: {1}", maxThreads, completionThreads);
                // Must run before the validation setup, the processor resolution and
                // InitialiseService, since each of them uses m_UnityContainer, which is null until
                // this call.
                InitialiseInjectionContainer();

                //Register all Domain entities with Validation
                var initialiser = new ValidationInitialiser(m_UnityContainer, ValidationRegistrationType.Server);

                // Start the Consolidation Mucr close processor.                
                Logger.Info("Starting Consolidation Mucr Close Processor");
                m_ConsolidationMucrCloseProcessor = m_UnityContainer.Resolve<IConsolidationMucrCloseProcessor>();
                // The processor is started before the WCF host opens, so if StartService then
                // throws, the processor is already running when the exception leaves OnStart.
                m_ConsolidationMucrCloseProcessor.Start();

                Logger.Info("Starting service...");
                StartService();
                Logger.Info("Service started");
                Logger.Info("------------------------------------------------------");
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Error in OnStart Consolidation Service").Exception(e));
                // Rethrows after logging so the failure reaches whatever called OnStart; a bare
                // throw keeps the original stack trace.
                throw;
            }
        }

        private void StartService()
        {
            try
            {
                Logger.Info("Starting Consolidation service...");
                // The field is assigned before Open, so OnStop can still close a host whose Open
                // failed; it stays null only if startup never reached this assignment.
                m_ServiceHost = InitialiseService();
                m_ServiceHost.Open();
                Logger.Info("Consolidation Service started...");
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while starting Consolidation service").Exception(exception));
                throw;
            }
        }

        private ServiceHost InitialiseService()
        {
            m_UnityContainer.RegisterType(typeof(IConsolidationService), typeof(CYRETIX.Sequoia.ConsolidationService.ConsolidationService));
            var serviceHost = new UnityServiceHost(m_UnityContainer, typeof(CYRETIX.Sequoia.ConsolidationService.ConsolidationService));
            // Handlers are attached before the host is returned, so the Open call in StartService
            // already raises Opening and Opened to these loggers.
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
                // A null host means OnStart did not get as far as creating it, so the method
                // returns without stopping or closing anything.
                if (m_ServiceHost == null)
                    return;

                Logger.Info("Stopping Consolidation Mucr Close Processor");
                m_ConsolidationMucrCloseProcessor.Stop();

                Logger.Info("Stopping Consolidation service...");
                m_ServiceHost.Close();

                Logger.InfoFormat("Consolidation Service stopped");
            }
            catch (Exception exception)
            {
                // Errors are logged and swallowed here, unlike in OnStart, so a failure while
                // stopping does not propagate out of OnStop.
                Logger.Error(x => x.Message("There was an error while stopping Transporation Service").Exception(exception));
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
            // The sender is the host whose event fired; if it is not a ServiceHost, only the
            // header line is logged.
            var serviceHost = sender as ServiceHost;
            if (serviceHost == null)
                return;

            foreach (var channelDispatcher in serviceHost.ChannelDispatchers)
            {
                Logger.InfoFormat("\t{0}", channelDispatcher.Listener.Uri);
            }

        }

        private static void OnHostOpening(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Opening connections...", sender);
        }

        #endregion

        #region Helper Methods

        private void InitialiseInjectionContainer()
        {
            Logger.Debug("Initializing injection container...");
            var containerFactory = new UnityContainerFactory();
            // Fetches the named container from the factory; every registration and resolution in
            // this class goes through this one instance.
            m_UnityContainer = containerFactory.GetContainer("OneContainerToRuleThemAll");
            Logger.Debug("Injection container initialized.");
        }        

        #endregion
    }
}
