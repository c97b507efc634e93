/*
 * Hosts the orchestration WCF services inside the Windows service process. OnStart builds the
 * Unity container first, then resolves each HostedServices entry, wraps it in a ServiceHost, opens
 * it and records the host under its description. OnStop closes every recorded host under a lock
 * and then clears the record. The host lifecycle events are only logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.OrchestrationEngine
{
    public class OrchestrationEngineGatewayHost : HybridConsoleApplicationWindowsService
    {
        private const string WorkflowContainerName = "WorkflowContainer";
        /// <summary>
        /// Set by InitialiseInjectionContainer. It must exist before any service type is resolved.
        /// </summary>
        private IUnityContainer m_UnityContainer;
        private object m_SyncObject = new object();
        /// <summary>
        /// Holds the open hosts keyed by HostedService.Description. It is null before start and
        /// after stop, and OnStop uses that to skip a second shutdown.
        /// </summary>
        private Dictionary<string, ServiceHost> m_Services;

        static void Main(string[] args)
        {
            Run<OrchestrationEngineGatewayHost
                , OrchestrationEngineHostInstaller>("Global\\{{E2DB0F53-D10B-4DE5-AF2E-B26298390BBD}}");
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                Logger.Info("Sequoia Orchestration Service Host");
                Logger.Info("Initialising Orchestration Service Services...");
                // This must run first, because InitialiseService resolves every service from this
                // container.
                InitialiseInjectionContainer();

                Logger.Info("Starting services...");
                m_Services = new Dictionary<string, ServiceHost>();
                // Hosts open one at a time in list order, and the dictionary exists before the
                // first one starts. If a host fails to open, the exception leaves OnStart, but
                // hosts that already opened stay recorded. A duplicate Description makes Add throw
                // after that host has already been opened.
                HostedServices.Services.ForEach(service => m_Services.Add(service.Description, StartService(service)));
                Logger.Info("Services started");
                Logger.Info("------------------------------------------------------");
            }
            catch (Exception e)
            {
                Logger.Error("Error in OnStart Orchestration Service", e);
                throw;
            }
        }

        private ServiceHost StartService(HostedService service)
        {
            try
            {
                Logger.InfoFormat("Starting [{0}] service...", service.Description);
                ServiceHost serviceHost = InitialiseService(service);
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

        private ServiceHost InitialiseService(HostedService service)
        {
            // Resolving through the container supplies the service's constructor dependencies,
            // such as those of OrchestrationEngineServiceEx.
            var serviceInitialised = m_UnityContainer.Resolve(service.ServiceType);
            // The instance overload of ServiceHost serves this one object for every call, and WCF
            // allows that only when the service is marked InstanceContextMode.Single. No base
            // address is passed here, so endpoints come from configuration.
            var serviceHost = new ServiceHost(serviceInitialised);
            // The handlers are attached before Open so that the opening and opened transitions are
            // logged as well.
            serviceHost.Opening += OnHostOpening;
            serviceHost.Opened += OnHostOpened;
            serviceHost.Closing += OnHostClosing;
            serviceHost.Closed += OnHostClosed;
            serviceHost.Faulted += OnHostFaulted;
            return serviceHost;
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
            // Only a ServiceHost exposes ChannelDispatchers. Any other sender gets just the header
            // line and no addresses.
            var serviceHost = sender as ServiceHost;
            if (serviceHost == null) return;
            foreach (ChannelDispatcher cd in serviceHost.ChannelDispatchers)
                Logger.InfoFormat("\t{0}", cd.Listener.Uri);
        }

        private static void OnHostOpening(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Opening connections...", sender);
        }

        private void InitialiseInjectionContainer()
        {
            Logger.Debug("Initializing injection container...");
            var factory = new UnityContainerFactory();
            m_UnityContainer = factory.GetContainer(WorkflowContainerName);
        }

        protected override void OnStop()
        {
            lock (m_SyncObject)
            {
                // Makes a stop before a successful start, or a second stop, do nothing.
                if(m_Services==null) return;
                Logger.Info("Stopping services...");
                // Takes a snapshot of the pairs before closing them. StopService logs and swallows
                // its own errors, so one host that fails to close does not keep the others from
                // being closed.
                m_Services.ToList().ForEach(kvp => StopService(kvp.Value, kvp.Key));
                m_Services = null;
                Logger.Info("Services stopped");
            }
        }

        private void StopService(ServiceHost serviceHost, string description)
        {
            try
            {
                Logger.InfoFormat("Stopping [{0}] service...", description);
                if(serviceHost!=null)serviceHost.Close();
                Logger.InfoFormat("Service [{0}] stopped", description);
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("There was an error whiles stopping service:[{0}]", ex, description);
            }
        }
    }
}
