using System;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.MessageLogService;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService.ExportNotification;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.DataContracts;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Mpe.Exports.Factories.ExportNotificationProcessor
{
    /// <summary>
    /// Performs handling of Export Queue Response Notifications.
    /// </summary>
    public class QueryResponseMessageProcessor : IExportMessageNotificationProcessor
    {
        #region Private members
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private ISequoiaEntityLookupService m_LookupService;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private IJobServiceClient m_JobServiceClient;
        private IPublisherServiceClient m_PublisherService;
        protected IPublisherServiceClient PublisherService
        {
            get { return m_PublisherService ?? (m_PublisherService = new PublisherServiceClient()); }
        }
        #endregion

        #region Private properties
        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get { return m_CdsDeclarationServiceClient ?? (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>()); }
        }

        private IJobServiceClient JobServiceClient
        {
            get { return m_JobServiceClient ?? (m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>()); }
        }

        private ISequoiaEntityLookupService LookupService
        {
            get { return m_LookupService ?? (m_LookupService = m_UnityContainer.Resolve<ISequoiaEntityLookupService>()); }
        }
        #endregion
        #region Contructors and Destructors
        /// <summary>
        /// Initialises a new instance of the <see cref="QueryResponseMessageProcessor"/> 
        /// </summary>
        /// <param name="serviceClientFactory">Service client factory</param>
        /// <param name="unityContainer">Unity container</param>
        /// <param name="domainEntitiesProvider">Domain entities provider</param>
        public QueryResponseMessageProcessor(IServiceClientFactory serviceClientFactory, IUnityContainer unityContainer, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_UnityContainer = unityContainer;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Processes the export notification.
        /// </summary>
        /// <param name="notificationMessage">Export export notification message.</param>
        /// <param name="serialisedNotificationMessage">Serialised notification message</param>
        public void ProcessExportNotification(ExportNotificationMessage notificationMessage, string serialisedNotificationMessage)
        {
            var uniqueConsignmentReference = !string.IsNullOrEmpty(notificationMessage.Ucr)
                ? notificationMessage.Ucr : notificationMessage.Mucr;

            Logger.Debug(x => x.Message("About to invoke CdsDeclarationServiceClient to GetCdsOfflineExportDeclaration for UCR: [{0}]", uniqueConsignmentReference));
            ICdsOfflineExportDeclaration offlineExportDeclaration = CdsDeclarationServiceClient
                .GetCdsOfflineExportDeclaration(uniqueConsignmentReference);


            if (offlineExportDeclaration == null)
            {
                Logger.Info(x => x.Message("No offline export declaration was located in Sequoia with reference: [{0}]. Nothing more to do",
                       uniqueConsignmentReference));

                return;
            }

           Logger.Debug(x => x.Message("The entire response message is as follows:{0}{1}", Environment.NewLine, serialisedNotificationMessage));
           var messageId =  CreateMessageLog(notificationMessage, serialisedNotificationMessage);
            CreateCdsExportMessageLog(serialisedNotificationMessage,messageId, uniqueConsignmentReference, notificationMessage.MessageIdentifier);

            if (notificationMessage.Nack != null)
            {
                Logger.Debug(x => x.Message("About invoke CdsDeclarationServiceClient to SaveOfflineExportDeclaration for status UcrDoesNotExist for UCR: [{0}]",
                       offlineExportDeclaration.UniqueConsignmentReference));

                offlineExportDeclaration.DeclarationStatus = LookupService.GetSingleLookup<ICdsDeclarationStatusLookup>(string.Format("Id = '{0}'", Guid.Parse("A134A328-DDBE-4A9E-BB54-C150032DEF34")));
                CdsDeclarationServiceClient.SaveOfflineExportDeclaration(offlineExportDeclaration);
                PublishDeclarationStatusUpdatePubSubNotification(offlineExportDeclaration);
                return;
            }

            if (notificationMessage.QueryResponse?.QueriedDucr != null)
            {

                Logger.Debug(x => x.Message("About update CdsOfflineExportDeclaration with values from QueriedDucr for UCR: [{0}]",offlineExportDeclaration.UniqueConsignmentReference));

                offlineExportDeclaration.MovementReferenceNumber = notificationMessage.QueryResponse.QueriedDucr.DeclarationId;
                offlineExportDeclaration.StatusOfEntry = notificationMessage.QueryResponse.QueriedDucr?.StatusOfEntry;
                offlineExportDeclaration.ImportClearanceStatus = notificationMessage.QueryResponse.QueriedDucr?.RouteOfEntry;

                Logger.Debug(x => x.Message("About to calculate declaration status from DUCR for UCR: [{0}]", offlineExportDeclaration.UniqueConsignmentReference));
                MapCdsOfflineExportDeclarationStatusFromDucr(offlineExportDeclaration);

            }else if (notificationMessage.QueryResponse?.QueriedMucr != null)
            {
                Logger.Debug(x => x.Message("About update CdsOfflineExportDeclaration with values from QueriedMucr for UCR: [{0}]", offlineExportDeclaration.UniqueConsignmentReference));

                offlineExportDeclaration.StatusOfEntry = notificationMessage.QueryResponse.QueriedMucr?.StatusOfEntry;
                offlineExportDeclaration.ImportClearanceStatus = notificationMessage.QueryResponse.QueriedMucr?.RouteOfEntry;

                Logger.Debug(x => x.Message("About to calculate declaration status from MUCR for UCR: [{0}]", offlineExportDeclaration.UniqueConsignmentReference));
                MapCdsOfflineExportDeclarationStatusFromMucr(offlineExportDeclaration);

            }
            PublishDeclarationStatusUpdatePubSubNotification(offlineExportDeclaration);
        }

        private void CreateCdsExportMessageLog(string messagePayload, int? messageId, string uniqueConsignmentReference, Guid heliosMessageId)
        {
            Logger.Debug(x => x.Message("Invoking CDS Declaration service to create offline export message with notification message content: [{0}]",messagePayload));
            CdsDeclarationServiceClient.CreateOfflineExportMessage(new CreateOfflineExportMessageArgs
                                                                       {
                                                                           MessageContent = messagePayload,
                                                                           MessageType = "Response received",
                                                                           MessageTime = DateTime.Now,
                                                                           SequoiaMessageId = messageId ?? 0,
                                                                           UniqueConsignmentReference = uniqueConsignmentReference,
                                                                           HeliosMessageId = heliosMessageId
                                                                       });
        }

        /// <summary>
        /// Maps an exports declaration status.
        /// </summary>
        /// <param name="offlineExportDeclaration">Offline export declaration identifier.</param>
        private void MapCdsOfflineExportDeclarationStatusFromDucr(ICdsOfflineExportDeclaration offlineExportDeclaration)
        {
            switch (offlineExportDeclaration.StatusOfEntry?.Trim())
            {
                case "1"://Export declaration cleared and goods available for export.
                case "7":
                case "8":
                case "9"://Goods have been released.
                case "10":
                case "12":
                case "14":
                case "15":
                case "18":
                case "24":
                case "0"://This value is used for declarations imported in to CDS. These are declarations that have been raised or imported however they are not yet at WORK that contain at least one document reference line that has a SIVFUNC code = 10.
                case "C"://This value is used for declarations imported in to CDS. These are declarations raised in CDS prior to the declaration moving to status WORK that contain at least one document reference line that has a SIVFUNC code = 10.
                case "E"://This value is used for declarations imported in to CDS. These are declarations that have been cancelled in CDS by the user.
                    offlineExportDeclaration.DeclarationStatus = LookupService.GetSingleLookup<ICdsDeclarationStatusLookup>(string.Format("Id = '{0}'", Guid.Parse("6BDBFE4E-B067-4787-B44C-6FE4C5038C14")));

                    break;
                case "4"://This value is used for declarations imported in to CDS. These are declarations that have been raised or imported however the IPAFFS clearance has not been issued.
                    EvaluateIcsCode(offlineExportDeclaration);
                    break;
                case "NA"://This status is applied to an export declaration when the user has attempted to submit an export declaration to CDS that is invalid. The declaration is rejected during Notification Receiving and receives a STATUS in CDS of “Not Accepted” with the declaration status of DRAFT and the sub-status of MNSTATRJD.If the declaration does not contain a deposited goods item, the declaration status/sub-status is set to DRAFT/DMSTATRJD.From an IMPORT perspective, when the import declaration is rejected, the import declaration status in CDS is set to DNA.
                    offlineExportDeclaration.DeclarationStatus = LookupService.GetSingleLookup<ICdsDeclarationStatusLookup>(string.Format("Id = '{0}'", Guid.Parse("5E27BD8A-5A1C-4AB7-A430-7E1B5CAFBA60")));

                    break;
                case "F"://This is used when the resulting export declaration needs to be amended.
                    //This status is persistent until the export declaration arrives at the exit customs office.
                    offlineExportDeclaration.DeclarationStatus = LookupService.GetSingleLookup<ICdsDeclarationStatusLookup>(string.Format("Id = '{0}'", Guid.Parse("0F6C8355-D996-45C6-BA49-A172D709DAAA")));
                    break;
                case "22":
                    offlineExportDeclaration.DeclarationStatus = LookupService.GetSingleLookup<ICdsDeclarationStatusLookup>(string.Format("Id = '{0}'", Guid.Parse("F06FA88B-208F-4CA3-81FD-A8F00101BE4C")));

                    break;
                case "2"://Export declaration presented and customs control proceeding.
                case "3"://Goods released when he export supervision has completed.
                case "16"://Goods exported. This status satisfies the customs obligations for goods imported under Temporary Admission, IPR or Processing Under Customs Control.
                case "21"://Goods arrived in exit office and export formalities completed.
                case "D"://This status is used when a de-registration message has been successfully submitted.
                    offlineExportDeclaration.DeclarationStatus = LookupService.GetSingleLookup<ICdsDeclarationStatusLookup>(string.Format("Id = '{0}'", Guid.Parse("C3A71A8E-8037-4B09-9A38-653AD0F03FC9")));
                    break;
                case "6"://This status is applied to declarations where the CHIEF messages are assigned a status when CHIEF has not responded within 5 minutes,
                    offlineExportDeclaration.DeclarationStatus = LookupService.GetSingleLookup<ICdsDeclarationStatusLookup>(string.Format("Id = '{0}'", Guid.Parse("66D5EB8C-E59E-46B8-AD45-D6CF8102AFFC")));
                    break;
                default:
                    offlineExportDeclaration.DeclarationStatus = LookupService.GetSingleLookup<ICdsDeclarationStatusLookup>(string.Format("Id = '{0}'", Guid.Parse("563B99E3-8D43-4C44-95ED-9D06206D0735")));
                    break;
            }

            Logger.Debug(x => x.Message( "About to invoke CdsDeclarationServiceClient to SaveOfflineExportDeclaration for UCR: [{0}], after calculating declaration status",offlineExportDeclaration.UniqueConsignmentReference));
            CdsDeclarationServiceClient.SaveOfflineExportDeclaration(offlineExportDeclaration);
        }

        /// <summary>
        /// Maps an exports declaration status.
        /// </summary>
        /// <param name="offlineExportDeclaration">Offline export declaration identifier.</param>
        private void MapCdsOfflineExportDeclarationStatusFromMucr(ICdsOfflineExportDeclaration offlineExportDeclaration)
        {
            switch (offlineExportDeclaration.StatusOfEntry?.Trim())
            {
                case "0"://This value is used for declarations imported in to CDS. These are declarations that have been raised or imported however they are not yet at WORK that contain at least one document reference line that has a SIVFUNC code = 10.
                case "C"://This value is used for declarations imported in to CDS. These are declarations raised in CDS prior to the declaration moving to status WORK that contain at least one document reference line that has a SIVFUNC code = 10.
                case "E"://This value is used for declarations imported in to CDS. These are declarations that have been cancelled in CDS by the user.
                    offlineExportDeclaration.DeclarationStatus = LookupService.GetSingleLookup<ICdsDeclarationStatusLookup>(string.Format("Id = '{0}'", Guid.Parse("6BDBFE4E-B067-4787-B44C-6FE4C5038C14")));

                    break;
                case "3":
                    offlineExportDeclaration.DeclarationStatus = LookupService.GetSingleLookup<ICdsDeclarationStatusLookup>(string.Format("Id = '{0}'", Guid.Parse("C3A71A8E-8037-4B09-9A38-653AD0F03FC9")));
                    break;
                default:
                    offlineExportDeclaration.DeclarationStatus = LookupService.GetSingleLookup<ICdsDeclarationStatusLookup>(string.Format("Id = '{0}'", Guid.Parse("563B99E3-8D43-4C44-95ED-9D06206D0735")));
                    break;
            }

            Logger.Debug(x => x.Message("About to invoke CdsDeclarationServiceClient to SaveOfflineExportDeclaration for UCR: [{0}], after calculating declaration status", offlineExportDeclaration.UniqueConsignmentReference));
            CdsDeclarationServiceClient.SaveOfflineExportDeclaration(offlineExportDeclaration);
        }

        /// <summary>
        /// Evaluates an ICS code and sets the declaration status from it.
        /// </summary>
        /// <param name="offlineExportDeclaration">Offline export identifier information</param>
        private void EvaluateIcsCode(ICdsOfflineExportDeclaration offlineExportDeclaration)
        {
            String ics = offlineExportDeclaration.ImportClearanceStatus?.TrimStart(new char[] { '0' });
            offlineExportDeclaration.DeclarationStatus = LookupService.GetSingleLookup<ICdsDeclarationStatusLookup>(ics == "6"
                                                                                                                        ? string.Format("Id = '{0}'", Guid.Parse("66D5EB8C-E59E-46B8-AD45-D6CF8102AFFC"))
                                                                                                                        : string.Format("Id = '{0}'", Guid.Parse("5ED83065-CAF0-40ED-8ED9-A8F00101A8A5")));
        }

        private int? CreateMessageLog(ExportNotificationMessage notificationMessage, string serialisedMessage)
        {
            Logger.Debug(x =>
                               x.Message("Invoking MessageLogService to store message log for export notification message"));

            var messageService = m_ServiceClientFactory.GetServiceClient<IMessageLogServiceClient>();

            var notificationTime = DateTime.Now;
            var response = messageService.CreateMessageLog(new CreateMessageLogRequest
            {
                MessageLog = new CYRETIX.Sequoia.Service.Contracts.MessageLogService.Dto.MessageLogDto
                {
                    CreatedOn = notificationTime,
                    Direction = "IN",
                    Message = serialisedMessage,
                    Gateway = "Helios",
                    ProcessUri = string.Format(@"helios\ile\recieve\{0}", notificationMessage.ResponseType),
                    State = "Notification",
                    SentOn = notificationMessage.ReceivedUtc,
                    MessageType = notificationMessage.ResponseType,
                    ModifiedOn = notificationTime
                }
            });

            return response?.MessageLog?.MessageId;
        }

        /// <summary>
        /// Publishes event over the publish subscribe infrastructure to let all interested parties know 
        /// that CDS declaration status had a subsequent update.
        /// </summary>
        /// <param name="declaration"></param>
        protected void PublishDeclarationStatusUpdatePubSubNotification(ICdsOfflineExportDeclaration declaration)
        {
            var publicationPayload = new CdsDeclarationUpdatedNotificationInternalPayload();
            publicationPayload.DeclarationStatus = declaration.DeclarationStatus?.Description;
            publicationPayload.StatusDateTime = DateTime.Now;
            publicationPayload.DeclarationUcr = declaration.UniqueConsignmentReference;
            publicationPayload.MovementReferenceNumber = declaration.MovementReferenceNumber;

            var jobHeaderIdentifier = GetJobHeaderLinkedToCdsOfflineExportDeclaration(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(declaration));
            if (jobHeaderIdentifier != null)
            {
                publicationPayload.JobReference = jobHeaderIdentifier.JobReference?.Trim();
                var externalReferences = GetExternalJobReferences(jobHeaderIdentifier.Id);
                if (externalReferences != null)
                {
                    publicationPayload.ExternalReferences = externalReferences.Select(x => new CdsDeclarationUpdatedNotificationInternalPayload.ExternalJobReference
                    {
                        Code = x.Code,
                        Reference = x.ReferenceNumber
                    }).ToList();
                }
            }

            var serialisedPayload = ((IXmlSerialization)new XmlSerialization()).SerializeObjectToXml(publicationPayload);

            Logger.Debug(x => x.Message("Invoking publication service to publish cdsDeclarationStatusUpdated event for CDS Declaration with Declaration Unique Consignment Reference: [{0}] with Current status of [{1}]",
                                        declaration.UniqueConsignmentReference,
                                        declaration.DeclarationStatus.Description));

            PublisherService.PublishMessageAsync("MPE Service", "multicast", serialisedPayload, "cdsDeclarationStatusUpdated");
        }


        private IJobHeader GetJobHeaderLinkedToCdsOfflineExportDeclaration(IEntityIdentifier cdsOleIdentifier)
        {
            Logger.Debug(x => x.Message("Invoking Job service to get job linked with CDS offline export offline CDS Declaration with ID: [{0}]", cdsOleIdentifier.Id));

            var jobIdentifier = JobServiceClient.GetJobLinkedWithCdsOfflineExportDeclaration(cdsOleIdentifier);

            if (jobIdentifier == null)
            {
                return null;
            }

            Logger.Debug(x => x.Message("Invoking Job service to get job with JobHeaderId [{0}]", jobIdentifier.Id));

            return JobServiceClient.GetJob(jobIdentifier.Id, m_DomainEntitiesProvider);
        }

        private IList<IExternalJobReference> GetExternalJobReferences(Guid jobHeaderId)
        {
            Logger.Debug(x => x.Message("Invoking Job Service to get job external references associated to Job Header with ID: [{0}]", jobHeaderId));

            return JobServiceClient.GetExternalReferences(jobHeaderId);
        }

        #endregion
    }
}
