/*
 * Handles inbound Helios gateway messages according to their communication type.
 * Successful-request and request-error payloads go to handlers chosen by message action from
 * container-resolved factories. Notifications are parsed from JSON, and a declaration status
 * update event does four things: it updates the ICS declaration locally, publishes an XML status
 * payload, may raise a toast, and queues report generation for registered statuses. Service
 * clients and factories are created on first use and cached in fields. Exceptions that reach the
 * entry point are logged and recorded as an inbound "MPE Failure" message log rather than
 * rethrown.
 */
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Threading;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Constants;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Mpe.Contracts;
using CYRETIX.Sequoia.Mpe.Ics.Contracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.IcsDeclarationService;
using CYRETIX.Sequoia.Server.Client.MessageLogService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.DataContracts;
using Microsoft.Practices.Unity;
using Newtonsoft.Json;
using DateTimeZoneHandling = Newtonsoft.Json.DateTimeZoneHandling;

namespace CYRETIX.Sequoia.Mpe.Ics
{
    public class IcsInboundMessageService : IIcsInboundMessageService
    {
        /// <summary>
        /// The logger is keyed to this class through reflection on the executing method's declaring
        /// type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private ISequoiaEntityLookupService m_LookupService;
        private IIcsDeclarationServiceClient m_IcsDeclarationService;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IXmlSerialization m_XmlSerialization;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private IMessageLogServiceClient m_MessageLogService;
        private IHeliosRequestSuccessFactory m_HeliosRequestSuccessFactory;
        private IHeliosRequestErrorFactory m_HeliosRequestErrorFactory;
        private IPublisherServiceClient m_PublisherService;
        private readonly IThreadPoolWrapper m_ThreadPoolWrapper;
        /// <summary>
        /// Serializes calls to ProcessInboundMessage on this instance, so only one message is
        /// handled at a time.
        /// </summary>
        private readonly object m_AutoReprocessSyncObject = new object();

        /// <summary>
        /// Only the injected dependencies are stored here; the other clients and factories are
        /// resolved lazily by the properties below.
        /// </summary>
        public IcsInboundMessageService(IServiceClientFactory serviceClientFactory, IUnityContainer unityContainer, IXmlSerialization xmlSerialization, IThreadPoolWrapper threadPoolWrapper)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_UnityContainer = unityContainer;
            m_XmlSerialization = xmlSerialization;
            m_ThreadPoolWrapper = threadPoolWrapper;
        }

