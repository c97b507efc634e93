/*
 * Takes one queued request and handles it in four steps. It reads document identifiers from the
 * payload metadata, fetches each document's stream from the document store, sends them in one
 * multi-stream HTTP request, and posts the payload back to a callback queue marked as success or
 * error. HandleMessage runs FetchDocumentFromDocumentStore, SendAdditionalInformationRequest and
 * PostAcknowledgementMessage in that order, and all three share the same payload object. Fetched
 * streams are disposed in a finally block whether or not the send worked. Gateway status lives in
 * a field and is raised through an event only when it changes, which here happens only when no
 * callback queue is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Http.Client;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.DocumentStoreService;
using Microsoft.Practices.Unity;
using Newtonsoft.Json;
using IContainer = Microsoft.Practices.Unity.IUnityContainer;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.Request
{
    public class UploadIcsDocumentHeliosRequestHandler : IHeliosRequestHandler
    {
        private readonly IContainer m_UnityContainer;
        private readonly IHttpClient m_Client;
        /// <summary>
        /// Not readonly because SetHeliosGatewayStatus updates it; it starts at the enum's default
        /// value, so setting that value first raises no event.
        /// </summary>
        private HeliosGatewayStatus m_HeliosGatewayStatus;
        private readonly IHttpRequestMessageBuilderFactory m_HttpRequestMessageBuilderFactory;
        private readonly IDocumentStoreServiceClient m_DocumentStoreServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof (HeliosGatewayController));

        public event Action<object, HeliosGatewayStatus> HeliosGatewayStatusChanged;

        /// <summary>
        /// The HTTP client, document store client and entities provider are resolved from the
        /// container once here, so their factories and providers must be registered before the
        /// handler is built.
        /// </summary>
        public UploadIcsDocumentHeliosRequestHandler(IContainer unityContainer, IHttpRequestMessageBuilderFactory httpRequestMessageBuilderFactory)
        {
            m_UnityContainer = unityContainer;
            m_HttpRequestMessageBuilderFactory = httpRequestMessageBuilderFactory;
            m_Client = GetHttpClient();
            m_DocumentStoreServiceClient = m_UnityContainer.Resolve<IServiceClientFactory>().GetServiceClient<IDocumentStoreServiceClient>();
            m_DomainEntitiesProvider = m_UnityContainer.Resolve<IDomainEntitiesProvider>();
        }

        private IHttpClient GetHttpClient()
        {
            Logger.Info(@"Initialising Http client");

            return m_UnityContainer.Resolve<IAuthHttpClientFactory>().GetHttpClient();
        }

        /// <summary>
        /// A null payload returns at once, with nothing sent and no acknowledgement posted.
        /// </summary>
        public async Task HandleMessage(HeliosMessagePayload messagePayload, MessageQueueWrapper<HeliosMessagePayload> callbackQueue)
        {
            if (messagePayload == null)
                return;

            // Declared outside the try so the finally block can reach the fetched streams.
            IList<DocumentDetail> documentCollection = null;
            try
            {
                // Retrieve documents from the DocumentStore within Sequoia
                documentCollection = FetchDocumentFromDocumentStore(messagePayload);

                // Build up message request
                var requestMessage = m_HttpRequestMessageBuilderFactory
                    .GetHttpRequestMessageContainingMultipleStreams("ICSAdditionalInformation", MessageActionEnum.UploadMultipleDocuments)
                    .GetHttpRequestMessage(messagePayload, documentCollection);

                // This call turns HTTP failures into a RequestError payload instead of throwing,
                // so the catch below mainly sees failures from fetching, building the request or
                // posting to the queue.
                var messageResponse = await SendAdditionalInformationRequest(requestMessage, messagePayload);

                PostAcknowledgementMessage(messageResponse, callbackQueue, messagePayload.MessageAction);
            }
            catch (Exception e)
            {
                // at this point, we still assume message has been ACKED off input queue
                Logger.Error(x => x.Message("Exception occured in HandleMessage").Exception(e));
                // Rethrown after logging so the caller still sees the failure; no acknowledgement
                // is posted in that case.
                throw;
            }
            finally
            {
                // The collection is null when the payload listed no documents, or when the fetch
                // threw before returning.
                if (documentCollection != null)
                {
                    foreach (var documentDetail in documentCollection)
                    {
                        documentDetail.DocumentStream.Dispose();
                    }
                }
            }
            
        }

        private IList<DocumentDetail> FetchDocumentFromDocumentStore(HeliosMessagePayload messagePayload)
        {
            // an entity might not have documents. In this case, return null
            string documentsMetaData = messagePayload.GetMetaDataValue("DocumentIdentifiers");
            // A missing or empty metadata value means no documents, and the request builder then
            // receives a null collection.
            if (string.IsNullOrEmpty(documentsMetaData))
            {
                Logger.Debug(x => x.Message("Request payload contains no associated documents. Documents will not be passed in this request"));
                return null;
            }

            // The metadata value is expected to be a JSON array of DocumentDetail objects, each
            // carrying at least a document store id.
            var documentDetailCollection =
                JsonConvert.DeserializeObject<List<DocumentDetail>>(documentsMetaData);

            foreach (var documentDetail in documentDetailCollection)
            {
                Logger.Debug(x => x.Message(string.Format("About to fetch documentId from Document Store [{0}]", documentDetail.DocumentStoreId)));
                // Streams are fetched one at a time. Each store id is wrapped in an entity
                // identifier for IDocumentMetaData before the call.
                documentDetail.DocumentStream = m_DocumentStoreServiceClient.GetDocument(m_DomainEntitiesProvider.MakeEntityIdentifier<IDocumentMetaData>(documentDetail.DocumentStoreId));
            }

            return documentDetailCollection;
        }


        /// <summary>
        /// Returns the same payload instance it was given, with CommunicationType set. A
        /// non-success status such as 500 gives RequestError, and so does any exception during the
        /// send.
        /// </summary>
        private async Task<HeliosMessagePayload> SendAdditionalInformationRequest(HttpRequestMessage requestMessage, HeliosMessagePayload messagePayload)
        {
            try
            {
                
                Logger.Debug(x => x.Message(string.Format("About to send ICS declaration additional information on URI: [{0}]", requestMessage.RequestUri)));
                var response = await m_Client.SendAsync(requestMessage);
                if (!response.IsSuccessStatusCode)
                {
                    // The response body is read only on failure, so it can be logged next to the
                    // numeric status code.
                    var responseObjectString = await response.Content.ReadAsStringAsync();

                    Logger.Error(x => x.Message(string.Format(@"Status Code: [{0}] Response Content: {1}", (int)response.StatusCode, responseObjectString)));

                    messagePayload.CommunicationType = MessageCommunicationType.RequestError;
                    return messagePayload;
                }

                // On success only the numeric status code is logged; the response body is not
                // read.
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.AppendLine(string.Format("Response status: {0}", (int)response.StatusCode));
                stringBuilder.AppendLine();
                Logger.Debug(stringBuilder.ToString());

                
                messagePayload.CommunicationType = MessageCommunicationType.RequestSuccess;
                return messagePayload;
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An error whilst sending ICS additional information").Exception(e));
                messagePayload.CommunicationType = MessageCommunicationType.RequestError;
                return messagePayload;
            }
        }

        private void PostAcknowledgementMessage(HeliosMessagePayload heliosMessagePayload, 
                                                MessageQueueWrapper<HeliosMessagePayload> callbackQueue,
                                                string messageAction)
        {

            // Without a callback queue, no acknowledgement can be posted, so the gateway is marked
            // Faulted instead.
            if (callbackQueue == null)
            {
                // Module level integration tests don't create callback queues, only integration tests against Helios Gateway create this queue
                // In this instance, we will simply log a message. The bindings have worked to get access to the Domain for inbound messages.
                Logger.Info(x => x.Message("Inbound queue (Helios --> Sequoia) is null"));
                SetHeliosGatewayStatus(HeliosGatewayStatus.Faulted);
                return;
            }

            // Sets the action on the outgoing payload to the value HandleMessage read from the
            // incoming payload after the send.
            heliosMessagePayload.MessageAction = messageAction;

            Logger.Debug(x => x.Message("About to pass request response back to callback queue"));
            callbackQueue.Send(heliosMessagePayload);         
        }

        private void SetHeliosGatewayStatus(HeliosGatewayStatus status)
        {
            // Repeating the current status does nothing, so subscribers and the log see only real
            // changes.
            if (m_HeliosGatewayStatus == status) return;

            m_HeliosGatewayStatus = status;
            Logger.Debug(x => x.Message(@"GATEWAY STATUS CHANGED TO: [{0}]", status));
            // The null check lets the status change even when nothing has subscribed to the event.
            if (HeliosGatewayStatusChanged != null)
                HeliosGatewayStatusChanged(this, status);
        }
    }
}
