/*
 * Runs the message processing engine as a service or console process and controls its lifecycle.
 * OnStart raises the thread pool's minimum, builds a Unity container and sets up service-side
 * validation. It then opens one service host per HostedServices entry and starts the message
 * broker, Helios inbound and CCS-UK outbound services resolved from that container. OnStop undoes
 * this through StopServices, stopping the three background services before closing the hosts. Host
 * lifecycle events are only logged. The installer class sets the account, names and start-up
 * dependencies used when the service is installed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration.Install;
using System.ComponentModel;
using System.ServiceModel;
using System.ServiceProcess;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Mpe.Contracts;
using CYRETIX.Sequoia.MessageBroker;
using CYRETIX.Sequoia.Server.Client.LookupService;
using CYRETIX.Sequoia.Server.Client.VolumetricsService;
using CYRETIX.Sequoia.Service.Common.Unity;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.MessageProcessingEngine
{
    public class MpeServiceHost : HybridConsoleApplicationWindowsService
    {
        private IUnityContainer m_UnityContainer;
        /// <summary>
        /// Open hosts keyed by their HostedService description; null before start-up and after
        /// shutdown, which StopServices uses as its guard.
        /// </summary>
        private Dictionary<string, ServiceHost> m_Services;
        private IMessageBrokerService m_MessageBroker;
        private IHeliosInboundMessageService m_HeliosInboundMessageService;
        private ICcsukOutboundMessageService m_CcsukOutboundMessageService;

        private static void Main(string[] args)
        {
            // Hands control to the base class, passing this host type, its installer type and a
            // fixed global name.
            Run<MpeServiceHost, MpeServiceHostInstaller>(@"Global\{{48551b35-9212-48db-993c-a1ee00b8e0f3}}");
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                Logger.Info("Sequoia Message Processing Engine Service");
                Logger.Info("Initialising Message Processor services...");

                int maxWorker;
                int maxIo;
                System.Threading.ThreadPool.GetMaxThreads(out maxWorker, out maxIo);
                // Raising the minimum to the maximum lets the pool create worker and I/O threads
                // on demand up to that count, without its usual gradual thread-injection delay
                // under bursts of load.
                System.Threading.ThreadPool.SetMinThreads(maxWorker, maxIo);
                Logger.InfoFormat("Max threads set to: {0}, Max completion port threads set to: {1}", maxWorker, maxIo);

                // The container must exist before the next steps, which either receive it or
                // resolve from it.
                InitialiseInjectionContainer();

                new ValidationInitialiser(m_UnityContainer, ValidationRegistrationType.ServiceSide);

                Logger.Info("Starting service...");                               

                // Start up the services
                m_Services = new Dictionary<string, ServiceHost>();
	            // Dictionary.Add throws on a repeated description, and a host that fails to open
	            // rethrows from StartService, so either one stops start-up; hosts opened before
	            // the failure stay in the dictionary.
	            HostedServices.Services.ForEach(service =>
	            {
		            m_Services.Add(service.Description, StartService(service));
	            });


                Logger.Info("Starting Message Broker Service");

                // Resolved only after the hosts are open, from the same container that now holds
                // every contract mapping.
                m_MessageBroker = m_UnityContainer.Resolve<IMessageBrokerService>();
                m_MessageBroker.Start();

                Logger.Info("Starting Helios Inbound Message Service");

                m_HeliosInboundMessageService = m_UnityContainer.Resolve<IHeliosInboundMessageService>();
                m_HeliosInboundMessageService.Start();

                Logger.Info("Starting CCS-UK Outbound Message Service");

                m_CcsukOutboundMessageService = m_UnityContainer.Resolve<ICcsukOutboundMessageService>();
                m_CcsukOutboundMessageService.Start();
                
                Logger.Info("Service started");
                Logger.Info("------------------------------------------------------");
            }
            catch (Exception ex)
            {
                Logger.Error("Error in OnStart MessageProcessingEngine", ex);
                // Rethrown after logging so the failure still reaches the caller and start-up does
                // not report success.
                throw;
            }
        }

        private void InitialiseInjectionContainer()
        {
            Logger.Debug("Initializing injection container...");

            m_UnityContainer = new UnityContainerFactory().GetContainer("MessageProcessingEngineContainer");
            
            var volumetricsServiceClient = new VolumetricsServiceClient("endPointVolumetricsService");
            // Registered as one shared instance for the container's lifetime, whereas the lookup
            // client below is registered as a type, so each resolve builds a new client from the
            // named endpoint.
            m_UnityContainer.RegisterInstance<IVolumetricsServiceClient>(volumetricsServiceClient, new ContainerControlledLifetimeManager());

            m_UnityContainer.RegisterType<ILookupServiceClient, LookupServiceClient>(
               new InjectionConstructor("endPointLookupServiceNetTcp"));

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
                Logger.Error("Error in OnStop MessageProcessingEngine", ex);
                throw;
            }
        }

        private void StopServices()
        {
            // Either nothing was started or everything was already stopped, so calling this before
            // OnStart or a second time is a no-op.
            if (m_Services == null)
            {
                return;
            }

            Logger.Info("Stopping Message Broker Service");
            // The background services are stopped before the hosts are closed.
            m_MessageBroker.Stop();

            Logger.Info("Stopping CDS Inbound Message Service");
            m_HeliosInboundMessageService.Stop();

            Logger.Info("Stopping CCS-UK Outbound Message Service");
            m_CcsukOutboundMessageService.Stop();

            Logger.Info("Stopping service...");

            // Close services
            m_Services.ToList().ForEach(kvp => StopService(kvp.Value, kvp.Key));
            // Each host above is closed through StopService, which logs and swallows its own
            // errors so one failing host does not keep the rest open; clearing the field then
            // marks shutdown as done for the guard at the top.
            m_Services = null;

            Logger.Info("Service stopped");
        }

        private ServiceHost StartService(HostedService service)
        {
            try
            {
                Logger.InfoFormat("Starting [{0}] service...", service.Description);
                var serviceHost = InitialiseService(service);

                // Open starts listening on the host's configured endpoints; the lifecycle handlers
                // attached in InitialiseService log each stage.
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

        private void StopService(ServiceHost serviceHost, string description)
        {
            try
            {
                Logger.InfoFormat("Stopping [{0}] service...", description);

                // A null host is skipped but is still logged as stopped.
                if (serviceHost != null)
                {
                    serviceHost.Close();
                }

                Logger.InfoFormat("Service [{0}] stopped", description);
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("There was an error whiles stopping service:[{0}]", ex, description);
            }
        }

        private ServiceHost InitialiseService(HostedService service)
        {
            // Maps the contract interface to its implementation in the shared container before the
            // host is created for that implementation type.
            m_UnityContainer.RegisterType(service.ContractType, service.ServiceType);
            
            var host = new UnityServiceHost(m_UnityContainer, service.ServiceType);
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
            // Listener URIs are only read when the sender really is a ServiceHost; any other
            // sender gets just the header line.
            var host = sender as ServiceHost;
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
    }

    [RunInstaller(true)]
    public class MpeServiceHostInstaller : Installer
    {
        public MpeServiceHostInstaller()
        {
            // Runs under the built-in NetworkService account, which needs no user name or
            // password.
            var serviceProcessInstaller = new ServiceProcessInstaller
                {
                    Account = ServiceAccount.NetworkService,
                    Password = null,
                    Username = null
                };

            // ServicesDependedOn makes the service control manager start each listed service
            // before this one.
            var serviceInstaller = new ServiceInstaller
                {
                    Description = "Message Processing Engine Service",
                    ServiceName = "asmmpesvc",
                    DisplayName = "CYRETIX Sequoia Message Processing Services",
                    ServicesDependedOn = new[] { "asmcdsdeclarationsvc", "asmmessagelogsvc", "asmagentinventorysvc", "asmnctssvc", "asmctcsvc", "asmpubsvc", "asmcachesvc" }
                };
            Installers.AddRange(new Installer[] { serviceProcessInstaller, serviceInstaller });
        }

    }
}
