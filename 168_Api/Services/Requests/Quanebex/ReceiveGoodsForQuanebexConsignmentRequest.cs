/*
 * Handles a goods-receipt update for one consignment: it checks the XML payload against a schema
 * and deserializes it. It then fetches the matching inventory record from a remote service client
 * by its natural key, checks the record's status, piece counts and warehouse location, records the
 * receipt and sends a follow-up message. Each helper takes the shared SequoiaApiResponse and adds
 * errors to it instead of throwing, and ProcessRequest reads response.Errors to decide whether to
 * go on. The service client is created on first use and given the caller's id, so ProcessRequest
 * must set m_CallingUserId before anything touches QuanebexServiceClient. Faults thrown by the
 * remote calls are each turned into one error message.
 */
using System;
using System.Linq;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Quanebex;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.QuanebexService;
using CYRETIX.Sequoia.Service.Common.Services;
using CYRETIX.Sequoia.Service.Common.Session.FensaFen;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.Mappers;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Api.Properties;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;

namespace CYRETIX.Sequoia.Api.Services.Requests.Quanebex
{
    internal class ReceiveGoodsForQuanebexConsignmentRequest
    {                           
        /// <summary>
        /// Set at the start of ProcessRequest and read by the QuanebexServiceClient getter only
        /// when it first builds the client's credential.
        /// </summary>
        private Guid m_CallingUserId;
        private readonly IXmlSerialization m_XmlSerialization;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Backing cache for QuanebexServiceClient; it stays null until the first access, and from
        /// then on the same client and credential serve this instance.
        /// </summary>
        private IQuanebexServiceClient m_CdsDeclarationServiceClient;
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// Chosen by transaction id in the constructor; its PersistenceManager is passed to the
        /// send service together with the outbound message.
        /// </summary>
        private readonly IPersistenceController m_PersistenceController;
        private readonly ISendMessageService m_SendMessageService;
        
        protected IUnityContainer InjectionContainer { get; set; }
        
        private static readonly ILoggingService Logger;
        static ReceiveGoodsForQuanebexConsignmentRequest()
        {
             // Runs once per type; GetCurrentMethod here is the static constructor, so its
             // DeclaringType is this class and the logger is named after it.
             Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }



        /// <summary>
        /// Resolves every dependency up front from the container, and the persistence controller is
        /// picked by transactionId, so one instance is bound to one transaction.
        /// </summary>
        public ReceiveGoodsForQuanebexConsignmentRequest(IUnityContainer unityContainer, string transactionId)
        {
            InjectionContainer = unityContainer;
            m_DomainEntitiesProvider = InjectionContainer.Resolve<IDomainEntitiesProvider>();
            m_ServiceClientFactory = InjectionContainer.Resolve<IServiceClientFactory>();
            m_XmlSerialization = InjectionContainer.Resolve<IXmlSerialization>();
            m_LookupService = InjectionContainer.Resolve<ISequoiaEntityLookupService>();
            m_SendMessageService = InjectionContainer.Resolve<ISendMessageService>();
            IPersistenceControllerProvider persistenceControllerProvider = InjectionContainer.Resolve<IPersistenceControllerProvider>();
            m_PersistenceController = persistenceControllerProvider.GetPersistenceController(transactionId);
        }

