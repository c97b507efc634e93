/*
 * Sends one queued cargo message to the CNS web service for the badge it names, then posts the
 * reply onto that badge's response queue. ProcessMessage first finds the badge configuration and
 * puts its login, and a proxy when enabled, on the web service. It then sends the message. After a
 * send attempt, whether it worked or threw, it calls MessageProcessed on the incoming queue and
 * posts either the CNS response or a CustomContrlGenerator message describing the failure.
 * Validation steps report problems only by setting Status, and callers compare Status with the
 * step they just set to see whether anything failed.
 */
using System;
using System.Globalization;
using System.Net;
using System.Web.Services.Protocols;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Gateways.Cns.ChiefEdiWebService;
using CYRETIX.Sequoia.Gateways.Cns.Common.CnsConfiguration;
using CYRETIX.Sequoia.Gateways.Cns.Common.Constants;

namespace CYRETIX.Sequoia.Gateways.Cns
{
	internal class ProcessSynchronousMessage
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(ProcessSynchronousMessage));

		/// <summary>
		/// Queue the message came from; MessageProcessed is called on it once for both outcomes of
		/// ProcessMessage, unknown badge or attempted send.
		/// </summary>
		private readonly MessageQueueWrapper<CargoMessage> m_ReceiveFromOrchestrationEngineQueue;

		protected CnsGatewaySettings Configuration { get; private set; }
		protected ChiefEDIPortQSService1 WebService { get; private set; }

		public event Action<CnsGatewayStatus> StatusChanged;
		public CnsGatewayStatus Status { get; private set; }

		public ProcessSynchronousMessage(CnsGatewaySettings configuration, ChiefEDIPortQSService1 webService, MessageQueueWrapper<CargoMessage> messageQueue)
		{
			Configuration = configuration;
			WebService = webService;
			m_ReceiveFromOrchestrationEngineQueue = messageQueue;
		}

		/// <summary>
		///  Processes the message from CNS and forwards it onto the gateway
		/// </summary>
		/// <param name="cargoMessage">The gateway message</param>
		public bool ProcessMessage(CargoMessage cargoMessage)
		{
			// Null means any configuration or proxy check failed, not only an unknown badge,
			// because success is judged from Status.
			BadgeConfiguration badgeConfiguration = GetConfigurationAndSetupWebService(cargoMessage.Badge);
			if (badgeConfiguration == null)
			{
				// MessageProcessed is still called, but nothing is posted back, because the
				// response queue name would have come from the configuration that is missing or
				// invalid.
				m_ReceiveFromOrchestrationEngineQueue.MessageProcessed();
				Logger.Warn(x=>x.Message("No configuration found for [{0}] badge in the gateway... message will not be queued up.", cargoMessage.Badge));
				return false;
			}

			// SynchronousCommunication ignores this return value, so for it the status events are
			// the only sign of failure.
			if (SendMessageToGatewayAndProcessResponse(badgeConfiguration, cargoMessage))
			{
				Logger.Debug("Message processed sucessfully, waiting...");
				return true;
			}
			
			Logger.Warn("Problems occured when processing message, waiting...");
			return false;
		}

		/// <summary>
		/// Returns false only when the send threw; then a generated message is posted instead of a
		/// CNS reply, so one message is still posted per attempted send unless the response queue
		/// is faulted.
		/// </summary>
		private bool SendMessageToGatewayAndProcessResponse(BadgeConfiguration badgeConfiguration, CargoMessage cargoMessage)
		{
			bool containsErrors = false;

			string response = null;

			try
			{
				response = SendSynchronousMessageToGateway(cargoMessage.Message, badgeConfiguration);
			}
			catch (SoapException ex)
			{
				// SoapException has to be caught before the general Exception handler; it gets its
				// own status and always the comms-problem text, with no timeout check.
				SetStatusAndWriteErrorTraceInformation(CnsGatewayStatus.ExceptionSendingEdiMessageToChief, string.Format("A soap exception occured when sending message (ID: {0}). See event log for details.", cargoMessage.MessageId), ex);

				response = CustomContrlGenerator.GenerateContrlMessage("Comms Problem. Check Event viewer for full details on server.", cargoMessage.MessageId, cargoMessage.Badge);
				containsErrors = true;
			}
			catch (Exception ex)
			{
				SetStatusAndWriteErrorTraceInformation(CnsGatewayStatus.GeneralError, string.Format("An exception occured. See event log for details (ID: {0}). See event log for details.", cargoMessage.MessageId), ex);

				response = GenerateGeneralExceptionContrl(cargoMessage, ex);
				containsErrors = true;
			}
			finally
			{
				// Runs after success and after both failures: the incoming message is marked
				// processed and whichever response is in hand, CNS reply or generated text, is
				// posted.
				m_ReceiveFromOrchestrationEngineQueue.MessageProcessed();
				PostResponseBackOnResponseQueue(response, badgeConfiguration);
			}

			return !containsErrors;
		}

		private string GenerateGeneralExceptionContrl(CargoMessage cargoMessage, Exception ex)
		{
			string response;
			// Only a message equal to this text, ignoring case, picks the no-response wording; for
			// example "The Operation Has Timed-Out." matches, while the same words without the
			// hyphen or the full stop fall to the comms-problem text.
			if (ex.Message.ToLower(CultureInfo.InvariantCulture) == "the operation has timed-out.")
			{
				response = CustomContrlGenerator.GenerateContrlMessage(
					"No response has been received from CNS. Call the CYRETIX Help Desk",
					cargoMessage.MessageId, cargoMessage.Badge);
			}
			else
			{
				response = CustomContrlGenerator.GenerateContrlMessage("Comms Problem. Check Event viewer for full details on server.", cargoMessage.MessageId, cargoMessage.Badge);
			}
			return response;
		}

		private string SendSynchronousMessageToGateway(string messageToSend, BadgeConfiguration badgeConfiguration)
		{
			SetStatusAndWriteTraceInformation(CnsGatewayStatus.PreparingSendEdiMessageToChief, string.Format("Sending message for chief role: {0}", badgeConfiguration.ChiefRole));

			// This ServicePointManager setting is process-wide: requests stop sending the Expect:
			// 100-continue header, so they no longer wait for the server's interim reply before
			// sending the body.
			ServicePointManager.Expect100Continue = false;
			// Any exception here reaches SendMessageToGatewayAndProcessResponse, so
			// EdiMessageToChiefSent is set only after a call that returned.
			string response = WebService.SendEdiMessage(messageToSend, badgeConfiguration, true);

			SetStatusAndWriteTraceInformation(CnsGatewayStatus.EdiMessageToChiefSent, "Message sent to CNS via web service.");
			return response;
		}

		private void PostResponseBackOnResponseQueue(string response, BadgeConfiguration badgeConfiguration)
		{
			// A posting queue is created for each response from the badge's
			// ResponseMessageQueueName, so different badges can reply on different queues.
			MessageQueueWrapper<CargoMessage> responsePostQueue = CreatePostingQueue(badgeConfiguration);

			// On a faulted queue the response is not posted; only the status and the error log
			// record it.
			if (responsePostQueue.Status == MessageQueueStatusEnum.QueueFaulted)
			{
				SetStatusAndWriteErrorTraceInformation(CnsGatewayStatus.ResponseMessagePostingQueueFaulted, "The queue to send the received message back on is in a faulted state.");
				return;
			}

			SetStatusAndWriteTraceInformation(CnsGatewayStatus.PreparingSendResponseFromCns, "Preparing to send response message via MSMQ");

			responsePostQueue.Send(
				new CargoMessage
				{
					Message = response,
					Badge = badgeConfiguration.ChiefRole,
					ReceiveTime = DateTime.Now,
					Gateway = "CNS"
				});
			SetStatusAndWriteTraceInformation(CnsGatewayStatus.ResponseMessageFromCnsPosted, "Response message sent via MSMQ");
		}

		internal MessageQueueWrapper<CargoMessage> CreatePostingQueue(BadgeConfiguration badgeConfiguration)
		{
			return MessageQueueWrapper<CargoMessage>.CreatePostingQueue(badgeConfiguration.ResponseMessageQueueName);
		}

		private BadgeConfiguration GetConfigurationAndSetupWebService(string chiefRole)
		{
			// Status is set to this step first, so that any ConfigurationError raised by the
			// lookup changes it and the comparison below detects the failure.
			SetStatusAndWriteTraceInformation(CnsGatewayStatus.PreparingCredentialsToUse, "Preparing to send message to CNS.");
			BadgeConfiguration badgeConfiguration = GetConfiguredRoleDetails(chiefRole);

			if (Status != CnsGatewayStatus.PreparingCredentialsToUse)
			{
				return null;
			}

			// Only proxy validation can replace this status with ConfigurationError; the badge
			// login itself is not checked here.
			SetStatusAndWriteTraceInformation(CnsGatewayStatus.PreparingCredentialToSignInWithCns, "Preparing credentials to log on to CNS via web service.");
			SetupWebServiceCredentials(badgeConfiguration);

			if (Status != CnsGatewayStatus.PreparingCredentialToSignInWithCns)
			{
				return null;
			}

			return badgeConfiguration;
		}

		private void SetupWebServiceCredentials(BadgeConfiguration badgeConfiguration)
		{
			// Credentials go onto the web service instance passed in, which
			// SynchronousCommunication shares across messages, so each message replaces the
			// previous badge's login.
			ICredentials credentials = new NetworkCredential(badgeConfiguration.LoginName, badgeConfiguration.Password);

			WebService.Credentials = credentials;

			if (Configuration.ProxySettings.UseProxy)
			{
				SetupWebServiceProxy(Configuration);
			}
		}

		private void SetupWebServiceProxy(CnsGatewaySettings proxyConfiguration)
		{
			// Each later check runs only while no ConfigurationError is set, so only the first
			// problem is logged; a proxy that fails validation is never assigned, and the web
			// service keeps whatever proxy it already had.
			if (string.IsNullOrEmpty(proxyConfiguration.ProxyServer))
			{
				SetStatusAndWriteTraceInformation(
					CnsGatewayStatus.ConfigurationError,
					string.Format("Proxy server is not specified in configuration file."));
			}

			if (Status != CnsGatewayStatus.ConfigurationError)
			{
				// Ports 0 through 65535 are accepted; for example 8080 passes, while -1 or 70000
				// fails.
				if (proxyConfiguration.ProxyPort < 0 || proxyConfiguration.ProxyPort > 65535)
				{
					SetStatusAndWriteErrorTraceInformation(CnsGatewayStatus.ConfigurationError,
					                                       "Invalid Proxy port number specified in configuration file.");
				}
			}

			// This check and the next require the proxy login name and password to be given
			// together or both left empty.
			if (Status != CnsGatewayStatus.ConfigurationError && string.IsNullOrEmpty(proxyConfiguration.ProxyLoginName)
			    && !string.IsNullOrEmpty(proxyConfiguration.ProxyPassword))
			{
				SetStatusAndWriteErrorTraceInformation(CnsGatewayStatus.ConfigurationError,
				                                       "Proxy password specified without login name in configuration file.");
			}

			if (Status != CnsGatewayStatus.ConfigurationError && string.IsNullOrEmpty(proxyConfiguration.ProxyPassword)
			    && !string.IsNullOrEmpty(proxyConfiguration.ProxyLoginName))
			{
				SetStatusAndWriteErrorTraceInformation(CnsGatewayStatus.ConfigurationError,
				                                       "Proxy login name specified without password in configuration file.");
			}

			if (Status == CnsGatewayStatus.ConfigurationError)
			{
				return;
			}

			var webProxy = new WebProxy(proxyConfiguration.ProxyServer, proxyConfiguration.ProxyPort);

			// After validation both are either present or empty, so credentials are attached only
			// when both are given.
			if (!string.IsNullOrEmpty(proxyConfiguration.ProxyLoginName) && !string.IsNullOrEmpty(proxyConfiguration.ProxyPassword))
			{
				webProxy.Credentials = new NetworkCredential(proxyConfiguration.ProxyLoginName,
				                                             proxyConfiguration.ProxyPassword);
			}

			WebService.Proxy = webProxy;
		}

		private BadgeConfiguration GetConfiguredRoleDetails(string chiefRole)
		{
			BadgeConfiguration badgeConfiguration = null;

			// find the requested configuration for the configured chief roles...
			foreach (BadgeConfiguration configuration in Configuration.BadgeConfigurationCollection)
			{
				// Null entries are skipped, and the first entry whose ChiefRole equals the badge
				// exactly (ordinal, case-sensitive) wins; later duplicates are ignored.
				if (configuration != null && configuration.ChiefRole == chiefRole)
				{
					badgeConfiguration = configuration;
					break;
				}
			}

			if (badgeConfiguration == null)
			{
				SetStatusAndWriteErrorTraceInformation(
					CnsGatewayStatus.ConfigurationError,
					string.Format("Chief Role {0} not found in configuration file.", chiefRole));

				return null;
			}

			// This first check needs no Status guard, because the caller has just set
			// PreparingCredentialsToUse; each later check is skipped once an error is set, so only
			// the first missing field is logged.
			if (string.IsNullOrEmpty(badgeConfiguration.LoginName))
			{
				SetStatusAndWriteErrorTraceInformation(
					CnsGatewayStatus.ConfigurationError,
					string.Format("Login name for Chief Role {0} not specified.", chiefRole));
			}

			if (Status != CnsGatewayStatus.ConfigurationError && string.IsNullOrEmpty(badgeConfiguration.Password))
			{
				SetStatusAndWriteErrorTraceInformation(
					CnsGatewayStatus.ConfigurationError,
					string.Format("Password for Chief Role {0} not specified.", chiefRole));
			}

			if (Status != CnsGatewayStatus.ConfigurationError && string.IsNullOrEmpty(badgeConfiguration.ResponseMessageQueueName))
			{
				SetStatusAndWriteErrorTraceInformation(
					CnsGatewayStatus.ConfigurationError,
					string.Format("No queue name specified for response message for Chief Role {0}", chiefRole));
			}

			// The configuration is returned even after a failed check; the caller decides from
			// Status, not from null.
			return badgeConfiguration;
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

		private void SetStatus(CnsGatewayStatus statusToSet)
		{
			Status = statusToSet;
			// Handlers run synchronously before the calling step goes on; SynchronousCommunication
			// relays them to its own listeners.
			if (StatusChanged != null)
			{
				StatusChanged(statusToSet);
			}
		}
	}
}
