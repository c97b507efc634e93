/*
 * Sends one queued cargo message to the Drabenix FTP endpoint configured for the message's badge.
 * ProcessMessage resolves and validates the badge's configuration entry. It then builds an
 * FtpCommunication with the badge's login and an optional proxy, and uploads the message body
 * followed by an empty control file. The validation steps share the Status property: each stage
 * sets a preparing status, and any failed check overwrites it with ConfigurationError, which the
 * caller detects by comparing Status afterwards. Every status change is raised through
 * StatusChanged, and the queue's MessageProcessed is called once an upload attempt finishes,
 * whether or not it threw.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.FtpFunctions;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration;
using Constants = CYRETIX.Sequoia.Gateways.Drabenix.Common.Constants;

namespace CYRETIX.Sequoia.Gateways.Drabenix
{
    /// <summary>
    /// Class encapsulating the functions to send messages via
    /// Ftp Service.
    /// </summary>
    /// <remarks>Based on Chief Role settings.</remarks>
    internal class ProcessSynchronousMessage
    {
        #region Fields
        /// <summary>
        /// One logger shared by all instances, keyed to this type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(ProcessSynchronousMessage));

        /// <summary>
        /// The queue the message came from, used here only to acknowledge it through
        /// MessageProcessed after an upload attempt.
        /// </summary>
        private readonly MessageQueueWrapper<CargoMessage> m_ReceiveFromOrchestrationEngineQueue;
        #endregion

        #region Events

        /// <summary>
        /// Status changed
        /// </summary>
        public event Action<Constants.DrabenixGatewayStatus> StatusChanged;

        #endregion

        #region Properties - Protected

        /// <summary>
        /// Gateway-wide settings that hold the badge list and the proxy and passive-mode options.
        /// </summary>
        protected IGatewaySettings Configuration { get; private set; }

        /// <summary>
        /// The last status set; it is written only through SetStatus, and the validation methods
        /// read it back to learn whether an earlier check failed.
        /// </summary>
        internal Constants.DrabenixGatewayStatus Status { get; private set; }

        /// <summary>
        /// Null until SetupFtpServiceCredentials runs; it is replaced on each processed message
        /// with a client bound to that message's badge.
        /// </summary>
        protected FtpCommunication FtpService { get; private set; }
        #endregion

        #region Constructor

        /// <summary>
        /// Only stores its arguments, so no FTP client exists until ProcessMessage runs.
        /// </summary>
        public ProcessSynchronousMessage(IGatewaySettings configuration, MessageQueueWrapper<CargoMessage> messageQueue)
        {
            Configuration = configuration;
            m_ReceiveFromOrchestrationEngineQueue = messageQueue;
        }

        #endregion

        #region Methods - Message Sending

        /// <summary>
        /// Returns true only when configuration succeeded and no exception escaped the upload. The
        /// message's Badge value is matched against each configured entry's ChiefRole. When
        /// configuration fails, it returns false before any upload, so the queue's MessageProcessed
        /// is not called on that path.
        /// </summary>
        public bool ProcessMessage(CargoMessage cargoMessage)
        {
            var badgeConfiguration = GetConfigurationAndSetupFtpService(cargoMessage.Badge);

            if (badgeConfiguration == null)
            {
                return false;
            }

            if (SendMessageToGateway(badgeConfiguration, cargoMessage))
            {
                Logger.Debug("Message processed sucessfully");
                return true;
            }

            Logger.Warn("Problems occured when processing message");
            return false;
        }

        /// <summary>
        /// Wraps the upload so that any exception is logged with the message id and turned into
        /// ErrorOccured instead of propagating. The result tells only whether an exception escaped:
        /// a false from SendFile shows up as ErrorSendingMessage in Status while this still returns
        /// true.
        /// </summary>
        private bool SendMessageToGateway(BadgeConfiguration badgeConfiguration, CargoMessage cargoMessage)
        {
            var isError = false;

            try
            {
                SendMessageToGateway(cargoMessage, badgeConfiguration);
            }
            catch (Exception ex)
            {

                SetStatusAndWriteErrorTraceInformation(Constants.DrabenixGatewayStatus.ErrorOccured,
                    string.Format("An exception occured. See event log for details (ID: {0}). See event log for details.", cargoMessage.MessageId), ex);

                isError = true;
            }
            finally
            {
                // Runs on success and on failure alike, so the queue is told the message is
                // finished once per upload attempt.
                m_ReceiveFromOrchestrationEngineQueue.MessageProcessed();
            }
            return !isError;
        }

        /// <summary>
        /// Uploads the body and then a control file, both named from the message id with a changed
        /// extension; the two overloads differ only in parameter order.
        /// </summary>
        private void SendMessageToGateway(CargoMessage cargoMessage, BadgeConfiguration badgeConfiguration)
        {
            SetStatusAndWriteTraceInformation(Constants.DrabenixGatewayStatus.SendingMessage,
                string.Format("Sending message for chief role: {0}", badgeConfiguration.ChiefRole));

            bool success;

            // The message text is UTF-8 encoded into an in-memory stream, which is disposed right
            // after the upload.
            using (MemoryStream fileContent = new MemoryStream(Encoding.UTF8.GetBytes(cargoMessage.Message)))
            {
                success = FtpService.SendFile(PathWrapper.ChangeExtension(cargoMessage.MessageId, ".dat"), fileContent);
            }

            // The empty .ctl file is sent only after the .dat upload succeeded, so no control file
            // is written for a body whose upload returned false.
            if (success)
            {
                using (MemoryStream fileContent = new MemoryStream(new byte[0]))
                {
                    success = FtpService.SendFile(PathWrapper.ChangeExtension(cargoMessage.MessageId, ".ctl"), fileContent);
                }
            }

            if (success)
            {
                SetStatusAndWriteTraceInformation(Constants.DrabenixGatewayStatus.MessageSent,
                    string.Format("Message sent for chief role: {0}", badgeConfiguration.ChiefRole));
            }
            else
            {
                SetStatusAndWriteTraceInformation(Constants.DrabenixGatewayStatus.ErrorSendingMessage,
                    string.Format("Error sending message for chief role: {0}", badgeConfiguration.ChiefRole));
            }
        }

        /// <summary>
        /// Opens a posting queue named by the badge's ResponseMessageQueueName, which
        /// GetConfiguredRoleDetails requires to be non-empty.
        /// </summary>
        internal MessageQueueWrapper<CargoMessage> CreatePostingQueue(BadgeConfiguration badgeConfiguration)
        {
            return MessageQueueWrapper<CargoMessage>.CreatePostingQueue(badgeConfiguration.ResponseMessageQueueName);
        }
        #endregion

        #region Methods - Validation & Setting

        /// <summary>
        /// Runs two stages and, after each, compares Status with that stage's own preparing value;
        /// any ConfigurationError set in between makes it return null. Setting the preparing status
        /// before each stage gives the later comparison a known baseline, independent of what
        /// Status held before.
        /// </summary>
        private BadgeConfiguration GetConfigurationAndSetupFtpService(string chiefRole)
        {
            SetStatusAndWriteTraceInformation(Constants.DrabenixGatewayStatus.PreparingMessageForGatewayChiefRoleInfo,
                "Preparing to send message to Drabenix.");

            var badgeConfiguration = GetConfiguredRoleDetails(chiefRole);

            // A missing role, login, password or response queue name leaves Status at
            // ConfigurationError.
            if (Status != Constants.DrabenixGatewayStatus.PreparingMessageForGatewayChiefRoleInfo)
            {
                return null;
            }

            SetStatusAndWriteTraceInformation(Constants.DrabenixGatewayStatus.PreparingMessageForGatewayCredentials,
                        "Preparing credentials to log on to Drabenix via ftp service.");

            SetupFtpServiceCredentials(badgeConfiguration);

            // Proxy validation inside SetupFtpServiceCredentials may have set ConfigurationError;
            // in that case the FtpService built there is not used.
            if (Status != Constants.DrabenixGatewayStatus.PreparingMessageForGatewayCredentials)
            {
                return null;
            }

            return badgeConfiguration;
        }

        /// <summary>
        /// Builds the FTP client from the badge's login, password and outbound URI, plus the
        /// gateway-wide proxy and passive-mode settings. The client is assigned even when proxy
        /// validation failed, in which case it gets a null proxy.
        /// </summary>
        private void SetupFtpServiceCredentials(BadgeConfiguration badgeConfiguration)
        {
            ICredentials ftpServiceCredentials = new
                NetworkCredential(badgeConfiguration.LoginName, badgeConfiguration.Password);

            // Logs the login name only, not the password.
            Logger.DebugFormat("Getting credentials for {0}: Login Name {1}", badgeConfiguration.BadgeCode, badgeConfiguration.LoginName);

            var ftpServiceProxy = SetupFtpServiceProxy(Configuration);

            FtpService = new FtpCommunication(new Uri(badgeConfiguration.OutboundFtpServiceUriName),
                                                        ftpServiceCredentials,
                                                        ftpServiceProxy,
                                                        Configuration.FtpPassiveMode);
        }
        /// <summary>
        /// Returns null both when no proxy is wanted and when validation fails, and callers tell
        /// the two apart by Status. Each check runs only while no ConfigurationError has been set,
        /// so only the first problem is logged. For example, with UseProxy on, ProxyServer empty
        /// and ProxyPort 70000, one ConfigurationError is recorded for the server and the port
        /// check is skipped.
        /// </summary>
        private IWebProxy SetupFtpServiceProxy(IGatewaySettings proxyConfiguration)
        {
            // UseProxy is read from Configuration rather than from the parameter; the sole caller
            // passes the same object.
            if (!Configuration.UseProxy)
            {
                return null;
            }

            // A missing server is recorded through the trace variant, so it is logged at Debug
            // level rather than at Error level.
            if (String.IsNullOrEmpty(proxyConfiguration.ProxyServer))
            {
                SetStatusAndWriteTraceInformation(Constants.DrabenixGatewayStatus.ConfigurationError,
                        string.Format("Proxy server is not specified in configuration file."));
            }

            if (Status != Constants.DrabenixGatewayStatus.ConfigurationError)
            {
                // Ports 0 through 65535 pass this check.
                if (proxyConfiguration.ProxyPort < 0 || proxyConfiguration.ProxyPort > 65535)
                {
                    SetStatusAndWriteErrorTraceInformation(Constants.DrabenixGatewayStatus.ConfigurationError,
                            "Invalid Proxy port number specified in configuration file.");
                }
            }

            // A password with no login name is rejected here and the reverse case below; supplying
            // both or neither passes.
            if (Status != Constants.DrabenixGatewayStatus.ConfigurationError
                && String.IsNullOrEmpty(proxyConfiguration.ProxyLoginName)
                && !String.IsNullOrEmpty(proxyConfiguration.ProxyPassword))
            {
                SetStatusAndWriteErrorTraceInformation(Constants.DrabenixGatewayStatus.ConfigurationError,
                        "Proxy login name specified without password in configuration file.");
            }

            if (Status != Constants.DrabenixGatewayStatus.ConfigurationError
                && String.IsNullOrEmpty(proxyConfiguration.ProxyPassword)
                && !String.IsNullOrEmpty(proxyConfiguration.ProxyLoginName))
            {
                SetStatusAndWriteErrorTraceInformation(Constants.DrabenixGatewayStatus.ConfigurationError,
                        "Proxy password specified without login name in configuration file.");
            }

            if (Status == Constants.DrabenixGatewayStatus.ConfigurationError)
            {
                return null;
            }

            // Reached only when every check passed.
            var webProxy = new WebProxy(proxyConfiguration.ProxyServer, proxyConfiguration.ProxyPort);
            // Credentials are attached only when both the login name and the password are set;
            // with neither, the proxy is used without credentials.
            if (!String.IsNullOrEmpty(proxyConfiguration.ProxyLoginName) && !String.IsNullOrEmpty(proxyConfiguration.ProxyPassword))
            {
                webProxy.Credentials = new NetworkCredential(proxyConfiguration.ProxyLoginName,
                    proxyConfiguration.ProxyPassword);
            }

            return webProxy;
        }
        #endregion

        #region Methods - Configuration

        /// <summary>
        /// Takes the first non-null configured entry whose ChiefRole equals the argument by ordinal
        /// string equality, then checks login, password and response queue name in that order. Only
        /// the first missing field is logged, because each later check is skipped once Status is
        /// ConfigurationError. Unlike the not-found case, an entry with a missing field is still
        /// returned, so callers must rely on Status.
        /// </summary>
        private BadgeConfiguration GetConfiguredRoleDetails(string chiefRole)
        {
            BadgeConfiguration badgeConfiguration = null;

            // For the given Chief role - get the appropriate configuration from app config.
            foreach (BadgeConfiguration badgeConfigurationFromConfigFile in Configuration.BadgeConfigurationCollection)
            {
                if (badgeConfigurationFromConfigFile != null && badgeConfigurationFromConfigFile.ChiefRole == chiefRole)
                {
                    badgeConfiguration = badgeConfigurationFromConfigFile;
                    break;
                }
            }

            if (badgeConfiguration == null)
            {
                SetStatusAndWriteErrorTraceInformation(Constants.DrabenixGatewayStatus.ConfigurationError,
                    string.Format("Chief Role {0} not found in configuration file.", chiefRole), null);
                return null;
            }
            if (String.IsNullOrEmpty(badgeConfiguration.LoginName))
            {
                SetStatusAndWriteErrorTraceInformation(Constants.DrabenixGatewayStatus.ConfigurationError,
                        string.Format("Login name for Chief Role {0} not specified.", chiefRole));

            }

            if (Status != Constants.DrabenixGatewayStatus.ConfigurationError
                && String.IsNullOrEmpty(badgeConfiguration.Password))
            {
                SetStatusAndWriteErrorTraceInformation(Constants.DrabenixGatewayStatus.ConfigurationError,
                        string.Format("Password for Chief Role {0} not specified.", chiefRole));
            }

            if (Status != Constants.DrabenixGatewayStatus.ConfigurationError
                && String.IsNullOrEmpty(badgeConfiguration.ResponseMessageQueueName))
            {
                SetStatusAndWriteErrorTraceInformation(Constants.DrabenixGatewayStatus.ConfigurationError,
                        string.Format("No queue name specified for response message for Chief Role {0}", chiefRole));
            }

            return badgeConfiguration;
        }
        #endregion

        #region Methods - Status

        /// <summary>
        /// Records a progress status and logs it at Debug level.
        /// </summary>
        private void SetStatusAndWriteTraceInformation(Constants.DrabenixGatewayStatus statusToSet, string traceInformation)
        {
            SetStatus(statusToSet);

            Logger.Debug(traceInformation);
        }

        /// <summary>
        /// Records a status and logs it at Error level, attaching the exception when one is given.
        /// </summary>
        private void SetStatusAndWriteErrorTraceInformation(Constants.DrabenixGatewayStatus statusToSet, string traceInformation, Exception ex = null)
        {
            SetStatus(statusToSet);

            if (ex == null)
            {
                Logger.Error(traceInformation);
            }
            else
            {
                Logger.Error(traceInformation, ex);
            }
        }

        /// <summary>
        /// Status is updated before subscribers are notified, so a handler that reads Status sees
        /// the new value.
        /// </summary>
        private void SetStatus(Constants.DrabenixGatewayStatus statusToSet)
        {
            Status = statusToSet;
            if (StatusChanged != null)
            {
                StatusChanged(statusToSet);
            }
        }

        #endregion
    }
}
