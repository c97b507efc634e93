/*
 * Runs the reporting engine as a hybrid console and Windows service that hosts WCF services built
 * through a Unity container. On start it raises the thread pool minimums to the maximums and
 * builds the container. It then opens the ReportingEngine host and each HostedServices entry,
 * keeping the latter in m_Services by Description, and finally has the resolved scheduler set up
 * scheduled reports. To build each host it maps the contract to the implementation in the
 * container, wraps the implementation in a UnityServiceHost, attaches logging handlers and
 * attribute-declared extensions, then opens it. On stop it closes the hosts kept in m_Services and
 * kills a lone report generator process.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Reporting.Common;
using CYRETIX.Sequoia.Reporting.ReportEngine.Properties;
using CYRETIX.Sequoia.Reporting.ScheduledReportService.Contracts;
using CYRETIX.Sequoia.Service.Common.Unity;
using CYRETIX.Sequoia.Service.Contracts.ScheduledReportService.ServiceContracts;
using Microsoft.Practices.Unity;
using System.ServiceModel;
using System.Linq;
using CYRETIX.Sequoia.Service.Common;
using System.Diagnostics;
using System.Reflection;

namespace CYRETIX.Sequoia.Reporting.ReportEngine
{
    public class ReportEngineHost : HybridConsoleApplicationWindowsService
    {
        private ServiceHost m_ReportingServiceHost;
        /// <summary>
        /// Hosts started from HostedServices, keyed by Description; it is null until OnStart
        /// creates it and again after StopServices.
        /// </summary>
        private Dictionary<string, ServiceHost> m_Services;
        /// <summary>
        /// Shared container: InitialiseService registers on it and the hosts are built with it, and
        /// AddExtensions and OnStart resolve from it, so it must be set before any StartService
        /// call.
        /// </summary>
        private IUnityContainer m_UnityContainer;

        private static void Main(string[] args)
        {
            Run<ReportEngineHost, ReportEngineHostInstaller>("Global\\{73d1376a-0385-462f-a86c-9ea1008b8367}");
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                Logger.Info("Sequoia Reporting Service");
                Logger.Info("Initialising services...");

                int worker;
                int iocp;
                // Setting each minimum to its maximum lets the pool add threads on demand up to
                // the cap without its usual creation delay; with maxima of 1000 and 1000, both
                // minimums become 1000.
                System.Threading.ThreadPool.GetMaxThreads(out worker, out iocp);
                System.Threading.ThreadPool.SetMinThreads(worker, iocp);

                Logger.InfoFormat("Max threads set to: {0}, Max completion port threads set to: {1}", worker, iocp);

                InitialiseInjectionContainer();

                Logger.Info("Starting services...");

                // Started ahead of the HostedServices list; the host it returns is not added to
                // m_Services.
                StartService(new HostedService
                {
                    ContractType = typeof(IReportingEngine),
                    Description = "ReportingEngine",
                    ServiceType = typeof(ReportingEngine)
                });

                // Created only after ReportingEngine opens, so if that start fails m_Services
                // stays null and StopServices returns early.
                m_Services = new Dictionary<string, ServiceHost>();

                // Hosts open in list order; a failure is rethrown, hosts already opened stay in
                // m_Services and later ones never start. For a duplicate Description, StartService
                // opens the host before Add throws, so that host is not stored.
                HostedServices.Services
                    .ForEach(service =>
                        m_Services.Add(service.Description, StartService(service)));

                Logger.Info("Hosted Services started");
                Logger.Info("------------------------------------------------------");
                Logger.Info(x => x.Message("Resolving scheduled report scheduler"));
                // Resolved last, only once every hosted service has opened.
                m_UnityContainer.Resolve<IScheduledReportScheduler>()
                                .SetupScheduledReports();
            }
            catch (Exception ex)
            {
                Logger.Error("Error in OnStart Report Service", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds, extends and opens one host and returns it open so the caller can keep it for
        /// shutdown; failures are logged with the Description and rethrown.
        /// </summary>
        private ServiceHost StartService(HostedService service)
        {
            try
            {
                Logger.InfoFormat("Starting [{0}] service...", service.Description);

                ServiceHost serviceHost = InitialiseService(service);

                // Extensions are attached before Open so they are present when the host opens.
                AddExtensions(service, serviceHost);

                serviceHost.Open();

                Logger.InfoFormat("Service [{0}] started...", service.Description);

                return serviceHost;
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Error while starting [{0}] service", ex, service.Description);
                throw;
            }
        }

        /// <summary>
        /// Reads the implementation type's own attributes (inherited ones excluded), keeps those
        /// whose type ServiceHostExtensionAttribute can be assigned to, and reads each one's public
        /// ExtensionType property by reflection. It drops duplicate types and resolves each one
        /// from the container before adding it to the host.
        /// </summary>
        private void AddExtensions(HostedService serviceDetail, ServiceHost serviceHost)
        {
            IEnumerable<Type> customAttributeTypes = serviceDetail.ServiceType.GetCustomAttributes(false)
                                                                  .Where(attribute =>
                                                                  attribute.GetType().IsAssignableFrom(
                                                                      typeof(ServiceHostExtensionAttribute))
                                                                  )
                                                                  .Select(attribute =>
                                                                  typeof(ServiceHostExtensionAttribute).GetProperty(
                                                                      "ExtensionType", BindingFlags.Instance | BindingFlags.Public).GetValue(attribute,null) as Type)
                                                                  .Distinct()
                                                                  .ToList();

            foreach (var type in customAttributeTypes)
            {
                // Resolving through the container lets Unity inject the extension's own
                // dependencies.
                var extension = m_UnityContainer.Resolve(type) as IExtension<ServiceHostBase>;
                serviceHost.Extensions.Add(extension);
            }
        }

        private ServiceHost InitialiseService(HostedService service)
        {

            // The mapping is registered in the shared container, so anything that later resolves
            // the contract from it gets this implementation.
            m_UnityContainer.RegisterType(service.ContractType, service.ServiceType);

            var host = new UnityServiceHost(m_UnityContainer, service.ServiceType);

            // Handlers are attached before Open, so the Opening and Opened events are logged too.
            host.Opening += OnHostOpening;
            host.Opened += OnHostOpened;
            host.Closing += OnHostClosing;
            host.Closed += OnHostClosed;
            host.Faulted += OnHostFaulted;

            return host;
        }

        private void InitialiseInjectionContainer()
        {
            Logger.Debug("Initializing injection container...");
            m_UnityContainer = new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll");
            Logger.Debug("Injection container initialized.");
        }

        /// <summary>
        /// Stored hosts are closed first; the report generator process is killed only when exactly
        /// one is found, and with zero or several none is touched. Errors are logged and rethrown.
        /// </summary>
        protected override void OnStop()
        {
            try
            {
                StopServices();

                var process = Process.GetProcessesByName("CYRETIX.Sequoia.Reporting.ReportGenerator");
                Logger.Debug(x => x.Message("Found {0} processes running with name [CYRETIX.Sequoia.Reporting.ReportGenerator]", process.Length));
                
                if (process.Length == 1)
                {
                    Logger.Debug(x => x.Message("Killing process [CYRETIX.Sequoia.Reporting.ReportGenerator]"));
                    process[0].Kill();
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Error in OnStop Reporting Service", ex);
                throw;
            }
        }

        /// <summary>
        /// Returns at once when m_Services is null, as happens before OnStart creates it or after
        /// an earlier stop.
        /// </summary>
        private void StopServices()
        {

            if (m_Services == null)
                return;

            Logger.Info("Stopping services...");

            // ToList snapshots the pairs, and StopService swallows its own errors, so one host
            // failing to close does not keep the rest open.
            m_Services.ToList().ForEach(kvp => StopService(kvp.Value, kvp.Key));

            // Clearing the field makes a repeated call a no-op.
            m_Services = null;

            Logger.Info("Services stopped");
        }

        private void StopService(ServiceHost serviceHost, string description)
        {
            try
            {
                Logger.InfoFormat("Stopping [{0}] service...", description);

                // A null host is skipped but still logged as stopped.
                if (serviceHost != null)
                    serviceHost.Close();

                Logger.InfoFormat("Service [{0}] stopped", description);
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown, so StopServices goes on to the next host.
                Logger.ErrorFormat("There was an error whiles stopping service:[{0}]", ex, description);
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

        /// <summary>
        /// Logs the listener URI of each channel dispatcher; a sender that is not a ServiceHost
        /// logs only the header line.
        /// </summary>
        private static void OnHostOpened(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Listening on:", sender);
            var host = sender as ServiceHost;
            if (host == null)
                return;

            foreach (var endpointDispatcher in host.ChannelDispatchers)
                Logger.InfoFormat("  {0}", endpointDispatcher.Listener.Uri);
        }

        private static void OnHostOpening(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Opening connections...", sender);
        }
    }
}