        #region Request
        /// <summary>
        /// Returns the response with ReturnValue "true" only when schema, lookup, parsing, local
        /// checks, the receipt call and the send all succeed; otherwise ReturnValue is left unset
        /// and Errors holds the messages.
        /// </summary>
        internal SequoiaApiResponse ProcessRequest(UpdateRequest updateRequest, Guid callingUserId)
        {
            m_CallingUserId = callingUserId;
            var response = new SequoiaApiResponse();
            const string xsdDocumentFileName = "QuanebexReceiveGoods.xsd";

            //Step1: XML Schema Validation
            if (!ValidateXmlInput(updateRequest.Content, xsdDocumentFileName, response))
            {
                // A schema failure stops before deserialization; the response then carries the
                // single grouped schema error built by ValidateXmlInput.
                return response;
            }

            //Step2: Business Rules Evaluation.
            Logger.Debug("De-serializing XML object to quanebexGoodsReceipt");
            // Deserialization happens outside the try, so an exception here is not handled by the
            // catch blocks below, which themselves use quanebexGoodsReceipt to build log keys.
            var quanebexGoodsReceipt = m_XmlSerialization.DeserializeFromXml<quanebexGoodsReceipt>(updateRequest.Content);
            GetInventoryByNaturalKeyResponse getInventoryByNaturalKeyResponse;
            try
            {
				// The natural key is six payload fields: house, master, prefix, split reference,
				// shed code and shed location. The first use of QuanebexServiceClient here creates
				// the client with the caller's credential.
				getInventoryByNaturalKeyResponse = QuanebexServiceClient.GetQuanebexInventoryByNaturalKey(
                    new GetInventoryByNaturalKeyRequest
                    {
                        AirwaybillHouse = quanebexGoodsReceipt.quanebexConsignment.airwaybillHouse,
                        AirwaybillMaster = quanebexGoodsReceipt.quanebexConsignment.airwaybillMaster,
                        AirwaybillPrefix = quanebexGoodsReceipt.quanebexConsignment.airwaybillPrefix,
                        AirwaybillSplitReference = quanebexGoodsReceipt.quanebexConsignment.splitRef,
                        ShedCode = quanebexGoodsReceipt.quanebexConsignment.shedCode,
                        ShedLocation = quanebexGoodsReceipt.quanebexConsignment.shedLocation,
                    });

                // The null-conditional treats a null response and a response without an inventory
                // record the same way, as not found.
                if (getInventoryByNaturalKeyResponse?.QuanebexInventory == null)
                {
                    Logger.Warn(x => x.Message("QUANEBEX record [{0}] does not exist", MakeNaturalKeyFromPayload(quanebexGoodsReceipt.quanebexConsignment)));
                    GenerateSingleErrorResponse(response, "QUANEBEX record does not exist");
                    return response;
                }

                int numberOfPiecesReceived;
                // The piece count arrives as a string; values such as "12a" or an empty string
                // fail here, while a negative value such as "-3" parses and is not rejected by
                // this check.
                if (!int.TryParse(quanebexGoodsReceipt.numberOfPiecesReceived, out numberOfPiecesReceived))
                {
                    GenerateSingleErrorResponse(response, "Invalid NPR.");
                    return response;
                }

                // Mapped to the domain entity so status and piece counts can be checked locally
                // before any write.
                var quanebexInventoryRecord = QuanebexInventoryDtoMapper.ToDomain(getInventoryByNaturalKeyResponse.QuanebexInventory, m_DomainEntitiesProvider);
                    
                // Shed code and shed location come from the stored record, not the payload; only
                // the location code comes from the payload. A null result has already added an
                // error, and record validation still runs so both kinds of error can be reported
                // together.
                var warehouseLocation = GetWarehouseLocation(response, quanebexInventoryRecord.ShedCode, quanebexInventoryRecord.ShedLocation, quanebexGoodsReceipt.warehouseLocation.locationCode);
				ValidateInventoryRecord(response, quanebexInventoryRecord,numberOfPiecesReceived );
                // A single check after both helpers, so location and record errors are returned in
                // one response.
                if (response.Errors.Any())
                {
                    return response;
                }

                var quanebexInventoryIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IQuanebexInventory>(quanebexInventoryRecord.Id);
                    
				// The service can still reject the receipt with one of the faults caught below
				// even though the local checks passed; each fault becomes one error message.
				QuanebexServiceClient.CreateQuanebexInventoryReceipt(quanebexInventoryIdentifier, numberOfPiecesReceived, quanebexGoodsReceipt.warehouseLocationReference, warehouseLocation);
                    
                // Reached only when the receipt call returned without a fault; the inventory id,
                // entity type and process address are passed together with the transaction's
                // persistence manager.
                m_SendMessageService.Send(quanebexInventoryIdentifier.Id, typeof(ErtsInventory), "process://send.ertsreceipt.ccsuk",m_PersistenceController.PersistenceManager);

                response.ReturnValue = "true";
            }
            catch (System.ServiceModel.FaultException<QuanebexInventoryReceiptInvalidStatusFault>)
            {
                Logger.Debug(x => x.Message("Current state of QUANEBEX record [{0}] does not allow goods to be received.", MakeNaturalKeyFromPayload(quanebexGoodsReceipt.quanebexConsignment)));
                GenerateSingleErrorResponse(response, "Current state of QUANEBEX record does not allow goods to be received.");
            }
            catch (System.ServiceModel.FaultException<QuanebexInventoryNumberOfPiecesReceivedExceedsRemainingNumberOfPiecesFault>)
            {
                Logger.Debug(x => x.Message("The inventory record being received [{0}]. Has more pieces than are remaining than are available."));
                GenerateSingleErrorResponse(response, "Cannot receive more pieces than are remaining to be received.");
            }
            catch (System.ServiceModel.FaultException<QuanebexInventoryHasSubordinatesFault>)
            {
                Logger.Debug(x => x.Message("The inventory record being received [{0}] has child records. Cannot receive goods against parent record.", MakeNaturalKeyFromPayload(quanebexGoodsReceipt.quanebexConsignment)));
                GenerateSingleErrorResponse(response, "Cannot receive goods against parent record");
            }
            catch (System.ServiceModel.FaultException<QuanebexInventoryNumberOfPiecesReceivedExceededFault>)
            {
                Logger.Debug(x => x.Message("Inventory record {0} NPR exceeds NPX", MakeNaturalKeyFromPayload(quanebexGoodsReceipt.quanebexConsignment)));
                GenerateSingleErrorResponse(response, "NPR cannot exceed NPX");
            }
            catch (System.ServiceModel.FaultException<QuanebexValidationFault> ex)
            {
                // A validation fault can carry several errors, and each one becomes its own
                // ErrorResponse prefixed with the same text.
                foreach (var error in ex.Detail.ValidationErrors)
                {
                    GenerateSingleErrorResponse(response, $"QUANEBEX validation failure: {error}");
                }
            }
            catch (System.ServiceModel.FaultException<QuanebexInventoryWarehouseLocationFault>)
            {
                Logger.Debug(x => x.Message("Warehouse Location does not exist"));
                GenerateSingleErrorResponse(response, "Warehouse Location does not exist");
            }
            catch (Exception ex)
            {
                // Any other exception, including those from the lookup, the mapper or the send,
                // lands here; the caller gets a generic message and the detail goes only to the
                // log.
                Logger.Error(x => x.Message("Unexpected error occurred. See error logs").Exception(ex));
                GenerateSingleErrorResponse(response, "Unexpected error occurred. See error logs");
            }
            return response;                   
        }

