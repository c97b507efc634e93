/*
 * Builds the gateway's two communication channels from configuration and drives them. The
 * constructor reads CnsGatewaySettings and throws a ConfigurationErrorsException if they cannot be
 * read. It then creates a SynchronousCommunication and a PollingCommunication, each only if its
 * settings pass checks, and writes a badge details file once. Start and Stop forward to whichever
 * channels exist. Each channel's StatusChanged event goes through a handler that records the
 * latest status on this controller and re-raises it through the matching public event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Gateways.Cns.Common.CnsConfiguration;
using CYRETIX.Sequoia.Gateways.Cns.Common;
using CYRETIX.Sequoia.Gateways.Cns.Common.Constants;
using CYRETIX.Sequoia.Gateways.Cns.Properties;
using CYRETIX.Sequoia.Configuration.GatewaysCommon;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Gateways.Cns
{
    public class CnsGatewayController
    {
        internal SynchronousCommunication SynchronousCommunication { get; private set; }
        internal PollingCommunication PollingCommunication { get; private set; }
        public event Action<CnsGatewayStatus> PollingCommunicationStatusChanged;
        public event Action<CnsGatewayStatus> SynchronousCommunicationStatusChanged;
        /// <summary>
        /// Both status properties hold the last value received from their channel. They keep their
        /// default until the first StatusChanged arrives, and keep it permanently if that channel
        /// was never created.
        /// </summary>
        public CnsGatewayStatus SynchronousCommunicationStatus { get; private set; }
        public CnsGatewayStatus PollingCommunicationStatus { get; private set; }

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(CnsGatewayController));

        public CnsGatewayController(IUnityContainer unityContainer)
        {
            var fileSystemFactory = unityContainer.Resolve<IFileSystemFactory>();
            var settings = new CYRETIX.Sequoia.Gateways.Cns.Common.CnsConfiguration.CnsGatewaySettings();
            if (!settings.ReadSettings())
            {
                var errorMessage = "Gateway configuration settings not found";
                Logger.Error(errorMessage);
                throw new System.Configuration.ConfigurationErrorsException(errorMessage);
            }

            // Channels are created before the details file is saved, so an exception from either
            // channel constructor means the file is not written. Each Get method may leave its
            // property null.
            GetSynchronousCommunicationController(settings);
            GetPollingCommunicationController(settings);
            SaveBatchConfigurations(settings.BadgeConfigurationCollection, fileSystemFactory);
        }

        public void Start()
        {
            Logger.Info("Start Requested");

            // A channel is null when its configuration checks failed, so with neither channel
            // configured Start only logs.
            if (this.SynchronousCommunication != null)
            {
                this.SynchronousCommunication.Start();
            }

            if (this.PollingCommunication != null)
            {
                this.PollingCommunication.Start();
            }
        }

        public void Stop()
        {
            Logger.Info("Stop Requested");

            if (this.SynchronousCommunication != null)
            {
                this.SynchronousCommunication.Stop();
            }

            if (this.PollingCommunication != null)
            {
                this.PollingCommunication.Stop();
            }
        }

        /// <summary>
        /// Writes badge logins to CNSGatewayDetails.json in the CYRETIX\Sequoia folder under common
        /// application data. It writes only when that file does not exist yet, so an existing file
        /// is never overwritten by later settings.
        /// </summary>
        private void SaveBatchConfigurations(List<BadgeConfiguration> settingsBadgeConfigurationCollection, IFileSystemFactory fileSystemFactory)
        {
            var commonApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

            var sequoiaDirectory = fileSystemFactory.GetDirectoryWrapper(PathWrapper.Combine(commonApplicationData, @"CYRETIX\Sequoia"));

            IFileWrapper batches = fileSystemFactory.GetFileWrapper(PathWrapper.Combine(sequoiaDirectory.FullName, "CNSGatewayDetails.json"));

            if (batches.Exists) return;
            // Builds a JSON array by hand. Two badges give
            // [{"ChiefRole":"a","LoginName":"b","Password":"..."},{...}], and an empty collection
            // gives []. Values are inserted as they are; only the password goes through Encrypt.
            var sBytes = "[" + string.Join(",", settingsBadgeConfigurationCollection.Select(x => string.Format("{{\"{0}\":\"{1}\",\"{2}\":\"{3}\",\"{4}\":\"{5}\"}}",
                                                                                       "ChiefRole", x.ChiefRole,
                                                                                       "LoginName", x.LoginName,
                                                                                       "Password", Encrypt(x.Password)))) + "]";

            // The file holds the Base64 form of the UTF-8 bytes of that text, not the JSON itself,
            // so a reader must decode the Base64 first.
            batches.WriteAllText(Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(sBytes)));
        }

        private static string Encrypt(string password)
        {
            // A null or empty password becomes an empty string without calling
            // GatewayDesEncryption.
            return string.IsNullOrEmpty(password) ? string.Empty : GatewayDesEncryption.Encrypt(password);
        }

        /// <summary>
        /// Leaves PollingCommunication null and logs a warning at the first failed check. The
        /// checks run in this order: a poll interval below 1, an empty mailbox web service URI,
        /// then no badge with ProcessChiefPrints set. An interval of 0 therefore turns polling off.
        /// </summary>
        private void GetPollingCommunicationController(CnsGatewaySettings settings)
        {
            // check that there is at least one badge configured for polling and that the polling interval has been specified.
            if (settings.PollInterval < 1)
            {
                Logger.Warn("Poll interval not configured - gateway will not check the mailbox.");
                return;
            }

            if (string.IsNullOrEmpty(settings.MailboxWebServiceUri))
            {
                Logger.Warn("The mailbox web service URL has not been configured - gateway can not check the mailbox");
                return;
            }

            if (!settings.BadgeConfigurationCollection.Any(badgeSettings => badgeSettings.ProcessChiefPrints))
            {
                Logger.Warn("No badges have been configured for polling.");
                return;
            }

            PollingCommunication = new PollingCommunication(settings);
            PollingCommunication.StatusChanged += OnPollingCommunicationStatusChanged;
        }

        private void GetSynchronousCommunicationController(CnsGatewaySettings settings)
        {
            // The synchronous channel needs an orchestration engine queue name and at least one
            // badge of any kind. Unlike polling, it ignores ProcessChiefPrints.
            if (string.IsNullOrEmpty(settings.OrchestrationEngineQueueName))
            {
                Logger.Warn("Message queue not defined in configuration - unable to receive any messages.");
                return;
            }

            if (settings.BadgeConfigurationCollection.Count == 0)
            {
                Logger.Warn("No badge codes configured for gateway.");
                return;
            }

            SynchronousCommunication = new SynchronousCommunication(settings);
            SynchronousCommunication.StatusChanged += OnSynchronousCommunicationStatusChanged;
        }

        private void OnPollingCommunicationStatusChanged(CnsGatewayStatus gatewayStatus)
        {
            PollingCommunicationStatus = gatewayStatus;
            // The status is stored before subscribers are notified, so a handler that reads
            // PollingCommunicationStatus sees the new value. With no subscribers, only the store
            // happens.
            if (PollingCommunicationStatusChanged != null)
            {
                PollingCommunicationStatusChanged.Invoke(gatewayStatus);
            }
        }

        private void OnSynchronousCommunicationStatusChanged(CnsGatewayStatus gatewayStatus)
        {
            SynchronousCommunicationStatus = gatewayStatus;
            if (SynchronousCommunicationStatusChanged != null)
            {
                SynchronousCommunicationStatusChanged.Invoke(gatewayStatus);
            }
        }
    }
}
