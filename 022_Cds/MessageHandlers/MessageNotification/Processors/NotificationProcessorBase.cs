/*
 * Handles CDS declaration notification messages through a shared pipeline.
 * ProcessNotificationMessage first expires the cached declaration state. It then lets a derived
 * processor do the message-specific work in HandleNotificationMessage. Unless that processor set
 * AbortMessage, it must have set MessageStatus, which is copied onto the notification before the
 * notification is saved and NotificationPostProcess runs. Derived processors call the protected
 * helpers to read and update declarations, look up statuses, publish status, acceptance, clearance
 * and arrival payloads, maintain warehouse stock records, queue item favourites, raise toast
 * notifications, and generate reports and tax line charges. Service clients are resolved lazily
 * from the Unity container and cached for the processor's lifetime. Calls wrapped by the two retry
 * helpers are attempted up to three times before the last exception is rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Licence;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.JobCosting;
using CYRETIX.Sequoia.Mpe.Cds.MessageHandlers.MessageNotification.ToastNotificationCreators;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CacheService;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.CdsWorksheetService;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Server.Client.CustomsWarehousingService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobCostingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.LicenceService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Server.Client.UserService;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Mpe.Cds.MessageHandlers.MessageNotification.Processors
{
    /// <summary>
    /// A derived class supplies HandleNotificationMessage and the storage behind MessageStatus and
    /// AbortMessage. ProcessNotificationMessage reads both properties immediately after the handler
    /// returns, so the handler is where they must be set.
    /// </summary>
    public abstract class NotificationProcessorBase : ICdsNotificationMessageProcessor
    {
        /// <summary>
        /// The static field initializer runs inside this class's static constructor, so
        /// GetCurrentMethod resolves to NotificationProcessorBase. As a result, messages from every
        /// derived processor are logged under this base type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Only the constructor sets this container. The lazy properties below use it either to
        /// resolve services directly or to obtain an IServiceClientFactory.
        /// </summary>
        private readonly IUnityContainer m_UnityContainer;

        /// <summary>
        /// These are backing fields for the lazily created clients. Each stays null until its
        /// property is first read, and from then on holds the same instance for the rest of this
        /// processor's life.
        /// </summary>
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private IUserServiceClient m_UserServiceClient;
        private ICdsWorksheetServiceClient m_CdsWorksheetServiceClient;
        private ISequoiaEntityLookupService m_LookupService;
        private IDomainEntitiesProvider m_DomainEntitiesProvider;
        private IPublisherServiceClient m_PublisherService;
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        private IJobServiceClient m_JobServiceClient;
        private IJobCostingServiceClient m_JobCostingServiceClient;
        private ICustomsWarehousingServiceClient m_CustomsWarehousingServiceClient;
        private ICrmConfigurationServiceClient m_CrmConfigurationServiceClient;
        private ILicenceServiceClient m_LicenceServiceClient;
        private ICrmServiceClient m_CrmServiceClient;
        private ICacheServiceClient m_CacheServiceClient;
        private IToastNotificationCreatorFactory m_ToastNotificationCreatorFactory;

        /// <summary>
        /// Four declaration type codes made available to derived processors.
        /// IsDeclarationTypeImportSimplified does not read this array; it uses its own list of
        /// eight codes.
        /// </summary>
        protected static string[] SimplifiedDeclarationTypes = { "IMC", "IMF", "COC", "COF" };
        /// <summary>
        /// Method of payment codes that DoesDeclarationMethodOfPaymentRequireJobCostingChargeLines
        /// treats as needing charge lines. Array Contains uses default string equality, which is
        /// ordinal and case-sensitive, so a lower-case code such as e does not match.
        /// </summary>
        protected static string[] MethodOfPayments = { "A", "B", "C", "E", "H", "M", "N", "P", "R", "T" };

        /// <summary>
        /// Eight fixed declaration status ids, parsed once when the type is initialised and made
        /// available to derived processors.
        /// </summary>
        protected static readonly Guid[] PreLodgedDeclarationStatuses = { Guid.Parse("CE4617EC-29C3-4B99-A640-A8F0010176F6"), Guid.Parse("DA57AC15-53A8-4770-8A67-A8F001018299"),
            Guid.Parse("06B03354-3451-4EFD-AE57-7349C42E547C"), Guid.Parse("71B0E8CA-6A1E-42AB-86BB-FA2CED586529"), Guid.Parse("6589AFD5-B912-454D-A3A5-AF87D9881F60"),
            Guid.Parse("63040700-6207-4481-9716-D96CA34C5C2A"), Guid.Parse("4E250FF3-EAAD-4CD9-9B4F-CEDC0B139A72"), Guid.Parse("4CF011B5-B959-4935-9898-B8F186C864A4") };

        /// <summary>
        /// Thrown by ProcessNotificationMessage when a derived handler returns without aborting and
        /// without setting MessageStatus. Because the type is private, code outside this class can
        /// only catch it as a general Exception.
        /// </summary>
        private class NotificationMessageStatusMustBeSetException : Exception
        {
            public NotificationMessageStatusMustBeSetException(string message)
                : base(message)
            {
            }
        }

        /// <summary>
        /// Immutable holder for the DCR, DCS and MCR references taken from a declaration's previous
        /// documents. Any of the three may be null when no document of that type exists.
        /// </summary>
        private class CdsDeclarationReferenceData
        {
            public string DeclarationUcr { get; }
            public string DeclarationUcrPart { get; }
            public string MasterUcr { get; }

            public CdsDeclarationReferenceData(string declarationUcr, string declarationUcrPart, string masterUcr)
            {
                DeclarationUcr = declarationUcr;
                DeclarationUcrPart = declarationUcrPart;
                MasterUcr = masterUcr;
            }
        }

        /// <summary>
        /// Set by the derived handler during HandleNotificationMessage. A null or empty value at
        /// that point stops processing with an exception instead of saving the notification.
        /// </summary>
        public abstract string MessageStatus { get; set; }
        /// <summary>
        /// When this is true after the handler runs, ProcessNotificationMessage returns quietly.
        /// The status check, the save and NotificationPostProcess are all skipped, and no exception
        /// is raised.
        /// </summary>
        public abstract bool AbortMessage { get; set; }

        /// <summary>
        /// Total number of invocations the retry helpers make, counting the first. With 3, a call
        /// that keeps failing is attempted three times and the third exception is rethrown.
        /// </summary>
        private const int MaxRetryAttempts = 3;

        /// <summary>
        /// Constructed directly with new on first use rather than resolved from the container. The
        /// same instance is then reused by both the asynchronous status publish and the synchronous
        /// publish helper.
        /// </summary>
        protected IPublisherServiceClient PublisherService
        {
            get { return m_PublisherService ?? (m_PublisherService = new PublisherServiceClient()); }
        }

        /// <summary>
        /// Resolved from the container on first use. It serves both status lookups, by id and by
        /// numeric code.
        /// </summary>
        protected ISequoiaEntityLookupService LookupService
        {
            get { return m_LookupService ?? (m_LookupService = m_UnityContainer.Resolve<ISequoiaEntityLookupService>()); }
        }

        protected IDomainEntitiesProvider DomainEntitiesProvider
        {
            get { return m_DomainEntitiesProvider ?? (m_DomainEntitiesProvider = m_UnityContainer.Resolve<IDomainEntitiesProvider>()); }
        }

        /// <summary>
        /// Created through the container's IServiceClientFactory on first use and given a fresh
        /// ICredential at that moment. MaintainStockRecord later writes a user id into this same
        /// credential, so that id stays on the cached client for later calls.
        /// </summary>
        protected ICustomsWarehousingServiceClient CustomsWarehousingServiceClient
        {
            get
            {
                if (m_CustomsWarehousingServiceClient == null)
                {
                    var clientFactory = m_UnityContainer.Resolve<IServiceClientFactory>();
                    m_CustomsWarehousingServiceClient = clientFactory.GetServiceClient<ICustomsWarehousingServiceClient>();
                    // The credential entity comes from DomainEntitiesProvider. Reading that
                    // property here may itself resolve the provider from the container if it has
                    // not been used yet.
                    m_CustomsWarehousingServiceClient.Credential = DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
                }
                return m_CustomsWarehousingServiceClient;
            }
        }

        /// <summary>
        /// Follows the same lazy pattern as the warehousing client. The credential is attached
        /// once, when the client is created, and every declaration read, save, status update and
        /// report request afterwards goes through this single instance.
        /// </summary>
        protected ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get
            {
                if (m_CdsDeclarationServiceClient == null)
                {
                    var clientFactory = m_UnityContainer.Resolve<IServiceClientFactory>();
                    m_CdsDeclarationServiceClient = clientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
                    CdsDeclarationServiceClient.Credential = DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
                }
                return m_CdsDeclarationServiceClient;
            }
        }

        /// <summary>
        /// Resolved from the container on first use. NotifyUserOfImportantDeclarationStatus asks it
        /// for a toast creator for each status id.
        /// </summary>
        protected IToastNotificationCreatorFactory ToastNotificationCreatorFactory
        {
            get
            {
                if (m_ToastNotificationCreatorFactory == null)
                {
                    m_ToastNotificationCreatorFactory = m_UnityContainer.Resolve<IToastNotificationCreatorFactory>();
                }
                return m_ToastNotificationCreatorFactory;
            }
        }

        /// <summary>
        /// Resolved straight from the container rather than through IServiceClientFactory, and no
        /// credential is assigned to it here.
        /// </summary>
        protected IUserServiceClient UserServiceClient
        {
            get { return m_UserServiceClient ?? (m_UserServiceClient = m_UnityContainer.Resolve<IUserServiceClient>()); }
        }

        /// <summary>
        /// This property and the ones that follow share one pattern: created by
        /// IServiceClientFactory on first access and then cached. Unlike the warehousing and
        /// declaration clients, they are given no credential here.
        /// </summary>
        protected ICdsWorksheetServiceClient CdsWorksheetServiceClient
        {
            get
            {
                if (m_CdsWorksheetServiceClient == null)
                {
                    var clientFactory = m_UnityContainer.Resolve<IServiceClientFactory>();
                    m_CdsWorksheetServiceClient = clientFactory.GetServiceClient<ICdsWorksheetServiceClient>();
                }
                return m_CdsWorksheetServiceClient;
            }
        }

        protected IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get
            {
                if (m_EntityLinkingServiceClient == null)
                {
                    var clientFactory = m_UnityContainer.Resolve<IServiceClientFactory>();
                    m_EntityLinkingServiceClient = clientFactory.GetServiceClient<IEntityLinkingServiceClient>();
                }
                return m_EntityLinkingServiceClient;
            }
        }

        protected IJobServiceClient JobServiceClient
        {
            get
            {
                if (m_JobServiceClient == null)
                {
                    var clientFactory = m_UnityContainer.Resolve<IServiceClientFactory>();
                    m_JobServiceClient = clientFactory.GetServiceClient<IJobServiceClient>();
                }
                return m_JobServiceClient;
            }
        }

        protected ILicenceServiceClient LicenceServiceClient
        {
            get
            {
                if (m_LicenceServiceClient == null)
                {
                    var clientFactory = m_UnityContainer.Resolve<IServiceClientFactory>();
                    m_LicenceServiceClient = clientFactory.GetServiceClient<ILicenceServiceClient>();
                }
                return m_LicenceServiceClient;
            }
        }

        /// <summary>
        /// Private, unlike the other clients. In this class only AutoGenerateTaxlineCharges reads
        /// it.
        /// </summary>
        private IJobCostingServiceClient JobCostingServiceClient
        {
            get
            {
                if (m_JobCostingServiceClient == null)
                {
                    var clientFactory = m_UnityContainer.Resolve<IServiceClientFactory>();
                    m_JobCostingServiceClient = clientFactory.GetServiceClient<IJobCostingServiceClient>();
                }
                return m_JobCostingServiceClient;
            }
        }

        protected ICrmConfigurationServiceClient CrmConfigurationServiceClient
        {
            get
            {
                if (m_CrmConfigurationServiceClient == null)
                {
                    var clientFactory = m_UnityContainer.Resolve<IServiceClientFactory>();
                    m_CrmConfigurationServiceClient = clientFactory.GetServiceClient<ICrmConfigurationServiceClient>();
                }
                return m_CrmConfigurationServiceClient;
            }
        }

        protected ICrmServiceClient CrmServiceClient
        {
            get
            {
                if (m_CrmServiceClient == null)
                {
                    var clientFactory = m_UnityContainer.Resolve<IServiceClientFactory>();
                    m_CrmServiceClient = clientFactory.GetServiceClient<ICrmServiceClient>();
                }
                return m_CrmServiceClient;
            }
        }

        /// <summary>
        /// Used once per message, to expire the cached declaration state before the handler runs.
        /// </summary>
        protected ICacheServiceClient CacheServiceClient
        {
            get
            {
                if (m_CacheServiceClient == null)
                {
                    var clientFactory = m_UnityContainer.Resolve<IServiceClientFactory>();
                    m_CacheServiceClient = clientFactory.GetServiceClient<ICacheServiceClient>();
                }
                return m_CacheServiceClient;
            }
        }

        /// <summary>
        /// Only stores the container. No client is created here, so constructing a processor makes
        /// no remote calls.
        /// </summary>
        protected NotificationProcessorBase(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        /// <summary>
        /// Implemented by each derived processor with the work for its message type. Before
        /// returning, it must either set MessageStatus to a non-empty value or set AbortMessage;
        /// otherwise ProcessNotificationMessage throws.
        /// </summary>
        public abstract void HandleNotificationMessage(ICdsMessageNotification messageNotification, IEntityIdentifier declarationIdentifier);

        /// <summary>
        /// Runs the fixed order of steps for one notification. messageId is the message log id
        /// stored alongside the notification when it is saved.
        /// </summary>
        public virtual void ProcessNotificationMessage(ICdsMessageNotification messageNotification, IEntityIdentifier declarationIdentifier, int messageId)
        {
            Logger.Debug(x => x.Message("Invoking Cache service to expire CDS declaration state cache for LRN: [{0}]", messageNotification.LocalReferenceNumber));

            // The cache key is built from the LRN: for LRN ABC123 it is
            // CdsDeclarationState_ABC123. Expiry happens before the handler runs, so it takes
            // effect even when the handler later aborts or throws. This call is not retried.
            CacheServiceClient.Expire(string.Format("CdsDeclarationState_{0}", messageNotification.LocalReferenceNumber));

            HandleNotificationMessage(messageNotification, declarationIdentifier);

            // Aborting takes precedence over any status the handler may also have set. An aborted
            // message is neither validated, saved nor post-processed.
            if (AbortMessage)
            {
                Logger.Debug(x => x.Message("MessageType [{0}] was aborted by the processor.", messageNotification.NotificationType));
                return;
            }

            // A null or empty status raises NotificationMessageStatusMustBeSetException instead of
            // saving a notification that has no status.
            if (string.IsNullOrEmpty(MessageStatus))
            {
                throw new NotificationMessageStatusMustBeSetException(string.Format("The Notification Message Processor for Notification type {0} must be set.", messageNotification.NotificationType));
            }
            messageNotification.MessageStatus = MessageStatus;

            // The save goes through the retry helper. If all three attempts fail, the exception
            // propagates and NotificationPostProcess is never reached.
            SaveDeclarationNotificationMessage(messageNotification, messageId);

            // This hook runs only after the notification has been saved successfully.
            NotificationPostProcess(messageNotification);
        }

        /// <summary>
        /// Empty by default. An overriding processor receives the notification with MessageStatus
        /// already set and the notification already saved.
        /// </summary>
        public virtual void NotificationPostProcess(ICdsMessageNotification messageNotification)
        {
            // No generic post processing required.
        }

        /// <summary>
        /// Publishes a cdsDeclarationStatusUpdated XML payload built from the declaration. When a
        /// job is linked, the payload also carries the job reference and its external references.
        /// The value returned by PublishMessageAsync is not observed here.
        /// </summary>
        protected void PublishDeclarationStatusUpdatePubSubNotification(ICdsDeclaration declaration, IEntityIdentifier declarationIdentifier)
        {
            // A null DeclarationStatus produces a null status description in the payload. A Local
            // StatusDateTime is relabelled Unspecified without shifting its clock value, so 14:30
            // local stays 14:30 but is no longer marked as local; Utc and Unspecified values pass
            // through unchanged.
            var payload = new CdsDeclarationUpdatedNotificationInternalPayload
            {
                DeclarationStatus = declaration.DeclarationStatus?.Description,
                StatusDateTime = declaration.StatusDateTime.Kind == DateTimeKind.Local ? DateTime.SpecifyKind(declaration.StatusDateTime, DateTimeKind.Unspecified) : declaration.StatusDateTime,
                LocalReferenceNumber = declaration.LocalReferenceNumber,
                DeclarationUcr = declaration.DeclarationUcr,
                DeclarationUcrPart = declaration.DeclarationUcrPartNumber,
                TraderReference = declaration.TraderReference,
                MovementReferenceNumber = declaration.MovementReferenceNumber
            };

            // Both lookups for the linked job use the retry helper. When no job is linked, the
            // payload is published without a job reference or external references.
            var jobHeader = GetJobHeaderLinkedToCdsDeclaration(declarationIdentifier);
            if (jobHeader != null)
            {
                // The job reference is trimmed of surrounding whitespace; a null reference stays
                // null.
                payload.JobReference = jobHeader.JobReference?.Trim();

                var externalJobReferences = GetExternalJobReferences(jobHeader.Id);

                // A null reference list leaves ExternalReferences untouched, whereas an empty list
                // replaces it with an empty list.
                if (externalJobReferences != null)
                {

                    // Each job external reference becomes one payload entry holding Code and
                    // Reference, in the order the job service returned them.
                    payload.ExternalReferences = externalJobReferences.Select(x => new CdsDeclarationUpdatedNotificationInternalPayload.ExternalJobReference
                    {
                        Code = x.Code,
                        Reference = x.ReferenceNumber
                    }).ToList();
                }
            }

            var xmlSerialiser = new XmlSerialization();

            // The payload is serialised to XML first, so the publisher receives a string rather
            // than the payload object.
            var serialisedPayload = xmlSerialiser.SerializeObjectToXml(payload);
            Logger.Debug(x => x.Message("Invoking publication service to publish cdsDeclarationStatusUpdated event for CDS Declaration with LRN: [{0}] with Current status of [{1}]", declaration.LocalReferenceNumber, declaration.DeclarationStatus.Description));

            // The sender MPE Service, recipient multicast and event name
            // cdsDeclarationStatusUpdated are fixed here. PublishPublicationMessage uses the
            // sender MpeService instead.
            PublisherService.PublishMessageAsync("MPE Service", "multicast", serialisedPayload, "cdsDeclarationStatusUpdated");
        }

        /// <summary>
        /// Resolves the linked job in two retried steps: the entity linking service returns the job
        /// identifier, then the job service loads the header. Returns null when no job is linked.
        /// </summary>
        private IJobHeader GetJobHeaderLinkedToCdsDeclaration(IEntityIdentifier cdsDeclarationIdentifier)
        {
            Logger.Debug(x => x.Message("Invoking EntityLinkingService to get job header associated to CDS Declaration with ID: [{0}]", cdsDeclarationIdentifier.Id));

            var jobIdentifier = GetValueUsingRetryMechanism(() => EntityLinkingServiceClient.GetJobLinkedToCdsDeclaration(cdsDeclarationIdentifier), "Get Job Header ID associated to CDS declaration");

            if (jobIdentifier == null)
            {
                return null;
            }

            Logger.Debug(x => x.Message("Invoking Job service to get job with JobHeaderId [{0}]", jobIdentifier.Id));

            return GetValueUsingRetryMechanism(() => JobServiceClient.GetJob(jobIdentifier.Id, DomainEntitiesProvider), "Get job header");
        }

        /// <summary>
        /// Retried fetch of a job's external references. The caller accepts a null result.
        /// </summary>
        private IList<IExternalJobReference> GetExternalJobReferences(Guid jobHeaderId)
        {
            Logger.Debug(x => x.Message("Invoking Job Service to get job external references associated to Job Header with ID: [{0}]", jobHeaderId));

            return GetValueUsingRetryMechanism(() => JobServiceClient.GetExternalReferences(jobHeaderId), "Get Job external references");
        }

        /// <summary>
        /// Guid.Parse throws a FormatException for a string that is not a GUID, before any lookup
        /// is made. The parsed value is then formatted back in standard hyphenated form.
        /// </summary>
        protected ICdsDeclarationStatusLookup GetCdsDeclarationStatusLookup(string cdsDeclarationStatus)
        {
            Logger.Debug(x => x.Message(string.Format("Invoking Lookup Service to Get Single Lookup for CDS Declaration Status with ID: [{0}]", cdsDeclarationStatus)));
            // The id is placed in single quotes, so the filter reads Id = '<guid>'. This lookup is
            // not retried.
            var statusLookup = LookupService.GetSingleLookup<ICdsDeclarationStatusLookup>(string.Format("Id = '{0}'", Guid.Parse(cdsDeclarationStatus)));

            Logger.Debug(x => x.Message("Lookup Service returned Status: [{0}]", statusLookup.Description));

            return statusLookup;
        }

        /// <summary>
        /// Looks the status up by numeric code instead of by id. The code is inserted without
        /// quotes, so status code 7 gives the filter Code = 7.
        /// </summary>
        protected ICdsDeclarationStatusLookup GetCdsDeclarationStatusLookupByHeliosMessageStatusCode(int statusCode)
        {
            Logger.Debug(x => x.Message(string.Format("Invoking Lookup Service to Get Single Lookup for CDS Declaration Status with Status Code: [{0}]", statusCode)));
            var statusLookup = LookupService.GetSingleLookup<ICdsDeclarationStatusLookup>(string.Format("Code = {0}", statusCode));

            Logger.Debug(x => x.Message("Lookup Service returned Status: [{0}]", statusLookup.Description));

            return statusLookup;
        }

        /// <summary>
        /// Retried remote status update. The lookup and the time are passed through as given;
        /// statusDateTime gets no DateTimeKind conversion here.
        /// </summary>
        protected void UpdateDeclarationStatus(IEntityIdentifier declarationIdentifier, ICdsDeclarationStatusLookup statusLookup, DateTime statusDateTime)
        {
            Logger.Debug(x => x.Message("About to invoke CDS Declaration Service to Update CDS Declaration Status"));

            PerformActionUsingRetryMechanism(() => CdsDeclarationServiceClient.UpdateCdsDeclarationStatus(declarationIdentifier, statusLookup, statusDateTime), "Update CDS Declaration Status");
        }

        /// <summary>
        /// Retried save of the whole declaration. UpdateDeclarationWithMrn relies on it after
        /// filling in an MRN.
        /// </summary>
        protected void SaveDeclaration(ICdsDeclaration cdsDeclaration)
        {
            Logger.Debug(x => x.Message("About to invoke CDS Declaration Service to Save CDS Declaration"));

            PerformActionUsingRetryMechanism(() => CdsDeclarationServiceClient.SaveDeclaration(cdsDeclaration), "Save CDS Declaration");
        }

        /// <summary>
        /// Pairs the notification with messageId as MessageLogId and saves it through the retry
        /// helper. ProcessNotificationMessage calls this only after MessageStatus has been copied
        /// onto the notification.
        /// </summary>
        protected void SaveDeclarationNotificationMessage(ICdsMessageNotification messageNotification, int messageId)
        {
            Logger.Debug(x => x.Message("About to invoke CDS Declaration Service to Save CDS Declaration Notificaton Message"));

            PerformActionUsingRetryMechanism(() => CdsDeclarationServiceClient.SaveDeclarationNotificationMessage(new CdsMessageNotificationInformation
            {
                CdsMessageNotification = messageNotification,
                MessageLogId = messageId
            }), "Save CDS Declaration Notification Message");
        }

        /// <summary>
        /// Retried read of a declaration by its identifier.
        /// </summary>
        protected ICdsDeclaration GetDeclaration(IEntityIdentifier cdsDeclarationIdentifier)
        {
            Logger.Debug(x => x.Message("About to invoke CDS Declaration Service to Get Declaration"));

            return GetValueUsingRetryMechanism(() => CdsDeclarationServiceClient.GetDeclaration(cdsDeclarationIdentifier), "Get CDS Declaration");
        }

        /// <summary>
        /// Fills in the movement reference number only when the declaration has none and the
        /// notification carries one. An existing MRN is never overwritten, and no save is made when
        /// nothing changed.
        /// </summary>
        protected void UpdateDeclarationWithMrn(ICdsMessageNotification messageNotification, ICdsDeclaration declaration)
        {
            if (string.IsNullOrEmpty(declaration.MovementReferenceNumber) && !string.IsNullOrEmpty(messageNotification.MovementReferenceNumber))
            {
                declaration.MovementReferenceNumber = messageNotification.MovementReferenceNumber;
                SaveDeclaration(declaration);
            }
        }

        /// <summary>
        /// Retried read of a declaration's worksheet transitional rows. AddItemFavourites skips
        /// favourites whenever this returns any rows.
        /// </summary>
        protected IList<TransitionalRowInformation> GetCdsWorksheetTransitionalData(IEntityIdentifier cdsDeclarationIdentifier)
        {
            Logger.Debug(x => x.Message(string.Format("Invoking CDS Worksheet Service to Get Transitional Data for CDS Declaration with ID: [{0}]", cdsDeclarationIdentifier.Id)));

            return GetValueUsingRetryMechanism(() => CdsWorksheetServiceClient.GetTransitionalData(cdsDeclarationIdentifier), "Get CDS Worksheet Transitional Data");
        }

        /// <summary>
        /// The identifiers are joined with commas for the log line. The deletion itself is one
        /// retried call covering all of the rows.
        /// </summary>
        protected void DeleteCdsWorksheetTransitionalData(IList<IEntityIdentifier> transitionalRowsToDelete)
        {
            Logger.Debug(x => x.Message("Invoking CDS Worksheet Service to Delete Transitional Data for Transitional Row IDs: [{0}]", string.Join(", ", transitionalRowsToDelete.Select(identifier => identifier.Id))));

            PerformActionUsingRetryMechanism(() => CdsWorksheetServiceClient.DeleteTransitionalRows(transitionalRowsToDelete), "Delete CDS Worksheet Transitional Rows");
        }

        /// <summary>
        /// Retried read of all CDS messages recorded for the LRN.
        /// GetLastKnownSubmittingUserInformation falls back to this when no messages are passed in.
        /// </summary>
        protected IList<ICdsMessage> GetCdsDeclarationMessages(string localReferenceNumber)
        {
            Logger.Debug(x => x.Message("Invoking CDS Declaration Service to Get CDS Messages for Declaration with LRN: [{0}]", localReferenceNumber));

            return GetValueUsingRetryMechanism(() => CdsDeclarationServiceClient.GetCdsMessages(localReferenceNumber), "Get CDS Messages");
        }

        /// <summary>
        /// Case-sensitive match against eight codes: IMF gives true, while imf or IMA gives false.
        /// This list is separate from SimplifiedDeclarationTypes.
        /// </summary>
        protected bool IsDeclarationTypeImportSimplified(string declarationType)
        {
            return new[] { "IMF", "IME", "IMC", "IMB", "COB", "COC", "COF", "COE" }.Contains(declarationType);
        }

        /// <summary>
        /// The decision is based only on the first taxline of the first item. No items gives false;
        /// a missing taxline or a blank method gives true; otherwise the method must be in
        /// MethodOfPayments. For example, method E gives true and G gives false.
        /// </summary>
        protected bool DoesDeclarationMethodOfPaymentRequireJobCostingChargeLines(ICdsDeclaration declaration)
        {
            // A null DeclarationItems collection is treated the same as an empty one and returns
            // false.
            var firstDeclarationItem = declaration.DeclarationItems?.FirstOrDefault();

            if (firstDeclarationItem == null)
            {
                return false;
            }

            // Taxlines after the first do not affect the answer, even when their methods of
            // payment differ.
            var firstDeclarationTaxline = firstDeclarationItem.Taxlines?.FirstOrDefault();

            if (firstDeclarationTaxline == null || string.IsNullOrEmpty(firstDeclarationTaxline.MethodOfPayment))
            {
                return true;
            }

            return MethodOfPayments.Contains(firstDeclarationTaxline.MethodOfPayment);
        }

        /// <summary>
        /// Publishes a payload the caller has already serialised, with sender MpeService and
        /// recipient multicast. Unlike the status update publish, this uses PublishMessageSync and
        /// is not retried.
        /// </summary>
        protected void PublishPublicationMessage(object serializedPayload, string eventName)
        {
            Logger.Debug(x => x.Message("Publishing notification with event name: [{0}] containing payload: [{1}]", eventName, serializedPayload));

            var message = new PublicationMessage
            {
                Sender = "MpeService",
                EventOperation = eventName,
                Recepient = "multicast",
                Content = serializedPayload
            };

            PublisherService.PublishMessageSync(message);
        }

        /// <summary>
        /// Builds the acceptance payload: header fields, UCR references from previous documents,
        /// revenue amounts, then job data. Import types get header totals and per-tax item amounts.
        /// Other types get one entry per declaration item carrying only the item number and
        /// commodity code.
        /// </summary>
        protected CdsDeclarationAcceptanceNotificationInternalPayload MapCdsDeclarationAcceptanceNotificationInternalPayload(ICdsDeclaration declaration, IEntityIdentifier declarationIdentifier, IList<ICdsItemLevelTax> itemLevelTax, DateTime? entryDateToPublish)
        {
            var payload = new CdsDeclarationAcceptanceNotificationInternalPayload();

            MapSimpleProperties(payload, declaration, entryDateToPublish);

            var declarationReferenceData = GetDeclarationReferenceDataFromPreviousDocuments(declaration.PreviousDocuments);

            // When there is no DCR previous document, the UCR is set to the literal
            // NoDeclarationUcrDeclared. The clearance and arrival payloads leave it null instead.
            payload.DeclarationUcr = string.IsNullOrEmpty(declarationReferenceData.DeclarationUcr) ? "NoDeclarationUcrDeclared" : declarationReferenceData.DeclarationUcr;
            payload.DeclarationUcrPart = declarationReferenceData.DeclarationUcrPart;
            payload.MasterUcr = declarationReferenceData.MasterUcr;

            // Whether the declaration counts as an import is decided from the internal declaration
            // type id, not from the DeclarationType code.
            if (CdsDeclarationTypeFunctions.IsDeclarationImportType(declaration.InternalDeclarationType.Id))
            {
                MapPaymentAmounts(payload, declaration, itemLevelTax);
            }
            else
            {
                // The non-import branch adds to whatever ItemRevenueAmounts list the new payload
                // already holds, so that list must exist after construction.
                foreach (var item in declaration.DeclarationItems)
                {
                    var itemRevenueAmounts = new CdsItemRevenueAmounts
                    {
                        Number = item.ItemNumber,
                        CommodityCode = item.CommodityCode
                    };

                    payload.ItemRevenueAmounts.Add(itemRevenueAmounts);
                }
            }

            // Job data here is fetched with direct client calls, without the retry helper that the
            // status update publish uses.
            MapJobRelatedData(payload, declarationIdentifier);

            return payload;
        }

        /// <summary>
        /// Same sequence as the acceptance mapping, but it adds the clearance time and sets neither
        /// DeclarationStatus nor AcceptanceDateTime. A missing DCR reference stays null.
        /// </summary>
        protected CdsDeclarationClearanceNotificationInternalPayload MapCdsDeclarationClearanceNotificationInternalPayload(ICdsDeclaration declaration, IEntityIdentifier declarationIdentifier, IList<ICdsItemLevelTax> itemLevelTax, DateTime? entryDateToPublish, DateTime? clearanceDateToPublish)
        {
            var payload = new CdsDeclarationClearanceNotificationInternalPayload();

            MapClearanceSimpleProperties(payload, declaration, entryDateToPublish, clearanceDateToPublish);

            var declarationReferenceData = GetDeclarationReferenceDataFromPreviousDocuments(declaration.PreviousDocuments);

            payload.DeclarationUcr = declarationReferenceData.DeclarationUcr;
            payload.DeclarationUcrPart = declarationReferenceData.DeclarationUcrPart;
            payload.MasterUcr = declarationReferenceData.MasterUcr;

            if (CdsDeclarationTypeFunctions.IsDeclarationImportType(declaration.InternalDeclarationType.Id))
            {
                MapClearancePaymentAmounts(payload, declaration, itemLevelTax);
            }
            else
            {
                foreach (var item in declaration.DeclarationItems)
                {
                    var itemRevenueAmounts = new CdsItemRevenueAmounts
                    {
                        Number = item.ItemNumber,
                        CommodityCode = item.CommodityCode
                    };

                    payload.ItemRevenueAmounts.Add(itemRevenueAmounts);
                }
            }

            MapClearanceJobRelatedData(payload, declarationIdentifier);

            return payload;
        }

        /// <summary>
        /// Same sequence again for arrival. Its header mapping does not set DeclarationType, and
        /// for import types item amounts are added only when item-level taxes were supplied.
        /// </summary>
        protected CdsDeclarationArrivedNotificationInternalPayload MapCdsDeclarationArrivedNotificationInternalPayload(ICdsDeclaration declaration, IEntityIdentifier declarationIdentifier, IList<ICdsItemLevelTax> itemLevelTax, DateTime? entryDateToPublish)
        {
            var payload = new CdsDeclarationArrivedNotificationInternalPayload();

            MapArrivedSimpleProperties(payload, declaration, entryDateToPublish);

            var declarationReferenceData = GetDeclarationReferenceDataFromPreviousDocuments(declaration.PreviousDocuments);

            payload.DeclarationUcr = declarationReferenceData.DeclarationUcr;
            payload.DeclarationUcrPart = declarationReferenceData.DeclarationUcrPart;
            payload.MasterUcr = declarationReferenceData.MasterUcr;

            if (CdsDeclarationTypeFunctions.IsDeclarationImportType(declaration.InternalDeclarationType.Id))
            {
                MapArrivedPaymentAmounts(payload, declaration, itemLevelTax);
            }
            else
            {
                foreach (var item in declaration.DeclarationItems)
                {
                    var itemRevenueAmounts = new CdsItemRevenueAmounts
                    {
                        Number = item.ItemNumber,
                        CommodityCode = item.CommodityCode
                    };

                    payload.ItemRevenueAmounts.Add(itemRevenueAmounts);
                }
            }

            MapArrivedJobRelatedData(payload, declarationIdentifier);

            return payload;
        }

        /// <summary>
        /// Chooses the entry date: the later of the acceptance date and the action date of the
        /// newest RCV message, or whichever of the two exists. Example: acceptance 10:00 with RCV
        /// action 11:00 gives 11:00, while acceptance 12:00 gives 12:00.
        /// </summary>
        protected DateTime? GetEntryDateTime(ICdsDeclaration cdsDeclaration, IList<ICdsMessage> cdsMessages)
        {
            // With no messages at all, the acceptance date is returned, and it may be null.
            if (cdsMessages == null || !cdsMessages.Any())
            {
                return cdsDeclaration.CdsAcceptanceDate;
            }

            // OrderBy followed by LastOrDefault picks the RCV message with the latest
            // CreationDate. The type match ignores case.
            var rcvMessage = cdsMessages.Where(x => "RCV".Equals(x.MessageType, StringComparison.InvariantCultureIgnoreCase))
                                        .OrderBy(x => x.CreationDate)
                                        .LastOrDefault();

            // An RCV message that has no notification is treated as if no RCV message existed.
            if (rcvMessage?.Notification == null)
            {
                return cdsDeclaration.CdsAcceptanceDate;
            }

            if (!cdsDeclaration.CdsAcceptanceDate.HasValue)
            {
                return rcvMessage.Notification.ActionDateUtc;
            }

            // The comparison is strict, so equal times return the acceptance date. DateTimeKind is
            // not considered.
            return rcvMessage.Notification.ActionDateUtc > cdsDeclaration.CdsAcceptanceDate.Value
                       ? rcvMessage.Notification.ActionDateUtc
                       : cdsDeclaration.CdsAcceptanceDate.Value;
        }

        /// <summary>
        /// Sends an into-warehouse summary for the declaration to the customs warehousing service.
        /// It does nothing unless the licence lists the Customs Warehousing module.
        /// </summary>
        protected void MaintainStockRecord(ICdsDeclaration cdsDeclaration, Guid userId)
        {
            if (!IsLicencedForCustomsWarehouse())
            {
                return;
            }

            Logger.Debug(x => x.Message("Starting to maintain stock record for declaration {0}", cdsDeclaration.Id));
            var intoWarehouseSummary = m_DomainEntitiesProvider.CreateSequoiaEntity<IIntoWarehouseSummary>();

            // The summary reuses the declaration's id and type and is always marked as not
            // offline.
            intoWarehouseSummary.Id = cdsDeclaration.Id;
            intoWarehouseSummary.DeclarationType = cdsDeclaration.DeclarationType;
            intoWarehouseSummary.IsOffline = false;

            // Takes the first item whose procedure code starts with 71. First throws
            // InvalidOperationException when no item qualifies, so the declaration must contain
            // such an item; IsIntoWarehouseDeclaration applies the same prefix test.
            var itemWarehousingRelated = cdsDeclaration.DeclarationItems.First(x => x.ProcedureCode.StartsWith("71"));

            // The CPC code is the procedure code followed directly by the item's first additional
            // procedure code, for example 7100 and 000 give 7100000. The item must have at least
            // one additional procedure code.
            var cpcCode = new StringBuilder(itemWarehousingRelated.ProcedureCode + itemWarehousingRelated.AdditionalProcedureCodes[0].Code);

            intoWarehouseSummary.CpcCode = cpcCode.ToString();
            // The warehouse premises code comes from the declaration header, not from the item.
            intoWarehouseSummary.WarehousePremisesCode = cdsDeclaration.WarehouseIdentity;
            intoWarehouseSummary.IsCdsDeclaration = true;
            // The user id is written onto the cached client's shared credential, so it stays set
            // for later calls through that client.
            CustomsWarehousingServiceClient.Credential.UserId = userId;
            CustomsWarehousingServiceClient.MaintainStockRecord(intoWarehouseSummary);
        }

        /// <summary>
        /// Licence lookup failures are logged and rethrown, not retried. The result depends on
        /// whether ModuleNames contains Customs Warehousing.
        /// </summary>
        private bool IsLicencedForCustomsWarehouse()
        {
            ISequoiaLicence licence;
            try
            {
                licence = LicenceServiceClient.GetLicence();
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unhandled Exception occured in GetLicence , {0}", ex.Message));
                throw;
            }
            if (licence.ModuleNames.Contains("Customs Warehousing"))
            {
                return true;
            }
            Logger.Debug(x => x.Message("User not licensed for Customs Warehousing"));
            return false;
        }

        /// <summary>
        /// True only for declaration types IMZ or IMA, compared ignoring case, and only when the
        /// customs warehousing licence is present. The type test runs first, so other types never
        /// cause a licence call.
        /// </summary>
        protected bool ShouldFinaliseRemovalsAssocaitedToCdsDeclaration(ICdsDeclaration declaration)
        {
            if (!declaration.DeclarationType.Equals("IMZ", StringComparison.OrdinalIgnoreCase) && !declaration.DeclarationType.Equals("IMA", StringComparison.OrdinalIgnoreCase))
            {
                Logger.Debug(x => x.Message("Looks like CDS Declaration matching LRN: [{0}] is not related to an out-of-warehouse declaration", declaration.LocalReferenceNumber));
                return false;
            }

            if (!IsLicencedForCustomsWarehouse())
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Queues item favourites for the CRM account of the importer or the exporter. It stops
        /// early when favourites are turned off in CRM configuration, when worksheet transitional
        /// rows exist, when that party has no associated account, or when no item has a commodity
        /// code.
        /// </summary>
        protected void AddItemFavourites(IEntityIdentifier declarationIdentifier, ICdsDeclaration declaration)
        {
            Logger.Debug(x => x.Message("Calling CRM Configuration service to determine if item favourite should be created."));

            // The configuration check comes first, so when favourites are disabled no further
            // remote calls are made.
            if (!CrmConfigurationServiceClient.GetItemFavouritesConfiguration().UseItemFavourites)
                return;

            Logger.Debug(x => x.Message("Getting worksheet transitional data for declaration with LRN: [{0}]", declaration.LocalReferenceNumber));

            var itemWorksheetTransitionalData = GetCdsWorksheetTransitionalData(declarationIdentifier);
            // Any existing transitional rows mean favourites are skipped for this declaration.
            if (itemWorksheetTransitionalData != null && itemWorksheetTransitionalData.Any())
                return;

            var itemToStore = new List<CdsItemFavouriteInformation>();

            // The import test decides both whose account is used and the IsImport and IsExport
            // flags on every favourite.
            var isDeclarationImport = CdsDeclarationTypeFunctions.IsDeclarationImportType(declaration.InternalDeclarationType.Id);

            var accountIdToUse = GetAccountIdToUseForItemFavourites(declaration, isDeclarationImport);

            if (!accountIdToUse.HasValue)
                return;

            // Items without a commodity code are left out; each remaining item becomes exactly one
            // favourite.
            foreach (var declarationItem in declaration.DeclarationItems)
            {
                if (!string.IsNullOrEmpty(declarationItem.CommodityCode))
                {
                    Logger.Debug(x => x.Message("Building item favourite for CRM Account ID: [{0}] from declaration with LRN: [{1}] item number:[{2}]", accountIdToUse.Value, declaration.LocalReferenceNumber, declarationItem.ItemNumber));
                    var cdsItemFavouriteInformation = MapItemFavouriteFromDeclarationItem(accountIdToUse.Value, declarationItem, isDeclarationImport);
                    itemToStore.Add(cdsItemFavouriteInformation);
                }
            }

            // An empty batch is never sent.
            if (!itemToStore.Any())
            {
                Logger.Debug(x => x.Message("No item favourites to process for CDS Declaration with LRN: [{0}]", declaration.LocalReferenceNumber));
                return;
            }

            Logger.Debug(x => x.Message("Calling CRM service to save item favourites for CRM Account ID[{0}].", accountIdToUse));

            // All favourites are stored in one call for the CRM service to process.
            CrmServiceClient.StoreItemFavouriteConfigurationForProcessing(itemToStore);
        }

        /// <summary>
        /// Copies item fields into a favourite. IsExport is always the opposite of IsImport, and
        /// both code lists keep the item's own order.
        /// </summary>
        private static CdsItemFavouriteInformation MapItemFavouriteFromDeclarationItem(Guid accountIdToUse, ICdsDeclarationItem declarationItem, bool isImport)
        {
            return new CdsItemFavouriteInformation
            {
                AccountId = accountIdToUse,
                CommodityAdditionalCodes = declarationItem.CommodityAdditionalCodes.Select(x => x.Code).ToList(),
                ProcedureAdditionalCodes = declarationItem.AdditionalProcedureCodes.Select(x => x.Code).ToList(),
                CommodityCode = declarationItem.CommodityCode,
                CountryOfPreferentialOrigin = declarationItem.CountryPreferentialOrigin,
                DestinationCountry = declarationItem.DestinationCountry,
                DispatchCountry = declarationItem.DispatchCountry,
                GoodsDescription = declarationItem.GoodsDescription,
                ProcedureCode = declarationItem.ProcedureCode,
                OriginCountry = declarationItem.CountryOfOrigin,
                Preference = declarationItem.Preference,
                IsExport = !isImport,
                IsImport = isImport
            };
        }

        /// <summary>
        /// Uses the exporter's account for non-import declarations and the importer's otherwise.
        /// Returns null when that party has no associated account.
        /// </summary>
        private Guid? GetAccountIdToUseForItemFavourites(ICdsDeclaration declaration, bool isImport)
        {
            if (!isImport)
            {
                return declaration.Exporter.AssociatedAccountId;
            }

            return declaration.Importer.AssociatedAccountId;
        }

        /// <summary>
        /// Looks up the linked job without retries. It copies the job reference untrimmed, unlike
        /// the status update payload, and then the external references.
        /// </summary>
        private void MapJobRelatedData(CdsDeclarationAcceptanceNotificationInternalPayload payload, IEntityIdentifier declarationIdentifier)
        {
            var jobIdentifier = EntityLinkingServiceClient.GetJobLinkedToCdsDeclaration(declarationIdentifier);
            if (jobIdentifier == null)
            {
                return;
            }

            var jobHeader = JobServiceClient.GetJob(jobIdentifier.Id, DomainEntitiesProvider);

            payload.JobReference = jobHeader.JobReference;

            MapExternalReferences(payload, jobHeader);
        }

        /// <summary>
        /// A null or empty reference list leaves the payload's list untouched.
        /// </summary>
        private void MapExternalReferences(CdsDeclarationAcceptanceNotificationInternalPayload payload, IJobHeader jobHeader)
        {
            var externalJobReferences = JobServiceClient.GetExternalReferences(jobHeader.Id);

            if (externalJobReferences == null || !externalJobReferences.Any())
            {
                return;
            }

            ProcessExternalReferences(payload, externalJobReferences);
        }

        /// <summary>
        /// Adds one payload reference per job reference, keeping their order. The payload's
        /// ExternalReferences list must already exist.
        /// </summary>
        private void ProcessExternalReferences(CdsDeclarationAcceptanceNotificationInternalPayload payload, IList<IExternalJobReference> externalJobReferences)
        {
            foreach (var externalJobReference in externalJobReferences)
            {
                payload.ExternalReferences.Add(new CdsDeclarationAcceptanceNotificationInternalPayload.ExternalJobReference
                {
                    Code = externalJobReference.Code,
                    Reference = externalJobReference.ReferenceNumber
                });
            }
        }

        /// <summary>
        /// Copies the header totals, then replaces ItemRevenueAmounts with the list built by
        /// GetItemLevelTaxes. That list is empty when no item-level taxes were supplied.
        /// </summary>
        private void MapPaymentAmounts(CdsDeclarationAcceptanceNotificationInternalPayload payload, ICdsDeclaration declaration, IList<ICdsItemLevelTax> cdsItemLevelTaxes)
        {
            MapHeaderLevelPaymentAmounts(payload, declaration);

            if (payload.ItemRevenueAmounts == null)
            {
                payload.ItemRevenueAmounts = new List<CdsItemRevenueAmounts>();
            }

            payload.ItemRevenueAmounts = GetItemLevelTaxes(declaration, cdsItemLevelTaxes);
        }

        /// <summary>
        /// The three totals are copied exactly as they are, including nulls.
        /// </summary>
        private void MapHeaderLevelPaymentAmounts(CdsDeclarationAcceptanceNotificationInternalPayload payload, ICdsDeclaration declaration)
        {
            payload.TotalDuty = declaration.TotalDuty;
            payload.TotalVat = declaration.TotalVat;
            payload.TotalOther = declaration.TotalOther;
        }

        /// <summary>
        /// Builds one revenue entry per item-level tax, in input order. isPva is computed once for
        /// the whole declaration and is true when any additional fiscal reference has the role FR1,
        /// ignoring case.
        /// </summary>
        private List<CdsItemRevenueAmounts> GetItemLevelTaxes(ICdsDeclaration declaration, IList<ICdsItemLevelTax> itemLevelTaxesToMapFrom)
        {
            var mappedItemTaxes = new List<CdsItemRevenueAmounts>();

            // A null tax list returns an empty list, which then replaces any item amounts already
            // on the payload.
            if (itemLevelTaxesToMapFrom == null) return mappedItemTaxes;


            var isPva = declaration.AdditionalFiscalReferences.Any(x => "FR1".Equals(x.Role, StringComparison.OrdinalIgnoreCase));

            foreach (var cdsItemLevelTax in itemLevelTaxesToMapFrom)
            {
                var to = new CdsItemRevenueAmounts();

                to.Number = cdsItemLevelTax.ItemNumber;

                // Taxes are matched to declaration items by item number. A tax with no matching
                // item still produces an entry, just without commodity codes.
                var declarationItem = declaration.DeclarationItems.FirstOrDefault(x => x.ItemNumber == cdsItemLevelTax.ItemNumber);

                if (declarationItem != null)
                {
                    to.CommodityCode = declarationItem.CommodityCode;

                    // Uses the additional commodity code with the lowest Order, so Orders 2 and 1
                    // give the code at Order 1. Null when the item has no additional codes.
                    to.FirstAdditionalCommodityCode = declarationItem.CommodityAdditionalCodes.OrderBy(x => x.Order).FirstOrDefault()?.Code;
                }

                var taxDetails = cdsItemLevelTax.TaxDetails;

                // TaxDetails on the new entry must already be a list, because AddRange is called
                // on it.
                to.TaxDetails.AddRange(MapDutyVatDetailsFromItemLevelTaxData(taxDetails, isPva, declaration, cdsItemLevelTax));

                mappedItemTaxes.Add(to);
            }

            return mappedItemTaxes;
        }

        /// <summary>
        /// Finds the declaration item again by item number so that its taxlines can supply methods
        /// of payment. Without a match, every method of payment stays null.
        /// </summary>
        private IEnumerable<CdsTaxDetail> MapDutyVatDetailsFromItemLevelTaxData(IList<ICdsMessageDutyVat> itemTaxDetailsToMapFrom, bool isPva, ICdsDeclaration declaration, ICdsItemLevelTax cdsItemLevelTaxFrom)
        {
            IList<ICdsTaxline> cdsTaxlinesForCurrentItem = null;

            var mappedTaxDetails = new List<CdsTaxDetail>();

            var declarationItem = declaration.DeclarationItems.FirstOrDefault(x => x.ItemNumber == cdsItemLevelTaxFrom.ItemNumber);

            if (declarationItem != null)
            {
                cdsTaxlinesForCurrentItem = declarationItem.Taxlines;
            }

            MapTaxDetails(itemTaxDetailsToMapFrom, isPva, cdsTaxlinesForCurrentItem, mappedTaxDetails);

            return mappedTaxDetails;
        }

        /// <summary>
        /// For each duty/VAT entry, copies the type and the assessed and payable amounts. It adds a
        /// method of payment only where ShouldMapMethodOfPayment allows.
        /// </summary>
        private void MapTaxDetails(IList<ICdsMessageDutyVat> itemTaxDetailsToMapFrom, bool isPva, IList<ICdsTaxline> cdsTaxlinesForCurrentItem, List<CdsTaxDetail> mappedTaxDetails)
        {
            foreach (var cdsMessageDutyVat in itemTaxDetailsToMapFrom)
            {
                var to = new CdsTaxDetail();

                to.Type = cdsMessageDutyVat.TypeCode;

                to.AssessedAmount = cdsMessageDutyVat.PaymentTaxAssessedAmount;

                to.PayableAmount = cdsMessageDutyVat.PaymentAmount;

                if (ShouldMapMethodOfPayment(cdsMessageDutyVat, isPva))
                {
                    to.MethodOfPayment = GetPayloadsItemMethodOfPaymentFromCorrespondingDeclarationItemsTaxline(cdsMessageDutyVat, cdsTaxlinesForCurrentItem);
                }

                mappedTaxDetails.Add(to);
            }
        }

        /// <summary>
        /// Takes the method of payment from the first taxline whose Type exactly equals the entry's
        /// TypeCode, comparing case-sensitively. Null when there are no taxlines or none match.
        /// Example: TypeCode X01 against taxlines X01 with E and X02 with A gives E.
        /// </summary>
        private string GetPayloadsItemMethodOfPaymentFromCorrespondingDeclarationItemsTaxline(ICdsMessageDutyVat cdsMessageDutyVat, IList<ICdsTaxline> declarationTaxlines)
        {
            if (declarationTaxlines == null)
            {
                return null;
            }

            return declarationTaxlines.FirstOrDefault(x => x?.Type == cdsMessageDutyVat?.TypeCode)?.MethodOfPayment;
        }

        /// <summary>
        /// Blank type codes never get a method of payment, and B00 (ignoring case) is skipped when
        /// isPva is set. Every other type code is mapped.
        /// </summary>
        private bool ShouldMapMethodOfPayment(ICdsMessageDutyVat cdsMessageDutyVat, bool isPva)
        {
            if (string.IsNullOrEmpty(cdsMessageDutyVat.TypeCode))
            {
                return false;
            }

            if (cdsMessageDutyVat.TypeCode.Equals("B00", StringComparison.InvariantCultureIgnoreCase) &
                isPva)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Takes the first reference of each type DCR, DCS and MCR, comparing types without regard
        /// to case. A missing type, or a null or empty document list, yields null for that field.
        /// </summary>
        private CdsDeclarationReferenceData GetDeclarationReferenceDataFromPreviousDocuments(IList<ICdsPreviousDocument> declarationPreviousDocuments)
        {
            if (declarationPreviousDocuments == null || !declarationPreviousDocuments.Any())
            {
                return new CdsDeclarationReferenceData(null, null, null);
            }

            return new CdsDeclarationReferenceData(declarationPreviousDocuments.FirstOrDefault(x => "DCR".Equals(x.Type, StringComparison.InvariantCultureIgnoreCase))?.Reference,
                                                   declarationPreviousDocuments.FirstOrDefault(x => "DCS".Equals(x.Type, StringComparison.InvariantCultureIgnoreCase))?.Reference,
                                                   declarationPreviousDocuments.FirstOrDefault(x => "MCR".Equals(x.Type, StringComparison.InvariantCultureIgnoreCase))?.Reference);
        }

        /// <summary>
        /// Copies header fields onto the acceptance payload. DeclarationStatus, Exporter and
        /// InternalDeclarationType are dereferenced without null checks, so each must be present.
        /// </summary>
        private void MapSimpleProperties(CdsDeclarationAcceptanceNotificationInternalPayload payload, ICdsDeclaration declaration, DateTime? entryDate)
        {
            payload.DeclarationType = declaration.DeclarationType;
            payload.DeclarationStatus = declaration.DeclarationStatus.Description;
            payload.TraderReference = declaration.TraderReference;
            payload.AcceptanceDateTime = declaration.CdsAcceptanceDate;
            payload.EntryDateTime = entryDate;
            payload.LocalReferenceNumber = declaration.LocalReferenceNumber;
            payload.MovementReferenceNumber = declaration.MovementReferenceNumber;
            payload.FirstDefermentNumber = declaration.FirstDeferment;
            payload.SecondDefermentNumber = declaration.SecondDeferment;
            payload.ConsignorEori = declaration.Exporter.IdentificationNumber;

            // TotalPackages is written only when known; otherwise the payload keeps its default
            // value.
            if (declaration.TotalPackages.HasValue)
            {
                payload.TotalPackages = declaration.TotalPackages.Value;
            }

            payload.GoodsLocation = MapGoodsLocation(declaration);

            // The consignee EORI comes from the importer for import types and from the consignee
            // otherwise.
            payload.ConsigneeEori = CdsDeclarationTypeFunctions.IsDeclarationImportType(declaration.InternalDeclarationType.Id) ? declaration.Importer.IdentificationNumber : declaration.Consignee.IdentificationNumber;
        }

        /// <summary>
        /// Joins country, type, qualifier and detail with no separator, skipping empty parts. For
        /// example, AA, B, an empty qualifier and DEF give AABDEF.
        /// </summary>
        private string MapGoodsLocation(ICdsDeclaration declaration)
        {
            var goodsLocationBuilder = new StringBuilder();

            if (!string.IsNullOrEmpty(declaration.GoodsLocationCountry))
            {
                goodsLocationBuilder.Append(declaration.GoodsLocationCountry);
            }
            if (!string.IsNullOrEmpty(declaration.GoodsLocationType))
            {
                goodsLocationBuilder.Append(declaration.GoodsLocationType);
            }
            if (!string.IsNullOrEmpty(declaration.GoodsLocationQualifier))
            {
                goodsLocationBuilder.Append(declaration.GoodsLocationQualifier);
            }
            if (!string.IsNullOrEmpty(declaration.GoodsLocationDetail))
            {
                goodsLocationBuilder.Append(declaration.GoodsLocationDetail);
            }

            return goodsLocationBuilder.ToString();
        }

        /// <summary>
        /// Clearance version of the header mapping. It adds the clearance time and leaves out the
        /// status and the acceptance date.
        /// </summary>
        private void MapClearanceSimpleProperties(CdsDeclarationClearanceNotificationInternalPayload payload, ICdsDeclaration declaration, DateTime? entryDate, DateTime? clearanceDate)
        {
            payload.DeclarationType = declaration.DeclarationType;
            payload.TraderReference = declaration.TraderReference;
            payload.EntryDateTime = entryDate;
            payload.LocalReferenceNumber = declaration.LocalReferenceNumber;
            payload.MovementReferenceNumber = declaration.MovementReferenceNumber;
            payload.FirstDefermentNumber = declaration.FirstDeferment;
            payload.SecondDefermentNumber = declaration.SecondDeferment;
            payload.ConsignorEori = declaration.Exporter.IdentificationNumber;

            if (declaration.TotalPackages.HasValue)
            {
                payload.TotalPackages = declaration.TotalPackages.Value;
            }
            payload.GoodsLocation = MapGoodsLocation(declaration);

            // A Local clearance time is relabelled Unspecified with the same clock value; any
            // other kind is copied as is. A null clearance date leaves the payload field unset.
            if (clearanceDate.HasValue)
            {
                payload.ClearanceDateTime = clearanceDate.Value.Kind == DateTimeKind.Local
                    ? DateTime.SpecifyKind(clearanceDate.Value, DateTimeKind.Unspecified)
                    : clearanceDate;
            }

            payload.ConsigneeEori = CdsDeclarationTypeFunctions.IsDeclarationImportType(declaration.InternalDeclarationType.Id) ? declaration.Importer.IdentificationNumber : declaration.Consignee.IdentificationNumber;
        }

        /// <summary>
        /// Same replacing behaviour as MapPaymentAmounts: item amounts are rebuilt from
        /// GetItemLevelTaxes.
        /// </summary>
        private void MapClearancePaymentAmounts(CdsDeclarationClearanceNotificationInternalPayload payload, ICdsDeclaration declaration, IList<ICdsItemLevelTax> cdsItemLevelTaxes)
        {
            MapClearanceHeaderLevelPaymentAmounts(payload, declaration);

            if (payload.ItemRevenueAmounts == null)
            {
                payload.ItemRevenueAmounts = new List<CdsItemRevenueAmounts>();
            }

            payload.ItemRevenueAmounts = GetItemLevelTaxes(declaration, cdsItemLevelTaxes);
        }

        /// <summary>
        /// Copies the three header totals, nulls included.
        /// </summary>
        private static void MapClearanceHeaderLevelPaymentAmounts(CdsDeclarationClearanceNotificationInternalPayload payload, ICdsDeclaration declaration)
        {
            payload.TotalDuty = declaration.TotalDuty;
            payload.TotalVat = declaration.TotalVat;
            payload.TotalOther = declaration.TotalOther;
        }

        /// <summary>
        /// Adds item amounts only when taxes are present, creating the payload's list first if it
        /// has none.
        /// </summary>
        private void MapClearanceItemLevelPaymentAmounts(CdsDeclarationClearanceNotificationInternalPayload to, IList<ICdsItemLevelTax> cdsItemLevelTaxes, ICdsDeclaration declaration)
        {
            if (cdsItemLevelTaxes == null || !cdsItemLevelTaxes.Any()) return;

            if (to.ItemRevenueAmounts == null)
            {
                to.ItemRevenueAmounts = new List<CdsItemRevenueAmounts>();
            }

            ProcessClearanceItemLevelTax(to, declaration, cdsItemLevelTaxes);
        }

        /// <summary>
        /// Same per-tax mapping as GetItemLevelTaxes, but adds entries to the payload's existing
        /// list instead of returning a new one.
        /// </summary>
        private void ProcessClearanceItemLevelTax(CdsDeclarationClearanceNotificationInternalPayload to, ICdsDeclaration declaration, IList<ICdsItemLevelTax> itemLevelTaxesToMapFrom)
        {
            var isPva = declaration.AdditionalFiscalReferences.Any(x => "FR1".Equals(x.Role, StringComparison.OrdinalIgnoreCase));
            foreach (var cdsItemLevelTax in itemLevelTaxesToMapFrom)
            {
                var revenueAmount = new CdsItemRevenueAmounts();

                revenueAmount.Number = cdsItemLevelTax.ItemNumber;

                var cdsDeclarationItem = declaration.DeclarationItems.FirstOrDefault(x => x.ItemNumber == cdsItemLevelTax.ItemNumber);

                if (cdsDeclarationItem != null)
                {
                    revenueAmount.CommodityCode = cdsDeclarationItem.CommodityCode;

                    revenueAmount.FirstAdditionalCommodityCode = cdsDeclarationItem.CommodityAdditionalCodes.OrderBy(x => x.Order).FirstOrDefault()?.Code;
                }

                var taxDetails = cdsItemLevelTax.TaxDetails;

                revenueAmount.TaxDetails.AddRange(MapDutyVatDetailsFromItemLevelTaxData(taxDetails, isPva, declaration, cdsItemLevelTax));

                to.ItemRevenueAmounts.Add(revenueAmount);
            }
        }

        /// <summary>
        /// Clearance version of the job lookup: direct calls without retries, an untrimmed job
        /// reference, then external references.
        /// </summary>
        private void MapClearanceJobRelatedData(CdsDeclarationClearanceNotificationInternalPayload payload, IEntityIdentifier declarationIdentifier)
        {
            var jobIdentifier = EntityLinkingServiceClient.GetJobLinkedToCdsDeclaration(declarationIdentifier);

            if (jobIdentifier == null)
            {
                return;
            }

            var jobHeader = JobServiceClient.GetJob(jobIdentifier.Id, DomainEntitiesProvider);

            payload.JobReference = jobHeader.JobReference;

            MapClearanceExternalReferences(payload, jobHeader);
        }

        /// <summary>
        /// Nothing is added when the job has no external references.
        /// </summary>
        private void MapClearanceExternalReferences(CdsDeclarationClearanceNotificationInternalPayload payload, IJobHeader jobHeader)
        {
            var externalJobReferences = JobServiceClient.GetExternalReferences(jobHeader.Id);

            if (externalJobReferences == null || !externalJobReferences.Any())
            {
                return;
            }

            ProcessClearancexternalReferences(payload, externalJobReferences);
        }

        /// <summary>
        /// Adds one clearance payload reference per job reference, in order.
        /// </summary>
        private void ProcessClearancexternalReferences(CdsDeclarationClearanceNotificationInternalPayload payload, IList<IExternalJobReference> externalJobReferences)
        {
            foreach (var externalJobReference in externalJobReferences)
            {
                payload.ExternalReferences.Add(new CdsDeclarationClearanceNotificationInternalPayload.ExternalJobReference
                {
                    Code = externalJobReference.Code,
                    Reference = externalJobReference.ReferenceNumber
                });
            }
        }

        /// <summary>
        /// Arrival header mapping. DeclarationType is not set on this payload, although status and
        /// acceptance date are.
        /// </summary>
        private void MapArrivedSimpleProperties(CdsDeclarationArrivedNotificationInternalPayload payload, ICdsDeclaration declaration, DateTime? entryDate)
        {
            payload.DeclarationStatus = declaration.DeclarationStatus.Description;
            payload.TraderReference = declaration.TraderReference;
            payload.AcceptanceDateTime = declaration.CdsAcceptanceDate;
            payload.EntryDateTime = entryDate;
            payload.LocalReferenceNumber = declaration.LocalReferenceNumber;
            payload.MovementReferenceNumber = declaration.MovementReferenceNumber;
            payload.FirstDefermentNumber = declaration.FirstDeferment;
            payload.SecondDefermentNumber = declaration.SecondDeferment;
            payload.ConsignorEori = declaration.Exporter.IdentificationNumber;
            if (declaration.TotalPackages.HasValue)
            {
                payload.TotalPackages = declaration.TotalPackages.Value;
            }

            payload.GoodsLocation = MapGoodsLocation(declaration);

            payload.ConsigneeEori = CdsDeclarationTypeFunctions.IsDeclarationImportType(declaration.InternalDeclarationType.Id) ? declaration.Importer.IdentificationNumber : declaration.Consignee.IdentificationNumber;
        }

        /// <summary>
        /// Header totals are always copied. Item amounts are added only when item-level taxes were
        /// supplied.
        /// </summary>
        private void MapArrivedPaymentAmounts(CdsDeclarationArrivedNotificationInternalPayload payload, ICdsDeclaration declaration, IList<ICdsItemLevelTax> cdsItemLevelTaxes)
        {
            MapArrivedHeaderLevelPaymentAmounts(payload, declaration);

            MapArrivedItemLevelPaymentAmounts(payload, cdsItemLevelTaxes, declaration);
        }

        private static void MapArrivedHeaderLevelPaymentAmounts(CdsDeclarationArrivedNotificationInternalPayload payload, ICdsDeclaration declaration)
        {
            payload.TotalDuty = declaration.TotalDuty;
            payload.TotalVat = declaration.TotalVat;
            payload.TotalOther = declaration.TotalOther;
        }

        /// <summary>
        /// Leaves ItemRevenueAmounts as it is when there are no taxes. Otherwise it creates the
        /// list if needed and adds entries to it.
        /// </summary>
        private void MapArrivedItemLevelPaymentAmounts(CdsDeclarationArrivedNotificationInternalPayload to, IList<ICdsItemLevelTax> cdsItemLevelTaxes, ICdsDeclaration declaration)
        {
            if (cdsItemLevelTaxes == null || !cdsItemLevelTaxes.Any()) return;

            if (to.ItemRevenueAmounts == null)
            {
                to.ItemRevenueAmounts = new List<CdsItemRevenueAmounts>();
            }

            ProcessArrivedItemLevelTax(to, declaration, cdsItemLevelTaxes);
        }

        /// <summary>
        /// isPva is worked out once per declaration from an FR1 fiscal reference. Each tax then
        /// becomes one entry added to the payload.
        /// </summary>
        private void ProcessArrivedItemLevelTax(CdsDeclarationArrivedNotificationInternalPayload to, ICdsDeclaration declaration, IList<ICdsItemLevelTax> itemLevelTaxesToMapFrom)
        {
            var isPva = declaration.AdditionalFiscalReferences.Any(x => "FR1".Equals(x.Role, StringComparison.OrdinalIgnoreCase));
            foreach (var cdsItemLevelTax in itemLevelTaxesToMapFrom)
            {
                var revenueAmount = new CdsItemRevenueAmounts();

                revenueAmount.Number = cdsItemLevelTax.ItemNumber;

                var cdsDeclarationItem = declaration.DeclarationItems.FirstOrDefault(x => x.ItemNumber == cdsItemLevelTax.ItemNumber);

                if (cdsDeclarationItem != null)
                {
                    revenueAmount.CommodityCode = cdsDeclarationItem.CommodityCode;

                    revenueAmount.FirstAdditionalCommodityCode = cdsDeclarationItem.CommodityAdditionalCodes.OrderBy(x => x.Order).FirstOrDefault()?.Code;
                }

                var taxDetails = cdsItemLevelTax.TaxDetails;

                revenueAmount.TaxDetails.AddRange(MapDutyVatDetailsFromItemLevelTaxData(taxDetails, isPva, declaration, cdsItemLevelTax));

                to.ItemRevenueAmounts.Add(revenueAmount);
            }
        }

        /// <summary>
        /// Arrival version of the job lookup, also without retries and with the job reference
        /// untrimmed.
        /// </summary>
        private void MapArrivedJobRelatedData(CdsDeclarationArrivedNotificationInternalPayload payload, IEntityIdentifier declarationIdentifier)
        {
            var jobIdentifier = EntityLinkingServiceClient.GetJobLinkedToCdsDeclaration(declarationIdentifier);

            if (jobIdentifier == null)
            {
                return;
            }

            var jobHeader = JobServiceClient.GetJob(jobIdentifier.Id, DomainEntitiesProvider);

            payload.JobReference = jobHeader.JobReference;

            MapArrivedExternalReferences(payload, jobHeader);
        }

        /// <summary>
        /// Nothing is added when the job has no external references.
        /// </summary>
        private void MapArrivedExternalReferences(CdsDeclarationArrivedNotificationInternalPayload payload, IJobHeader jobHeader)
        {
            var externalJobReferences = JobServiceClient.GetExternalReferences(jobHeader.Id);

            if (externalJobReferences == null || !externalJobReferences.Any())
            {
                return;
            }

            ProcessArrivedExternalReferences(payload, externalJobReferences);
        }

        /// <summary>
        /// Adds one arrival payload reference per job reference, in order.
        /// </summary>
        private void ProcessArrivedExternalReferences(CdsDeclarationArrivedNotificationInternalPayload payload, IList<IExternalJobReference> externalJobReferences)
        {
            foreach (var externalJobReference in externalJobReferences)
            {
                payload.ExternalReferences.Add(new CdsDeclarationArrivedNotificationInternalPayload.ExternalJobReference
                {
                    Code = externalJobReference.Code,
                    Reference = externalJobReference.ReferenceNumber
                });
            }
        }

        /// <summary>
        /// Invokes the function until it succeeds or MaxRetryAttempts invocations have failed.
        /// Traced with 3: attempt 1 fails and logs a warning, attempt 2 fails and logs a warning,
        /// attempt 3 fails, logs an error and rethrows the original exception. There is no delay
        /// between attempts, and every exception type is retried.
        /// </summary>
        private TReturnValue GetValueUsingRetryMechanism<TReturnValue>(Func<TReturnValue> functionToPerform, string processFriendlyName)
        {
            var attemptsCount = 1;
            while (true)
            {
                try
                {
                    var resultFromFunctionInvocation = functionToPerform.Invoke();

                    Logger.Debug(x => x.Message("Process to {0} completed successfully.", processFriendlyName));

                    return resultFromFunctionInvocation;
                }
                catch (Exception e)
                {
                    // The check happens before the counter is incremented, so the counter always
                    // equals the number of invocations made so far.
                    if (attemptsCount == MaxRetryAttempts)
                    {
                        Logger.Error(x => x.Message("Process to {0} failed after {1} attempts. The process will be aborted", processFriendlyName,
                                                    MaxRetryAttempts).Exception(e));
                        throw;
                    }

                    Logger.Warn(x => x.Message("Attempted to {0} Attempt: #{1} failed. Will Retry", processFriendlyName,
                                               attemptsCount).Exception(e));
                }

                attemptsCount++;
            }
        }

        /// <summary>
        /// Action version of GetValueUsingRetryMechanism, following the same three-attempt rule.
        /// break leaves the loop after the first success.
        /// </summary>
        private void PerformActionUsingRetryMechanism(Action actionToPerform, string processFriendlyName)
        {
            var attemptsCount = 1;
            while (true)
            {
                try
                {
                    actionToPerform.Invoke();

                    Logger.Debug(x => x.Message("Process to {0} completed successfully.", processFriendlyName));
                    break;
                }
                catch (Exception exception)
                {
                    if (attemptsCount == MaxRetryAttempts)
                    {
                        Logger.Error(x => x.Message("Process to {0} failed after {1} attempts. The process will be aborted", processFriendlyName,
                                                    MaxRetryAttempts).Exception(exception));
                        throw;
                    }

                    Logger.Warn(x => x.Message("Attempted to {0} Attempt: #{1} failed. Will Retry", processFriendlyName,
                                               attemptsCount).Exception(exception));
                }

                attemptsCount++;
            }
        }

        /// <summary>
        /// Returns the id of the user who submitted the newest CUSDEC message, or lastModifiedBy
        /// when no such message, submitter or user is found. messages must not be null.
        /// </summary>
        protected Guid GetLastKnownSubmittingUserId(IList<ICdsMessage> messages, Guid lastModifiedBy)
        {
            // Messages are ordered newest first before the type filter, so FirstOrDefault yields
            // the most recent CUSDEC. The type match ignores case.
            var submittedBy = messages.OrderByDescending(x => x.CreationDate)
                                      .FirstOrDefault(x => x.MessageType.Equals("CUSDEC", StringComparison.InvariantCultureIgnoreCase))?.Request?.SubmittedBy;

            // This fallback covers three cases: no CUSDEC message, a message without a request,
            // and a blank submitter.
            if (string.IsNullOrEmpty(submittedBy))
            {
                Logger.Warn(x => x.Message("Could not locate a CUSDEC message for this declaration"));
                return lastModifiedBy;
            }

            var userInformation = UserServiceClient.GetUserInformationByName(submittedBy);

            // A submitter name that no longer matches a user also falls back to lastModifiedBy.
            // The user lookup above is not retried.
            if (userInformation == null)
            {
                Logger.Warn(x => x.Message("Could not locate a user with username: [{0}], reverting back to the user which last modified the declaration", submittedBy));
                return lastModifiedBy;
            }

            return userInformation.Id;
        }

        /// <summary>
        /// Retried request for the import declaration report. Printing is never suppressed, and
        /// isPreLodged is passed through as the report setting.
        /// </summary>
        protected void GenerateImportDeclarationReport(IEntityIdentifier entityIdentifier, bool isPreLodged = false)
        {
            PerformActionUsingRetryMechanism(() => CdsDeclarationServiceClient.GenerateImportDeclarationReport(entityIdentifier,
                new GenerateImportDeclarationReportSettings
                {
                    IsPreLodgedDeclarationReport = isPreLodged,
                    SuppressPrint = false
                }), "Generate Import Declaration Report");
        }

        /// <summary>
        /// Retried request for the export declaration report, with the same settings as the import
        /// report.
        /// </summary>
        protected void GenerateExportDeclarationReport(IEntityIdentifier entityIdentifier, bool isPreLodged = false)
        {
            PerformActionUsingRetryMechanism(() => CdsDeclarationServiceClient.GenerateExportDeclarationReport(entityIdentifier,
                new GenerateExportDeclarationReportSettings
                {
                    IsPreLodgedDeclarationReport = isPreLodged,
                    SuppressPrint = false
                }), "Generate Export Declaration Report");
        }

        /// <summary>
        /// True only for a non-null item whose procedure code starts with 71: 7100 gives true,
        /// while 4000 or an empty code gives false. MaintainStockRecord relies on the same prefix.
        /// </summary>
        protected bool IsIntoWarehouseDeclaration(ICdsDeclarationItem itemToEvaluate)
        {
            if (itemToEvaluate == null)
            {
                return false;
            }

            if (string.IsNullOrEmpty(itemToEvaluate.ProcedureCode))
            {
                return false;
            }

            if (!itemToEvaluate.ProcedureCode.StartsWith("71"))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Chooses a toast creator by status id. With no creator, ExpireNotification is called with
        /// the declaration's id instead of raising a toast. With a creator, the toast is sent only
        /// to the submitter of the newest message of messageType. If that user cannot be found,
        /// nothing is sent.
        /// </summary>
        public void NotifyUserOfImportantDeclarationStatus(ICdsMessageNotification messageNotification, ICdsDeclaration cdsDeclaration, IEntityIdentifier declarationIdentifier, ICdsDeclarationStatusLookup statusLookup, string messageType, IList<ICdsMessage> cdsMessages = null)
        {
            var toastCreator = ToastNotificationCreatorFactory.GetProcessor(statusLookup.Id);
            if (toastCreator == null)
            {
                Logger.Debug(x => x.Message("Could not find the notification creator for StatusID: [{0}] ", statusLookup.Id));
                UserServiceClient.ExpireNotification(cdsDeclaration.Id);
            }
            else
            {
                // cdsMessages may be null, in which case the messages are loaded by LRN with
                // retries.
                var userInformation = GetLastKnownSubmittingUserInformation(cdsMessages, messageType, messageNotification.LocalReferenceNumber);
                if (userInformation == null)
                {
                    Logger.Warn(x => x.Message("Could not determine the username of the last message sent for Declaration with LRN: [{0}]. " + "Unable to publish message to alert user",
                        messageNotification.LocalReferenceNumber));
                    return;
                }

                var toastNotification = toastCreator.CreateToastNotification(cdsDeclaration);
                var entityIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(userInformation);

                UserServiceClient.ProcessNotification(toastNotification, new List<IEntityIdentifier>
                {
                    entityIdentifier
                });
            }
        }

        /// <summary>
        /// Uses the supplied messages or, when they are null, loads them by LRN. The newest message
        /// of messageType, compared ignoring case, names the submitter. Returns null when there is
        /// no such message, no submitter name, or no matching user.
        /// </summary>
        protected IUserInformation GetLastKnownSubmittingUserInformation(IList<ICdsMessage> cdsMessages, string messageType, string lrnNumber)
        {
            var messages = cdsMessages != null ? cdsMessages : GetCdsDeclarationMessages(lrnNumber);
            var lastSentMessage = messages?.Where(x => x.MessageType.Equals(messageType, StringComparison.InvariantCultureIgnoreCase))
                                           .OrderByDescending(x => x.CreationDate).FirstOrDefault();

            // Request is dereferenced whenever a matching message exists, so such a message must
            // carry a request.
            if (lastSentMessage == null || string.IsNullOrEmpty(lastSentMessage.Request.SubmittedBy))
            {
                Logger.Warn(x => x.Message("Could not determine the username of the last message sent for Declaration with LRN: [{0}]. " + "Unable to publish message to alert user",
                    lrnNumber));
                return null;
            }

            // Direct user service lookup by submitter name, not retried.
            var userInformation = UserServiceClient.GetUserInformationByName(lastSentMessage.Request.SubmittedBy);

            if (userInformation == null)
            {
                Logger.Warn(x => x.Message("Could not locate a user with username: [{0}] ", lastSentMessage.Request.SubmittedBy));
                return null;
            }

            return userInformation;
        }

        /// <summary>
        /// Sends the declaration totals and deferments to job costing to generate charges, with
        /// retries. Null totals are sent as zero, so TotalVat null and TotalDuty 12.50 are sent as
        /// 0 and 12.50.
        /// </summary>
        protected void AutoGenerateTaxlineCharges(IEntityIdentifier declarationIdentifier, ICdsDeclaration declaration)
        {
            PerformActionUsingRetryMechanism(() =>
            {
                JobCostingServiceClient.GenerateTaxlineCharges(new JobCostingCdsTaxDetails
                {
                    DeclarationIdentifier = declarationIdentifier,
                    TotalVat = declaration.TotalVat ?? decimal.Zero,
                    TotalDuty = declaration.TotalDuty ?? decimal.Zero,
                    TotalOther = declaration.TotalOther ?? decimal.Zero,
                    FirstDeferment = declaration.FirstDeferment,
                    SecondDeferment = declaration.SecondDeferment
                });
            }, "Auto-Creation of Tax Line Charges");
        }

        /// <summary>
        /// Same licence pattern as the warehousing check, but for the Job Costing module. Lookup
        /// failures are logged and rethrown, not retried.
        /// </summary>
        protected bool IsLicensedForJobCosting()
        {
            ISequoiaLicence licence;

            try
            {
                licence = LicenceServiceClient.GetLicence();
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unhandled Exception occured in GetLicence , {0}", ex.Message));
                throw;
            }

            if (licence.ModuleNames.Contains("Job Costing"))
            {
                return true;
            }
            Logger.Debug(x => x.Message("User not licensed for Job Costing"));
            return false;
        }
    }
}
