/*
 * Hosts a set of WCF services inside one Windows service process, with a Unity container supplying
 * service instances and host extensions. OnStart raises the thread-pool minimum and builds the
 * container. It then takes each entry of HostedServices.Services in turn: it registers the entry's
 * contract, builds a UnityServiceHost, attaches the extensions named by attributes on the service
 * type, opens the host and stores it by its description. OnStop closes every stored host and logs
 * a failing close instead of halting. The container has to exist before any host is built, because
 * registration and extension resolution both use it.
 */
namespace CYRETIX.Sequoia.ConfigurationService
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.ServiceModel;
    using System.Threading;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common.EnterpriseLibrary;
    using CYRETIX.Sequoia.ConfigurationService.Services;
    using CYRETIX.Sequoia.Service.Common;
    using CYRETIX.Sequoia.Service.Common.Unity;
    using Microsoft.Practices.Unity;

    public class ConfigurationServiceHost : HybridConsoleApplicationWindowsService
    {
        /// <summary>
        /// Open hosts keyed by HostedService.Description; null before OnStart fills it and again
        /// after StopServices, which is how a second stop becomes a no-op.
        /// </summary>
        private Dictionary<string, ServiceHost> m_Services;

        /// <summary>
        /// Set once by InitialiseInjectionContainer and shared by every host, so all contract
        /// registrations accumulate in one container.
        /// </summary>
        private IUnityContainer m_UnityContainer;

        static void Main(string[] args)
        {
            // Startup is driven by the base class Run, given this host type and its installer
            // type.
            Run<ConfigurationServiceHost, ConfigurationServiceHostInstaller>("Global\\{{C6C0EDD3-8180-4D31-B3AB-8430023A347F}}");
        }

        /// <summary>
        /// A static constructor runs before Main, so the flag is already set when Run starts.
        /// </summary>
        static ConfigurationServiceHost()
        {
            IsLicensable = false;
        }

        #region Overrides of ServiceBase

        protected override void OnStart(string[] args)
        {
            try
            {
                Logger.Info("Sequoia Configuration Service");
                Logger.Info("Initialising services...");
                int workerThreads, completionPortThreads;
                ThreadPool.GetMaxThreads(out workerThreads, out completionPortThreads);
                // Setting the minimum equal to the maximum lets the pool create threads on demand
                // up to the full limit, instead of adding them gradually when many calls arrive at
                // once.
                ThreadPool.SetMinThreads(workerThreads, completionPortThreads);
                Logger.InfoFormat("Max threads set to: {0}, Max completion port threads set to: {1}",
                                  workerThreads,
                                  completionPortThreads);
                InitialiseInjectionContainer();
                Logger.Info("Starting services...");
                m_Services = new Dictionary<string, ServiceHost>();
                // A repeated description makes Dictionary.Add throw; that is logged and rethrown
                // below, and hosts opened before it stay in m_Services.
                HostedServices.Services.ForEach(service => m_Services.Add(service.Description, StartService(service)));
                Logger.Info("Services started");
                Logger.Info("------------------------------------------------------");
            }
            catch (Exception ex)
            {
                Logger.Error("Error in OnStart Configuration Service", ex);
                // Rethrown after logging so the start itself fails rather than continuing with
                // some services missing.
                throw;
            }
        }

        private ServiceHost StartService(HostedService service)
        {
            try
            {
                Logger.InfoFormat("Starting [{0}] service...", service.Description);
                ServiceHost serviceHost = InitialiseService(service);
                // Extensions are attached after the host is built and before Open, so they are
                // present when it opens.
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

        private void AddExtensions(HostedService serviceDetail, ServiceHost serviceHost)
        {
            // The ExtensionType property is read by reflection from each matching attribute;
            // Distinct keeps a type that is named twice from being added twice.
            var extensions = serviceDetail.ServiceType.GetCustomAttributes(false)
                .Where(attribute => attribute.GetType().IsAssignableFrom(typeof (ServiceHostExtensionAttribute)))
                .Select(
                    attribute => typeof (ServiceHostExtensionAttribute)
                                    .GetProperty("ExtensionType", BindingFlags.Instance | BindingFlags.Public)
                                    .GetValue(attribute, null) as Type)
                .Distinct()
                .ToList();
            extensions.ForEach(
                extensionType =>
                    {
                        // Resolving through the shared container lets each extension receive its
                        // own injected dependencies.
                        var extension = m_UnityContainer.Resolve(extensionType) as IExtension <ServiceHostBase>;
                        serviceHost.Extensions.Add(extension);
                    });
        }

        private void InitialiseInjectionContainer()
        {
            Logger.Debug("Initializing injection container...");
            var unityContainer = new UnityContainerFactory();
            m_UnityContainer = unityContainer.GetContainer("OneContainerToRuleThemAll");
            Logger.Debug("Injection container initialized.");
        }

        protected override void OnStop()
        {
            try
            {
                StopServices();
            }
            catch (Exception ex)
            {
                Logger.Error("Error in OnStop Configuration Service", ex);
                throw;
            }
        }

        private ServiceHost InitialiseService(HostedService service)
        {
            // The contract-to-implementation mapping must be registered before the
            // UnityServiceHost is given the container, which then builds service instances.
            m_UnityContainer.RegisterType(service.ContractType, service.ServiceType);
            var serviceHost = new UnityServiceHost(m_UnityContainer, service.ServiceType);
            // Handlers are attached before StartService calls Open, so the Opening and Opened
            // events reach the log.
            serviceHost.Opening += OnHostOpening;
            serviceHost.Opened += OnHostOpened;
            serviceHost.Closing += OnHostClosing;
            serviceHost.Closed += OnHostClosed;
            serviceHost.Faulted += OnHostFaulted;
            return serviceHost;
        }

        private void StopServices()
        {
            if (m_Services == null)
            {
                return;
            }
            Logger.Info("Stopping services...");
            // ToList takes a snapshot to iterate; StopService catches its own errors, so one
            // failing Close does not skip the remaining hosts.
            m_Services.ToList().ForEach(kvp => StopService(kvp.Value, kvp.Key));
            m_Services = null;
            Logger.Info("Services stopped");
        }

        private void StopService(ServiceHost serviceHost, string description)
        {
            try
            {
                Logger.InfoFormat("Stopping [{0}] service...", description);
                if (serviceHost != null)
                {
                    serviceHost.Close();
                }
                Logger.InfoFormat("Service [{0}] stopped", description);
            }
            catch (Exception ex)
            {
                // Not rethrown, so shutdown carries on to the next host.
                Logger.ErrorFormat("There was an error whiles stopping service:[{0}]", ex, description);
            }
        }

        #region Host Events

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
            var host = sender as ServiceHost;
            // A sender that is not a ServiceHost gets only the header line, with no URIs.
            if (host == null) return;
            foreach (var dispatcher in host.ChannelDispatchers)
            {
                Logger.InfoFormat("\t{0}", dispatcher.Listener.Uri);
            }
        }

        private static void OnHostOpening(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Opening connections...", sender);
        }

        #endregion

        #endregion
    }
}
