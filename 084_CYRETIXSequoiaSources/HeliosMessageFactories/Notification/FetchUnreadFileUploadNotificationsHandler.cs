/*
 * Handles file-upload notifications from Helios by forwarding each payload to a callback queue and
 * then confirming receipt to Helios with an HTTP PUT. HandleMessage reads the local reference
 * number and file name from the payload's metadata, while InvokeHeliosToAcknowledgeMessage reads
 * them from the message content, which is JSON nested inside JSON. Both routes end in
 * DoInvokeHeliosToAcknowledgeMessage. It logs a non-success HTTP status but does not throw for it,
 * and it logs and rethrows exceptions. One authenticated HTTP client is built in the constructor
 * and reused for every acknowledgement.
 */
using System;
using System.Threading.Tasks;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Http.Client;
using CYRETIX.Sequoia.Common.Http.Configuration;
using CYRETIX.Sequoia.Common.Domain.Events;
using Microsoft.Practices.Unity;
using Newtonsoft.Json;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Gateways.Helios.HeliosContracts;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.Notification
{
    public class FetchUnreadFileUploadNotificationsHandler : IFetchHeliosNotificationHandler, IAcknowledgeNotification
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IHeliosConfigurationReader m_HeliosConfigurationReader;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IHttpClient m_Client;


        public FetchUnreadFileUploadNotificationsHandler(IHeliosConfigurationReader heliosConfigurationReader, IUnityContainer unityContainer)
        {
            m_HeliosConfigurationReader = heliosConfigurationReader;
            m_UnityContainer = unityContainer;
            // m_UnityContainer must be assigned before this call, because GetHttpClient resolves
            // the client factory from it.
            m_Client = GetHttpClient();
        }

        public string EventName
        {
            get
            {
                return "GbDeclarationFileUploadNotification";
            }
        }


        public async Task HandleMessage(
            HeliosMessagePayload messagePayload,
            MessageQueueWrapper<HeliosMessagePayload> callbackQueue)
        {
            var localReferenceNumber = messagePayload.GetMetaDataValue("LocalReferenceNumber");
            var fileName = messagePayload.GetMetaDataValue("DocumentFilename");
            Logger.Info(x => x.Message(
                "About to send message content for Local Reference Number:[{0}] with the File Name:[{1}]to Message Processing Engine queue.",
                localReferenceNumber,
                fileName));
            // The queue send comes before the acknowledgement, so if Send throws, Helios is never
            // told the notification was received.
            SendHeliosMessageToMessageProcessingEngineQueue(messagePayload, callbackQueue);
            Logger.Debug(x => x.Message(
                "About to notify Helios message with Local Reference Number:[{0}] and File Named:[{1}] was processed successfully.",
                localReferenceNumber,
                fileName
            ));
            // The metadata values go into the acknowledgement unchanged, including null if a key
            // is absent.
            await DoInvokeHeliosToAcknowledgeMessage(localReferenceNumber, fileName);

        }

        public async Task InvokeHeliosToAcknowledgeMessage(HeliosMessagePayload messagePayload)
        {
            // A deserialisation failure is logged and rethrown here, so no acknowledgement is
            // attempted for unreadable content.
            FileUploadNotification unreadMessage = GetDeserialisedUnreadMessageResponse(messagePayload.MessageContent);

            var localReferenceNumber = unreadMessage.LocalReferenceNumber;
            var fileName = unreadMessage.FileName;

            await DoInvokeHeliosToAcknowledgeMessage(localReferenceNumber, fileName);
        }

        private async Task DoInvokeHeliosToAcknowledgeMessage(string localReferenceNumber, string fileName)
        {
            var confirmMessageReveivedUri = m_HeliosConfigurationReader.GetConfigurationValue("AcknowledgeFileUploadNotificationReceived");
            try
            {
                Logger.Debug(x => x.Message("About to Put acknowledged message on URI: [{0}]", confirmMessageReveivedUri));
                // Doubled braces are literal braces in the interpolated string, so a reference of
                // ABC and a file a.pdf give {"LocalReferenceNumber":"ABC","FileName":"a.pdf"}.
                var payload = $"{{\"LocalReferenceNumber\":\"{localReferenceNumber}\",\"FileName\":\"{fileName}\"}}";
                var response = await m_Client.PutAsync(confirmMessageReveivedUri, payload);
                // Defaults to empty so the log lines below always have content to print when the
                // response has no body.
                var responseContent = string.Empty;
                if (response.Content != null)
                    responseContent = await response.Content.ReadAsStringAsync();

                // Failed statuses are only logged, so the awaiting caller completes normally even
                // when Helios rejects the acknowledgement.
                if (!response.IsSuccessStatusCode)
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        Logger.Error(x => x.Message("Response status was 404: Not Found."));
                    }
                    else
                    {
                        Logger.Error(x => x.Message("Response status when attempting to invoke {0} was: {1}. Content of the response was as follows: {2}", confirmMessageReveivedUri, (int)response.StatusCode, responseContent));
                    }
                }
                else
                {
                    Logger.Debug(x => x.Message("Response status for acknowledged : {0}{1}Response content: {2}", (int)response.StatusCode, Environment.NewLine, responseContent));
                }
            }
            catch (Exception e)
            {
                // The bare throw keeps the original stack trace after logging.
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke {0}", confirmMessageReveivedUri).Exception(e));
                throw;
            }
        }


        private void SendHeliosMessageToMessageProcessingEngineQueue(HeliosMessagePayload message,
            MessageQueueWrapper<HeliosMessagePayload> callbackQueue)
        {
            // The payload is forwarded as received, with nothing copied or changed.
            callbackQueue.Send(message);
        }


        private IHttpClient GetHttpClient()
        {
            Logger.Debug("Initialising Http client");
            IAuthHttpClientFactory authHttpClientFactory = m_UnityContainer.Resolve<IAuthHttpClientFactory>();
            return authHttpClientFactory.GetHttpClient();
        }

        private FileUploadNotification GetDeserialisedUnreadMessageResponse(string serializedResponseContent)
        {
            try
            {
                // The outer object's message field holds a JSON string that must be parsed a
                // second time. If the outer JSON is the literal null, reading .message throws, and
                // the catch below logs and rethrows it.
                var notification = JsonConvert.DeserializeObject<FileUploadMessageWrapper>(serializedResponseContent).message;
                return JsonConvert.DeserializeObject<FileUploadNotification>(notification);
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Unable to deserialize unread notification response into a FileUploadNotification").Exception(e));
                throw;
            }
        }


    }
}