        public void ProcessInboundMessage(HeliosMessagePayload messagePayload)
        {
            try
            {
                // Holding the lock also means the lazy properties used during dispatch are first
                // initialized by one thread at a time.
                lock (m_AutoReprocessSyncObject)
                {
                    Logger.Debug(x => x.Message("A message has arrived"));
                    // There is no default case, so any other communication type is ignored apart
                    // from the debug log lines.
                    switch (messagePayload.CommunicationType)
                    {
                        case MessageCommunicationType.SuccessfulRequest:
                            ProcessSuccessfulRequestMessage(messagePayload);
                            break;
                        case MessageCommunicationType.RequestError:
                            ProcessRequestError(messagePayload);
                            break;
                        case MessageCommunicationType.Notification:
                            {
                                // The content is a JSON envelope carrying an event name and an
                                // inner Message string, which is itself JSON and is parsed again
                                // by the chosen handler.
                                var notificationMessageRaw = JsonConvert.DeserializeObject<NotificationMessage>(messagePayload.MessageContent);
                                switch (notificationMessageRaw.EventName)
                                {
                                    case "ImportControlSystemDeclarationStatusUpdate":
                                        ProcessDeclarationStatusUpdate(notificationMessageRaw.Message);
                                        break;
                                    default:
                                        // An unrecognised event name is caught by the outer
                                        // handler, which logs it and records an "MPE Failure"
                                        // message log.
                                        throw new UnexpectedHeliosEventNameException(string.Format("Event name: {0} is not an expected event type.", notificationMessageRaw.EventName));
                                }
                            }
                            break;
                    }
                }
                Logger.Debug(x => x.Message("Finished processing message."));
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to process a response message")
                    .Exception(ex));
                // No entity identifier or gateway type is passed, so the log entry has a null
                // entity and a Gateway of "Helios", with "MPE Failure" as both state and message
                // type.
                CreateMessageLog(messagePayload, null, "MPE Failure", "MPE Failure", null);
            }
        }

        private void ProcessSuccessfulRequestMessage(HeliosMessagePayload message)
        {
            // Chooses the handler by MessageAction and passes it the whole payload.
            HeliosRequestSuccessFactory.GetResponseHandler(message.MessageAction).HandleMessage(message);
        }

        private void ProcessRequestError(HeliosMessagePayload messagePayload)
        {
            HeliosRequestErrorFactory.GetResponseHandler(messagePayload.MessageAction).HandleMessage(messagePayload);
        }

        private void ProcessDeclarationStatusUpdate(string notificationMessage)
        {
            // With Local handling, the parsed date-times are converted to local time, so
            // StatusDateTime is local when it is stored and published.
            var statusUpdateNotification = JsonConvert.DeserializeObject<StatusUpdateNotification>(notificationMessage,
                new JsonSerializerSettings { DateTimeZoneHandling = DateTimeZoneHandling.Local });

            Logger.Debug(x => x.Message("A Notification was received from Helios for LRN: [{0}], Status Code: [{1}], Status Description: [{2}].",
                statusUpdateNotification.LocalReferenceNumber,
                statusUpdateNotification.StatusCode,
                statusUpdateNotification.StatusDescription));

            // Only the local update is wrapped. On failure the LRN is logged and the exception
            // rethrown, which skips publishing, the toast and the report, and lets the outer catch
            // record an "MPE Failure" log.
            try
            {
                //Update Declaration
                Logger.Debug(x => x.Message("Updating declaration status to [{0}] for Declaration with LRN: [{1}]", statusUpdateNotification.StatusCode, statusUpdateNotification.LocalReferenceNumber));

                IcsDeclarationService.UpdateIcsDeclarationLocally(statusUpdateNotification.LocalReferenceNumber,
                                                                   statusUpdateNotification.MovementReferenceNumber,
                                                                   statusUpdateNotification.StatusCode,
                                                                   statusUpdateNotification.StatusDateTime);
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message(string.Format("An unexpected error occurred when attempting to UpdateIcsDeclarationLocally on ICS Declaration service for LRN: [{0}] ",
                                       statusUpdateNotification.LocalReferenceNumber))
                                   .Exception(e));
                throw;
            }

            // Copies the notification into the event payload, mapping StatusDescription to Status
            // and StatusDateTime to StatusDate.
            var payload = new IcsDeclarationStatusUpdateEventPayload
            {
                LocalReferenceNumber = statusUpdateNotification.LocalReferenceNumber,
                MovementReferenceNumber = statusUpdateNotification.MovementReferenceNumber,
                MessageLogIdentifier = statusUpdateNotification.MessageLogIdentifier,
                MessageName = statusUpdateNotification.MessageName,
                Status = statusUpdateNotification.StatusDescription,
                StatusCode = statusUpdateNotification.StatusCode,
                StatusDate = statusUpdateNotification.StatusDateTime
            };

            // Publishing happens before the status lookup, so the update is already sent even if
            // the lookup or toast generation later throws.
            PublisherService.PublishMessageAsync("MPE Service", "multicast", m_XmlSerialization.SerializeObjectToXml(payload), "ics2EnsDeclarationUpdateNotification");
            // Fetches the status lookup whose Code equals the notification's status code, passed
            // as a parameter to the filter; its flag decides whether a toast is raised.
            var statusLookup = LookupService.GetSingleLookup<IIcsDeclarationStatusLookup>("Code = {0}", new object[] { statusUpdateNotification.StatusCode });
            if (statusLookup.ShouldPublishToastNotification)
            {
                // The toast generator is resolved from the container on every call rather than
                // cached.
                m_UnityContainer.Resolve<IIcsToastNotificationGenerator>().GenerateToastFromNotification(statusUpdateNotification.LocalReferenceNumber, statusLookup);
            }

            // A report is generated only for the Registered and AmendmentRegistered statuses;
            // every other status stops after publishing and the optional toast.
            if ((statusUpdateNotification.StatusCode == IcsDeclarationStatus.Registered) || (statusUpdateNotification.StatusCode == IcsDeclarationStatus.AmendmentRegistered))
            {
                GenerateIcsReport(statusUpdateNotification.LocalReferenceNumber);
            }
        }

        private void GenerateIcsReport(string localReferenceNumber)
        {
            // Report generation runs on a thread-pool thread, so it neither blocks message
            // processing nor holds the lock. Its exceptions are caught and logged inside the work
            // item because no caller observes them. The declaration client is already cached by
            // the earlier local update.
            m_ThreadPoolWrapper.QueueUserWorkItem((obj) =>
                                                      {
                                                          try
                                                          {
                                                              IcsDeclarationService.GenerateIcsDeclarationReport(localReferenceNumber, false);
                                                          }
                                                          catch (Exception ex)
                                                          {
                                                              Logger.Error(x =>x.Message("An unexpected exception occured causing the generate Ics Declaration Report process to be aborted")
                                                                                  .Exception(ex));
                                                          }
                                                      });
        }

        /// <summary>
        /// Unlike the other clients, the publisher client is constructed directly instead of
        /// through the service client factory.
        /// </summary>
        private IPublisherServiceClient PublisherService
        {
            get { return m_PublisherService ?? (m_PublisherService = new PublisherServiceClient()); }
        }

        /// <summary>
        /// Each lazy property builds its dependency on first access and reuses the cached field
        /// after that.
        /// </summary>
        private IIcsDeclarationServiceClient IcsDeclarationService
        {
            get { return m_IcsDeclarationService ?? (m_IcsDeclarationService = m_ServiceClientFactory.GetServiceClient<IIcsDeclarationServiceClient>()); }
        }

        private IMessageLogServiceClient MessageLogService
        {
            get { return m_MessageLogService ?? (m_MessageLogService = m_ServiceClientFactory.GetServiceClient<IMessageLogServiceClient>()); }
        }

        private IHeliosRequestSuccessFactory HeliosRequestSuccessFactory
        {
            get { return m_HeliosRequestSuccessFactory ?? (m_HeliosRequestSuccessFactory = m_UnityContainer.Resolve<IHeliosRequestSuccessFactory>()); }
        }

        private IHeliosRequestErrorFactory HeliosRequestErrorFactory
        {
            get { return m_HeliosRequestErrorFactory ?? (m_HeliosRequestErrorFactory = m_UnityContainer.Resolve<IHeliosRequestErrorFactory>()); }
        }

        private ISequoiaEntityLookupService LookupService
        {
            get { return m_LookupService ?? (m_LookupService = m_UnityContainer.Resolve<ISequoiaEntityLookupService>()); }
        }

        /// <summary>
        /// Records the whole payload as XML in an inbound message log and returns the new log's
        /// message id, which the only caller shown ignores. The Gateway is "Helios" when
        /// gatewayType is null or empty; for example, a gatewayType of "X" gives "X via Helios". A
        /// null identifier leaves EntityType and EntityId null.
        /// </summary>
        private int CreateMessageLog(HeliosMessagePayload message, IEntityIdentifier declarationIdentifier, string state,
                                     string messageType, string gatewayType)
        {
            Logger.Debug(x => x.Message("Creating message log for message type [{0}]", messageType));
            // Reading the clock once keeps SentOn, ModifiedOn and CreatedOn identical.
            var timeNow = DateTime.Now;

            var response = MessageLogService.CreateMessageLog(new CreateMessageLogRequest
            {
                MessageLog = new Service.Contracts.MessageLogService.Dto.MessageLogDto
                {
                    Message = m_XmlSerialization.SerializeObjectToXml(message),
                    Direction = "IN",
                    Gateway = string.IsNullOrEmpty(gatewayType)
                                  ? "Helios"
                                  : string.Format("{0} via Helios", gatewayType),
                    ProcessUri = string.Empty,
                    MessageType = messageType,
                    EntityType = declarationIdentifier == null ? null : declarationIdentifier.EntityType,
                    EntityId = declarationIdentifier == null ? (Guid?)null : declarationIdentifier.Id,
                    SentOn = timeNow,
                    ModifiedOn = timeNow,
                    CreatedOn = timeNow,
                    State = state
                }
            });
            return response.MessageLog.MessageId;
        }
    }
}
