/*
 * Sends one Helios payload as an HTTP request and reports the outcome back on a callback queue.
 * HandleMessage picks a request builder from the payload's "Gateway" metadata and the Send action,
 * and SendCcsukMessage sends the built request through a client resolved from the Unity container
 * at construction. The result is written onto the payload's CommunicationType, and a returned
 * identifier becomes HeliosMessageId. The same payload is then queued as an acknowledgement; a
 * missing queue instead moves the gateway status to Faulted and raises HeliosGatewayStatusChanged.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Http.Client;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Gateways.Helios.HeliosContracts;
using CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory;
using Microsoft.Practices.Unity;
using Newtonsoft.Json;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.Request
{
	public class SendCcsukMessageHeliosRequestHandler : IHeliosRequestHandler
	{
		/// <summary>
		/// The logging service is obtained for HeliosGatewayController's type, not this handler's.
		/// </summary>
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(HeliosGatewayController));

		private readonly IUnityContainer m_UnityContainer;
		private readonly IHttpClient m_Client;
		private HeliosGatewayStatus m_HeliosGatewayStatus;

		private readonly IHttpRequestMessageBuilderFactory m_HttpRequestMessageBuilderFactory;


		public SendCcsukMessageHeliosRequestHandler
			(IUnityContainer unityContainer,
				IHttpRequestMessageBuilderFactory httpRequestMessageBuilderFactory)
		{
			m_UnityContainer = unityContainer;
			m_HttpRequestMessageBuilderFactory = httpRequestMessageBuilderFactory;
			// GetHttpClient reads m_UnityContainer, so it must be assigned first; every message
			// handled by this instance reuses this one client.
			m_Client = GetHttpClient();
		}

		public async Task HandleMessage(HeliosMessagePayload messagePayload,
			MessageQueueWrapper<HeliosMessagePayload> callbackQueue)
		{
			// A null payload is dropped without posting anything to the callback queue.
			if (messagePayload == null) return;


			var gatewayModeValue = messagePayload.GetMetaDataValue("Gateway");
			var sendRequestMessage = this.m_HttpRequestMessageBuilderFactory.GetHttpRequestMessage(gatewayModeValue, MessageActionEnum.Send)
				.GetHttpRequestMessage(messagePayload);

			await SendCcsukMessage(sendRequestMessage, callbackQueue, messagePayload);
		}

		private async Task SendCcsukMessage(HttpRequestMessage sendRequestMessage, MessageQueueWrapper<HeliosMessagePayload> callbackQueue, HeliosMessagePayload messagePayload)
		{
			try
			{
				Logger.Debug(x => x.Message($"About to SendCcsukMessage on URI: [{sendRequestMessage.RequestUri}]"));
				var response = await m_Client.SendAsync(sendRequestMessage);
				var messageBuilder = new StringBuilder();
				messageBuilder.AppendLine($"Response status: {(int)response.StatusCode}");
				messageBuilder.AppendLine();
				var responseObjectString = await response.Content.ReadAsStringAsync();

				// The body is read before this check so that a failing response's content can be
				// logged.
				if (!response.IsSuccessStatusCode)
				{
					Logger.Error(x => x.Message($"Status Code: [{(int)response.StatusCode}] Response Content: {responseObjectString}"));
					messagePayload.CommunicationType = MessageCommunicationType.RequestError;
				}
				else
				{
					var responseObject = JsonConvert.DeserializeObject<HeliosMessageRequestResponse>(responseObjectString);
					// A success body that deserializes to null or has no identifier still counts
					// as RequestSuccess, leaving HeliosMessageId as it was. A malformed identifier
					// makes Guid.Parse throw, which the catch turns into RequestError.
					if (responseObject != null && !string.IsNullOrEmpty(responseObject.MessageIdentifier))
					{
						messagePayload.HeliosMessageId = Guid.Parse(responseObject.MessageIdentifier);
						messageBuilder.AppendLine(responseObject.Message);
						messageBuilder.AppendLine($"Status Code: [{responseObject.StatusCode}]");
					}

					Logger.Debug(messageBuilder.ToString());
					messagePayload.CommunicationType = MessageCommunicationType.RequestSuccess;
				}

				// Passing the payload's own MessageAction leaves that field unchanged when it is
				// reassigned.
				PostAcknowledgementMessage(messagePayload, callbackQueue, messagePayload.MessageAction);
			}
			catch (Exception e)
			{
				// Failures while sending, reading or deserializing still acknowledge the payload,
				// marked RequestError.
				Logger.Error(x => x.Message("error sending Ccsuk message").Exception(e));
				messagePayload.CommunicationType = MessageCommunicationType.RequestError;
				PostAcknowledgementMessage(messagePayload, callbackQueue, messagePayload.MessageAction);
			}
		}

		private void PostAcknowledgementMessage(HeliosMessagePayload heliosMessagePayload, MessageQueueWrapper<HeliosMessagePayload> callbackQueue, string messageAction)
		{
			if (callbackQueue == null)
			{
				Logger.Info(x => x.Message("Inbound queue (Helios --> Sequoia) is null"));
				SetHeliosGatewayStatus(HeliosGatewayStatus.Faulted);
				return;
			}
			
			heliosMessagePayload.MessageAction = messageAction;
			
			callbackQueue.Send(heliosMessagePayload);
		}

		public event Action<object, HeliosGatewayStatus> HeliosGatewayStatusChanged;

		private void SetHeliosGatewayStatus(HeliosGatewayStatus status)
		{
			// Setting the current status again returns early, so the event fires only on a real
			// change.
			if (m_HeliosGatewayStatus == status) return;
			m_HeliosGatewayStatus = status;
			Logger.Debug(x => x.Message("GATEWAY STATUS CHANGED TO: [{0}]", status));
			HeliosGatewayStatusChanged?.Invoke(this, status);
		}

		private IHttpClient GetHttpClient()
		{
			Logger.Info("Initialising Http client");
			return m_UnityContainer.Resolve<IAuthHttpClientFactory>().GetHttpClient();
		}
	}
}
