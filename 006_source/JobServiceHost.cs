/*
 * Runs the Job service as a Windows service that hosts the WCF JobService. OnStart sets the thread
 * pool minimums to its maximums, builds the Unity container and performance counter manager, and
 * runs server-side validation setup. It then creates and opens a Unity-backed ServiceHost. OnStop
 * closes that host if one was created. The host's lifecycle events only log, and the opened
 * handler also lists each listener URI. The installer registers the service to run under the
 * NetworkService account.
 */
namespace CYRETIX.Sequoia.JobService
{
    using System;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Service.Common.PerformanceCounters;
using CYRETIX.Common.PerformanceCounters;


    using CYRETIX.Sequoia.Common.EnterpriseLibrary;
    using CYRETIX.Sequoia.Common.Domain.Validation;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
    using CYRETIX.Sequoia.Server.Client.PublicationService;
    using CYRETIX.Sequoia.Service.Common.Unity;
    using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;
    using System.ServiceModel;
    using Microsoft.Practices.Unity;
    using System.Threading;
using System.Configuration.Install;

using System.ServiceProcess;
using System.ComponentModel;

    public class JobServiceHost : HybridConsoleApplicationWindowsService
    {
        /// <summary>
        /// Set in InitialiseInjectionContainer, then read by the validation setup and
        /// InitialiseService, so it is null until OnStart reaches that call.
        /// </summary>
        private IUnityContainer m_UnityContainer;
        /// <summary>
        /// Stays null if startup fails before InitialiseService returns, which is why OnStop checks
        /// it before closing.
        /// </summary>
        private ServiceHost m_ServiceHost;
        private IPerformanceCountersExtension m_PerformanceCountersExtension;

        /// <summary>
        /// Entry point that calls the inherited generic Run with the host type, the installer type
        /// and a fixed string argument.
        /// </summary>
        private static void Main(string[] args)
        {
            Run<JobServiceHost, JobServiceHostInstaller>("Global\\{{8BA9A5B5-00CB-4CD7-A660-2B9077CF6AAA}}");
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                Logger.Info("Sequoia Job Service");
                Logger.Info("Initialising services...");

                // Threading stuff
                int workerThreads;
                int completionPortThreads;
                ThreadPool.GetMaxThreads(out workerThreads, out completionPortThreads);
                // Setting the minimums equal to the maximums lets the pool create new threads on
                // demand up to the limit, instead of throttling thread creation once the minimum
                // is reached.
                ThreadPool.SetMinThreads(workerThreads, completionPortThreads);
                Logger.InfoFormat("Max threads set to: {0}, Max completion port threads set to: {1}" ,workerThreads, completionPortThreads);

                // Must come before the validation setup and StartService, because both use
                // m_UnityContainer.
                this.InitialiseInjectionContainer();
                // No reference to the instance is kept; only its construction with the container
                // and the Server registration type is used.
                new ValidationInitialiser(m_UnityContainer, ValidationRegistrationType.Server);

                Logger.Info("Starting services...");
                this.StartService();
                Logger.Info("Services started");
                Logger.Info("------------------------------------------------------");
            }
            catch(Exception ex)
            {
                Logger.Error(x => x.Message("Error in OnStart Job Service").Exception(ex));
                // Rethrown after logging so the start failure reaches the caller instead of
                // leaving the service running half-initialised.
                throw;
            }
        }

        private void StartService()
        {
            try
            {
                Logger.Info("Starting Job service...");
                m_ServiceHost = InitialiseService();
                // The Opening and Opened handlers attached in InitialiseService fire during this
                // call.
                m_ServiceHost.Open();
                Logger.Info("Job Service started...");
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error while starting Job service").Exception(exception));
                throw;
            }
        }

        private void InitialiseInjectionContainer()
        {
            Logger.Debug("Initializing injection container...");
            m_UnityContainer = new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll");

            // The name must be set before the next lines, because the counters repository is built
            // from PerformanceCounterName.
            PerformanceCounterName = "Sequoia.JobService";
            PerformanceCounterDescription = "Performance Counters for the CYRETIX.Sequoia.JobService Service";

            m_PerformanceCountersExtension = m_UnityContainer.Resolve<IPerformanceCountersExtension>();
            // The manager is attached to the extension instance resolved from the container.
            m_PerformanceCountersExtension.PerformanceCounterManager = new PerformanceCounterManager(new PerformanceCountersRepository(PerformanceCounterName));
            Logger.Debug("Injection container initialized.");
        }

        private ServiceHost InitialiseService()
        {
            // This registration goes into the same container that is passed to the
            // UnityServiceHost below.
            m_UnityContainer.RegisterType<IJobService, JobService>();

            var serviceHost = new UnityServiceHost(m_UnityContainer, typeof(JobService));
            // The handlers are attached before the host is returned, so that the Open call in
            // StartService raises them.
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
                Logger.Info("Stopping Job service...");

                if (m_ServiceHost != null)
                {
                    m_ServiceHost.Close();
                }

                Logger.InfoFormat("Job Service stopped");
            }
            catch (Exception exception)
            {
                // Stop errors are logged but not rethrown, unlike errors in OnStart.
                Logger.Error(x => x.Message("There was an error while stopping Job Service").Exception(exception));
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

            // If the sender is not a ServiceHost, the endpoint listing is skipped and only the
            // header line is logged.
            var host = sender as ServiceHost;
            if (host != null)
                foreach (var endpoint in host.ChannelDispatchers)
                {
                    // Logs one tab-indented line for each channel dispatcher's listener URI.
                    Logger.InfoFormat("\t{0}", endpoint.Listener.Uri);
                }
        }

        private static void OnHostOpening(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Opening connections...", sender);
        }

    }

    [RunInstaller(true)]
    public class JobServiceHostInstaller : Installer
    {
        public JobServiceHostInstaller()
        {
            // NetworkService is a built-in account, so no username or password is supplied.
            var spi = new ServiceProcessInstaller
            {
                Account = ServiceAccount.NetworkService,
                Password = null,
                Username = null
            };

            var si = new ServiceInstaller
            {
                Description = "Provides Job information for CYRETIX Sequoia",
                ServiceName = "asmjobsvc",
                DisplayName = "CYRETIX Sequoia Job Service"
            };
            // Both installers are needed: the process installer sets the account and the service
            // installer registers the service under its name.
            Installers.AddRange(new Installer[] { spi, si });
        }
    }
}
