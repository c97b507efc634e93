/*
 * Handles per-call service requests that send, amend, cancel and arrive customs declarations,
 * upload their documents and send safety and security declarations, each by building a message
 * payload and posting it to an outbound queue. The declaration-based operations follow one path.
 * They load the declaration through the declaration service, validate it and build a payload
 * carrying badge, gateway and target-system metadata. They then reserve a message ID tied to the
 * calling user, set the declaration status from that ID, save a message log and post the payload.
 * A message ID of -1 ends the path right after the status update, so nothing is logged or queued.
 * Service clients are created lazily and cached on the instance, which lives for a single call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Security;
using System.ServiceModel;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Threading;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Constants;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Mpe.Cds.DataContracts.Dto;
using CYRETIX.Sequoia.Mpe.Cds.Helios_Contracts;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.MessageLogService;
using CYRETIX.Sequoia.Server.Client.ReferenceDataService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.ValidationRulesEngine.ValidationControllers.CdsDeclaration;
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Cds;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Cds;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Mpe.Cds.DataContracts;
using CYRETIX.Sequoia.Mpe.Cds.Properties;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Mpe.Cds
{
    /// <summary>
    /// PerCall gives every request a fresh instance, so the cached service clients, the credential
    /// copied onto the declaration client and the queue wrapper never carry over from one operation
    /// to the next.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
    public class CdsMessageProcessor : ICdsMessageProcessingService
    {
        #region Fields

        /// <summary>
        /// Source of the four service clients exposed by the lazy properties below; nothing else in
        /// this class creates clients.
        /// </summary>
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly ICdsDeclarationHeliosMapper m_CdsDeclarationHeliosMapper;
        private readonly ICdsDeclarationValidationController m_CdsDeclarationValidationController;
        private readonly IThreadPoolWrapper m_ThreadPoolWrapper;
        private IReferenceDataServiceClient m_ReferenceDataServiceClient;
        /// <summary>
        /// Backing field for CdsDeclarationService. PerformDeclarationBusinessLogic reads it
        /// directly, which works because GetCdsDeclaration has already created it through the
        /// property earlier in the same call.
        /// </summary>
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private readonly MessageQueueWrapper<HeliosMessagePayload> m_OutboundMessageQueue;
        private IMessageLogServiceClient m_MessageLogServiceClient;
        /// <summary>
        /// Backing field for UserService. DeleteCdsDeclaration reads it directly; by then
        /// SetCdsMessageLogMetaDataMessageId has created it through GetUserInformation.
        /// </summary>
        private IUserServiceClient m_UserServiceClient;

        /// <summary>
        /// Inside the static initializer the current method's declaring type is this class, so
        /// every log entry is tagged with CdsMessageProcessor.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Status IDs from which VerifyNonInventoryLinkedCdsDeclarationCanBeArrived lets an arrival
        /// go out. The list also holds the status that ArriveNonInventoryLinkedCdsDeclaration sets
        /// when no message ID could be reserved, so a declaration left in that state can be arrived
        /// again.
        /// </summary>
        private static readonly Guid[] AllowedArrivalStatuses =
        {
            new Guid("CE4617EC-29C3-4B99-A640-A8F0010176F6"), //distributed SavedLocally 
            new Guid("71B0E8CA-6A1E-42AB-86BB-FA2CED586529"), //distributed Submitting Declaration -- keep in case its a resend
            new Guid("6589AFD5-B912-454D-A3A5-AF87D9881F60"), //distributed WaitingAcceptance
            new Guid("63040700-6207-4481-9716-D96CA34C5C2A"), //External Submitting Declaration -- keep in case its a resend
            new Guid("06B03354-3451-4EFD-AE57-7349C42E547C"), //External Submitting Amendment -- keep in case its a resend
            new Guid("DA57AC15-53A8-4770-8A67-A8F001018299"), //external SavedLocally
            new Guid("4CF011B5-B959-4935-9898-B8F186C864A4"), //distributed WaitingResponse
            new Guid("4E250FF3-EAAD-4CD9-9B4F-CEDC0B139A72"), //distributed Diverted
            new Guid("59E32C7A-8CA1-4960-9E59-13A681509C4A"), //distributed CommsErrorSubmittingDeclaration
            new Guid("15D69E96-2D4A-4392-BFC9-C6E30D93F306"), //distributed Cleared
            new Guid("00FFDD63-172C-4788-8B18-B68184C6C770"), //distributed Submitting Amendment
            new Guid("D7FF12C1-6C24-463F-B68A-6792F5FFC119"), //distributed Submitting Arrival
            new Guid("B8723B82-3AAF-4064-B36A-74AFD63C2E8E"), //distributed CommsErrorSubmittingArrival
            new Guid("02D6A7FD-C3EB-430F-879E-9EC516FD69B9"), //distributed CommsErrorSubmittingAmendment
            new Guid("4C1064B4-BE82-4000-B983-9B9E74494384"), //distributed SubmittedArrival
            new Guid("EFE4BBEC-259B-4646-BC30-6FA0B14E409C"), //external Submitting Arrival
            new Guid("505512E3-A7C1-4110-AACF-7B9B4B2D296F"), //external CommsErrorSubmittingArrival
            new Guid("B36A21A0-48F8-43C3-8CE6-BE7F83183838"), //external Submitted
            new Guid("5BA245F6-5227-4CAF-87FC-7733F0889E3D"), //external Cleared
            new Guid("14419B5D-AD45-45C4-BBE8-E3FD0430B8C4"), //external SubmittedArrival
            new Guid("5EE8399D-5F6F-45E9-BECF-39FB17463FE3"), //external Diverted
            new Guid("81B79B5E-1A49-42B4-9376-A73F2B386193")  //external CommsErrorSubmittingAmendment
        };

        #endregion

        #region Ctor's
        public CdsMessageProcessor(
             IServiceClientFactory serviceClientFactory,
             IDomainEntitiesProvider domainEntitiesProvider,
             ISequoiaEntityLookupService lookupService,
             ICdsDeclarationHeliosMapper cdsDeclarationHeliosMapper,
             ICdsDeclarationValidationController cdsDeclarationValidationController,
             IThreadPoolWrapper threadPoolWrapper)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            m_CdsDeclarationHeliosMapper = cdsDeclarationHeliosMapper;
            m_CdsDeclarationValidationController = cdsDeclarationValidationController;
            m_ThreadPoolWrapper = threadPoolWrapper;
            // Each per-call instance builds its own posting queue wrapper from the path in
            // application settings; every outbound payload in this class goes through it,
            // including those sent later from the upload worker thread.
            m_OutboundMessageQueue = MessageQueueWrapper<HeliosMessagePayload>.CreatePostingQueue(Settings.Default.HeliosGatewayOutBound);
        }
        #endregion

        private IReferenceDataServiceClient ReferenceDataServiceClient
        {
            get
            {
                // Created on the first read and reused for the rest of the call; the
                // null-coalescing assignment both stores and returns the client.
                return m_ReferenceDataServiceClient ?? (m_ReferenceDataServiceClient = m_ServiceClientFactory.GetServiceClient<IReferenceDataServiceClient>());
            }
        }

        private ICdsDeclarationServiceClient CdsDeclarationService
        {
            get
            {
                // The credential is copied from the current operation context only when the client
                // is first created. Because the instance is per call, it always belongs to the
                // caller of the operation in progress. If the context has no credential, the
                // client is still created with a null credential.
                if (m_CdsDeclarationServiceClient == null)
                {
                    m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
                    m_CdsDeclarationServiceClient.Credential = GetCredentialFromOperationContext(OperationContext.Current);
                }

                return m_CdsDeclarationServiceClient;
            }
        }

        private IMessageLogServiceClient MessageLogService
        {
            // Same lazy pattern as ReferenceDataServiceClient, but no credential is attached.
            // CreateMessageLog instead puts the user ID into the log record itself.
            get { return m_MessageLogServiceClient ?? (m_MessageLogServiceClient = m_ServiceClientFactory.GetServiceClient<IMessageLogServiceClient>()); }
        }

        private IUserServiceClient UserService
        {
            get { return m_UserServiceClient ?? (m_UserServiceClient = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>()); }
        }

        /// <summary>
        /// Send a CDS Declaration by type
        /// <para></para>
        /// 1. Retrieve the declaration and validate it before it is sent.
        /// <para></para>
        /// 2. Build a HeliosMessagePayload with the badge code, badge location, gateway and request key of the declaration.
        /// <para></para>
        /// 3. Update Declaration Status to 'SubmittingDeclaration' and Save a CDS message log
        /// <para></para>
        /// 4. Post the payload to the Helios gateway queue
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public SendCdsDeclarationResponse SendCdsDeclaration(SendCdsDeclarationRequest request)
        {
            // Converts the request's DTO identifier into the domain identifier the declaration
            // service expects; later log lines and errors refer to its Id.
            var declarationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.DeclarationIdentifier, m_DomainEntitiesProvider);
            
            Logger.Debug(x => x.Message(string.Format("Retrieving CDS Declaration with ID [{0}]", declarationIdentifier.Id)));
            // First use of CdsDeclarationService in this call, so it also creates the client and
            // attaches the caller's credential.
            var declaration = GetCdsDeclaration(declarationIdentifier);
            if (declaration == null)
            {
                Logger.Error(x => x.Message(string.Format("Failed to retrieve CDS Declaration with ID [{0}]", declarationIdentifier.Id)));
                throw new InvalidOperationException("CDS Declaration does not exist");
            }

            // Validation runs before PerformDeclarationBusinessLogic, so the seal and price
            // changes are only saved for a declaration that passed every check. All three steps
            // run before a message ID is reserved, so a rejected declaration uses up no serial
            // number and keeps its current status.
            PerformValidationBeforeSend(request, declaration);
            ValidateExportInventoryLinking(declaration);
            PerformDeclarationBusinessLogic(declaration);

            // The message content is only the LRN text, not the declaration body. The request key
            // depends on whether the internal declaration type is an import, for example
            // SaveImportDeclaration for an import and SaveExportDeclaration otherwise.
            var heliosMessagePayload = GetPayload(declaration,
                                                string.Format("{0}", declaration.LocalReferenceNumber),
                                                 "SendCdsDeclaration",
                                                 GetRequestKeyForDeclarationType(declaration.InternalDeclarationType.Id, "submitDeclaration"));

            // Reserves the next serial number and stamps MessageId, SubmittedBy and SubmittedOn on
            // the payload. The result is -1 when no user information was found for the caller.
            var cdsMessageLogMetaDataMessageId = SetCdsMessageLogMetaDataMessageId(heliosMessagePayload);
            // A reserved ID such as 57 selects the submitting-declaration status ID, while -1
            // selects the communication-error status ID for the same action.
            var declarationStatusId = GetDeclarationStatusIdFromMessage(cdsMessageLogMetaDataMessageId, "submitDeclaration");
            // Parsing the constant into a Guid puts its canonical text into the lookup filter.
            var declarationStatus = m_LookupService.GetSingleLookup<ICdsDeclarationStatusLookup>(string.Format("Id = '{0}'", Guid.Parse(declarationStatusId)));
            // The LRN is read back from the metadata that GetPayload copied from the declaration.
            // The status is written even when the ID is -1, and that stored status is the only
            // record of the failed attempt.
            UpdateDeclarationStatus(heliosMessagePayload.GetMetaDataValue("LocalReferenceNumber"), declarationStatus);

            // On -1 the caller still gets a normal empty response; no message log is saved and
            // nothing is queued.
            if (cdsMessageLogMetaDataMessageId <= -1)
            {
                return new SendCdsDeclarationResponse();
            }

            // Save the CDS message log
            Logger.Debug(x => x.Message("Invoking CDS Declaration service to save CDS message log for send CDS declaration for LRN: [{0}]", declaration.LocalReferenceNumber));
            // Stores a null content, the message type CUSDEC, the description of the status just
            // applied, the current local time and the SubmittedBy name from the payload metadata.
            CdsDeclarationService.SaveCdsMessageLog(declaration.LocalReferenceNumber, 
                                                    null, 
                                                    cdsMessageLogMetaDataMessageId, 
                                                    "CUSDEC", 
                                                    declarationStatus.Description, 
                                                    DateTime.Now,
                                                    heliosMessagePayload.GetMetaDataValue("SubmittedBy"),
                                                    null);

            Logger.Debug(x => x.Message("Passing message payload to Helios Gateway to send CDS declaration for LRN: [{0}]", declaration.LocalReferenceNumber));
            // The log is saved before the payload is queued, so a queued message always has a log
            // entry. The notification for the declaration is expired only after the send.
            m_OutboundMessageQueue.Send(heliosMessagePayload);
            UserService.ExpireNotification(declaration.Id);

            return new SendCdsDeclarationResponse();
        }

        /// <summary>
        /// 
        /// Perform validation before the send of a cds declaration
        /// 1. Validate a declaration to ensure it has been checked for validity before being transmitted to CDS
        /// 2. Check the emptiness 
        /// 3. Validate with a validation controller to see if a declartion can be sent. (ValidateCdsDeclaration(declaration))
        /// 4. Check the movement reference number status
        /// </summary>
        /// <param name="request"></param>
        /// <param name="declaration"></param>
        private void PerformValidationBeforeSend(SendCdsDeclarationRequest request, ICdsDeclaration declaration)
        {
            // A declaration tied to an offline export declaration is rejected with a plain
            // InvalidOperationException, before any validation runs.
            if (declaration.AssociatedOfflineExportDeclarationId != null)
            {
                Logger.Error(x => x.Message(string.Format("Request to send CDS Declaration with LRN [{0}] has failed. The declaration has an associated Offline Export Declaration.", declaration.LocalReferenceNumber)));
                throw new InvalidOperationException(string.Format("Request to send CDS Declaration with LRN [{0}] has failed. The declaration has an associated Offline Export Declaration.", declaration.LocalReferenceNumber));
            }
            //Validate a declaration to ensure it has been checked for validity before being transmitted to CDS
            Logger.Debug(x => x.Message(string.Format("Validating  CDS declaration with declaration ID matching: [{0}]", request.DeclarationIdentifier.EntityId)));
            // Controller errors come back as a CdsDeclarationSendValidationFault that carries only
            // the error message texts.
            var errors = m_CdsDeclarationValidationController.Validate(declaration);
            if (errors.Any())
            {
                var fault = new CdsDeclarationSendValidationFault()
                {
                    ValidationErrors = errors.Select(x => x.ErrorMessage).ToList()
                };
                throw new FaultException<CdsDeclarationSendValidationFault>(fault, new FaultReason("Unable to send CDS Declaration, error level validation rules detected"));
            }

            // Entity-level validation at Error level for the Send type uses a different fault
            // type, so clients can tell the two groups of failures apart.
            var validationErrors = ValidateCdsDeclaration(declaration);
            if (validationErrors.Any())
            {
                var fault = new CdsDeclarationValidationFault()
                {
                    ValidationErrors = validationErrors
                };

                throw new FaultException<CdsDeclarationValidationFault>(fault, new FaultReason("CDS Declaration is Invalid"));
            }

            // A first send requires an empty Movement Reference Number. ValidateDeclarationState,
            // used for amendments, requires the opposite.
            if (!string.IsNullOrEmpty(declaration.MovementReferenceNumber))
            {
                var fault = new CdsDeclarationStateDoesNotAllowSendFault();
                throw new FaultException<CdsDeclarationStateDoesNotAllowSendFault>(fault, new FaultReason("CDS Declaration being sent contains a Movement reference number"));
            }
        }

        private void ValidateExportInventoryLinking(ICdsDeclaration declaration)
        {
            // Only export declarations that are not trader dress rehearsals are checked; imports
            // and rehearsals pass straight through.
            if (declaration.InternalDeclarationType.Id.IsDeclarationExportType() && !declaration.IsTraderDressRehearsal)
            {
                Logger.Debug(x => x.Message("Validating CDS export declaration previous documents for inventory details permission date."));

                // check previous MCR
                if (declaration.PreviousDocuments.Any(x => "MCR".Equals(x.Type, StringComparison.OrdinalIgnoreCase)))
                {
                    // An export that lists a previous document of type MCR, in any letter case, is
                    // rejected with CdsExportInventoryLinkingFault unless the enabling date has
                    // passed.
                    if (!IsCdsExportInventoryLinkingEnabled())
                    {
                        var fault = new CdsExportInventoryLinkingFault();
                        throw new FaultException<CdsExportInventoryLinkingFault>(fault, new FaultReason("Inventory linked exports are not yet supported for CDS declarations by QUASALIX. The MCR Previous Document should not be declared."));
                    }
                }
            }
        }

        /// <summary>
        /// Reads the EnableCdsExportsInventoryLinking client setting as a date-time. Returns true
        /// only when the current local time is strictly later than that value. A missing setting or
        /// an unparseable value gives false, and a parse error is logged rather than rethrown.
        /// </summary>
        private bool IsCdsExportInventoryLinkingEnabled()
        {
            var setting = m_LookupService.GetSingleLookup<IDistributedClientSettingLookup>("Key = 'EnableCdsExportsInventoryLinking'");
            if (setting == null)
            {
                Logger.Debug(x => x.Message("Cannot find EnableCdsExportsInventoryLinking key in DistributedClientSetting"));
                return false;
            }

            try
            {
                // DateTime.Parse uses the current culture. A value equal to the current time makes
                // Compare return 0, so the feature still counts as disabled.
                var enableDate = (DateTime?) DateTime.Parse(setting.Value);
                if (DateTime.Compare(DateTime.Now, enableDate.Value) > 0)
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Unable to parse EnableCdsExportsInventoryLinking value.").Exception(e));
            }

            return false;
        }

        /// <summary>
        /// Applies two changes to export declarations only and saves them before the message is
        /// built. Any other declaration type returns at once unchanged.
        /// </summary>
        private void PerformDeclarationBusinessLogic(ICdsDeclaration declaration)
        {

            if (!declaration.InternalDeclarationType.Id.IsDeclarationExportType())
            {
                return;
            }

            // --- CDS01003 work around - FR10113 - ticket#31216
            if (!declaration.Seals.Any())
            {
                Logger.Debug(x => x.Message(string.Format("Export Declaration with LRN: [{0}] contains no Seal. Creating Seal with value of 'NO SEALS'", declaration.LocalReferenceNumber)));

                // When an export has no seals, a single seal with identification "NO SEALS" and
                // order 1 is added and the declaration is saved at once.
                var seal = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationSeal>();
                seal.IdentificationNumber = "NO SEALS";
                seal.Order = 1;

                declaration.Seals.Add(seal);

                try
                {
                    Logger.Debug(x => x.Message("Invoking CdsDeclarationService to SaveDeclaration"));
                    // Uses the backing field directly; it is already set because GetCdsDeclaration
                    // went through the CdsDeclarationService property. Errors are logged and
                    // rethrown, which stops the send.
                    m_CdsDeclarationServiceClient.SaveDeclaration(declaration);
                }
                catch (Exception e)
                {
                    Logger.Error(x => x.Message(string.Format("An unexpected exception occured when invoking CDS Declaration Service to Save Declaration with LRN: [{0}]", declaration.LocalReferenceNumber)).Exception(e));
                    throw;
                }
            }

            // --- CDS03001 work around - FR70393 - ticket#37999
            var itemPricesCleared = false;
            // Clears every item price but saves only if at least one was set. For example, three
            // items with one price give one save and leave all three prices null; no prices give
            // no save.
            foreach (var item in declaration.DeclarationItems)
            {
                if (item.ItemPrice != null)
                {
                    item.ItemPrice = null;
                    itemPricesCleared = true;
                }
            }

            if (itemPricesCleared)
            {
                // A second save can follow the seal save in the same call; both go to the same
                // service and rethrow on failure.
                UpdateCdsDeclaration(declaration);
            }
        }

        /// <summary>
        /// Any ID at or below -1 maps to the communication-error status for the action, and any
        /// other ID maps to the submitting status. Both helpers accept only submitDeclaration and
        /// submitDeclarationAmendment and throw InvalidEnumArgumentException for anything else.
        /// </summary>
        private string GetDeclarationStatusIdFromMessage(int metaDataMessageId, string action)
        {
            if (metaDataMessageId <= -1)
            {
                return SetInValidMessageAction(action, metaDataMessageId);
            }

            return SetValidMessageAction(action, metaDataMessageId);
        }

        private string SetInValidMessageAction(string action, int metaDataMessageId)
        {
            var declarationIdentifier = string.Empty;
            switch (action)
            {
                case "submitDeclaration":
                    Logger.Warn(string.Format("Invalid message ID [{0}]. Setting declaration status to Communication Error Submitting Declaration", metaDataMessageId));
                    declarationIdentifier = "83499968-DB00-4BD9-9292-A8A5009ABBD9"; //Communication Error Submitting Declaration
                    break;
                case "submitDeclarationAmendment":
                    Logger.Warn(string.Format("Invalid message ID [{0}]. Setting declaration status to Communication Error Submitting Amendment", metaDataMessageId));
                    declarationIdentifier = "EC274CC3-7908-4DC1-9D9F-74F83CB9AFFF"; //Communication Error Submitting Amendment
                    break;
                default:
                    throw new InvalidEnumArgumentException("Unable to determine message action");
            }

            return declarationIdentifier;
        }

        private string SetValidMessageAction(string action, int metaDataMessageId)
        {
            var declarationIdentifier = string.Empty;
            switch (action)
            {
                case "submitDeclaration":
                    Logger.Debug(string.Format("Valid message ID [{0}]. Setting declaration status to Submitting Declaration ", metaDataMessageId));
                    declarationIdentifier = "180727DF-221C-4AC2-8F46-A8A5009ABBD6"; //Submitting declaration
                    break;
                case "submitDeclarationAmendment":
                    Logger.Debug(string.Format("Valid message ID [{0}]. Setting declaration status to Submitting Amendment ", metaDataMessageId));
                    declarationIdentifier = "BEB3B4CA-77CB-4253-8CF4-002A1D8307F8"; //Submitting Amendment
                    break;
                default:
                    throw new InvalidEnumArgumentException("Unable to determine message action");
            }

            return declarationIdentifier;
        }

        /// <summary>
        /// Looks up the caller's user information by the UserId in the request credential, so a
        /// credential must be present in the operation context.
        /// </summary>
        private IUserInformation GetUserInformation()
        {
            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            return UserService.GetUserInformationById(credential.UserId);
        }

        /// <summary>
        /// 1. Retrieve the declaration to cancel
        /// <para> </para>
        /// 2. Build a HeliosMessagePayload holding the serialized cancellation request, with the reason for deletion
        ///     and the superseding MRN added as meta data when present.
        /// <para> </para>
        /// 3. Retrieve the next message log number; if no number could be set the message ID is -1.
        /// <para> </para>
        /// 4. Update declaration status with 'Sending Cancellation Request' or with 'Communication Error Sending Cancellation Request'
        ///     based on the message ID (more than -1 or not) respectively
        /// <para> </para>
        /// 5. Save CDS message log in CDS declaration service with the message, status, caller and date
        /// <para> </para>
        /// 6. Post the payload to the Helios gateway queue and expire the declaration's notification
        /// </summary>
        /// <param name="request"> A cancel Cds declaration request</param>
        public CancelCdsDeclarationResponse DeleteCdsDeclaration(CancelCdsDeclarationRequest request)
        {
            // Same identifier conversion as the send path; the resulting Id is also used to expire
            // the notification at the end.
            var cdsDeclarationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.DeclarationIdentifier, m_DomainEntitiesProvider);

            //Retrieve the passed in declaration via the CDS Declaration Service
            var cdsDeclarationToCancel = GetCdsDeclaration(cdsDeclarationIdentifier);

            if (cdsDeclarationToCancel == null)
            {
                throw new InvalidOperationException(string.Format("Unable to locate Declaration to send cancellation request for DeclarationID: [{0}]", cdsDeclarationIdentifier.Id));
            }

            // The content is the serialized cancellation request. The request key is always
            // DeleteDeclaration, with no split by import or export.
            var heliosMessagePayload = GetPayload(cdsDeclarationToCancel,
                                            GetSerializedCancellationRequest(request, cdsDeclarationToCancel),
                                            "DeleteCdsDeclaration",
                                            "DeleteDeclaration");

            // Reason and superseding MRN become metadata only when non-empty. They are also inside
            // the serialized content in every case.
            if (!string.IsNullOrEmpty(request.ReasonForDeletion))
            {
                heliosMessagePayload.AddMetaDataValue("ReasonForDeletion", (request.ReasonForDeletion));
            }

            if (!string.IsNullOrEmpty(request.SupersedingMrn))
            {
                heliosMessagePayload.AddMetaDataValue("SupersedingMrn", (request.SupersedingMrn));
            }

            var cdsMessageLogMetaDataMessageId = SetCdsMessageLogMetaDataMessageId(heliosMessagePayload);
            // Chooses between two fixed status IDs by whether a message ID was reserved, without
            // going through GetDeclarationStatusIdFromMessage.
            var declarationStatusId = cdsMessageLogMetaDataMessageId > -1 ? "F006B437-0597-4721-9FA2-B28083B47D3A" : "B8586E89-30F9-410F-A891-BC7F969BB07E";
            var declarationStatus = m_LookupService.GetSingleLookup<ICdsDeclarationStatusLookup>(string.Format("Id = '{0}'", Guid.Parse(declarationStatusId)));
            UpdateDeclarationStatus(heliosMessagePayload.GetMetaDataValue("LocalReferenceNumber"), declarationStatus);

            if (cdsMessageLogMetaDataMessageId <= -1)
            {
                return new CancelCdsDeclarationResponse();
            }

            // Save the CDS message log
            Logger.Debug(x => x.Message("Invoking CDS Declaration service to save CDS message log for Cancel CDS declaration for LRN: [{0}]", cdsDeclarationToCancel.LocalReferenceNumber));
            // Unlike the send and amendment paths, the log keeps the full serialized content,
            // under the message type CUSDECXTC.
            CdsDeclarationService.SaveCdsMessageLog(cdsDeclarationToCancel.LocalReferenceNumber, 
                                                    heliosMessagePayload.MessageContent, 
                                                    cdsMessageLogMetaDataMessageId, 
                                                    "CUSDECXTC", 
                                                    declarationStatus.Description, 
                                                    DateTime.Now,
                                                    heliosMessagePayload.GetMetaDataValue("SubmittedBy"),
                                                    null);

            Logger.Debug(x => x.Message("Passing message payload to Helios Gateway to send CDS declaration cancellation for LRN: [{0}]", cdsDeclarationToCancel.LocalReferenceNumber));
            m_OutboundMessageQueue.Send(heliosMessagePayload);
            // Reads the backing field directly; SetCdsMessageLogMetaDataMessageId created it
            // through GetUserInformation earlier in this call.
            m_UserServiceClient.ExpireNotification(cdsDeclarationIdentifier.Id);

            return new CancelCdsDeclarationResponse();
        }

        /// <summary>
        /// Validation performed before an Amendment for a CDS declaration is sent
        /// <para> </para>
        ///  1. Reject a declaration that has an associated Offline Export Declaration
        /// <para> </para>
        ///  2. Validate with the validation controller to ensure there are no error level rules
        /// <para> </para>
        ///  3. Validate the declaration entity itself (ValidateCdsDeclaration(declaration))
        /// <para> </para>
        ///  4. Check that the declaration has a movement reference number and a status that allows an amendment
        /// <para> </para>
        ///  5. Validate export inventory linking
        /// </summary>
        /// <param name="declaration"> represents a cds declaration to perform some checks and validations on before a declaration gets send</param>
        /// <param name="cdsDeclaratationIdentifier"> uniquely identifies an cds declaration entity ("guid") </param>
        private void PerformValidationBeforeAmendment(ICdsDeclaration declaration, IEntityIdentifier cdsDeclaratationIdentifier)
        {
            // Repeats the send checks, then ValidateDeclarationState and the export linking check.
            // The seal and price changes from PerformDeclarationBusinessLogic are not applied on
            // this path.
            if (declaration.AssociatedOfflineExportDeclarationId != null)
            {
                Logger.Error(x => x.Message(string.Format("Request to send CDS Declaration with LRN [{0}] has failed. The declaration has an associated Offline Export Declaration with MRN: [{1}]", declaration.LocalReferenceNumber, declaration.MovementReferenceNumber)));
                throw new InvalidOperationException(string.Format("Request to send CDS Declaration with LRN [{0}] has failed. The declaration has an associated Offline Export Declaration with MRN: [{1}]", declaration.LocalReferenceNumber, declaration.MovementReferenceNumber));
            }
            //Validate a declaration to ensure it has been checked for validity before being transmitted to CDS
            Logger.Debug(x => x.Message("Validating  CDS declaration with declaration ID matching: [{0}]", cdsDeclaratationIdentifier.Id));
            var errors = m_CdsDeclarationValidationController.Validate(declaration);
            if (errors.Any())
            {
                var fault = new CdsDeclarationSendValidationFault()
                {
                    ValidationErrors = errors.Select(x => x.ErrorMessage).ToList()
                };

                throw new FaultException<CdsDeclarationSendValidationFault>(fault, new FaultReason("Unable to send CDS Declaration amendment, error level validation rules detected"));
            }

            var validationErrors = ValidateCdsDeclaration(declaration);
            if (validationErrors.Any())
            {
                var fault = new CdsDeclarationValidationFault()
                {
                    ValidationErrors = validationErrors
                };

                throw new FaultException<CdsDeclarationValidationFault>(fault, new FaultReason("CDS Declaration is Invalid"));
            }

            // Requires an MRN and a status outside the blocked set; see ValidateDeclarationState.
            ValidateDeclarationState(declaration);

            Logger.Debug(x => x.Message("CDS declaration with declaration ID matching: [{0}] successfully validated", cdsDeclaratationIdentifier.Id));
            ValidateExportInventoryLinking(declaration);
        }

        /// <summary>
        /// Send a CDS Declaration amendment by type
        /// <para></para>
        /// 1. Retrieve the declaration and validate it before the amendment is sent.
        /// <para></para>
        /// 2. Build a HeliosMessagePayload with the badge code, badge location, gateway, request key and reason for amendment.
        /// <para></para>
        /// 3. Update Declaration Status to 'SubmittingAmendment' and Save a CDS message log
        /// <para></para>
        /// 4. Post the payload to the Helios gateway queue
        /// </summary>
        /// <param name="request"> A Send declaration amendment request</param>
        [OperationBehavior(TransactionScopeRequired = true)]
        public SendCdsDeclarationAmendmentResponse SendCdsDeclarationAmendment(SendCdsDeclarationAmendmentRequest request)
        {
            var cdsDeclarationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.DeclarationIdentifier, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Received request to send an amended declaration to CDS"));


            // The reason is checked before the declaration is loaded, so a missing reason costs no
            // service call. The exception names the request property.
            if (string.IsNullOrEmpty(request.ReasonForAmendment))
            {
                throw new ArgumentException("Reason for amendment must be specified","ReasonForAmendment");
            }

            Logger.Debug(x => x.Message("Retrieving CDS Declaration with ID [{0}]", cdsDeclarationIdentifier.Id));
            var declaration = GetCdsDeclaration(cdsDeclarationIdentifier);
            if (declaration == null)
            {
                Logger.Error(x => x.Message("Failed to retrieve CDS Declaration with ID [{0}]", cdsDeclarationIdentifier.Id));
                throw new InvalidOperationException(string.Format("CDS Declaration with ID: [{0}] does not exist", cdsDeclarationIdentifier.Id));
            }

            PerformValidationBeforeAmendment(declaration, cdsDeclarationIdentifier);

            var heliosMessagePayload = GetPayload(declaration,
                                                 string.Format("{0}", declaration.LocalReferenceNumber),
                                                 "SendCdsDeclarationAmendment",
                                                 GetRequestKeyForDeclarationType(declaration.InternalDeclarationType.Id, "submitDeclarationAmendment"));

            // Single quotes are escaped first, then the ends are trimmed and each run of line
            // breaks becomes one space. For example, "A's\r\n\r\nB\n" becomes "A\'s B". Trim
            // removes trailing breaks before the regex runs.
            var reasonForAmendment = Regex.Replace((request.ReasonForAmendment ?? "")
                                                    .Replace("'", "\\'")
                                                    .Trim(), 
                                                    @"[\r\n]+", " ");
            heliosMessagePayload.AddMetaDataValue("ReasonForDeclarationAmendment", reasonForAmendment);

            var cdsMessageLogMetaDataMessageId = SetCdsMessageLogMetaDataMessageId(heliosMessagePayload);
            // The amendment action selects the submitting-amendment status, or the
            // communication-error amendment status when the ID is -1.
            var declarationStatusId = GetDeclarationStatusIdFromMessage(cdsMessageLogMetaDataMessageId, "submitDeclarationAmendment");
            var declarationStatus = m_LookupService.GetSingleLookup<ICdsDeclarationStatusLookup>(string.Format("Id = '{0}'", Guid.Parse(declarationStatusId)));
            UpdateDeclarationStatus(heliosMessagePayload.GetMetaDataValue("LocalReferenceNumber"), declarationStatus);

            if (cdsMessageLogMetaDataMessageId <= -1)
            {
                return new SendCdsDeclarationAmendmentResponse();
            }

            Logger.Debug(x => x.Message("Invoking CDS Declaration service to save CDS message log for send CDS declaration amendment for LRN: [{0}]", declaration.LocalReferenceNumber));
            // Logged with null content under CUSDEC, the same message type as a first submission.
            CdsDeclarationService.SaveCdsMessageLog(declaration.LocalReferenceNumber, 
                                                    null, 
                                                    cdsMessageLogMetaDataMessageId, 
                                                    "CUSDEC", 
                                                    declarationStatus.Description, 
                                                    DateTime.Now, 
                                                    heliosMessagePayload.GetMetaDataValue("SubmittedBy"),
                                                    null);

            Logger.Debug(x => x.Message("Passing message payload to Helios Gateway to send CDS declaration amendment for LRN: [{0}]", declaration.LocalReferenceNumber));
            m_OutboundMessageQueue.Send(heliosMessagePayload);
            UserService.ExpireNotification(declaration.Id);

            return new SendCdsDeclarationAmendmentResponse();
        }

        /// <summary>
        /// Upload CDS Documents
        /// <para></para>
        /// 1. Retrieve the declaration information for the LRN and check every document has a DocumentID
        /// <para></para>
        /// 2. On a worker thread, post an upload HeliosMessagePayload for each document to the Helios gateway queue
        /// </summary>
        /// <param name="request"> An upload documents request</param>
        public UploadCdsDocumentsResponse UploadCdsDocuments(UploadCdsDocumentsRequest request)
        {
            var localReferenceNumber = request.LocalReferenceNumber;

            // Every document DTO is mapped before any check, so a failed check discards the whole
            // batch.
            var documentsToUpload = request.DocumentsToUpload.Select(x => CdsDocumentMetaDataDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList();

            // A quote would end the LRN literal in the query filter, so such a value cannot identify a declaration
            if (localReferenceNumber != null && localReferenceNumber.IndexOf('\'') >= 0)
            {
                throw new InvalidOperationException(string.Format("Unable to locate a CDS Declaration with LRN: [{0}]", localReferenceNumber));
            }

            // Only the first declaration matching the LRN is used; no match throws before anything
            // is queued.
            var cdsDeclarationInformation = CdsDeclarationService.GetCdsDeclarationInformation(
                new SequoiaQuery(string.Format("LocalReferenceNumber = '{0}'", localReferenceNumber))).FirstOrDefault();

            if (cdsDeclarationInformation == null)
            {
                throw new InvalidOperationException(string.Format("Unable to locate a CDS Declaration with LRN: [{0}]", localReferenceNumber));
            }

            // One document without a DocumentId rejects the whole request, so no partial upload is
            // ever queued.
            var missingDocumentIDs = documentsToUpload.Any(x => x.DocumentId == null);

            if (missingDocumentIDs)
            {
                throw new InvalidOperationException(string.Format("Unable to upload documents with no DocumentID for Declaration with LRN: [{0}]", localReferenceNumber));
            }

            // The documents are posted on a worker thread, and the response returns before any of
            // them is sent. The closure keeps the mapped documents, the declaration information
            // and this instance's queue wrapper alive after the call ends. Errors inside the loop
            // do not reach the caller.
            m_ThreadPoolWrapper.QueueUserWorkItem(obj =>
                                             {
                                                 foreach (var file in documentsToUpload)
                                                 {
                                                     // The sanitized name goes into DocumentFilename, and
                                                     // the untouched name is kept under OriginalFileName.
                                                     var sanitizedFileName = SanitizeFileName(file.Filename);

                                                     var heliosMessagePayload = new HeliosMessagePayload
                                                     {
                                                         CommunicationType = MessageCommunicationType.Request,
                                                         MessageAction = "UploadCdsDeclarationDocument",
                                                         MessageType = HeliosMessageType.Cds
                                                     };
                                                     
                                                     heliosMessagePayload.AddMetaDataValue("Gateway", "CDS");
                                                     heliosMessagePayload.AddMetaDataValue("RequestKey", "UploadCdsDeclarationDocument");
                                                     heliosMessagePayload.AddMetaDataValue("LocalReferenceNumber", localReferenceNumber);
                                                     heliosMessagePayload.AddMetaDataValue("MovementReferenceNumber", cdsDeclarationInformation.MovementReferenceNumber);
                                                     // The ToString call cannot meet a null ID, because
                                                     // the check above rejected any document without one.
                                                     heliosMessagePayload.AddMetaDataValue("DocumentStoreID", file.DocumentId.ToString());
                                                     heliosMessagePayload.AddMetaDataValue("DocumentFilename", sanitizedFileName);
                                                     heliosMessagePayload.AddMetaDataValue("OriginalFileName", file.Filename);
                                                     // Unlike GetPayload, the target system here depends
                                                     // only on the dress rehearsal flag; the setting that
                                                     // forces exports to Test is not consulted.
                                                     heliosMessagePayload.AddMetaDataValue("TargetCspSystem", cdsDeclarationInformation.IsTraderDressRehearsal ? "Test" : "Live");

                                                     m_OutboundMessageQueue.Send(heliosMessagePayload);
                                                 }
                                             });


            return new UploadCdsDocumentsResponse();
        }

        /// <summary>
        /// Null or empty input comes back unchanged. Otherwise each of the platform's invalid file
        /// name characters and each of ":@=&amp;%+?#" is removed and everything else is kept. For
        /// example, "inv:oice#1?.pdf" becomes "invoice1.pdf", and a name made only of such
        /// characters becomes an empty string.
        /// </summary>
        public static string SanitizeFileName(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return fileName;
            }

            // Strip invalid filename characters and reserved characters from the file name
            const string invalidFileNameCharacters = ":@=&%+?#";
            string badCharsString = new string(Path.GetInvalidFileNameChars()) + invalidFileNameCharacters;

            return new string(fileName.Where(c => !badCharsString.Contains(c)).ToArray());
        }

        /// <summary>
        /// Arrive A Cds Declaration
        /// <para></para>
        /// 1. Retrieve the declaration and verify its state allows an arrival
        /// <para></para>
        /// 2. Map the goods location and border transport details from the request and build the arrival payload
        /// <para></para>
        /// 3. Update the declaration status and Save a CDS message log
        /// <para></para>
        /// 4. Post the payload to the Helios gateway queue
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public ArriveNonInventoryLinkedCdsDeclarationResponse ArriveNonInventoryLinkedCdsDeclaration(ArriveNonInventoryLinkedCdsDeclarationRequest request)
        {
            var cdsDeclarationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.DeclarationIdentifier, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("About to attempt to Arrive non inventory linked CDS Declaration for DeclarationID: [{0}]", cdsDeclarationIdentifier.Id));

            // Loaded through the property, which creates the declaration client and attaches the
            // credential on first use.
            var declaration = GetCdsDeclaration(cdsDeclarationIdentifier);
            if (declaration == null)
            {
                Logger.Error(x => x.Message("Failed to retrieve CDS Declaraion with ID [{0}]", cdsDeclarationIdentifier.Id));
                throw new InvalidOperationException("CDS Declaration does not exist");
            }

            // The state check runs before the request data is mapped, so a rejected arrival leaves
            // the loaded entity untouched.
            VerifyNonInventoryLinkedCdsDeclarationCanBeArrived(declaration);

            Logger.Debug(x => x.Message("About to attempt to Arrive non inventory linked CDS Declaration for DeclarationID: [{0}]", cdsDeclarationIdentifier.Id));
            // Only non-empty request values overwrite the declaration; empty ones keep the stored
            // values.
            MapRequestDataToCdsDeclaration(request, declaration);

            var cdsDecMessagePayload = GenerateArrivalMessageContent(declaration);

            // The arrival payload is serialized to JSON as the message content, and the message
            // action and request key are both SendCdsDeclarationArrival.
            var heliosMessagePayload = GetPayload(declaration,
                                                    JsonConvert.SerializeObject(cdsDecMessagePayload),
                                                     "SendCdsDeclarationArrival",
                                                     "SendCdsDeclarationArrival");

            var cdsMessageLogMetaDataMessageId = SetCdsMessageLogMetaDataMessageId(heliosMessagePayload);
            // The fallback status used for -1 is also in AllowedArrivalStatuses, so a failed
            // arrival can be retried.
            var declarationStatusId = cdsMessageLogMetaDataMessageId > -1 ? Guid.Parse("17CEFC4D-8857-4CC1-BB2E-5629C0FA4C8D") : Guid.Parse("59E32C7A-8CA1-4960-9E59-13A681509C4A");
            var declarationStatus = m_LookupService.GetSingleLookup<ICdsDeclarationStatusLookup>(string.Format("Id = '{0}'", declarationStatusId));

            // The status is set on the entity and the whole declaration is saved, so the mapped
            // goods location and border country are stored in the same save, even when the ID is
            // -1.
            declaration.DeclarationStatus = declarationStatus;
            UpdateCdsDeclaration(declaration);

            if (cdsMessageLogMetaDataMessageId <= -1)
            {
                return new ArriveNonInventoryLinkedCdsDeclarationResponse();
            }

            // Save the CDS message log
            Logger.Debug(x => x.Message("Invoking CDS Declaration service to save CDS message log for arrive CDS declaration for LRN: [{0}]", declaration.LocalReferenceNumber));
            // Logged under CUSDECGPN with the full JSON content.
            CdsDeclarationService.SaveCdsMessageLog(declaration.LocalReferenceNumber, 
                                                    heliosMessagePayload.MessageContent, 
                                                    cdsMessageLogMetaDataMessageId, 
                                                    "CUSDECGPN", 
                                                    declarationStatus.Description, 
                                                    DateTime.Now,
                                                    heliosMessagePayload.GetMetaDataValue("SubmittedBy"),
                                                    null);

            
            Logger.Debug(x => x.Message("Passing message payload to Helios Gateway to arrive CDS declaration for LRN: [{0}]", declaration.LocalReferenceNumber));
            m_OutboundMessageQueue.Send(heliosMessagePayload);

            return new ArriveNonInventoryLinkedCdsDeclarationResponse();
        }

        /// <summary>
        /// Copies up to five goods location and border transport fields onto the declaration. Each
        /// field is set only when the request value is non-empty, so a caller cannot clear a stored
        /// value this way.
        /// </summary>
        private static void MapRequestDataToCdsDeclaration(ArriveNonInventoryLinkedCdsDeclarationRequest request, ICdsDeclaration cdsDeclaration)
        {
            if (!string.IsNullOrEmpty(request.BorderTransportCountry))
            {
                cdsDeclaration.TransportCountryAtBorder = request.BorderTransportCountry;
            }

            if (!string.IsNullOrEmpty(request.GoodsLocationCountry))
            {
                cdsDeclaration.GoodsLocationCountry = request.GoodsLocationCountry;
            }

            if (!string.IsNullOrEmpty(request.GoodsLocationDetail))
            {
                cdsDeclaration.GoodsLocationDetail = request.GoodsLocationDetail;
            }

            if (!string.IsNullOrEmpty(request.GoodsLocationQualifier))
            {
                cdsDeclaration.GoodsLocationQualifier = request.GoodsLocationQualifier;
            }

            if (!string.IsNullOrEmpty(request.GoodsLocationType))
            {
                cdsDeclaration.GoodsLocationType = request.GoodsLocationType;
            }
        }

        /// <summary>
        /// GoodsLocationDetail fills both Identification and Name, and Quantifier takes the
        /// qualifier value. The target system uses the same rule as GetPayload: exports become Test
        /// when the setting is on, otherwise Test for a dress rehearsal and Live for anything else.
        /// </summary>
        private static ArriveCdsDeclarationPayload GenerateArrivalMessageContent(ICdsDeclaration cdsDeclaration)
        {
            var arrivalPayload = new ArriveCdsDeclarationPayload
            {
                BorderTransportCountry = cdsDeclaration.TransportCountryAtBorder,
                BadgeCode = cdsDeclaration.BadgeCode,
                LocalReferenceNumber = cdsDeclaration.LocalReferenceNumber,
                GoodsLocation = new GoodsLocation
                {
                    CountryCode = cdsDeclaration.GoodsLocationCountry,
                    Identification = cdsDeclaration.GoodsLocationDetail,
                    Quantifier = cdsDeclaration.GoodsLocationQualifier,
                    Type = cdsDeclaration.GoodsLocationType,
                    Name = cdsDeclaration.GoodsLocationDetail
                }
            };

            if (Settings.Default.TransmitLiveCdsExportDeclarationsAsTdr && cdsDeclaration.InternalDeclarationType.Id.IsDeclarationExportType())
            {
                arrivalPayload.TargetCspSystem = "Test";
            }
            else
            {
                arrivalPayload.TargetCspSystem = cdsDeclaration.IsTraderDressRehearsal ? "Test" : "Live";
            }

            return arrivalPayload;
        }

        private void VerifyNonInventoryLinkedCdsDeclarationCanBeArrived(ICdsDeclaration cdsDeclaration)
        {
            //ACC errors are due to scheduling a movement that isn't within CDS's tolerances. CHIEF may also return ACC errors -> CHIEF when it arrives a dec with no movements.
            //Due to the above, a user may so see an ACC error but be able to successfully arrive the declaration, therefore in the very specific case of ACC errors we allow the user to trat the dec as arrived and expect the dec stork to update the state with confirmation from CDS.
            var hasACCMessage = CdsDeclarationService.GetCdsMessages(cdsDeclaration.LocalReferenceNumber)
                                .Any(x => x.MessageType == "ACC");
            // Passes when the status is in the allowed list or any message for the LRN has type
            // ACC. For example, a declaration in an unlisted status that has one ACC message can
            // still be arrived.
            if (!AllowedArrivalStatuses.Contains(cdsDeclaration.DeclarationStatus.Id) && !hasACCMessage)
            {
                Logger.Debug(x => x.Message("Unable to arrive CDS DeclarationID: [{0}] with a Status ID: [{1}]",cdsDeclaration.Id, cdsDeclaration.DeclarationStatus .Id));
                throw new FaultException<CdsDeclarationStateDoesNotAllowArriveFault>(new CdsDeclarationStateDoesNotAllowArriveFault(), string.Format("Declaration state {0} does not allow an arrival message to be transmitted", cdsDeclaration.DeclarationStatus?.Description));
            }
        }

        /// <summary>
        /// Send A Safety And Security Declaration
        /// <para></para>
        /// 1. Serialize the LRN into the message content and create a message log for it
        /// <para></para>
        /// 2. Build a HeliosMessagePayload with the request key, LRN and message ID
        /// <para></para>
        /// 3. Update the local safety and security declaration status to 'SubmittingDeclaration'
        /// <para></para>
        /// 4. Post the payload to the Helios gateway queue
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public SendSafetyAndSecurityDeclarationResponse SendSafetyAndSecurityDeclaration(SendSafetyAndSecurityDeclarationRequest request)
        {
            // The LRN is used as given; no declaration is loaded or validated on this path.
            var id = request.LocalReferenceNumber;

            Logger.Debug(x => x.Message("Processing request to send SafetyAndSecurity declaration for LRN: [{0}]", id));

            var serializeObject = JsonConvert.SerializeObject(new HeliosSendSafetyAndSecurityDeclaration()
            {
                LocalReferenceNumber = id
            });
            // Uses the general message log service rather than the declaration message log. A null
            // result from a failed log does not stop the send.
            var messageId = CreateMessageLog(serializeObject, "ens\\send");
            var payload = new HeliosMessagePayload()
            {
                CommunicationType = MessageCommunicationType.Request,
                MessageType = HeliosMessageType.SafetyAndSecurity,
                MessageAction = "SendSafetyAndSecurityDeclaration",
                MessageContent = serializeObject
            };
            payload.AddMetaDataValue("RequestKey", "SendSafetyAndSecurityDeclaration");
            payload.AddMetaDataValue("LocalReferenceNumber", id);
            // MessageId metadata is added only when a log ID came back, so a payload can go out
            // without one.
            if (messageId.HasValue)
            {
                payload.AddMetaDataValue("MessageId", messageId.Value.ToString());
            }

            Logger.Debug(x =>
                    x.Message(
                            "Invoking CDS declaration service to update local safety and security declaration to Submitting declaration for LRN: [{0}]",
                            id));

            // The status is set to SubmittingDeclaration before the payload is queued, with a null
            // second argument and the current local time.
            CdsDeclarationService.UpdateLocalSafetyAndSecurityDeclaration(id, null, SafetyAndSecurityDeclarationStatus.SubmittingDeclaration, DateTime.Now);

            Logger.Debug(x => x.Message("About to send Safety and Security declaration message to Helios gateway for message payload: {0}{1}", Environment.NewLine, serializeObject));
            m_OutboundMessageQueue.Send(payload);

            return new SendSafetyAndSecurityDeclarationResponse();
        }

        /// <summary>
        /// Wraps SaveDeclaration so that failures are logged with the declaration ID and then
        /// rethrown with their stack trace intact.
        /// </summary>
        private void UpdateCdsDeclaration(ICdsDeclaration declaration)
        {
            try
            {
                CdsDeclarationService.SaveDeclaration(declaration);
            }
            catch (Exception e)
            {

                Logger.Error(x => x.Message("An unexpected error occurred when attempting to update the CDS Declaration with ID: [{0}]", declaration.Id).Exception(e));
                throw;
            }
        }

        /// <summary>
        /// Callers treat a null result as not found. Service exceptions are logged with the ID and
        /// rethrown unchanged.
        /// </summary>
        private ICdsDeclaration GetCdsDeclaration(IEntityIdentifier cdsDeclarationIdentifier)
        {
            try
            {
                return CdsDeclarationService.GetDeclaration(cdsDeclarationIdentifier);
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to Get Declaration with ID: [{0}]", cdsDeclarationIdentifier.Id).Exception(e));
                throw;
            }
        }

        /// <summary>
        /// Returns -1 when no user information is found. In that case only MessageId "-1" is added
        /// and SubmittedBy and SubmittedOn are left out. Otherwise it reserves the next serial
        /// number and records the user name and time. Callers use -1 to choose the error status and
        /// to skip logging and sending.
        /// </summary>
        private int SetCdsMessageLogMetaDataMessageId(HeliosMessagePayload payload)
        {
            var messageId = -1;
            var userInformation = GetUserInformation();
            if (userInformation == null)
            {
                Logger.Warn("No valid user information found. Setting Message ID to -1");
                payload.AddMetaDataValue("MessageId", messageId.ToString());
            }
            else
            {
                Logger.Debug("Calling ReferenceDataServiceClient.GetNextNumberByKey: serial:\\\\cdsMessageLog\\messageId ");
                messageId = ReferenceDataServiceClient.GetNextNumberByKey("serial:\\\\cdsMessageLog\\messageId");
                payload.AddMetaDataValue("MessageId", messageId.ToString());
                payload.AddMetaDataValue("SubmittedBy", userInformation.UserName);
                // The "G" format writes the short date and long time in the current culture.
                payload.AddMetaDataValue("SubmittedOn", DateTime.Now.ToString("G"));
            }

            return messageId;
        }

        private string GetStatusIdForTransmitType(CdsDeclarationTransmitType transmitType)
        {
            switch (transmitType)
            {
                case CdsDeclarationTransmitType.SubmittingDeclaration:
                    return "Submitting declaration";
                case CdsDeclarationTransmitType.AmendingDeclaration:
                    return "Submitting amendment";
                case CdsDeclarationTransmitType.ArrivingDeclaration:
                    return "Submitting goods presentation";
                case CdsDeclarationTransmitType.DeletingDeclaration:
                    return "Submitting cancellation request";
                default:
                    throw new ArgumentOutOfRangeException("transmitType", transmitType, null);
            }
        }

        /// <summary>
        /// Checks run in this order: an MRN must exist, a status must be present, and the status
        /// must not be one of four blocked IDs. The first two failures use different exception
        /// types.
        /// </summary>
        private static void ValidateDeclarationState(ICdsDeclaration declaration)
        {
            if (string.IsNullOrEmpty(declaration.MovementReferenceNumber))
            {
                throw new FaultException<CdsDeclarationStateDoesNotAllowSendFault>(new CdsDeclarationStateDoesNotAllowSendFault(), new FaultReason(string.Format("The CDS Declaration amendment matching LRN: {0} does not contain a Movement Reference Number", declaration.LocalReferenceNumber)));
            }

            if (declaration.DeclarationStatus == null)
            {
                throw new InvalidOperationException(string.Format("CDS declaration matching LRN:{0} does not have a declaration status", declaration.LocalReferenceNumber));
            }

            if (new[]
                {
                    Guid.Parse("D7705CF5-27FB-42D7-902F-0596A78DF9D1"),
                    Guid.Parse("1D1B77EB-C831-4B5E-A833-5A2117408172"),
                    Guid.Parse("5ED83065-CAF0-40ED-8ED9-A8F00101A8A5"),
                    Guid.Parse("ABACBC96-9AD1-4AD6-8F7C-A8F00101A2E6")
                }.Contains(declaration.DeclarationStatus.Id))
            {
                throw new FaultException<CdsDeclarationStateDoesNotAllowSendFault>(new CdsDeclarationStateDoesNotAllowSendFault(), new FaultReason(string.Format("CDS declaration amendment matching LRN: [{0}] is in a state of {1} and cannot be amended", declaration.LocalReferenceNumber, declaration.DeclarationStatus.Description)));
            }
        }

        /// <summary>
        /// Returns null when the request headers carry no credential. CreateMessageLog copes with
        /// that through the null-conditional operator, while GetUserInformation reads UserId
        /// directly.
        /// </summary>
        private ICredential GetCredentialFromOperationContext(OperationContext context)
        {
            var credential = context.GetCredential(m_DomainEntitiesProvider);
            if (credential == null)
            {
                Logger.Debug("No Credentials found in the request headers.");
            }

            return credential;
        }

        /// <summary>
        /// SupersedingMrn is stored as DuplicateMrn and ReasonForDeletion as Reason. Null values
        /// are serialized too, so both fields are always present in the content.
        /// </summary>
        private static string GetSerializedCancellationRequest(CancelCdsDeclarationRequest request, ICdsDeclaration cdsDeclarationToCancel)
        {
            var cancellationRequest = new CdsCancellationRequestDto
            {
                LocalReferenceNumber = cdsDeclarationToCancel.LocalReferenceNumber,
                DuplicateMrn = request.SupersedingMrn,
                Reason = request.ReasonForDeletion
            };

            return new JavaScriptSerializer().Serialize(cancellationRequest);
        }

        /// <summary>
        /// Returns the new log's MessageId, or null when the response has none or the service call
        /// throws. Exceptions are logged as warnings and never reach the caller.
        /// </summary>
        private int? CreateMessageLog(string messagePayload, string messageType)
        {
            Logger.Debug(x => x.Message("Invoking Message Log Service to create message log for message type: [{0}] with content: {1}{2}", messageType, Environment.NewLine, messagePayload));

            try
            {
                // One timestamp is used for CreatedOn, SentOn and ModifiedOn so the three values
                // match.
                var now = DateTime.Now;
                var response = MessageLogService.CreateMessageLog(new CreateMessageLogRequest
                {
                    MessageLog = new MessageLogDto
                    {
                        CreatedOn = now,
                        Gateway = "Helios",
                        Message = messagePayload,
                        ProcessUri = TruncateString(string.Format("helios\\gbdeclaration\\{0}", messageType), 50),
                        MessageType = messageType,
                        Direction = "OUT",
                        SentOn = now,
                        State = "Transmitting",
                        UserId = GetCredentialFromOperationContext(OperationContext.Current)?.UserId,
                        ModifiedOn = now
                    }
                });

                var messageId = response?.MessageLog?.MessageId;
                if (messageId.HasValue)
                {
                    Logger.Debug(x => x.Message("Created message log successfully with MessageID: [{0}]", messageId.Value));
                    return response?.MessageLog?.MessageId;
                }

                Logger.Warn(x => x.Message("Failed to created message log for message type: [{0}] with content: {1}{2}", messageType, Environment.NewLine, messagePayload));
                return null;
            }
            catch (Exception e)
            {
                Logger.Warn(x => x.Message("An unexpected error occurred when attempting to create message log for message type: [{0}] with content: {1}{2}", messageType, Environment.NewLine, messagePayload).Exception(e));
                return null;
            }
        }

        /// <summary>
        /// Null or empty input is returned as is, and strings within the limit are unchanged. For
        /// example, "abcdef" with a length of 3 gives "abc".
        /// </summary>
        private string TruncateString(string input, int len)
        {
            if (string.IsNullOrEmpty(input))
            {
                return input;
            }

            if (input.Length <= len)
            {
                return input;
            }

            return input.Substring(0, len);
        }

        private OutboundCdsMessageContent MapMessageContent(HeliosMessagePayload payload, string submittingUsername, string declarationStatus, DateTime submittedOn)
        {
            return new OutboundCdsMessageContent
            {
                CdsDeclarationPayload = payload.MessageContent,
                DeclarationStatus = declarationStatus,
                LocalReferenceNumber = payload.GetMetaDataValue("LocalReferenceNumber"),
                SubmittingBy = submittingUsername,
                SubmittedOn = submittedOn
            };
        }

        /// <summary>
        /// Runs the entity's own rules at Error level for the Send type and collects only the
        /// message texts; an empty list means the declaration passed.
        /// </summary>
        private IList<string> ValidateCdsDeclaration(ICdsDeclaration objectToValidate)
        {
            IList<string> validationErrors = new List<string>();
            var validationContext = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Send
            };

            foreach (var error in objectToValidate.Validate(validationContext).ToList())
            {
                validationErrors.Add(error.ErrorMessage);
            }

            return validationErrors;
        }

        // --- all standard, non declaration type specific, payload stuff goes here
        private HeliosMessagePayload GetPayload(ICdsDeclaration declaration, string messageContent, string messageAction, string requestKey)
        {
            // Badge code "ABC123" gives code "ABC" and location "123". "ABCD" gives code "ABC" and
            // an empty location, because only six characters yield a location. "AB" gives two
            // empty strings.
            var badgeCode = declaration.BadgeCode != null && declaration.BadgeCode.Length >= 3 ? declaration.BadgeCode.Substring(0, 3) : string.Empty;
            var badgeLocation = declaration.BadgeCode != null && declaration.BadgeCode.Length == 6 ? declaration.BadgeCode.Substring(3, 3) : string.Empty;

            // Dress rehearsals always keep the CDS default; only live declarations look up a badge
            // gateway.
            var badgeGateway = "CDS"; //default
            if (!declaration.IsTraderDressRehearsal)
            {
                badgeGateway = GetBadgeGateway(badgeCode, badgeLocation, badgeGateway);
            }

            Logger.Debug(x => x.Message("The badge gateway will be set to [{0}] for CDS Declaration with LRN: [{1}]", badgeGateway, declaration.LocalReferenceNumber));

            var heliosMessagePayload = new HeliosMessagePayload
            {
                MessageAction = messageAction,
                MessageContent = messageContent,
                CommunicationType = MessageCommunicationType.Request,
                MessageType = HeliosMessageType.Cds
            };

            heliosMessagePayload.AddMetaDataValue("BadgeCode", badgeCode);
            heliosMessagePayload.AddMetaDataValue("BadgeLocation", badgeLocation);
            heliosMessagePayload.AddMetaDataValue("Gateway", badgeGateway);
            heliosMessagePayload.AddMetaDataValue("DeclarationType", declaration.InternalDeclarationType.Code);
            // Stamps the file version of the executing assembly on each message.
            heliosMessagePayload.AddMetaDataValue("SequoiaVersionNumber", FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion);
            heliosMessagePayload.AddMetaDataValue("LocalReferenceNumber", declaration.LocalReferenceNumber);
            heliosMessagePayload.AddMetaDataValue("RequestKey", requestKey);

            if (Settings.Default.TransmitLiveCdsExportDeclarationsAsTdr && declaration.InternalDeclarationType.Id.IsDeclarationExportType())
            {
                heliosMessagePayload.AddMetaDataValue("TargetCspSystem", "Test");
            }
            else
            {
                heliosMessagePayload.AddMetaDataValue("TargetCspSystem", declaration.IsTraderDressRehearsal ? "Test" : "Live");
            }

            return heliosMessagePayload;
        }

        private string GetBadgeGateway(string badgeRole, string badgeLocation, string defaultBadgeGateway)
        {
            Logger.Debug(x => x.Message("About to fetch badge lookup for BadgeRole: [{0}] and BadgeLocation: [{1}]", badgeRole, badgeLocation));

            // An empty role comes from a badge code shorter than three characters and goes
            // straight to the default.
            if (string.IsNullOrEmpty(badgeRole))
            {
                return defaultBadgeGateway;
            }
            
            // A single match on role and location uses that badge's BadgeGateway. No match falls
            // back to a lookup by location.
            var badgeToUse = UserService.GetBadgeByNaturalKey(badgeRole, badgeLocation);
            if (badgeToUse != null)
            {
                Logger.Debug(x => x.Message("Found single matching badge for BadgeRole: [{0}] with BadgeID: [{1}]", badgeToUse.Role, badgeToUse.Id));
                return FormatBadgeGateway(badgeToUse.BadgeGateway, defaultBadgeGateway);
            }
            else
            {
                //this can happen with multiple HONs
                return GetBadgeFilteredByBadgeLocation(badgeRole, badgeLocation, defaultBadgeGateway);
            }
        }

        private string GetBadgeFilteredByBadgeLocation(string badgeRole, string badgeLocation, string defaultBadgeGateway)
        {
            Logger.Debug(x => x.Message("More than one badge exist for Role: [{0}]. Filtering by BadgeLocation: [{1}]", badgeRole, badgeLocation));

            // An empty location comes from a badge code that is not exactly six characters long.
            if (string.IsNullOrEmpty(badgeLocation))
            {
                return defaultBadgeGateway;
            }

            // Tries the IataPortCode first. If that finds nothing, or finds a code not starting
            // with "GB", it looks up by ChiefCode instead, and that result replaces the first one
            // even when it is null.
            var unLocation = m_LookupService.GetSingleLookup<IUnLocationLookup>(string.Format("IataPortCode = '{0}'", badgeLocation));
            if (unLocation == null || string.IsNullOrEmpty(unLocation.Code) || !unLocation.Code.StartsWith("GB", StringComparison.InvariantCultureIgnoreCase))
            {
                unLocation = m_LookupService.GetSingleLookup<IUnLocationLookup>(string.Format("ChiefCode = '{0}'", badgeLocation));
            }

            if (unLocation != null)
            {
                // A badge found for the role and location supplies its DefaultGateway, which is
                // still filtered through FormatBadgeGateway.
                var badge = m_LookupService.GetSingleLookup<IBadgeLookup>(string.Format("Role = '{0}' and UnLocationId = '{1}'", badgeRole, unLocation.Id));
                if (badge != null)
                {
                    return FormatBadgeGateway(badge.DefaultGateway, defaultBadgeGateway);
                }
            }

            Logger.Debug(x => x.Message("Badge could not be determined by Role: [{0}] and Location: [{1}]. Reverting to default badge gateway: [{2}]", badgeRole, badgeLocation, defaultBadgeGateway));
            return defaultBadgeGateway;
        }

        /// <summary>
        /// Returns the gateway name with its stored spelling when it matches one of four accepted
        /// names, ignoring case, so "mcp" is returned as "mcp". Any other name falls back to the
        /// default.
        /// </summary>
        private static string FormatBadgeGateway(string badgeGatewayName, string defaultBadgeGateway)
        {
            Logger.Debug(x => x.Message("Found single Badge with Badge Code: [{0}]", badgeGatewayName));

            if (badgeGatewayName.Equals("MCP", StringComparison.InvariantCultureIgnoreCase)
                || badgeGatewayName.Equals("CNS", StringComparison.InvariantCultureIgnoreCase)
                || badgeGatewayName.Equals("CCSUK", StringComparison.InvariantCultureIgnoreCase)
                || badgeGatewayName.Equals("DRABENIX", StringComparison.InvariantCultureIgnoreCase))
            {
                return badgeGatewayName;
            }

            //Revert to CDS badge
            Logger.Debug(x => x.Message("Reverting back to default badge gateway of [{0}] as Badge code: [{1}] This is not compatible with Helios", defaultBadgeGateway, badgeGatewayName));

            return defaultBadgeGateway;
        }

        //Set the request key for the delegate message (this controls which delegate is constructed at the Helios end)
        private string GetRequestKeyForDeclarationType(Guid internalDeclarationTypeId, string action)
        {
            // Only the import test matters, so any type that is not an import, whatever it is,
            // gets the export key.
            switch (action)
            {
                case "submitDeclaration":
                    return internalDeclarationTypeId.IsDeclarationImportType() ? "SaveImportDeclaration" : "SaveExportDeclaration";
                case "submitDeclarationAmendment":
                    return internalDeclarationTypeId.IsDeclarationImportType() ? "SaveImportDeclarationAmendment" : "SaveExportDeclarationAmendment";
                default:
                    throw new InvalidEnumArgumentException("Unable to determine message action");
            }
        }

        /// <summary>
        /// Updates the status by LRN. An empty LRN or a status lookup that found nothing skips the
        /// update silently.
        /// </summary>
        private void UpdateDeclarationStatus(string localReferenceNumber, ICdsDeclarationStatusLookup declarationStatus)
        {
            if (string.IsNullOrEmpty(localReferenceNumber) || declarationStatus == null)
            {
                return;
            }

            CdsDeclarationService.UpdateCdsDeclarationStatusByLrn(localReferenceNumber, declarationStatus, DateTime.Now);
        }

        private class DisplayError
        {
            public string ErrorMessage { get; set; }
        }

        private enum CdsDeclarationTransmitType
        {
            SubmittingDeclaration = 0,
            AmendingDeclaration = 1,
            ArrivingDeclaration = 2,
            DeletingDeclaration = 3
        }
    }
}
