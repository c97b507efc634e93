/*
 * Hosts the data warehouse service through the base class's Run. Startup configures the Unity
 * container from the application configuration, makes sure the private inbound queue exists,
 * builds the single DataWarehouseService instance from that container and opens a WCF ServiceHost
 * around it. Shutdown closes that host. Host lifecycle events are only logged.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Contracts;

using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.Configuration;

using System.Messaging;
using System.Security.Principal;
using CYRETIX.Sequoia.Service.Contracts.DataWarehouseService.ServiceContracts;

namespace CYRETIX.Sequoia.DataWarehouseService
{
    class DataWarehouseServiceHost : HybridConsoleApplicationWindowsService
    {
        private IDataWarehouseService m_DataWarehouseService;
        private ServiceHost m_ServiceHost;

        private static void Main(string[] args)
        {
            // Passes this host type, its installer type and a fixed global name string to the base
            // class runner.
            Run<DataWarehouseServiceHost, DataWarehouseServiceHostInstaller>(@"Global\{714A0B04-7803-4995-B11B-5BD9B73554E1}");
        }

        /// <summary>
        /// Order matters here: the container must be configured before the service constructor
        /// resolves from it, and the queue is created before the host opens.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            Logger.Info("Sequoia Data Warehousing Service");
            Logger.Info("Initialising Data Warehousing service...");

            InitialiseInjectionContainer();

            InitializeQueue();

            m_DataWarehouseService = new DataWarehouseService(m_InjectionContainer);
            m_ServiceHost = InitialiseService(m_DataWarehouseService);
            m_ServiceHost.Open();
        }

        private void InitializeQueue()
        {
            if (!MessageQueue.Exists(Constants.InboundMsMqQueueName))
            {
                Logger.DebugFormat("Queue:[{0}] does not exists. Creating...", Constants.InboundMsMqQueueName);
                // Passing false creates a non-transactional queue. Permissions are set only when
                // the queue is created here; an existing queue keeps whatever permissions it
                // already has.
                var messageQueue = MessageQueue.Create(Constants.InboundMsMqQueueName, false);
                Logger.DebugFormat("Created queue:[{0}]", Constants.InboundMsMqQueueName);
                messageQueue.SetPermissions("EVERYONE",
                    MessageQueueAccessRights.WriteMessage |
                    MessageQueueAccessRights.GetQueueProperties |
                    MessageQueueAccessRights.GetQueuePermissions);
                // The NetworkService SID is translated to its account name so that the correct
                // name is used whatever the system language; the installer runs the service under
                // this account.
                var serviceAccount = new SecurityIdentifier(WellKnownSidType.NetworkServiceSid, null)
                    .Translate(typeof(NTAccount)).Value;
                messageQueue.SetPermissions(serviceAccount,
                    MessageQueueAccessRights.GenericRead | MessageQueueAccessRights.GenericWrite);
                Logger.TraceFormat("Send permissions set to 'everyone' on queue:[{0}]", Constants.InboundMsMqQueueName);
            }
            else
            {
                Logger.DebugFormat("Queue:[{0}] already exists", Constants.InboundMsMqQueueName);
            }
        }

        protected override void OnStop()
        {
            Logger.Info("Stop signal received");
            // m_ServiceHost is still null if OnStart failed before assigning it, and StopService
            // tolerates that.
            StopService(m_ServiceHost, "DataWarehouse");
        }

        private void InitialiseInjectionContainer()
        {
            Logger.Debug("Initializing injection container...");

            m_InjectionContainer = new UnityContainer();
            // GetSection returns null when the unity section is absent, which then fails with a
            // NullReferenceException on the next line.
            var section = (UnityConfigurationSection)ConfigurationManager.GetSection(UnityConfigurationSection.SectionName);
            section.Containers["OneContainerToRuleThemAll"].Configure(m_InjectionContainer);

            Logger.Debug("Injection container initialized.");
        }

        private static void StopService(ServiceHost serviceHost, string serviceDescription)
        {
            try
            {
                if (serviceHost != null)
                {
                    serviceHost.Close();
                }
            }
            finally
            {
                // Logged in finally so the closed message appears even if Close throws; that
                // exception still propagates to the caller.
                Logger.Info(String.Format(CultureInfo.InvariantCulture, "{0} service has been closed.", serviceDescription));
            }
        }

        private static ServiceHost InitialiseService(IDataWarehouseService service)
        {
            // Passing an instance rather than a type requires the InstanceContextMode.Single
            // behaviour declared on DataWarehouseService; without it the host rejects the
            // instance.
            var host = new ServiceHost(service);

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
            // Only a ServiceHost has channel dispatchers to list, so any other sender stops after
            // the first log line.
            var host = sender as ServiceHost;
            if (host == null)
            {
                return;
            }
            foreach (var channelDispatcher in host.ChannelDispatchers)
            {
                Logger.InfoFormat("\t{0}", channelDispatcher.Listener.Uri);
            }
        }

        private static void OnHostOpening(object sender, EventArgs e)
        {
            Logger.InfoFormat("{0} Opening connections...", sender);
        }

        /// <summary>
        /// InitialiseInjectionContainer replaces this initial empty container during OnStart.
        /// </summary>
        private IUnityContainer m_InjectionContainer = new UnityContainer();
    }
}
