/*
 * Takes one cargo message from the listening queue, finds the matching badge configuration, sends
 * the message to the EDI web service, and posts either the reply or a generated CONTRL error
 * message to that badge's response queue. ProcessMessage first runs
 * GetConfigurationAndSetupWebService. Each setup step reports failure by changing Status rather
 * than through its return value, so the next step checks Status before it continues.
 * SendMessageToGatewayAndProcessResponse then loops and may follow one redirect found in a
 * WebException. Its finally block acknowledges the incoming message and posts the reply on the
 * pass that ends the loop. Every status change is raised through StatusChanged.
 */
namespace CYRETIX.Sequoia.Gateways.Mcp
{
    using System;
    using System.Globalization;
    using System.Net;
    using System.Security.Authentication;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.Msmq;
    using CYRETIX.Sequoia.Gateways.Mcp.Common.Constants;
    using CYRETIX.Sequoia.Gateways.Mcp.Common.McpConfiguration;
    using CYRETIX.Sequoia.Gateways.Mcp.ChiefEdiWebService;

    /// <summary>
    /// SynchronousCommunication creates a new instance for each arriving message, so Status and
    /// WebService belong to that one message; a followed redirect changes only this instance's web
    /// service.
    /// </summary>
    internal class ProcessSynchronousMessage : IProcessSynchronousMessage
    {
        #region private fields

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(ProcessSynchronousMessage));

        /// <summary>
        /// Shared listening queue that the message came from; it is used only to call
        /// MessageProcessed, on the configuration-failure path and from the send loop's finally
        /// block.
        /// </summary>
        private readonly MessageQueueWrapper<CargoMessage> m_ReceiveFromOrchestrationEngineQueue;

        #endregion

        #region Public Properties

        protected McpGatewaySettings Configuration
        {
            get;
            private set;
        }

        /// <summary>
        /// Replaced by a new client when a redirect is followed; credentials and proxy are always
        /// set on whichever instance is current.
        /// </summary>
        protected ChiefEDI WebService
        {
            get;
            private set;
        }

        /// <summary>
        /// Last value set through SetStatus; the setup methods compare it with the status they set
        /// just before a step to tell whether that step failed.
        /// </summary>
        public McpGatewayStatus Status { get; private set; }
        
        #endregion

        #region Events
        public event Action<McpGatewayStatus> StatusChanged;
        #endregion

        #region Constructors

        /// <summary>
        /// Initialises a new instance of the <see cref="ProcessSynchronousMessage" /> class.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        /// <param name="webService">The WebService.</param>
        /// <param name="messageQueue">The message queue.</param>
        public ProcessSynchronousMessage(McpGatewaySettings configuration, ChiefEDI webService, MessageQueueWrapper<CargoMessage> messageQueue)
        {
            Configuration = configuration;
            WebService = webService;
            m_ReceiveFromOrchestrationEngineQueue = messageQueue;
            
        }

        #endregion

        #region Public Methods

