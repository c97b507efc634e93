/*
 * Polls one badge's CNS mailbox and forwards what it finds. CheckForMessages validates the badge
 * settings and puts credentials and an optional proxy on the shared web client. It then retrieves
 * the waiting prints, sends each one to the badge's response queue and acknowledges the batch.
 * Each step writes its progress to Status and raises StatusChanged. Later steps read Status back
 * to decide whether to go on, so the status also serves as the error flag between methods, and
 * failures end as error statuses instead of exceptions.
 */
using System;
using System.Diagnostics.Tracing;
using System.Net;
using System.Web.Services.Protocols;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Configuration.GatewaysCommon;
using CYRETIX.Sequoia.Gateways.Cns.Common.CnsConfiguration;
using CYRETIX.Sequoia.Gateways.Cns.Common.Constants;
using CYRETIX.Sequoia.Gateways.Cns.MailboxWebService;
using CYRETIX.Sequoia.Gateways.Cns.Properties;

namespace CYRETIX.Sequoia.Gateways.Cns
{
    internal class MailboxChecker
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(MailboxChecker));

        /// <summary>
        /// Raised on the checking thread each time a step sets a status, even when the value is
        /// unchanged.
        /// </summary>
        public event Action<CnsGatewayStatus> StatusChanged;

        public CnsGatewayStatus Status { get; private set; }

        protected CnsGatewaySettings Configuration { get; private set; }

        /// <summary>
        /// SetupWebServiceCredentials writes credentials, and possibly a proxy, onto this instance,
        /// so they are still on it after the check returns.
        /// </summary>
        protected MailBoxPortImpl WebService { get; private set; }

        public MailboxChecker(MailBoxPortImpl webService, CnsGatewaySettings configuration)
        {
            WebService = webService;
            Configuration = configuration;
        }

        /// <summary>
        /// If validation or setup fails, this returns before the try block, so the service is not
        /// called and the closing debug line is not written. With an empty mailbox, Status is left
        /// at PollingRetrievingMessagesCompleted.
        /// </summary>
        public void CheckForMessages(BadgeConfiguration badgeConfiguration)
        {
            if (!ValidateConfigurationAndSetupWebService(badgeConfiguration))
            {
                return;
            }

            try
            {
                #region CNS mailbox retrieval

                SetStatusAndWriteTraceInformation(CnsGatewayStatus.PollingRetrievingMessages, "Requesting messages from CNS");

                // See SQT033 - explicitly set webservice to not use expect:100 continue - not supported by Citrix NetScaler.
                ServicePointManager.Expect100Continue = false;

                var availableMessages = WebService.RetrieveAvailableEdifactPrints(badgeConfiguration);

                SetStatusAndWriteTraceInformation(CnsGatewayStatus.PollingRetrievingMessagesCompleted, "Request complete");

                // An empty mailbox returns early without sending an acknowledgement.
                if (availableMessages.messageCount == 0)
                {
                    // Not an error but there's no messages to process - log to trace and exit the code.
                    Logger.Debug("No messages available to process.");
                    return;
                }

                Logger.Debug(string.Format("{0} Message(s) received from CNS...", availableMessages.messageCount));

                #endregion

                #region Post message(s) back through SAP

                // The log numbers messages from 1: with messageCount 3, messages[0], [1] and [2]
                // are posted in order as messages 1, 2 and 3.
                for (int i = 0; i < availableMessages.messageCount; i++)
                {
                    this.PostResponseBackOnResponseQueue(availableMessages.messages[i], badgeConfiguration, i + 1);

                    // A faulted queue is reported only through Status. Messages that were already
                    // sent stay sent, and the remaining messages are skipped.
                    if (Status == CnsGatewayStatus.PollingMsmqError)
                    {
                        // Do not acknowledge the batch when a message could not be posted.
                        return;
                    }
                }

                // This is reached only after every message was posted.
                SetStatusAndWriteTraceInformation(CnsGatewayStatus.PollingCompleting, "Acknowledging batch ID: " + availableMessages.batchId);

                var acknowledgeRequest = new AcknowledgeEdifactPrints();
                acknowledgeRequest.batchId = availableMessages.batchId;
                acknowledgeRequest.device = badgeConfiguration.InterrogationCode;

                // See SQT033 - explicitly set webservice to not use expect:100 continue - not supported by Citrix NetScaler.
                ServicePointManager.Expect100Continue = false;

                // Send acknowledgement back to CNS
                WebService.AcknowledgeEdifactPrints(acknowledgeRequest);

                SetStatusAndWriteTraceInformation(CnsGatewayStatus.PollingCompleted, "Batch acknowledgement sent");

                #endregion
            }
            catch (SoapException ex)
            {
                // SoapException derives from Exception, so it must be caught first. Both handlers
                // log the exception and leave an error status instead of rethrowing.
                SetStatusAndWriteErrorTraceInformation(CnsGatewayStatus.PollingSoapError, "A soap exception occured when retrieving message. See event log for details.", ex);
            }
            catch (Exception ex)
            {
                // A send or acknowledgement failure after some messages were posted leaves them
                // sent and the batch unacknowledged.
                SetStatusAndWriteErrorTraceInformation(CnsGatewayStatus.PollingOtherError, "An exception occured. See event log for details.", ex);
            }
            finally
            {
                // Runs on every exit from the try block, including the early returns.
                Logger.DebugFormat("Finished checking mailbox for {0}", badgeConfiguration.ChiefRole);
            }
        }

        private void PostResponseBackOnResponseQueue(string response, BadgeConfiguration badgeConfiguration, int messageNumber)
        {
            #region Setup and write trace information - populate structures etc

            // A new queue wrapper is created for every message, named by the badge's
            // ResponseMessageQueueName.
            var queue = this.CreatePostingQueue(badgeConfiguration);

            SetStatusAndWriteTraceInformation(CnsGatewayStatus.PollingPostingMail, string.Format("Preparing to send response message {0} via MSMQ", messageNumber));

            // Compile the trace to send
            Logger.Trace(string.Format("Posting the following to MSMQ: [{0}] with message: [{1}]", badgeConfiguration.ResponseMessageQueueName, response));

            // The caller watches for exactly this PollingMsmqError status.
            if (queue.Status == MessageQueueStatusEnum.Faulted)
            {
                SetStatusAndWriteErrorTraceInformation(CnsGatewayStatus.PollingMsmqError, "The queue to send the received message back on is in a faulted state.");
                return;
            }

            #endregion

            // Send the response to the SAP Orchestration Framework
            queue.Send(new CargoMessage()
            {
                Message = response,
                Badge = badgeConfiguration.ChiefRole,
                ReceiveTime = DateTime.Now,
                Gateway = "CNS"
            });

            SetStatusAndWriteTraceInformation(CnsGatewayStatus.PollingPostingMailCompleted, string.Format("Response message {0} sent via MSMQ", messageNumber));
        }

        internal MessageQueueWrapper<CargoMessage> CreatePostingQueue(BadgeConfiguration badgeConfiguration)
        {
            return MessageQueueWrapper<CargoMessage>.CreatePostingQueue(badgeConfiguration.ResponseMessageQueueName);
        }

        /// <summary>
        /// Setting Status to Polling first also clears an error left by an earlier badge on the
        /// same instance. Any other status after a step means failure. For example, an empty
        /// password sets PollingConfigurationError, so this returns false and credentials are never
        /// set up.
        /// </summary>
        private bool ValidateConfigurationAndSetupWebService(BadgeConfiguration badgeConfiguration)
        {
            #region Configuration validation

            SetStatusAndWriteTraceInformation(CnsGatewayStatus.Polling, "Preparing to check mailbox for chief role " + badgeConfiguration.ChiefRole);

            ValidateConfiguredRoleDetails(badgeConfiguration);

            if (Status != CnsGatewayStatus.Polling)
            {
                return false;
            }

            #endregion

            #region POST Service details - integration with CNS

            SetupWebServiceCredentials(badgeConfiguration);

            if (Status != CnsGatewayStatus.Polling)
            {
                return false;
            }

            #endregion
            return true;
        }

        /// <summary>
        /// Only the first missing field is reported, because each later check is skipped once
        /// Status is PollingConfigurationError. For example, with both the login name and the queue
        /// name empty, only the login name error is logged.
        /// </summary>
        private void ValidateConfiguredRoleDetails(BadgeConfiguration badgeConfiguration)
        {
            if (string.IsNullOrEmpty(badgeConfiguration.LoginName))
            {
                SetStatusAndWriteErrorTraceInformation(CnsGatewayStatus.PollingConfigurationError, string.Format("Login name for Chief Role {0} not specified.", badgeConfiguration.ChiefRole));
            }

            if (Status != CnsGatewayStatus.PollingConfigurationError && string.IsNullOrEmpty(badgeConfiguration.Password))
            {
                SetStatusAndWriteErrorTraceInformation(CnsGatewayStatus.PollingConfigurationError, string.Format("Password for Chief Role {0} not specified.", badgeConfiguration.ChiefRole));
            }

            if (Status != CnsGatewayStatus.PollingConfigurationError && string.IsNullOrEmpty(badgeConfiguration.InterrogationCode))
            {
                SetStatusAndWriteErrorTraceInformation(CnsGatewayStatus.PollingConfigurationError, string.Format("Device Code (Interrogation Code) for Chief Role {0} not specified.", badgeConfiguration.ChiefRole));
            }

            if (Status != CnsGatewayStatus.PollingConfigurationError && string.IsNullOrEmpty(badgeConfiguration.ResponseMessageQueueName))
            {
                SetStatusAndWriteErrorTraceInformation(CnsGatewayStatus.PollingConfigurationError, string.Format("No queue name specified for response message for Chief Role {0}", badgeConfiguration.ChiefRole));
            }
        }

        /// <summary>
        /// When useTlsProtocol is on, this replaces the process-wide SecurityProtocol with TLS 1.1
        /// and 1.2 for all later connections; when it is off, the setting is left as it was.
        /// </summary>
        private void SetupWebServiceCredentials(BadgeConfiguration badgeConfiguration)
        {
            if (Settings.Default.useTlsProtocol)
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            }

            var credentials = new NetworkCredential(badgeConfiguration.LoginName, badgeConfiguration.Password); // Setup user name and password to access mailbox.            
            WebService.Credentials = credentials;

            // Proxy failures reach the caller only through Status.
            if (this.Configuration.ProxySettings.UseProxy)
            {
                SetupWebServiceProxy(this.Configuration);
            }
        }

        /// <summary>
        /// Checks the proxy server, then the port range 0 to 65535, then that the login and
        /// password are given together, stopping at the first problem. Only when every check passes
        /// is a WebProxy built and assigned.
        /// </summary>
        private void SetupWebServiceProxy(CnsGatewaySettings proxyConfiguration)
        {
            if (string.IsNullOrEmpty(proxyConfiguration.ProxyServer))
            {
                // This sets the error status, so the later checks are skipped and no proxy is
                // built.
                SetStatusAndWriteTraceInformation(CnsGatewayStatus.PollingConfigurationError, string.Format("Proxy server is not specified in configuration file."));
            }
            if (Status != CnsGatewayStatus.PollingConfigurationError)
            {
                if (proxyConfiguration.ProxyPort < 0 || proxyConfiguration.ProxyPort > 65535)
                {
                    SetStatusAndWriteErrorTraceInformation(CnsGatewayStatus.PollingConfigurationError, "Invalid Proxy port number specified in configuration file.");
                }
            }
            if (Status != CnsGatewayStatus.PollingConfigurationError)
            {
                if (string.IsNullOrEmpty(proxyConfiguration.ProxyLoginName) && !string.IsNullOrEmpty(proxyConfiguration.ProxyPassword))
                {
                    SetStatusAndWriteErrorTraceInformation(CnsGatewayStatus.PollingConfigurationError, "Proxy password specified without login name in configuration file.");
                }
            }
            if (Status != CnsGatewayStatus.PollingConfigurationError)
            {
                if (string.IsNullOrEmpty(proxyConfiguration.ProxyPassword) && !string.IsNullOrEmpty(proxyConfiguration.ProxyLoginName))
                {
                    SetStatusAndWriteErrorTraceInformation(CnsGatewayStatus.PollingConfigurationError, "Proxy login name specified without password in configuration file.");
                }
            }

            if (Status == CnsGatewayStatus.PollingConfigurationError)
            {
                return;
            }

            WebProxy proxy = new WebProxy(proxyConfiguration.ProxyServer, proxyConfiguration.ProxyPort);
            // With both the name and the password empty, the proxy is used without credentials.
            if (!string.IsNullOrEmpty(proxyConfiguration.ProxyLoginName) && !string.IsNullOrEmpty(proxyConfiguration.ProxyPassword))
            {
                proxy.Credentials = new NetworkCredential(proxyConfiguration.ProxyLoginName, proxyConfiguration.ProxyPassword);
            }
            this.WebService.Proxy = proxy;
        }


        private void SetStatusAndWriteTraceInformation(CnsGatewayStatus statusToSet, string traceInformation)
        {
            SetStatus(statusToSet);
            Logger.Debug(traceInformation);
        }

        private void SetStatusAndWriteErrorTraceInformation(CnsGatewayStatus statusToSet, string traceInformation, Exception ex = null)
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
        /// Status is stored before the event is raised, so handlers that read Status see the new
        /// value.
        /// </summary>
        private void SetStatus(CnsGatewayStatus statusToSet)
        {
            Status = statusToSet;
            if (StatusChanged != null)
            {
                StatusChanged.Invoke(statusToSet);
            }
        }
    }
}