        /// <summary>
        /// The role argument receives the record's shed code. The method finds badge lookups whose
        /// Role equals it, keeps the one with the fixed badge type id, and then looks for an active
        /// warehouse location under that role and shed location whose Location equals the payload
        /// code.
        /// </summary>
        private IQuanebexWarehouseLocation GetWarehouseLocation(SequoiaApiResponse response, string role, string shedLocation, string warehouseLocation)
        {
            // Doubles single quotes so the value stays inside the quoted query literal, for
            // example A'B becomes A''B; a null role stays null.
            var escapedRole = role?.Replace("'", "''");
            // If Lookup returns null, the ?. makes the whole chain null, and that is reported in
            // the same way as a badge with no matching type.
            var quanebexBadgeTypeLookup = m_LookupService.Lookup(typeof (IBadgeLookup),
                new SequoiaQuery($"Role = '{escapedRole}'"))
                    ?.Cast<IBadgeLookup>()
                    .FirstOrDefault(x => x.BadgeTypeId == Guid.Parse("91FC61D4-AEA6-46E9-AEF3-9A9D00FFC62E"));
            if (quanebexBadgeTypeLookup == null)
            {
                Logger.Warn(x=>x.Message("Unable to retrieve badge code using BadgeID: [{0}]", role));
                GenerateSingleErrorResponse(response, $"Unable to retrieve badge code {role}.");
                return null;
            }

            var warehouseLocations = QuanebexServiceClient.GetQuanebexWarehouseLocations(quanebexBadgeTypeLookup.Role, shedLocation);
            // Matching is exact string equality, inactive locations are skipped, and if several
            // entries match, the first one returned wins.
            var quanebexWarehouseLocat = warehouseLocations?.FirstOrDefault(x => x.Location == warehouseLocation && x.IsActive);
            if (quanebexWarehouseLocat == null)
            {
                Logger.Debug(x=>x.Message("No warehouse locations found matching where shed code {0} and warehouse location {1}", quanebexBadgeTypeLookup.Role, warehouseLocation));
                GenerateSingleErrorResponse(response, "Warehouse Location does not exist");
                return null;
            }
            return quanebexWarehouseLocat;
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, so at most one error is added.
        /// Example: 10 expected, 6 already received, 5 incoming; 5 ≤ 10 passes, remaining is 10 − 6
        /// = 4, and 5 &gt; 4 adds the remaining-pieces error.
        /// </summary>
        private void ValidateInventoryRecord(SequoiaApiResponse response, IQuanebexInventory quanebexInventoryRecord, int numberOfPiecesReceived)
        {
            if (IsInvalidQuanebexStatus(quanebexInventoryRecord))
            {
                GenerateSingleErrorResponse(response, "Current state of QUANEBEX record does not allow goods to be received.");
                return;
            }
            if (numberOfPiecesReceived > quanebexInventoryRecord.PiecesExpected)
            {
                GenerateSingleErrorResponse(response, "NPR cannot exceed NPX.");
                return;
            }

            var remainingPiecesToBeReceived = quanebexInventoryRecord.PiecesExpected - quanebexInventoryRecord.PiecesReceived;
            if (numberOfPiecesReceived > remainingPiecesToBeReceived)
            {
                GenerateSingleErrorResponse(response, "Cannot receive more pieces than are remaining to be received.");
            }
        }

        /// <summary>
        /// A record with no status id counts as invalid; otherwise it is invalid only when its id
        /// appears in m_InvalidQuanebexStatus.
        /// </summary>
        private bool IsInvalidQuanebexStatus(IQuanebexInventory quanebexInventoryRecordToValidate)
        {
            if (!quanebexInventoryRecordToValidate.QuanebexInventoryStatusId.HasValue)
            {
                return true;
            }

            if (m_InvalidQuanebexStatus.Contains(quanebexInventoryRecordToValidate.QuanebexInventoryStatusId.Value))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds a readable key for log messages only. Example: shed code "AB", location "1",
        /// prefix "123", master "4567" gives "AB1 123-4567"; house and split, when present, are
        /// appended with no separator.
        /// </summary>
        private string MakeNaturalKeyFromPayload(quanebexInventoryIdentifier quanebexConsignment)
        {
            var identifierString = new StringBuilder();
            identifierString.Append(quanebexConsignment.shedCode);
            identifierString.Append(quanebexConsignment.shedLocation);
            identifierString.Append(" ");
            identifierString.Append(quanebexConsignment.airwaybillPrefix);
            identifierString.Append("-");
            identifierString.Append(quanebexConsignment.airwaybillMaster);
            if (!string.IsNullOrEmpty(quanebexConsignment.airwaybillHouse))
            {
                identifierString.Append(quanebexConsignment.airwaybillHouse);
            }
            if (!string.IsNullOrEmpty(quanebexConsignment.splitRef))
            {
                identifierString.Append(quanebexConsignment.splitRef);
            }

            return identifierString.ToString();
        }

        /// <summary>
        /// Each call appends a new ErrorResponse and nothing removes duplicates, so the same
        /// message can appear more than once.
        /// </summary>
        private void GenerateSingleErrorResponse(SequoiaApiResponse response, string messageToDisplay)
        {
            var errorResponse = new ErrorResponse(messageToDisplay);
            response.Errors.Add(errorResponse);
        }

        /// <summary>
        /// All schema failures are grouped under one ErrorResponse titled from resources; the
        /// method returns true only when the validator reports none. The validator is resolved anew
        /// on each call.
        /// </summary>
        private bool ValidateXmlInput(string xmlInput, string xsdDocumentFileName, SequoiaApiResponse response)
        {
            var xmlDocumentValidator = InjectionContainer.Resolve<IXmlDocumentValidator>();
            var validationErrors = xmlDocumentValidator.ValidateXml(xmlInput, xsdDocumentFileName);

            var hasValidationFailures = validationErrors.Count > 0;
            if (hasValidationFailures)
            {
                var errorResponse = new ErrorResponse(Resources.XmlSchemaValidationFailedTitle);
                foreach (var validationFailure in validationErrors)
                {
                    errorResponse.AddError(validationFailure);
                }
                response.Errors.Add(errorResponse);
            }

            return !hasValidationFailures;
        }
        #endregion

        /// <summary>
        /// Creates the client on first access and caches it in m_CdsDeclarationServiceClient.
        /// </summary>
        private IQuanebexServiceClient QuanebexServiceClient
        {
            get
            {
                if (m_CdsDeclarationServiceClient != null)
                {
                    return m_CdsDeclarationServiceClient;
                }
          
                m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<IQuanebexServiceClient>();

                // The credential is built only once, so m_CallingUserId must already be set;
                // changing it later does not update the cached client.
                var credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
                credential.UserId = m_CallingUserId;
                m_CdsDeclarationServiceClient.Credential = credential;
                return m_CdsDeclarationServiceClient;
            }
        }

        /// <summary>
        /// Status ids for which a goods receipt is refused before the service is called;
        /// IsInvalidQuanebexStatus checks membership with Contains, a linear scan over these eight
        /// entries.
        /// </summary>
        private readonly Guid[] m_InvalidQuanebexStatus = new []
        {
            Guid.Parse("4FB53EDA-B189-43C3-935C-9D4000A4F428"),
            Guid.Parse("2E341656-17EB-458D-91F4-9D4100B1AC93"),
            Guid.Parse("B50BD23F-A48D-40DE-BDA5-9D3E00E448D2"),
            Guid.Parse("A44326E1-A4E7-46EC-B227-9CB500BF8976"),
            Guid.Parse("54935C72-239C-4EB1-867E-9CA800FE8D95"),
            Guid.Parse("C67D19D1-A405-43EF-B68C-9CCA008B5BFE"),
            Guid.Parse("2CC0E4E5-A50E-4C1B-B188-9CB500C01ACC"),
            Guid.Parse("EBADB96A-1C33-4390-B1E2-9CA800FDC188")
        }; 
    }
}
