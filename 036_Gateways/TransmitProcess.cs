/*
 * Sends one queued cargo message to the NCTS web service for the badge named in the message, and
 * turns configuration or transport failures into a coded error reply posted on a queue.
 * ProcessMessage first finds the badge in the gateway settings and checks its details. If they
 * pass, it installs the badge's login as a header inspector on the web service client and, when
 * enabled, sets a process-wide proxy; otherwise it posts a Q23 reply to the orchestration engine's
 * inbound queue. The submit loop retries some WCF failures, counting attempts on the message
 * itself, and gives up with a coded reply. Status is shared state: each step sets it through
 * SetStatus, which raises StatusChanged, and later steps read it back to learn whether validation
 * failed.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;
using Constants = CYRETIX.Sequoia.Gateways.Ncts.Common.Constants;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Gateways.Ncts.NctsWeb;
using System.Net;
using System.Threading;
using System.Web.Services.Protocols;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using CYRETIX.Sequoia.Gateways.Ncts.Common.NctsConfiguration;
namespace CYRETIX.Sequoia.Gateways.Ncts
{
	public class TransmitProcess
	{
		/// <summary>
		/// Holds the badge list and proxy settings that are read for every message; only the
		/// constructor sets it.
		/// </summary>
		protected NctsGatewaySettings GatewayConfiguration { get; private set; }
		/// <summary>
		/// SetupWebServiceCredentials replaces this whenever the current client's channel has left
		/// the Created state, so the instance passed to the constructor may not be the one in use.
		/// </summary>
		protected nctsPortClient WebService { get; set; }
		/// <summary>
		/// The queue the message came from; MessageProcessed is called on it whether or not sending
		/// succeeded.
		/// </summary>
		protected MessageQueueWrapper<CargoMessage> ReceivingMessageQueue { get; set; }
		/// <summary>
		/// Holds the last status set and carries over between messages, which is why
		/// GetConfigurationAndSetupWebService resets it before comparing.
		/// </summary>
		public Constants.NctsGatewayStatus Status { get; private set; }
		/// <summary>
		/// Raised synchronously on the calling thread for each status change, including a repeat of
		/// the same value.
		/// </summary>
		public event Action<Constants.NctsGatewayStatus> StatusChanged;
		static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(TransmitProcess));

		/// <summary>
		/// Only stores its arguments; no badge is set up until ProcessMessage runs.
		/// </summary>
		public TransmitProcess(NctsGatewaySettings configuration, nctsPortClient webService, MessageQueueWrapper<CargoMessage> messageQueue)
		{
			GatewayConfiguration = configuration;
			WebService = webService;
			ReceivingMessageQueue = messageQueue;
		}

		/// <summary>
		/// Returns true only when the web service accepted the message without an error reply. It
		/// returns false both for an unconfigured badge and for a failed send, so the result alone
		/// does not tell these apart.
		/// </summary>
		public bool ProcessMessage(CargoMessage cargoMessage)
		{
			Logger.DebugFormat("'Badge' code used for message is {0}", cargoMessage.Badge);
			// Null here means the badge lookup, its credential checks or the proxy checks left a
			// status other than the expected one.
			BadgeConfiguration badgeConfiguration = GetConfigurationAndSetupWebService(cargoMessage.Badge);
			if (badgeConfiguration == null)
			{
				//since this message is ok, but just has to wait until the agent has been configured it can be marked as successfully processed.
				SendUnconfiguredBadgeContrl(cargoMessage);
				return false;
			}

			if (SendMessageToGatewayAndProcessResponse(badgeConfiguration, cargoMessage))
			{
				Logger.Debug("Message processed sucessfully, waiting...");
				return true;
			}
			else
			{
				Logger.Warn("Problems occured when processing message, waiting...");
				return false;
			}
		}


		/// <summary>
		/// Posts to the fixed orchestrationengineinbound queue because a null configuration carries
		/// no response queue name.
		/// </summary>
		private void SendUnconfiguredBadgeContrl(CargoMessage cargoMessage)
		{
			string errorMessage = string.Format("Unable to find configuration for Sender: {0} in Message ID: {1}",
													cargoMessage.Badge, cargoMessage.MessageId);
			Logger.Error(errorMessage);

			string errorReply = CustomContrlGenerator.GenerateContrlMessage("Q23", cargoMessage.MessageId, cargoMessage.Badge);

			// The acknowledgement comes before the posting queue is checked, so it stands even
			// when the faulted check below throws.
			ReceivingMessageQueue.MessageProcessed();

			MessageQueueWrapper<CargoMessage> postingQueue = MessageQueueWrapper<CargoMessage>.CreatePostingQueue("orchestrationengineinbound");
			if (postingQueue.Status == MessageQueueStatusEnum.Faulted)
			{
				SetStatusAndWriteErrorTraceInformation(Constants.NctsGatewayStatus.MSMQError, "The queue to send the unconfigured response message back on is in a faulted state.");
				throw new InvalidOperationException("Message queue is in a faulted state");
			}

			// Badge is the value the message arrived with, not a configured badge code.
			postingQueue.Send(new CargoMessage { Message = errorReply,
												Badge = cargoMessage.Badge,
												ReceiveTime = DateTime.Now,
												Gateway = "NCTS" });
		}

		/// <summary>
		/// Loops until the submit succeeds or a handler sets errorResponse and breaks; an empty
		/// errorResponse at the end signals success. cargoMessageToProcess is the same object as
		/// cargoMessage, so RetryCount increments are visible to the caller.
		/// </summary>
		private bool SendMessageToGatewayAndProcessResponse(BadgeConfiguration badgeConfiguration, CargoMessage cargoMessage)
		{
			string errorResponse = string.Empty;
			CargoMessage cargoMessageToProcess = cargoMessage;

			try
			{
				while (true)
				{
					try
					{
						// ServicePointManager settings are static, so this affects every HTTP
						// request made in the process, not only this client.
						ServicePointManager.Expect100Continue = false;

						SetStatusAndWriteDebugInformation(Constants.NctsGatewayStatus.SendingMessageToNcts, string.Format("About to send message {0} to NCTS for badge code {1}",
																cargoMessageToProcess.MessageId, badgeConfiguration.BadgeCode));
						// Behaviours added in SetupWebServiceCredentials take effect when this
						// call opens the client's channel.
						SubmissionResponse res = WebService.submitDocument(new SubmissionRequest { message = cargoMessageToProcess.Message });

						SetStatusAndWriteDebugInformation(Constants.NctsGatewayStatus.MessageSentToNcts, string.Format("Sent message {0} to NCTS", cargoMessageToProcess.MessageId));
						Logger.Info(string.Format("Transaction ID for last message: '{0}' at {1}", res.transactionId, res.header.timestamp));

						break;
					}
					catch (SoapException soapEx)
					{
						// A SoapException is not retried; the first one ends the loop with Q01.
						SetStatusAndWriteErrorTraceInformation(Constants.NctsGatewayStatus.SoapException, 
							string.Format("A soap exception occured when sending message (ID: {0}). See event log for details.", cargoMessageToProcess.MessageId),  
							soapEx);
						errorResponse = GenerateGeneralExceptionContrl(cargoMessageToProcess, errorCode: "Q01");
						break;
					}
					catch (ServerTooBusyException serverBusyEx)
					{
						// ServerTooBusyException and FaultException derive from
						// CommunicationException, so their handlers must come before the
						// CommunicationException handler to be reached.
						LogEvent(cargoMessageToProcess, serverBusyEx);

						// With a setting of 3, the first and second failures pause and loop, and
						// the third gives up because 3 >= 3, so three attempts are made in all.
						// The count lives on the message and every exception type shares it, so
						// earlier timeouts use up part of this budget.
						if (NumberOfRetryAttmptsExceeded(cargoMessageToProcess, Properties.Settings.Default.ServerTooBusyExceptionRetryCount))
						{
							Logger.Error(x => x.Message("Retry attempts exceeded for message with ID: [{0}] after {1} attempts. Giving up.", cargoMessageToProcess.MessageId, cargoMessageToProcess.RetryCount));
							errorResponse = GenerateGeneralExceptionContrl(cargoMessageToProcess, errorCode: "Q04");
							break;
						}
						else
						{
							PauseBeforeRetry(Properties.Settings.Default.ServerTooBusyExceptionDelayInSeconds);
						}
					}
					catch (TimeoutException timeoutEx)
					{
						// Unlike the other retrying handlers, a timeout below the limit loops
						// straight back to resubmit without pausing.
						LogEvent(cargoMessageToProcess, timeoutEx);

						if (NumberOfRetryAttmptsExceeded(cargoMessageToProcess, Properties.Settings.Default.TimeoutExceptionRetryCount))
						{
							Logger.Error(x => x.Message("Retry attempts exceeded for message with ID: [{0}] after {1} attempts. Giving up.", cargoMessageToProcess.MessageId, cargoMessageToProcess.RetryCount));
							errorResponse = GenerateGeneralExceptionContrl(cargoMessageToProcess, errorCode: "Q05");
							break;
						}
					}
					catch (FaultException faultEx)
					{
						LogEvent(cargoMessageToProcess, faultEx);

						// Server faults get their own retry limit and delay settings and give up
						// with Q06.
						if (NumberOfRetryAttmptsExceeded(cargoMessageToProcess, Properties.Settings.Default.InternalServerExceptionRetryCount))
						{
							Logger.Error(x => x.Message("Retry attempts exceeded for message with ID: [{0}] after {1} attempts. Giving up.", cargoMessageToProcess.MessageId, cargoMessageToProcess.RetryCount));
							errorResponse = GenerateGeneralExceptionContrl(cargoMessageToProcess, errorCode: "Q06");
							break;
						}
						else
						{
							PauseBeforeRetry(Properties.Settings.Default.InternalServerExceptionRetryDelayInSeconds);
						}
					}
					catch (CommunicationException communicationEx)
					{
						LogEvent(cargoMessageToProcess, communicationEx);

						// Catches any other CommunicationException subtype and gives up with Q07.
						if (NumberOfRetryAttmptsExceeded(cargoMessageToProcess, Properties.Settings.Default.CommunicationExceptionRetryCount))
						{
							Logger.Error(x => x.Message("Retry attempts exceeded for message with ID: [{0}] after {1} attempts. Giving up.", cargoMessageToProcess.MessageId, cargoMessageToProcess.RetryCount));
							errorResponse = GenerateGeneralExceptionContrl(cargoMessageToProcess, errorCode: "Q07");
							break;
						}
						else
						{
							PauseBeforeRetry(Properties.Settings.Default.CommunicationExceptionRetryDelayInSeconds);
						}
					}
					catch (Exception unexpectedException)
					{
						Logger.Error(x => x.Message("An unexpected exception occured when processing message with ID: [{0}]", cargoMessage.MessageId).Exception(unexpectedException));
						// Any other exception is not retried and gives Q03.
						errorResponse = GenerateGeneralExceptionContrl(cargoMessageToProcess, errorCode: "Q03");
						break;
					}
				}
			}
			finally
			{
				// The finally block also runs when an exception escapes a handler, for example
				// from PauseBeforeRetry or the reply generator. In that case errorResponse is
				// still empty, so the message is acknowledged and no reply is posted.
				if (!string.IsNullOrEmpty(errorResponse))
				{
					SetStatusAndWriteErrorTraceInformation(Constants.NctsGatewayStatus.Error, string.Format("An exception occured. See event log for details (ID: {0}). See event log for details.", cargoMessageToProcess.MessageId));
				}
				// The message is marked processed before the reply is posted, so a faulted
				// response queue throws after the acknowledgement has already been made.
				ReceivingMessageQueue.MessageProcessed();

				PostResponseBackOnResponseQueue(errorResponse, badgeConfiguration);
			}

			return String.IsNullOrEmpty(errorResponse);
		}
		 
		/// <summary>
		/// Blocks the calling thread for the whole delay, so this thread handles nothing else
		/// meanwhile.
		/// </summary>
		void PauseBeforeRetry(int delay)
		{
			Logger.Warn(x => x.Message("NCTS Server appears to be down. Pausing for {0} seconds before attempting to retry", delay));

			Thread.Sleep(TimeSpan.FromSeconds(delay));

			Logger.Warn(x => x.Message("{0} seconds elapsed. Retrying.", delay));
		}

		/// <summary>
		/// Logs the count before NumberOfRetryAttmptsExceeded increments it, so the first failure
		/// shows the count the message arrived with.
		/// </summary>
		void LogEvent(CargoMessage cargoMessage, Exception ex)
		{
			Logger.Warn(x => x.Message("{0}: Attempt #{1} failed when attempting to send message with ID: [{2}]", ex.GetType(), cargoMessage.RetryCount, cargoMessage.MessageId)
				.Exception(ex));
		}

		/// <summary>
		/// Increments first and then compares, so a limit of 0 or 1 gives up on the first failure.
		/// </summary>
		private bool NumberOfRetryAttmptsExceeded(CargoMessage cargoMessage, int retryAttempts)
		{
			cargoMessage.RetryCount++;

			if (cargoMessage.RetryCount >= retryAttempts)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Lets each failure handler pass only its error code; the message ID and badge come from
		/// the message.
		/// </summary>
		private string GenerateGeneralExceptionContrl(CargoMessage cargoMessage, string errorCode)
		{
			string favouriteJob = CustomContrlGenerator.GenerateContrlMessage(errorCode, cargoMessage.MessageId, cargoMessage.Badge);

			return favouriteJob;
		}

		/// <summary>
		/// Does nothing on success. An error reply goes to the badge's own
		/// ResponseMessageQueueName, which GetConfiguredRoleDetails requires to be non-empty before
		/// sending is reached.
		/// </summary>
		private void PostResponseBackOnResponseQueue(string errorResponse, BadgeConfiguration badgeConfiguration)
		{
			if (String.IsNullOrEmpty(errorResponse)) return;

			MessageQueueWrapper<CargoMessage> postingQueue = CreatePostingQueue(badgeConfiguration);

			SetStatusAndWriteDebugInformation(Constants.NctsGatewayStatus.PreparedToSentErrorMessageResponseViaMSMQ, "Preparing to send error response messagevia MSMQ");

			// A faulted queue sets MSMQError and throws, and the exception propagates out of
			// ProcessMessage.
			if (postingQueue.Status == MessageQueueStatusEnum.Faulted)
			{
				SetStatusAndWriteErrorTraceInformation(Constants.NctsGatewayStatus.MSMQError, "The queue to send the received message back on is in a faulted state.");
				throw new InvalidOperationException("Message queue is in a faulted state");
			}

			// Badge is set to the configured BadgeCode, not to the traders identifier the message
			// arrived with.
			postingQueue.Send(new CargoMessage { Message = errorResponse, Badge = badgeConfiguration.BadgeCode, ReceiveTime = DateTime.Now, Gateway = "NCTS" });

			SetStatusAndWriteDebugInformation(Constants.NctsGatewayStatus.ErrorResponseMessageSentViaMSMQ, "Error response message sent via MSMQ");
		}

		internal MessageQueueWrapper<CargoMessage> CreatePostingQueue(BadgeConfiguration badgeConfiguration)
		{
			return MessageQueueWrapper<CargoMessage>.CreatePostingQueue(badgeConfiguration.ResponseMessageQueueName);
		}

		/// <summary>
		/// Each stage sets an expected status and then checks that it is unchanged. Any validation
		/// failure inside sets ConfigurationInvalid, which makes the check fail and returns null
		/// even when a configuration was found.
		/// </summary>
		private BadgeConfiguration GetConfigurationAndSetupWebService(string badgeCode)
		{
			SetStatusAndWriteDebugInformation(Constants.NctsGatewayStatus.PreparedToSendMessageToNCTS, "Preparing to send message to NCTS.");

			BadgeConfiguration badgeConfiguration = GetConfiguredRoleDetails(badgeCode);
			if (Status != Constants.NctsGatewayStatus.PreparedToSendMessageToNCTS)
			{
				return null;
			}

			SetStatusAndWriteDebugInformation(Constants.NctsGatewayStatus.SetupCredentialsForNCTS, "Preparing credentials to log on to NCTS via web service.");

			SetupWebServiceCredentials(badgeConfiguration);
			if (Status != Constants.NctsGatewayStatus.SetupCredentialsForNCTS)
			{
				return null;
			}

			return badgeConfiguration;
		}

		/// <summary>The client itself while its channel is not yet opened, else a new client with its binding, address and behaviours
		/// (an endpoint behaviour, such as a badge's credentials, acts only when the channel opens).</summary>
		internal static nctsPortClient UnopenedClient(nctsPortClient client)
		{
			if (client.State == CommunicationState.Created)
			{
				return client;
			}

			var newClient = new nctsPortClient(client.Endpoint.Binding, client.Endpoint.Address);
			// Endpoint.Behaviors is keyed by type and Add throws for a type already present, so
			// the new client's default behaviours are cleared before the old ones are copied.
			newClient.Endpoint.Behaviors.Clear();
			foreach (IEndpointBehavior behavior in client.Endpoint.Behaviors)
			{
				newClient.Endpoint.Behaviors.Add(behavior);
			}
			// The old client is aborted rather than closed, so its channel is dropped at once
			// without a graceful shutdown.
			client.Abort();
			return newClient;
		}

		private void SetupWebServiceCredentials(BadgeConfiguration badgeConfiguration)
		{
			Logger.DebugFormat("Getting credentials for {0}: Login Name {1}", badgeConfiguration.BadgeCode, badgeConfiguration.LoginName);

			// A fresh client is needed because an already opened channel would ignore the new
			// header behaviour.
			WebService = UnopenedClient(WebService);
			// Removes the previous badge's inspector so that only one InspectorBehaviour, carrying
			// this badge's login, stays on the endpoint.
			WebService.Endpoint.Behaviors.Remove<InspectorBehaviour>();
			WebService.Endpoint.Behaviors.Add(new InspectorBehaviour(new ClientInspector(new SecurityHeader(badgeConfiguration.LoginName, badgeConfiguration.Password))));

			// The proxy checks can set ConfigurationInvalid, which
			// GetConfigurationAndSetupWebService reads after this returns.
			if (GatewayConfiguration.UseProxy)
			{
				SetupWebServiceProxy(GatewayConfiguration);
			}
		}

		private void SetupWebServiceProxy(NctsGatewaySettings proxyConfiguration)
		{
			if (String.IsNullOrEmpty(proxyConfiguration.ProxyServer))
			{
				SetStatusAndWriteDebugInformation(Constants.NctsGatewayStatus.ConfigurationInvalid, string.Format("Proxy server is not specified in configuration file."));
			}

			// Each later check is skipped once ConfigurationInvalid is set, so only the first
			// problem is reported.
			if (Status != Constants.NctsGatewayStatus.ConfigurationInvalid)
			{
				// The port must be 0 to 65535 inclusive; for example 8080 passes and 70000 fails.
				if (proxyConfiguration.ProxyPort < 0 || proxyConfiguration.ProxyPort > 65535)
				{
					SetStatusAndWriteErrorTraceInformation(Constants.NctsGatewayStatus.ConfigurationInvalid, "Invalid Proxy port number specified in configuration file.");
				}
			}

			// The login name and password must be given together or not at all.
			if (Status != Constants.NctsGatewayStatus.ConfigurationInvalid && String.IsNullOrEmpty(proxyConfiguration.ProxyLoginName) && !String.IsNullOrEmpty(proxyConfiguration.ProxyPassword))
			{
				SetStatusAndWriteErrorTraceInformation(Constants.NctsGatewayStatus.ConfigurationInvalid, "Proxy password specified without login name in configuration file.");
			}

			if (Status != Constants.NctsGatewayStatus.ConfigurationInvalid && String.IsNullOrEmpty(proxyConfiguration.ProxyPassword) && !String.IsNullOrEmpty(proxyConfiguration.ProxyLoginName))
			{
				SetStatusAndWriteErrorTraceInformation(Constants.NctsGatewayStatus.ConfigurationInvalid, "Proxy login name specified without password in configuration file.");
			}

			if (Status == Constants.NctsGatewayStatus.ConfigurationInvalid)
			{
				return;
			}

			WebProxy proxy = new WebProxy(proxyConfiguration.ProxyServer, proxyConfiguration.ProxyPort);
			// Credentials are attached only when both values are present; with neither, the proxy
			// is used without credentials.
			if (!String.IsNullOrEmpty(proxyConfiguration.ProxyLoginName) && !String.IsNullOrEmpty(proxyConfiguration.ProxyPassword))
			{
				proxy.Credentials = new NetworkCredential(proxyConfiguration.ProxyLoginName, proxyConfiguration.ProxyPassword);
			}
			// WebRequest.DefaultWebProxy is static, so this proxy applies process-wide and is set
			// again for every message while UseProxy is true.
			WebRequest.DefaultWebProxy = proxy;
		}

		/// <summary>
		/// Returns the first non-null entry whose TradersIdentifier equals the message's badge
		/// value, compared ordinally and case-sensitively. A found entry is returned even when a
		/// later check marks it invalid, so callers must read Status rather than the result.
		/// </summary>
		private BadgeConfiguration GetConfiguredRoleDetails(string tradersIdentity)
		{
			BadgeConfiguration foundConfiguration = null;
			foreach (BadgeConfiguration configuration in GatewayConfiguration.BadgeConfigurationCollection)
			{
				if (configuration != null && configuration.TradersIdentifier == tradersIdentity)
				{
					foundConfiguration = configuration;
					break;
				}
			}

			if (foundConfiguration == null)
			{
				SetStatusAndWriteErrorTraceInformation(Constants.NctsGatewayStatus.ConfigurationInvalid, string.Format("Badge Code not found in configuration file for Chief Role {0}.", tradersIdentity));
				return null;
			}

			// Login name, password and queue name are checked in that order, and each check is
			// skipped once one fails, so only the first missing value is logged.
			if (String.IsNullOrEmpty(foundConfiguration.LoginName))
			{
				SetStatusAndWriteErrorTraceInformation(Constants.NctsGatewayStatus.ConfigurationInvalid, string.Format("Login name for Chief Role {0} not specified.", tradersIdentity));
			}

			if (Status != Constants.NctsGatewayStatus.ConfigurationInvalid && String.IsNullOrEmpty(foundConfiguration.Password))
			{
				SetStatusAndWriteErrorTraceInformation(Constants.NctsGatewayStatus.ConfigurationInvalid, string.Format("Password for Chief Role {0} not specified.", tradersIdentity));
			}

			if (Status != Constants.NctsGatewayStatus.ConfigurationInvalid && String.IsNullOrEmpty(foundConfiguration.ResponseMessageQueueName))
			{
				SetStatusAndWriteErrorTraceInformation(Constants.NctsGatewayStatus.ConfigurationInvalid, string.Format("No queue name specified for response message for Chief Role {0}", tradersIdentity));
			}

			return foundConfiguration;
		}

		private void SetStatusAndWriteDebugInformation(Constants.NctsGatewayStatus statusToSet, string information)
		{
			SetStatus(statusToSet);

			Logger.Debug(information);
		}

		/// <summary>
		/// When an exception is given, it is passed to the logger along with the text.
		/// </summary>
		private void SetStatusAndWriteErrorTraceInformation(Constants.NctsGatewayStatus statusToSet, string traceInformation, Exception ex = null)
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
		/// The only place Status is written; the null check lets the class run with no subscribers.
		/// </summary>
		private void SetStatus(Constants.NctsGatewayStatus statusToSet)
		{
			Status = statusToSet;
			if (StatusChanged != null)
			{
				StatusChanged.Invoke(statusToSet);
			}
		}
	}
}
