/*
 * Uploads a stored document to the Helios gateway for one queued message. HandleMessage reads the
 * DocumentStoreID from the payload metadata and fetches that document as a stream from the
 * document store. It builds an HTTP request for the payload's Gateway value and sends it through
 * an authenticated client. The same payload object is then posted back to the callback queue,
 * marked RequestSuccess or RequestError. When no callback queue is given, the handler sets its
 * gateway status to Faulted and raises HeliosGatewayStatusChanged instead of sending.
 */
using Microsoft.Practices.Unity;
using System;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Http.Client;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Gateways.Helios.HeliosContracts;
using CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.DocumentStoreService;
using CYRETIX.Sequoia.Common.Domain.Factories;
using System.IO;
using Newtonsoft.Json;


namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.Request
{
    public class UploadCdsDeclarationDocumentnHeliosRequestHandler : IHeliosRequestHandler
    {
        #region Private Fields
        private readonly IUnityContainer m_UnityContainer;
        private readonly IHttpClient m_Client;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(HeliosGatewayController));
        /// <summary>
        /// Holds the last status set by SetHeliosGatewayStatus. Until the first change it has the
        /// enum's default value, which the status-change check compares against.
        /// </summary>
        private HeliosGatewayStatus m_HeliosGatewayStatus;
        private readonly IHttpRequestMessageBuilderFactory m_HttpRequestMessageBuilderFactory;


        private readonly IDocumentStoreServiceClient m_DocumentStoreServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        #endregion

        #region Constructor
        /// <summary>
        /// Resolves the HTTP client, the document store client and the entity provider once, at
        /// construction. The container must already have registrations for IAuthHttpClientFactory,
        /// IServiceClientFactory and IDomainEntitiesProvider.
        /// </summary>
        public UploadCdsDeclarationDocumentnHeliosRequestHandler(IUnityContainer unityContainer, IHttpRequestMessageBuilderFactory httpRequestMessageBuilderFactory)
        {
            m_UnityContainer = unityContainer;
            m_HttpRequestMessageBuilderFactory = httpRequestMessageBuilderFactory;

            m_Client = GetHttpClient();

            m_DocumentStoreServiceClient = m_UnityContainer.Resolve<IServiceClientFactory>().GetServiceClient<IDocumentStoreServiceClient>();
            m_DomainEntitiesProvider = m_UnityContainer.Resolve<IDomainEntitiesProvider>();

        }

        #endregion

        #region Private Method

        private IHttpClient GetHttpClient()
        {
            Logger.Info("Initialising Http client");
            return m_UnityContainer.Resolve<IAuthHttpClientFactory>().GetHttpClient();
        }

        #endregion

        #region Public Method
        public async Task HandleMessage(HeliosMessagePayload messagePayload, MessageQueueWrapper<HeliosMessagePayload> callbackQueue)
        {
            if (messagePayload == null)
                return;

            // The Gateway metadata value selects which request builder the factory returns for the
            // upload.
            var gateway = messagePayload.GetMetaDataValue("Gateway");

            //Fetch document
            var document = FetchDocumentFromDocumentStore(messagePayload);
            // A null stream means the document store call threw. The error is acknowledged on the
            // callback queue so the sender still gets a reply.
            if (document == null)
            {
                Logger.Debug(x => x.Message("Failed to fetch Document from Document Store"));

                messagePayload.CommunicationType = MessageCommunicationType.RequestError;
                PostAcknowledgementMessage(messagePayload, callbackQueue, messagePayload.MessageAction);

                return;
            }

            var httpRequestMessage = m_HttpRequestMessageBuilderFactory.GetHttpRequestMessageContainingStream(gateway, MessageActionEnum.UploadDocument);

            HttpRequestMessage requestMessage;
            try
            {
                // The builder throws LimitExceededException when the document is too large. That
                // case is reported as RequestError instead of escaping the handler.
                requestMessage = httpRequestMessage.GetHttpRequestMessage(messagePayload, document);
            }
            catch (LimitExceededException e)
            {
                Logger.Error(x => x.Message("Attempt to upload file with filename: [{0}] failed as the file size is greater than 10MB", 
                    messagePayload.GetMetaDataValue("DocumentFilename")).Exception(e));

                messagePayload.CommunicationType = MessageCommunicationType.RequestError;
                PostAcknowledgementMessage(messagePayload, callbackQueue, messagePayload.MessageAction);

                return;
            }
         


            // A null request ends handling here without any acknowledgement being posted.
            if (requestMessage == null)
                return;

            var response = await UploadDocumentAndGetResponseMessagePayload(requestMessage, messagePayload);
            // UploadDocumentAndGetResponseMessagePayload returns the same payload instance it was
            // given, with only CommunicationType changed. Passing the original MessageAction
            // therefore keeps the action unchanged.
            PostAcknowledgementMessage(response, callbackQueue, messagePayload.MessageAction);
        }

        private Stream FetchDocumentFromDocumentStore(HeliosMessagePayload messagePayload)
        {
            Logger.Debug(x => x.Message("About to fetch documentId from Document Store [{0}]", "DocumentStoreID"));
            // Guid.Parse runs outside the try block. A metadata value it cannot parse throws out
            // of HandleMessage rather than producing the null result that callers check for.
            var documentId = m_DomainEntitiesProvider.MakeEntityIdentifier<IDocumentMetaData>(Guid.Parse(messagePayload.GetMetaDataValue("DocumentStoreID")));
            try
            {
                Logger.Debug(x => x.Message("About to fetch document from Document Store for documentId [{0}]", documentId));
                return m_DocumentStoreServiceClient.GetDocument(documentId);
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("error fetching CDS Declaration Document from Document Store for documentId [{0}]", documentId).Exception(e));
                return null;
            }
        }

        private async Task<HeliosMessagePayload> UploadDocumentAndGetResponseMessagePayload(HttpRequestMessage requestMessage, HeliosMessagePayload messagePayload)
        {
            try
            {
                Logger.Debug(x => x.Message("About to Upload CDS Declaration Document on URI: [{0}]", requestMessage.RequestUri));
                var response = await m_Client.SendAsync(requestMessage);

                //Response failed
                if (response.IsSuccessStatusCode == false)
                {
                    var responseObjectString = await response.Content.ReadAsStringAsync();
                    Logger.Error(x => x.Message("Status Code: [{0}] Response Content: {1}", (int) response.StatusCode, responseObjectString));
                    messagePayload.CommunicationType = MessageCommunicationType.RequestError;
                    return messagePayload;
                }

                // On success the response body is not read; only the numeric status code is
                // logged.
                var sb = new StringBuilder();
                sb.AppendLine($"Response status: {(int)response.StatusCode}");
                sb.AppendLine(); // empty line before contents
            
                Logger.Debug(sb.ToString());
                messagePayload.CommunicationType = MessageCommunicationType.RequestSuccess;
                return messagePayload;
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("error uploading CDS Declaration Document").Exception(e));
                messagePayload.CommunicationType = MessageCommunicationType.RequestError;
                return messagePayload;
            }
        }

      

      

        /// <summary>
        /// All three outcomes of HandleMessage (fetch error, size limit, upload result) go through
        /// this method. The action is written onto the payload just before it is sent, so the
        /// receiver sees the action of the original request.
        /// </summary>
        private void PostAcknowledgementMessage(HeliosMessagePayload heliosMessagePayload, MessageQueueWrapper<HeliosMessagePayload> callbackQueue, string messageAction)
        {
            // Without a queue the result cannot be delivered. The handler records this as a
            // Faulted gateway instead.
            if (callbackQueue == null)
            {
                Logger.Info(x => x.Message("Inbound queue (Helios --> Sequoia) is null"));
                SetHeliosGatewayStatus(HeliosGatewayStatus.Faulted);
                return;
            }

            heliosMessagePayload.MessageAction = messageAction;
            Logger.Debug(x => x.Message("About to pass request response back to callback queue"));
            callbackQueue.Send(heliosMessagePayload);
        }

        /// <summary>
        /// Raises HeliosGatewayStatusChanged only when the status actually changes. Repeated calls
        /// with Faulted notify subscribers once.
        /// </summary>
        private void SetHeliosGatewayStatus(HeliosGatewayStatus status)
        {
            if (m_HeliosGatewayStatus == status)
                return;

            m_HeliosGatewayStatus = status;
            Logger.Debug(x => x.Message("GATEWAY STATUS CHANGED TO: [{0}]", status));

            // Subscribers run synchronously on the calling thread, inside HandleMessage's flow.
            if (HeliosGatewayStatusChanged != null)
                HeliosGatewayStatusChanged(this, status);


        }

        #endregion

        #region Properties
        /// <summary>
        /// Raised with this handler as the sender and the new status. Currently this happens only
        /// from the null callback queue path.
        /// </summary>
        public event Action<object, HeliosGatewayStatus> HeliosGatewayStatusChanged;

        #endregion
    }
}
