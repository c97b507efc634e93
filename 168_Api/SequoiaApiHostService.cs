/*
 * Runs the API as a service built on the hybrid base class, hosting three WCF services and an HTTP
 * interop server. OnStart builds the Unity container first, because everything after it uses it:
 * the publication event manager, the two hosts given a service type, the SOAP service instance
 * constructed with it, and the resolved HTTP server. OnStop unsubscribes from publication events,
 * closes the three hosts and then stops the HTTP server. Every host gets the same lifecycle
 * handlers, which only write to the log.
 */
using System;
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using CYRETIX.Common;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.Api.Publication;
using CYRETIX.Sequoia.Api.Services;
using CYRETIX.Sequoia.Common.AopPatterns;
using LicenseCheckerAttribute = CYRETIX.Sequoia.Common.AopPatterns.LicenseCheckerAttribute;
using CYRETIX.Sequoia.Interop.Http;
using CYRETIX.Sequoia.Service.Common.Unity;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api
{
    public class SequoiaApiHostService : HybridConsoleApplicationWindowsService
    {
        /// <summary>
        /// One host per hosted API service; each is closed in OnStop, and closed again before being
        /// replaced if OnStart runs a second time.
        /// </summary>
        private ServiceHost m_SequoiaApiDualChannelServiceHost;
        private ServiceHost m_SequoiaApiSingleChannelServiceHost;
        private ServiceHost m_SequoiaApiSoapServiceHost;
        /// <summary>
        /// Resolved from the container only once, so a later OnStart reuses the same server
        /// instance.
        /// </summary>
        private IHttpServer m_HttpServer;
        private IUnityContainer m_UnityContainer;
        private PublicationServiceEventManager m_PublicationServiceEventManager;
        private System.ComponentModel.IContainer components;

        private static void Main(string[] args)
        {
            // Hands control to the base class's Run, passing the service and installer types and a
            // fixed name in the Global namespace.
            Run<SequoiaApiHostService, SequoiaApiHostServiceInstaller>(@"Global\{9395a320-f23a-462f-b77e-9f52008bd7a3}");
        }

        protected override void OnStart(string[] args)
        {
            m_UnityContainer = new UnityContainerProvider().GetUnityContainer();

            // The returned manager is kept so that OnStop can unsubscribe it from the events.
            m_PublicationServiceEventManager = new PublicationServiceEventManager(m_UnityContainer).ListenForPublicationServiceEvents();

            // A host left from an earlier start is closed before it is replaced, so its listeners
            // are released first.
            if (m_SequoiaApiDualChannelServiceHost != null)
            {
                m_SequoiaApiDualChannelServiceHost.Close();
            }

            m_SequoiaApiDualChannelServiceHost = HostService<SequoiaApiDualChannelService>();

            if (m_SequoiaApiSingleChannelServiceHost != null)
            {
                m_SequoiaApiSingleChannelServiceHost.Close();
            }

            m_SequoiaApiSingleChannelServiceHost = HostService<SequoiaApiSingleChannelService>();


            if (m_SequoiaApiSoapServiceHost != null)
            {
                m_SequoiaApiSoapServiceHost.Close();
            }

            // Unlike the other two, the SOAP service is hosted as one object built here; WCF
            // requires such a service to be marked InstanceContextMode.Single, or Open throws.
            m_SequoiaApiSoapServiceHost = HostServiceInstance(new SequoiaApiSoapService(m_UnityContainer));
            // The HTTP server starts last, so if any host fails to open, the exception leaves it
            // unstarted.
            StartHttpInteropService();
        }

        private void StartHttpInteropService()
        {
            Logger.Info("Starting HTTP Interop Service...");

            if (m_HttpServer == null)
            {
                m_HttpServer = m_UnityContainer.Resolve<IHttpServer>();
            }

            m_HttpServer.StartServer();

            Logger.Info("Started HTTP Interop Service...");
        }

        private ServiceHost HostService<THostedServiceType>()
        {
            Logger.InfoFormat("Initialising {0} API Service...", typeof(THostedServiceType).Name);

            UnityServiceHost serviceHost = new UnityServiceHost(m_UnityContainer, typeof(THostedServiceType));


            // Handlers are attached before Open is called, otherwise the Opening and Opened events
            // would fire with nothing logging them.
            serviceHost.Opening += OnHostOpening;
            serviceHost.Opened += OnHostOpened;
            serviceHost.Closing += OnHostClosing;
            serviceHost.Closed += OnHostClosed;
            serviceHost.Faulted += OnHostFaulted;

            LicenseCheckerAttribute.SequoiaLicenseChecker.GetInstance(); // trigger cachelicenses

            Logger.InfoFormat("Opening {0} API Service...", typeof(THostedServiceType).Name);

            // Open is synchronous and throws on failure, so the caller never receives a host that
            // did not open.
            serviceHost.Open();

            Logger.InfoFormat("{0} API Service has started.", typeof(THostedServiceType).Name);  

            return serviceHost;
        }

        private ServiceHost HostServiceInstance(object serviceInstance)
        {
            Logger.InfoFormat("Initialising {0} API Service...", serviceInstance.GetType().Name);

            ServiceHost serviceHost = new ServiceHost(serviceInstance);


            serviceHost.Opening += OnHostOpening;
            serviceHost.Opened += OnHostOpened;
            serviceHost.Closing += OnHostClosing;
            serviceHost.Closed += OnHostClosed;
            serviceHost.Faulted += OnHostFaulted;

            Logger.InfoFormat("Opening {0} API Service...", serviceInstance.GetType().Name);

            serviceHost.Open();

            Logger.InfoFormat("{0} API Service has started.", serviceInstance.GetType().Name);

            return serviceHost;
        }

        protected override void OnStop()
        {
            // Null-conditional, as for the HTTP server, because OnStop can run after an OnStart
            // that failed before these fields were set.
            m_PublicationServiceEventManager?.UnscribeFromEvents();

            if (m_SequoiaApiDualChannelServiceHost != null)
            {
                m_SequoiaApiDualChannelServiceHost.Close();
            }

            if (m_SequoiaApiSingleChannelServiceHost != null)
            {
                m_SequoiaApiSingleChannelServiceHost.Close();
            }

            if (m_SequoiaApiSoapServiceHost != null)
            {
                m_SequoiaApiSoapServiceHost.Close();
            }

            StopHttpInteropService();
        }

        private void StopHttpInteropService()
        {
            Logger.Info("Stopping HTTP Interop Service...");

            m_HttpServer?.StopServer();

            Logger.Info("Stopped HTTP Interop Service...");
        }

        private static void OnHostFaulted(object sender, EventArgs e)
        {
            LogMessage(sender, "Faulted.");
        }

        private static void OnHostClosed(object sender, EventArgs e)
        {
            LogMessage(sender, "Service is shutdown.");
        }

        private static void OnHostClosing(object sender, EventArgs e)
        {
            LogMessage(sender, "Closing connections...");
        }

        private static void OnHostOpened(object sender, EventArgs e)
        {
            LogMessage(sender, "Listening on:");

            // Only a ServiceHost has channel dispatchers to list; any other sender gets the
            // "Listening on:" line alone.
            var host = sender as ServiceHost;
            if (host == null)
            {
                return;
            }

            foreach (ChannelDispatcher channelDispatcher in host.ChannelDispatchers)
            {
                // Each channel dispatcher has one listener, so a host listening on two addresses
                // logs two indented URI lines.
                Logger.Info(string.Format("  {0}", channelDispatcher.Listener.Uri));
            }
        }

        private static void OnHostOpening(object sender, EventArgs e)
        {
            LogMessage(sender, "Opening connections...");
        }

        private static void LogMessage(object sender, string message)
        {
            // A null sender is ignored; a ServiceHost is logged by its description name, and
            // anything else by its ToString text.
            if (sender == null)
            {
                return;
            }

            var host = sender as ServiceHost;
            if (host != null)
            {
                Logger.Info(string.Format("{0} {1}", host.Description.Name, message));
                return;
            }

            Logger.Info(string.Format("{0} {1}", sender, message));
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is only set by InitializeComponent, so it can be null here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ServiceName = "SystemService";
        }

        #endregion
    }

    [RunInstaller(true)]
    public class SequoiaApiHostServiceInstaller : Installer
    {
        public SequoiaApiHostServiceInstaller()
        {
            // The service runs under the built-in NetworkService account, which needs no username
            // or password, so both are null.
            var serviceProcessInstaller = new System.ServiceProcess.ServiceProcessInstaller
            {
                Account = System.ServiceProcess.ServiceAccount.NetworkService,
                Password = null,
                Username = null
            };

            var serviceInstaller = new System.ServiceProcess.ServiceInstaller
            {
                Description = Resources.ServiceDescription,
                ServiceName = "asmapisvc",
                DisplayName = Resources.ServiceDisplayName
            };


            // Both installers are added, so an install registers the process account and the
            // service entry together.
            Installers.AddRange(new Installer[] { serviceProcessInstaller, serviceInstaller });
        }
    }
}
