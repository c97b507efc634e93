/*
 * Runs a document store endpoint as a Windows service or console process: Main hands the host and
 * installer types to the shared base runner, and OnStart then sets process-wide network and thread
 * pool settings, builds the Unity container and opens a WCF host whose service instances are tied
 * to that container. OnStop closes the host if one was created. The host's lifecycle events only
 * log. The installer class registers the process as a service running under the NetworkService
 * account.
 */
using System;
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceModel;
using System.ServiceProcess;
using System.Threading;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Service.Common.Unity;
using Microsoft.Practices.Unity;
// ReSharper disable LocalizableElement

namespace CYRETIX.Sequoia.DocumentStoreService
{    
    public class DocumentStoreServiceHost : HybridConsoleApplicationWindowsService
    {
        static void Main(string[] args)
        {
            Run<DocumentStoreServiceHost, DocumentStoreServiceHostInstaller>("Global\\{{205DCFB4-3AD8-4A15-AB28-9C25FAC3FB15}}");
        }

        /// <summary>
        /// Errors are logged and rethrown so that a failed start reaches the caller instead of
        /// leaving the service looking started with no host.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            // SystemDefault lets the operating system choose the TLS versions for outgoing
            // connections made through ServicePointManager.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.SystemDefault;

            try
            {
                Logger.Info("Sequoia Document Store Service");
                Logger.Info("Initialising service...");

                int workerThreads;
                int completionPortThreads;
                ThreadPool.GetMaxThreads(out workerThreads, out completionPortThreads);
                // Setting the minimum thread counts to the maximums lets the pool create threads
                // on demand up to that limit, without the gradual ramp-up it applies above the
                // minimum.
                ThreadPool.SetMinThreads(workerThreads, completionPortThreads);
                Logger.InfoFormat("Max threads set to: {0}, " +
                    "Max completion port threads set to: {1}", workerThreads, completionPortThreads);
                
                // Must run before StartService, because InitialiseService registers types on
                // m_UnityContainer, which is null until this call.
                InitialiseInjectionContainer();

                Logger.Info("Starting service...");
                StartService();
                Logger.Info("Service started");
                Logger.Info("------------------------------------------------------");
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Error in OnStart Document Store Service").Exception(e));
                throw;
            }
            
        }

        /// <summary>
        /// Exceptions are logged but not rethrown, so stopping always finishes from the caller's
        /// point of view.
        /// </summary>
        protected override void OnStop()
        {
            try
            {
                Logger.Info("Stopping Document Store service...");

                // m_ServiceHost stays null if OnStart failed before InitialiseService returned.
                if(m_ServiceHost != null)
                {
                    m_ServiceHost.Close();
                }
                Logger.InfoFormat("Document Store Service stopped");
            }
            catch(Exception exception)
            {
                Logger.Error(x => x.Message("There was an error while stopping Document Store Service").Exception(exception));
            }
        }

        private void StartService()
        {
            try
            {
                Logger.Info("Starting Document Store service...");
                m_ServiceHost = InitialiseService();
                m_ServiceHost.Open();

                Logger.Info("Document Store Service started...");
            }
            catch(Exception exception)
            {
                Logger.Error(x => x.Message("Error while starting Document Store service").Exception(exception));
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
            // Maps the contract interface to the concrete DocumentStoreService in the shared
            // container before the host is built over it.
            m_UnityContainer.RegisterType(typeof(Service.Contracts.DocumentStoreService.ServiceContracts.IDocumentStoreService), typeof(DocumentStoreService));

            var host = new UnityServiceHost(m_UnityContainer, typeof(DocumentStoreService));
            // Handlers are attached before Open is called in StartService, so the Opening and
            // Opened events are logged.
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
            // The null check skips listing when the sender is not a ServiceHost; only the header
            // line is logged then.
            var host = sender as ServiceHost;
            if (host == null) return;

            // Each channel dispatcher holds one listener, so one URI is logged per endpoint
            // address the host listens on.
            foreach(var dispatcher in host.ChannelDispatchers)
            {
                Logger.InfoFormat("\t{0}", dispatcher.Listener.Uri);
            }            
        }

        private static void OnHostOpening(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Opening connections...", sender);
        }

        /// <summary>
        /// Set by StartService and read by OnStop.
        /// </summary>
        ServiceHost m_ServiceHost;
        IUnityContainer m_UnityContainer;
    }

    /// <summary>
    /// RunInstaller(true) lets installer tools find this class in the assembly and run the
    /// installers it adds.
    /// </summary>
    [RunInstaller(true)]
    public class DocumentStoreServiceHostInstaller : Installer
    {
        public DocumentStoreServiceHostInstaller()
        {
            // With NetworkService as the account, no username or password is needed, so both are
            // left null.
            var spi = new ServiceProcessInstaller
            {
                Account = ServiceAccount.NetworkService,
                Password = null,
                Username = null
            };
            var si = new ServiceInstaller
            {
                Description = "Provides Document Store information for CYRETIX Sequoia",
                ServiceName = "asmdocumentstoresvc",
                DisplayName = "CYRETIX Sequoia Document Store Service"
            };
            Installers.AddRange(new Installer[] { spi, si });
        }
    }
    // ReSharper restore LocalizableElement
}