        public bool ProcessMessage(CargoMessage cargoMessage)
        {            
            // exceptions are handled within this method.
            var badgeConfiguration = this.GetConfigurationAndSetupWebService(cargoMessage.Badge, cargoMessage.RequiresTrainingMode);

            // Null means the role was missing or a login, password, queue or proxy setting was
            // invalid; the message is still marked processed on the listening queue, but no reply
            // is posted for it.
            if (badgeConfiguration == null)
            {
                m_ReceiveFromOrchestrationEngineQueue.MessageProcessed();
                Logger.Warn(x => x.Message("No configuration found for [{0}] badge in the gateway... message will not be queued up.", cargoMessage.Badge));
                return false;
            }

            if (this.SendMessageToGatewayAndProcessResponse(badgeConfiguration, cargoMessage))
            {
                Logger.Debug("Message processed sucessfully, waiting...");
                return true;
            }

            Logger.Warn("Problems occured when processing message, waiting...");
            return false;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Sends the message to the gateway and processes the result.
        /// </summary>
        /// <param name="badgeConfiguration">The badgeConfiguration.</param>
        /// <param name="cargoMessage">The cargo message.</param>
        /// <returns>True if sucessful - false if not.</returns>
        private bool SendMessageToGatewayAndProcessResponse(BadgeConfiguration badgeConfiguration,
            CargoMessage cargoMessage)
        {
            // Only the SoapException and general catches set this, so a WebException that ends the
            // loop still gives a true result once its generated reply has been posted.
            var exceptionOccured = false;
            string responseMessage = null;
            // This is true only during the first pass because the finally block clears it after
            // every pass; a WebException on the first pass can trigger one redirect and resend,
            // while one on the second pass ends the loop.
            var continueTrying = true;
            while (true)
            {
                try
                {
                    // Operational mode is the inverse of RequiresTrainingMode, so a message
                    // needing training mode is sent with operational set to false.
                    responseMessage = this.SendSynchronousMessageToGateway(cargoMessage.Message,
                        badgeConfiguration, 
                        !cargoMessage.RequiresTrainingMode);                    

                    // Any reply not starting with UNB# becomes an InvalidOperationException, which
                    // the general catch below turns into a CONTRL error reply.
                    if (!responseMessage.StartsWith("UNB#"))
                    {
                        throw new InvalidOperationException(string.Format("Unexpected response received: {0}",
                            responseMessage));
                    }

                    continueTrying = false; // this will be reset right at the end of all the catches - in the finally statement.
                    break;
                }
                catch (WebException ex)
                {
                    // A second WebException after a redirect was already followed is logged and
                    // answered with a generated reply, and the loop stops.
                    if (!continueTrying)
                    {
                        LogException(ex, McpGatewayStatus.CommsCycleError, ex.GetType().ToString(), cargoMessage.MessageId);
                        responseMessage = this.GenerateGeneralExceptionContrl(cargoMessage, ex);
                        break;
                    }

                    // The user MAY have not been authenticated - we need to try 
                    // and get the redirected to URI
                    var error = ex.ToString();
                    // The exception text is searched for a link that runs from the first http to
                    // the quote before >here; for example, http at index 50 and the marker at
                    // index 90 give a 40-character substring starting at index 50.
                    Logger.DebugFormat("WebException: {0}", error);
                    var startTag = error.IndexOf("http");
                    var endTag = error.IndexOf("\">here");
                    
                    var uriLength = endTag - startTag;

                    // No marker, or a marker before the first http, leaves no usable address, so
                    // the message fails with a generated reply instead of a retry.
                    if (endTag < 0 || endTag < startTag)
                    {
                        LogException(ex, 
                            McpGatewayStatus.CommsCycleError, 
                            ex.GetType().ToString(), 
                            cargoMessage.MessageId);
                        
                        continueTrying = false;
                        responseMessage = this.GenerateGeneralExceptionContrl(cargoMessage, ex);
                        break;
                    }

                    // we got re-directed to another uri
                    var chiefEdiStringUri = error.Substring(startTag, uriLength);
                    // A redirect is followed only to the same host as the current web service URL
                    // and without dropping from https to http; any other target ends the loop with
                    // an error reply.
                    if (!this.IsRedirectToServiceHost(chiefEdiStringUri))
                    {
                        Logger.WarnFormat("Redirect to {0} does not match the web service host and was not followed.", chiefEdiStringUri);
                        LogException(ex,
                            McpGatewayStatus.CommsCycleError,
                            ex.GetType().ToString(),
                            cargoMessage.MessageId);

                        continueTrying = false;
                        responseMessage = this.GenerateGeneralExceptionContrl(cargoMessage, ex);
                        break;
                    }

                    Logger.DebugFormat("Redirecting to {0}", chiefEdiStringUri);
                    // The new client gets the redirected URL plus this badge's credentials and
                    // proxy settings; the loop then resends, and on this pass the finally block
                    // only clears continueTrying.
                    WebService = new ChiefEDI { Url = chiefEdiStringUri };
                    this.SetupWebServiceCredentials(badgeConfiguration, cargoMessage.RequiresTrainingMode);
                    this.SetupWebServiceProxy(Configuration);
                }
                catch (System.Web.Services.Protocols.SoapException ex)
                {
                    // SoapException is reported as InvalidMcpResponseError rather than
                    // CommsCycleError, marks the result as failed, and always gets the
                    // comms-problem reply text.
                    LogException(ex,
                        McpGatewayStatus.InvalidMcpResponseError,
                        ex.GetType().ToString(),
                        cargoMessage.MessageId);

                    responseMessage = CustomContrlGenerator.GenerateContrlMessage(
                        "Comms Problem. Check Event viewer for full details on server.",
                        cargoMessage.MessageId,
                        cargoMessage.Badge);
                    exceptionOccured = true;
                    continueTrying = false;
                    break;
                }
                catch (Exception ex)
                {
                    // Catches everything else, including the InvalidOperationException for an
                    // unexpected reply thrown above.
                    LogException(ex,
                        McpGatewayStatus.CommsCycleError,
                        ex.GetType().ToString(),
                        cargoMessage.MessageId);

                    responseMessage = this.GenerateGeneralExceptionContrl(cargoMessage, ex);

                    exceptionOccured = true;
                    continueTrying = false;
                    break;
                }
                finally
                {
                    // Runs on every pass; on the pass that ends the loop it first marks the
                    // incoming message processed and then posts whatever responseMessage holds,
                    // either the web service reply or a generated CONTRL message.
                    if (!continueTrying)
                    {
                        m_ReceiveFromOrchestrationEngineQueue.MessageProcessed();
                        
                        this.PostResponseBackOnResponseQueue(responseMessage, badgeConfiguration);
                    }
                    
                    continueTrying = false; // set this way cos SonarLint hates setting the value in the catch - I don't like setting it at the top.

                }
            }

            return !exceptionOccured;
        }

        /// <summary>
        /// Both URLs must parse as absolute URIs, and the target must be http or https; when the
        /// current URL is https, only an https target is accepted. Hosts are compared ignoring
        /// case, while ports and paths are not compared, so the same host on another port passes.
        /// </summary>
        private bool IsRedirectToServiceHost(string redirectUri)
        {
            Uri current;
            Uri target;
            if (!Uri.TryCreate(WebService.Url, UriKind.Absolute, out current)
                || !Uri.TryCreate(redirectUri, UriKind.Absolute, out target))
            {
                return false;
            }

            if (target.Scheme != Uri.UriSchemeHttps && target.Scheme != Uri.UriSchemeHttp)
            {
                return false;
            }

            if (current.Scheme == Uri.UriSchemeHttps && target.Scheme != Uri.UriSchemeHttps)
            {
                return false;
            }

            return string.Equals(current.Host, target.Host, StringComparison.OrdinalIgnoreCase);
        }

        private void LogException(Exception ex, McpGatewayStatus status, string exceptionType, string messageId)
        {
            // Sets the given status and logs at error level with the exception attached; the text
            // carries only the exception type name and the message ID.
            this.SetStatusAndWriteErrorTraceInformation(status, string.Format("An {0} occured. See event log for details (ID: {1}). See event log for details.", exceptionType, messageId), ex);
        }

        private string GenerateGeneralExceptionContrl(CargoMessage cargoMessage, Exception ex)
        {
            string controlMessage;
            // Only a message that lower-cases exactly to this timeout text gets the help-desk
            // wording; every other exception, including a timeout worded differently, gets the
            // comms-problem wording.
            if (ex.Message.ToLower(CultureInfo.InvariantCulture) == "the operation has timed-out.")
            {
                controlMessage =
                    CustomContrlGenerator.GenerateContrlMessage(
                        "No response has been received from MCP. Call the CYRETIX Help Desk",
                        cargoMessage.MessageId,
                        cargoMessage.Badge);
            }
            else
            {
                controlMessage =
                    CustomContrlGenerator.GenerateContrlMessage(
                        "Comms Problem. Check Event viewer for full details on server.",
                        cargoMessage.MessageId,
                        cargoMessage.Badge);
            }

            return controlMessage;
        }


        /// <summary>
        /// Sends the synchronous message to gateway.
        /// </summary>
        /// <param name="messageToSend">The message to send.</param>
        /// <param name="badgeConfiguration">The badgeConfiguration.</param>
        /// <returns></returns>
        private string SendSynchronousMessageToGateway(string messageToSend, BadgeConfiguration badgeConfiguration, bool operational)
        {
            // Status moves to SendingResponseToMcp before the call and to
            // SentResponseToMcpWithoutError after it; if SendEdiMessage throws, the status stays
            // at the first value until a catch sets its own. The Expect100Continue setting on
            // ServicePointManager below applies across the application domain, not just to this
            // request.
            this.SetStatusAndWriteTraceInformation(McpGatewayStatus.SendingResponseToMcp, string.Format("Sending message for chief role: {0}", badgeConfiguration.ChiefRole));
            
            // apparently if Expect100Continue is set to true (the default) then
            // the POST method can time out under certain circumstances.
            ServicePointManager.Expect100Continue = false;

            Logger.Debug(x => x.Message("Sending message in {0} mode", operational ? "Operational" : "Training"));

            var responseToSend = WebService.SendEdiMessage(messageToSend, badgeConfiguration, operational);

            this.SetStatusAndWriteTraceInformation(McpGatewayStatus.SentResponseToMcpWithoutError, "Message sent to MCP via web service.");

            return responseToSend;

        }

        private void PostResponseBackOnResponseQueue(string response, BadgeConfiguration badgeConfiguration)
        {
            //sent to the return queue:
            var queue = CreatePostingQueue(badgeConfiguration);
            // The reply goes to the badge's own response queue; if that queue is faulted, the
            // reply is dropped after an error status, and the caller has already marked the
            // incoming message processed.
            if (queue.Status == MessageQueueStatusEnum.ErrorFaulted)
            {
                this.SetStatusAndWriteErrorTraceInformation(McpGatewayStatus.SendingResponseToOrchestrationEngineErrorFaulted, "The queue to send the received message back on is in a faulted state.");
                return;
            }

            this.SetStatusAndWriteTraceInformation(
                McpGatewayStatus.SendingResponseToOrchestrationEngine,
                "Preparing to send response message via MSMQ");
            
            // The reply is wrapped in a new CargoMessage tagged with the badge's chief role and
            // the gateway name and stamped with local time; MessageId and the training flag are
            // not carried over.
            queue.Send(new CargoMessage { Message = response, Badge = badgeConfiguration.ChiefRole, ReceiveTime = DateTime.Now, Gateway = "MCP"});

            this.SetStatusAndWriteTraceInformation(
                McpGatewayStatus.SentResponseToOrchestrationEngineWithoutError,
                "Response message sent via MSMQ");
        }

        internal MessageQueueWrapper<CargoMessage> CreatePostingQueue(BadgeConfiguration badgeConfiguration)
        {
            // ResponseMessageQueueName comes from a badge that GetConfiguredRoleDetails has
            // already required to have a non-empty queue name.
            return MessageQueueWrapper<CargoMessage>.CreatePostingQueue(badgeConfiguration.ResponseMessageQueueName);
        }

        /// <summary>
        /// Gets the configuration and setup web client.
        /// </summary>
        /// <param name="chiefRole">The message.</param>
        /// <param name="isTestMode">if set to <c>true</c> [is test mode].</param>
        /// <returns></returns>
        private BadgeConfiguration GetConfigurationAndSetupWebService(string chiefRole, bool isTestMode)
        {
            // PreparingResponse is set first; if the lookup changes it to an error, the method
            // returns null, and likewise PreparingToSendResponseToMcp must survive credential and
            // proxy setup.
            this.SetStatusAndWriteTraceInformation(McpGatewayStatus.PreparingResponse, "Preparing to send message to MCP.");

            // first make sure the chief role passed in exists in configuration:
            var configuredRoleDetails = this.GetConfiguredRoleDetails(chiefRole);
            if (this.Status != McpGatewayStatus.PreparingResponse)
            {
                return null;
            }

            this.SetStatusAndWriteTraceInformation(McpGatewayStatus.PreparingToSendResponseToMcp, "Preparing credentials to log on to MCP via web service.");

            // This can also apply proxy settings, which may set
            // InvalidGatewayConfigurationSettings and fail the check below; in training mode a
            // login shorter than two characters throws InvalidCredentialException from here.
            this.SetupWebServiceCredentials(configuredRoleDetails, isTestMode);

            if (this.Status != McpGatewayStatus.PreparingToSendResponseToMcp)
            {
                return null;
            }

            return configuredRoleDetails;
        }


        private void SetupWebServiceCredentials(BadgeConfiguration badgeConfiguration, bool isTestMode)
        {
            // Operational mode uses the login as configured, while training mode replaces the last
            // character of the login with T, so a login ABC1 becomes ABCT; the password is the
            // same in both modes.
            ICredentials credentials;
            // credentials may either be default credentials or login name/password taken from the configuration file.
            
            const string loginExceptionMsg = "No login name specified - check configuration.";

            var usingChiefPrintsTestMode = isTestMode;

            if (usingChiefPrintsTestMode)
            {
                // Two characters are required so that at least one character of the configured
                // login remains before the T.
                if (badgeConfiguration.LoginName.Length < 2)
                {
                    throw new InvalidCredentialException(loginExceptionMsg);
                }

                //using the badge + "T"
                var trainingLogin = badgeConfiguration.LoginName.Substring(0, badgeConfiguration.LoginName.Length - 1) + "T";

                // use test/training mode credentials
                credentials = new NetworkCredential(trainingLogin, badgeConfiguration.Password);

                Logger.DebugFormat("Getting (trainingMode) credentials for {0}: Login Name {1}",
                    badgeConfiguration.ChiefRole, trainingLogin);
            }
            else
            {
                // use operational credentials
                credentials = new NetworkCredential(badgeConfiguration.LoginName, badgeConfiguration.Password);
                Logger.DebugFormat("Getting credentials for {0}: Login Name {1}",

                    badgeConfiguration.ChiefRole, badgeConfiguration.LoginName);
            }

            // set the credentials
            WebService.Credentials = credentials;

             // Proxy settings are applied here only when UseProxy is set.
             if (this.Configuration.ProxySettings.UseProxy)
            {
                this.SetupWebServiceProxy(Configuration);
            }               
            
        }

        /// <summary>
        /// Setups the web service proxy.
        /// </summary>
        /// <param name="proxyConfiguration">The proxy configuration.</param>
        private void SetupWebServiceProxy(McpGatewaySettings proxyConfiguration)
        {
            // Check proxy server name is specified, and is valid format.
            if (string.IsNullOrEmpty(proxyConfiguration.ProxyServer))
            {
                // A missing server name sets the invalid-configuration status but is logged only
                // at debug level, unlike the later checks; the status alone then stops the
                // remaining checks and the proxy assignment.
                this.SetStatusAndWriteTraceInformation(McpGatewayStatus.InvalidGatewayConfigurationSettings, string.Format("Proxy server is not specified in configuration file."));
            }            

            // Check proxy port is specified, and is valid format.
            if (this.Status != McpGatewayStatus.InvalidGatewayConfigurationSettings)
            {
                // Ports from 0 to 65535 inclusive pass, including 0.
                if (proxyConfiguration.ProxyPort < 0 || proxyConfiguration.ProxyPort > 65535)
                {
                    this.SetStatusAndWriteErrorTraceInformation(McpGatewayStatus.InvalidGatewayConfigurationSettings, "Invalid Proxy port number specified in configuration file.");
                }
            }
            
            // Check login name is specified if password is provided

            if (this.Status != McpGatewayStatus.InvalidGatewayConfigurationSettings)
            {
                // Proxy login and password must be both present or both absent; this check and the
                // next catch the two one-sided cases.
                if (string.IsNullOrEmpty(proxyConfiguration.ProxyLoginName) && !(string.IsNullOrEmpty(proxyConfiguration.ProxyPassword)))
                {
                    this.SetStatusAndWriteErrorTraceInformation(McpGatewayStatus.InvalidGatewayConfigurationSettings, "Proxy password specified without login name in configuration file.");
                }
            }

            // Check password is specified if login name is specified
            if (this.Status != McpGatewayStatus.InvalidGatewayConfigurationSettings)
            {
                if (string.IsNullOrEmpty(proxyConfiguration.ProxyPassword) && !(string.IsNullOrEmpty(proxyConfiguration.ProxyLoginName)))
                {
                    this.SetStatusAndWriteErrorTraceInformation(McpGatewayStatus.InvalidGatewayConfigurationSettings, "Proxy login name specified without password in configuration file.");
                }
            }

            //If the Proxy Settings are wrong - do not continue to set the proxy
            if (this.Status == McpGatewayStatus.InvalidGatewayConfigurationSettings)
            {
                // Every check depends on the shared Status, so the first failure skips the rest
                // and leaves WebService.Proxy unchanged.
                return;
            }

            // All checks pass if we get here - so configure web service settings for proxy use
            var proxy = new System.Net.WebProxy(proxyConfiguration.ProxyServer, proxyConfiguration.ProxyPort);

            // Credentials are attached only when both login and password are set; with neither
            // set, the proxy is used without credentials.
            if (!string.IsNullOrEmpty(proxyConfiguration.ProxyLoginName) && !(string.IsNullOrEmpty(proxyConfiguration.ProxyPassword)))
                proxy.Credentials = new NetworkCredential(proxyConfiguration.ProxyLoginName, proxyConfiguration.ProxyPassword);

            WebService.Proxy = proxy;

        }

        /// <summary>
        /// Returns the first non-null badge whose ChiefRole matches by ordinal, case-sensitive
        /// comparison, so later duplicates are never seen. It returns null only when no badge
        /// matches; a missing login, password or queue name still returns the badge but sets
        /// InvalidGatewayConfigurationSettings, which the caller detects through Status.
        /// </summary>
        private BadgeConfiguration GetConfiguredRoleDetails(string chiefRole)
        {
            BadgeConfiguration found = null;
            foreach (var config in Configuration.BadgeConfigurationCollection)
            {
                if (config == null) continue;
                
                if (config.ChiefRole != chiefRole) continue;
                
                found = config;
                break;
            }

            if (found == null)
            {
                this.SetStatusAndWriteErrorTraceInformation(McpGatewayStatus.InvalidGatewayConfigurationSettings, string.Format("Chief Role {0} not found in configuration file.", chiefRole));
                return null;
            }

            //Check login name is valid here.
            if (string.IsNullOrEmpty(found.LoginName))
            {
                this.SetStatusAndWriteErrorTraceInformation(McpGatewayStatus.InvalidGatewayConfigurationSettings, string.Format("Login name for Chief Role {0} not specified.", chiefRole));
            }

            // Each check runs only while Status is still valid, so only the first missing value is
            // reported.
            if (this.Status != McpGatewayStatus.InvalidGatewayConfigurationSettings)
            {
                //Check password is valid here.
                if (string.IsNullOrEmpty(found.Password))
                {
                    this.SetStatusAndWriteErrorTraceInformation(McpGatewayStatus.InvalidGatewayConfigurationSettings, string.Format("Password for Chief Role {0} not specified.", chiefRole));
                }
            }

            if (this.Status != McpGatewayStatus.InvalidGatewayConfigurationSettings)
            {
                if (string.IsNullOrEmpty(found.ResponseMessageQueueName))
                {
                    this.SetStatusAndWriteErrorTraceInformation(McpGatewayStatus.InvalidGatewayConfigurationSettings, string.Format("No queue name specified for response message for Chief Role {0}", chiefRole));
                }
            }

            return found;

        }

        private void SetStatusAndWriteTraceInformation(McpGatewayStatus statusToSet, string traceInformation)
        {
            SetStatus(statusToSet);

            Logger.Debug(traceInformation);
        }

        /// <summary>
        /// Same as the trace variant but logs at error level, with the exception attached when one
        /// is given.
        /// </summary>
        private void SetStatusAndWriteErrorTraceInformation(McpGatewayStatus statusToSet, string traceInformation, Exception ex = null)
        {
            SetStatus(statusToSet);
            if (ex == null)
            {
                Logger.Error((traceInformation));
                return;
            }
            Logger.Error((traceInformation), ex);
        }

        private void SetStatus(McpGatewayStatus statusToSet)
        {
            this.Status = statusToSet;

            // Listeners run synchronously on the calling thread; SynchronousCommunication copies
            // each value into its own Status and raises it again.
            this.StatusChanged?.Invoke(statusToSet);
        }
        #endregion
    }
}
