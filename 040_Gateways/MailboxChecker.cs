/*
 * Pulls CHIEF print messages for one badge from the MCP web service and forwards each one as a
 * CargoMessage onto that badge's MSMQ response queue. CheckForMessages first validates the badge
 * settings and applies credentials and any proxy to the ChiefEDI client. It then fetches one
 * batch, posts its messages in order, and acknowledges the batch only after every post succeeds.
 * Each step goes through SetStatus, so Status holds the latest step and StatusChanged reports
 * every change. A WebException on the first request may be read as a redirect to the same host;
 * the client is then replaced, and the replacement stays in WebService for later calls on this
 * instance.
 */
using System;
using System.Linq.Expressions;
using System.Net;
using System.Web.Services.Protocols;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Gateways.Mcp.ChiefEdiWebService;
using CYRETIX.Sequoia.Gateways.Mcp.Common.Constants;
using CYRETIX.Sequoia.Gateways.Mcp.Common.McpConfiguration;


namespace CYRETIX.Sequoia.Gateways.Mcp
{
    /// <summary>
    ///     Implementation of IMailboxChecker that handles retrieval of messages
    ///     from ChiefWebEDI using the supplied credentials, converts them
    ///     to an cyretix message format, and posts them via MSMQ to a specified queue
    ///     where they can be consumed by another client.
    /// </summary>
    internal class MailboxChecker : IMailboxChecker
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(MailboxChecker));    

        public event Action<McpGatewayStatus> StatusChanged;

        /// <summary>
        /// Last value set by SetStatus. The helpers report failures here rather than through return
        /// values, so callers read it back after each helper call.
        /// </summary>
        public McpGatewayStatus Status { get; private set; }

        protected McpGatewaySettings Configuration { get; private set; }

        /// <summary>
        /// Replaced by a new client pointing at the redirect target when a redirect is followed.
        /// Credentials and proxy are applied to whichever instance is current.
        /// </summary>
        protected ChiefEDI WebService { get; private set; }

        /// <summary>
        /// The same client and settings serve every badge checked through this instance;
        /// credentials are applied per badge in CheckForMessages.
        /// </summary>
        public MailboxChecker(ChiefEDI webService, McpGatewaySettings configuration)
        {
            WebService = webService;
            Configuration = configuration;
        }

        /// <summary>
        ///     Check the mailbox for a specific role <paramref name="badgeConfiguration" />
        ///     against the WebEDI service and retrieve messages from it.
        /// </summary>
        /// <param name="badgeConfiguration">The role <paramref name="badgeConfiguration" /> to check ie. MCE.</param>
        public void CheckForMessages(BadgeConfiguration badgeConfiguration)
        {
            // Returns early with a failed status already set when a required badge field or proxy
            // setting is missing.
            if (!ValidateConfigurationAndSetupWebService(badgeConfiguration)) return;

            // Cleared once a pass finishes or an error is logged. A WebException is only read as a
            // redirect while this is still true, so at most one redirect is followed per call.
            var firstTime = true;

            while (true)
            {
                try
                {
                    SetStatusAndWriteTraceInformation(McpGatewayStatus.RetrieveMessages,
                        "Requesting messages from MCP");

                    // Turns off the Expect: 100-continue handshake for the whole process before
                    // each request, so the SOAP POST sends its headers and body together.
                    ServicePointManager.Expect100Continue = false;
                    var batch = WebService.RetrieveAvailableEdifactPrints(badgeConfiguration);
                    SetStatusAndWriteTraceInformation(McpGatewayStatus.RetrieveMessagesCompleted, "Request complete");

                    // No batch means either a reported error or an empty mailbox. The error is
                    // only logged and no failure status is set, so Status stays
                    // RetrieveMessagesCompleted.
                    if (batch.batch == null)
                    {
                        if (!string.IsNullOrEmpty(batch.errorText))
                        {
                            Logger.WarnFormat("Error code {0} reported by MCP, Message: {1}", batch.errorNo,
                                batch.errorText);
                        }
                        else
                        {
                            Logger.Debug("Response from MCP contained no data.");
                        }

                        return;
                    }

                    if (batch.batch.messageCount == 0)
                    {
                        Logger.Debug("No messages available to process.");
                        return;
                    }

                    Logger.DebugFormat("{0} Message(s) received from MCP...", batch.batch.messageCount);

                    // messageCount bounds the loop, so it must not exceed the length of messages;
                    // a shorter array throws and lands in the general catch below. Example:
                    // messageCount 3 posts messages[0] to messages[2] as message numbers 1 to 3.
                    for (var i = 0; i < batch.batch.messageCount; i++)
                    {
                        PostResponseBackOnResponseQueue(batch.batch.messages[i], badgeConfiguration, i + 1);
                        // A faulted queue ends the pass before acknowledgement, so the batch is
                        // not acknowledged and none of its later messages are posted.
                        if (Status == McpGatewayStatus.SendingResponseViaMsmqFailed) return;
                    }

                    SetStatusAndWriteTraceInformation(McpGatewayStatus.AcknowledgeBatch,
                        "Acknowledging batch ID: " + batch.batch.batchID);
                    ServicePointManager.Expect100Continue = false;
                    // Acknowledges by the numeric batch id turned into a string, using the same
                    // role and device code as the retrieval. This runs only when every message was
                    // posted.
                    WebService.acknowledgeEdifactPrints(badgeConfiguration.ChiefRole,
                        badgeConfiguration.InterrogationCode, batch.batch.batchID.ToString());

                    SetStatusAndWriteTraceInformation(McpGatewayStatus.AcknowledgeBatchCompleted,
                        "Batch acknowledgement sent");

                    // Clearing the flag here makes the finally block log completion.
                    firstTime = false;
                    return;
                }
                catch (SoapException exception)
                {
                    // A SOAP fault is logged and ends the call with no retry.
                    LogException(exception, McpGatewayStatus.RetrieveMessagesFailedSoapException);
                    firstTime = false;
                    return;
                }
                catch (WebException exception)
                {
                    // A WebException after a redirect has already been followed is logged and is
                    // not followed again.
                    if (!firstTime)
                    {
                        LogException(exception, McpGatewayStatus.RetrieveMessagesFailedWebException);
                        return;
                    }
                    
                    // Searches the exception text for a link. The target runs from the first
                    // lower-case "http" up to the quote just before ">here". Example: for text
                    // containing href="X">here, where X begins with http, the substring X becomes
                    // the target.
                    var tx = exception.ToString();
                    Logger.DebugFormat("WebException: {0}", tx);
                    var urlStart = tx.IndexOf("http");
                    var urlEnd = tx.IndexOf("\">here");
                    var urlLength = urlEnd - urlStart;
                    // If there is no ">here" marker, or it comes before the first "http", no link
                    // can be cut out, so the exception is logged as an ordinary failure.
                    if (urlEnd < 0 || urlEnd < urlStart)
                    {
                        LogException(exception, McpGatewayStatus.RetrieveMessagesFailedWebException);
                        firstTime = false;
                        return;
                    }
                    var url = tx.Substring(urlStart, urlLength);
                    // Only targets that IsRedirectToServiceHost accepts are followed; anything
                    // else is logged as a failure.
                    if (!IsRedirectToServiceHost(url))
                    {
                        LogException(exception, McpGatewayStatus.RetrieveMessagesFailedWebException);
                        firstTime = false;
                        return;
                    }
                    Logger.DebugFormat("Redirecting to {0}", url);
                    // A new client has no credentials or proxy, so setup runs again on it. Its
                    // result is not checked before the retry.
                    WebService = new ChiefEDI {Url = url};
                    ValidateConfigurationAndSetupWebService(badgeConfiguration);

                    // Retries the request. The finally block first sets firstTime to false, which
                    // stops a second redirect.
                    continue;
                }
                catch (Exception exception)
                {
                    // Any other exception is logged under the web exception status and ends the
                    // call.
                    LogException(exception, McpGatewayStatus.RetrieveMessagesFailedWebException);
                    firstTime = false;
                    return;
                }
                finally
                {
                    // Logs completion only when firstTime was cleared before leaving. Early
                    // returns on the first pass (no batch, empty batch, faulted queue) and the
                    // redirect retry therefore skip it. Setting the flag false afterwards is what
                    // limits redirects to one.
                    if (!firstTime)
                        Logger.DebugFormat("Finished checking mailbox for {0}", badgeConfiguration.ChiefRole);
                    firstTime = false;
                }
            }
        }

        /// <summary>
        /// Accepts only an absolute URL on the same host as the current client, with the host
        /// compared case-insensitively, that uses HTTPS or the current scheme. Example: from an
        /// http service URL, an https link on the same host passes. From an https URL, an http link
        /// fails. A link to any other host fails.
        /// </summary>
        private bool IsRedirectToServiceHost(string url)
        {
            Uri target;
            Uri current;
            return Uri.TryCreate(url, UriKind.Absolute, out target)
                   && Uri.TryCreate(WebService.Url, UriKind.Absolute, out current)
                   && (target.Scheme == Uri.UriSchemeHttps || target.Scheme == current.Scheme)
                   && string.Equals(target.Host, current.Host, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Sets the given failure status and logs the exception under a generic message.
        /// </summary>
        private void LogException(Exception ex, McpGatewayStatus status)
        {
            SetStatusAndWriteErrorTraceInformation(status, "An exception occured. See event log for details.", ex);
        }

        /// <summary>
        /// Opens the response queue anew for each message and refuses to send if it is faulted.
        /// Otherwise it sends the text in a CargoMessage tagged with the badge's CHIEF role, the
        /// local receive time and the gateway name MCP. The caller learns of a failure only by
        /// reading Status afterwards.
        /// </summary>
        private void PostResponseBackOnResponseQueue(PrintMessage response, BadgeConfiguration badgeConfiguration,
            int messageNumber)
        {
            var cyretixMessageQueue = CreatePostingQueue(badgeConfiguration);

            SetStatusAndWriteTraceInformation(McpGatewayStatus.SendingResponseViaMsmq,
                string.Format("Preparing to send response message {0} via MSMQ", messageNumber));

            if (cyretixMessageQueue.Status == MessageQueueStatusEnum.Faulted)
            {
                SetStatusAndWriteErrorTraceInformation(McpGatewayStatus.SendingResponseViaMsmqFailed,
                    "The queue to send the received message back on is in a faulted state.");
                return;
            }

            Logger.Trace(x => x.Message("Posting the following to MSMQ: [{0}] with message: [{1}]", badgeConfiguration.ResponseMessageQueueName,response.message));
            cyretixMessageQueue.Send(new CargoMessage
                {
                    Message = response.message,
                    Badge = badgeConfiguration.ChiefRole,
                    ReceiveTime = DateTime.Now,
                    Gateway = "MCP"
                });

            SetStatusAndWriteTraceInformation(McpGatewayStatus.SendingResponseViaMsmqCompleted,
                string.Format("Response message {0} sent via MSMQ", messageNumber));
        }

        /// <summary>
        /// Internal rather than private, so other code in the assembly can reach how the posting
        /// queue is opened by name.
        /// </summary>
        internal MessageQueueWrapper<CargoMessage> CreatePostingQueue(BadgeConfiguration badgeConfiguration)
        {
            return MessageQueueWrapper<CargoMessage>.CreatePostingQueue(badgeConfiguration.ResponseMessageQueueName);
        }

        /// <summary>
        /// Resets Status to SettingsValidation first, then treats any status change made during
        /// validation or credential setup as failure. Without the reset, a failed status left by an
        /// earlier badge on this instance would block this one.
        /// </summary>
        private bool ValidateConfigurationAndSetupWebService(BadgeConfiguration badgeConfiguration)
        {
            SetStatusAndWriteTraceInformation(McpGatewayStatus.SettingsValidation,
                "Preparing to check mailbox for chief role " + badgeConfiguration.ChiefRole);
            ValidateConfiguredRoleDetails(badgeConfiguration);

            if (Status != McpGatewayStatus.SettingsValidation) return false;

            SetupWebServiceCredentials(badgeConfiguration);

            if (Status != McpGatewayStatus.SettingsValidation) return false;

            return true;
        }

        /// <summary>
        /// Checks the login name, password, device code and response queue name in that order. Each
        /// check runs only if no earlier one failed, so only the first missing field is reported.
        /// </summary>
        private void ValidateConfiguredRoleDetails(BadgeConfiguration badgeConfiguration)
        {
            if (string.IsNullOrEmpty(badgeConfiguration.LoginName))
            {
                SetStatusAndWriteErrorTraceInformation(McpGatewayStatus.CheckingMailboxForMessagesFailed,
                    string.Format("Login name for Chief Role {0} not specified.", badgeConfiguration.ChiefRole));
            }

            if (Status != McpGatewayStatus.CheckingMailboxForMessagesFailed &&
                string.IsNullOrEmpty(badgeConfiguration.Password))
            {
                SetStatusAndWriteErrorTraceInformation(McpGatewayStatus.CheckingMailboxForMessagesFailed,
                    string.Format("Password for Chief Role {0} not specified.", badgeConfiguration.ChiefRole));
            }

            if (Status != McpGatewayStatus.CheckingMailboxForMessagesFailed &&
                string.IsNullOrEmpty(badgeConfiguration.InterrogationCode))
            {
                SetStatusAndWriteErrorTraceInformation(McpGatewayStatus.CheckingMailboxForMessagesFailed,
                    string.Format("Device Code (Interrogation Code) for Chief Role {0} not specified.",
                        badgeConfiguration.ChiefRole));
            }

            if (Status != McpGatewayStatus.CheckingMailboxForMessagesFailed &&
                string.IsNullOrEmpty(badgeConfiguration.ResponseMessageQueueName))
            {
                SetStatusAndWriteErrorTraceInformation(McpGatewayStatus.CheckingMailboxForMessagesFailed,
                    string.Format("No queue name specified for response message for Chief Role {0}",
                        badgeConfiguration.ChiefRole));
            }
        }

        private void SetupWebServiceCredentials(BadgeConfiguration badgeConfiguration)
        {
            // Sets the TLS versions for the whole process, not just this client, to TLS 1.1 and
            // 1.2.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            var credentials = new NetworkCredential(badgeConfiguration.LoginName, badgeConfiguration.Password);
            WebService.Credentials = credentials;

            // Proxy settings come from the gateway configuration, so every badge uses the same
            // proxy.
            if (Configuration.ProxySettings.UseProxy)
            {
                SetupWebServiceProxy(Configuration);
            }
        }

        private void SetupWebServiceProxy(McpGatewaySettings proxyConfiguration)
        {
            // A missing server is recorded as a failure but logged at debug level, unlike the
            // other proxy checks.
            if (string.IsNullOrEmpty(proxyConfiguration.ProxyServer))
            {
                SetStatusAndWriteTraceInformation(McpGatewayStatus.CheckingMailboxForMessagesFailed,
                    string.Format("Proxy server is not specified in configuration file."));
            }

            if (Status != McpGatewayStatus.CheckingMailboxForMessagesFailed)
            {
                // Ports outside the range 0 to 65535 fail.
                if (proxyConfiguration.ProxyPort < 0 || proxyConfiguration.ProxyPort > 65535)
                {
                    SetStatusAndWriteErrorTraceInformation(McpGatewayStatus.CheckingMailboxForMessagesFailed,
                        "Invalid Proxy port number specified in configuration file.");
                }
            }

            // A proxy login name and password must be given together or not at all; either one
            // alone fails.
            if (Status != McpGatewayStatus.CheckingMailboxForMessagesFailed &&
                string.IsNullOrEmpty(proxyConfiguration.ProxyLoginName) && !
                    string.IsNullOrEmpty(proxyConfiguration.ProxyPassword))
            {
                SetStatusAndWriteErrorTraceInformation(McpGatewayStatus.CheckingMailboxForMessagesFailed,
                    "Proxy login name specified without password in configuration file.");
            }

            if (Status != McpGatewayStatus.CheckingMailboxForMessagesFailed &&
                string.IsNullOrEmpty(proxyConfiguration.ProxyPassword) && !
                    string.IsNullOrEmpty(proxyConfiguration.ProxyLoginName))
            {
                SetStatusAndWriteErrorTraceInformation(McpGatewayStatus.CheckingMailboxForMessagesFailed,
                    "Proxy password specified without login name in configuration file.");
            }

            // After any failure no proxy is set, and ValidateConfigurationAndSetupWebService sees
            // the failed status and stops the call.
            if (Status == McpGatewayStatus.CheckingMailboxForMessagesFailed) return;

            var proxyServer = new WebProxy(proxyConfiguration.ProxyServer, proxyConfiguration.ProxyPort);

            // Proxy credentials are attached only when both parts are present. With neither, the
            // proxy is used without credentials.
            if (!string.IsNullOrEmpty(proxyConfiguration.ProxyLoginName) &&
                !string.IsNullOrEmpty(proxyConfiguration.ProxyPassword))
            {
                proxyServer.Credentials = new NetworkCredential(proxyConfiguration.ProxyLoginName,
                    proxyConfiguration.ProxyPassword);
            }

            WebService.Proxy = proxyServer;
        }

        /// <summary>
        /// Normal progress is logged at debug level.
        /// </summary>
        private void SetStatusAndWriteTraceInformation(McpGatewayStatus statusToSet, string traceInformation)
        {
            SetStatus(statusToSet);
            Logger.Debug(traceInformation);
        }

        private void SetStatusAndWriteErrorTraceInformation(McpGatewayStatus statusToSet, string traceInformation,
            Exception ex = null)
        {
            SetStatus(statusToSet);
            if (ex == null) Logger.Error(traceInformation);
            else Logger.Error(traceInformation, ex);
        }

        /// <summary>
        /// Every status change in this class passes through here and raises StatusChanged
        /// synchronously on the calling thread.
        /// </summary>
        private void SetStatus(McpGatewayStatus statusToSet)
        {
            Status = statusToSet;
            if (StatusChanged != null) StatusChanged(statusToSet);
        }
    }
}
