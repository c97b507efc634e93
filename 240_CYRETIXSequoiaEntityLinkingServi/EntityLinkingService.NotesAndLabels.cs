/*
 * Each operation maps identifiers from the incoming request into domain identifiers or raw Guids,
 * then asks the data provider to read, create or remove links between entities such as
 * declarations, notes, inventories, barcode labels, shipments and consolidations. The answer goes
 * back as a response DTO. A lookup returns an empty response when the provider reports nothing: an
 * empty or null list, a nullable without a value, or Guid.Empty. Most link and unlink operations
 * pass straight through to the provider. The safety and security link and the
 * barcode-to-consolidation link first read the current link and refuse by throwing. The delivery
 * note lookup also fetches the full note through the transportation service client. Every
 * operation shares the same data provider, domain entities provider and logger, and none needs
 * another operation to run first.
 */
#region Using Directives

using System;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using System.ServiceModel;
using Microsoft.Practices.Unity;
using PostSharp.Aspects;
using System.Diagnostics.CodeAnalysis;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;

#endregion

namespace CYRETIX.Sequoia.EntityLinkingService
{
    /// <summary>
    /// Entity Linking Service
    /// </summary>
    public partial class EntityLinkingService : IEntityLinkingService
    {
        /// <summary>
        /// Gets the offline export CDS declarations linked to job.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetOfflineExportCdsDeclarationsLinkedToJobResponse GetOfflineExportCdsDeclarationsLinkedToJob(GetOfflineExportCdsDeclarationsLinkedToJobRequest request)
        {
            // The message is built inside a lambda, so formatting only runs when debug output is
            // wanted. Reading request.JobIdentifier here means a request without a job identifier
            // fails before the provider is called.
            Logger.Debug(x => x.Message("Received request to get offline CDS declarations linked to job id [{0}]", request.JobIdentifier.EntityId));

            // The provider returns the raw ids of every offline export declaration linked to the
            // job, not full declarations.
            var declarationIdentifiers = m_DataProvider.GetOfflineExportCdsDeclarationsLinkedToJob(request.JobIdentifier.EntityId);
            // A null result and an empty result are both treated as no links and fall through to
            // the empty response. For example, two ids from the provider become two DTO
            // identifiers, in the same order.
            if (declarationIdentifiers != null && declarationIdentifiers.Any())
            {
                // Each raw id is typed as an offline export CDS declaration identifier and then
                // mapped to its DTO. ToList materialises the projection, so the response carries a
                // concrete list rather than a deferred query over the provider's result.
                return new GetOfflineExportCdsDeclarationsLinkedToJobResponse
                {
                    DeclarationIdentifiers = declarationIdentifiers.Select(x => EntityIdentifierDtoMapper.ToDto(m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsOfflineExportDeclaration>(x))).ToList()
                };
            }

            Logger.Debug(x => x.Message("No matching offline CDS declaration IDs linked to job Id [{0}]", request.JobIdentifier.EntityId));

            // DeclarationIdentifiers is not assigned on this path and keeps whatever the response
            // type initialises it to, so callers must handle the no-links case themselves.
            return new GetOfflineExportCdsDeclarationsLinkedToJobResponse();
        }

        /// <summary>
        /// Gets the safety and security declaration linked to cds declaration.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetSafetyAndSecurityDeclarationLinkedToCdsDeclarationResponse GetSafetyAndSecurityDeclarationLinkedToCdsDeclaration(GetSafetyAndSecurityDeclarationLinkedToCdsDeclarationRequest request)
        {
            // The DTO is turned into a domain identifier first, so the provider is queried with
            // its Id rather than with the wire object.
            var cdsDeclarationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.CdsDeclarationIdentifier, m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Processing request to GetSafetyAndSecurityDeclarationLinkedToCdsDeclaration for CDS Declaration ID: [{0}]", cdsDeclarationIdentifier.Id));

            // The provider answers with a nullable id. No value means the CDS declaration has no
            // safety and security declaration linked.
            var safetyAndSecurityDeclarationId = m_DataProvider.GetSafetyAndSecurityDeclarationLinkedToCdsDeclaration(cdsDeclarationIdentifier.Id);

            if (!safetyAndSecurityDeclarationId.HasValue)
            {
                Logger.Debug(x => x.Message("Data provider returned no matching Safety And Security declaration associated with CDS declaration with ID: [{0}]", cdsDeclarationIdentifier.Id));

                // The empty response leaves SafetyAndSecurityDeclarationIdentifier unassigned, and
                // that is how callers learn that no link exists.
                return new GetSafetyAndSecurityDeclarationLinkedToCdsDeclarationResponse();
            }

            Logger.Debug(x => x.Message("Data provider returned Safety And Security declaration ID: [{0}] associated with CDS declaration with ID: [{1}]", safetyAndSecurityDeclarationId.Value, cdsDeclarationIdentifier.Id));

            // The raw id is wrapped as a safety and security declaration identifier, so the entity
            // type in the DTO comes from this method, not from the provider.
            return new GetSafetyAndSecurityDeclarationLinkedToCdsDeclarationResponse
            {
                SafetyAndSecurityDeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(m_DomainEntitiesProvider.MakeEntityIdentifier<ISafetyAndSecurityDeclaration>(safetyAndSecurityDeclarationId.Value))
            };
        }

        /// <summary>
        /// Links the safety and security declaration to cds declaration.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public LinkSafetyAndSecurityDeclarationToCdsDeclarationResponse LinkSafetyAndSecurityDeclarationToCdsDeclaration(LinkSafetyAndSecurityDeclarationToCdsDeclarationRequest request)
        {
            // Both identifiers are converted before any checks, because the comparison below and
            // the provider calls use the domain Id values.
            var safetyAndSecurityDeclarationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.SafetyAndSecurityDeclarationIdentifier, m_DomainEntitiesProvider);
            var cdsDeclarationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.CdsDeclarationIdentifier, m_DomainEntitiesProvider);

            Logger.Info(x => x.Message("Processing request to link CDS Declaration with ID: [{0}] to Safety And Security Declaration ID: [{1}]", cdsDeclarationIdentifier.Id, safetyAndSecurityDeclarationIdentifier.Id));

            // The current link is read before writing, so that a CDS declaration ends up linked to
            // at most one safety and security declaration through this operation.
            var existingSafetyAndSecurityDeclarationId = m_DataProvider.GetSafetyAndSecurityDeclarationLinkedToCdsDeclaration(cdsDeclarationIdentifier.Id);

            // If both IDs are the same, then no need to connect them again and we just do nothing and return
            if (existingSafetyAndSecurityDeclarationId != null)
            {
                // Linking to the declaration that is already linked succeeds without writing,
                // which makes a repeated call harmless. For example, if A is stored and A is
                // requested, the method returns. If A is stored and B is requested, it throws.
                if (existingSafetyAndSecurityDeclarationId.Value == safetyAndSecurityDeclarationIdentifier.Id)
                {
                    Logger.Debug(x => x.Message("CDS declaration is already linked to safety and security declaration. No need to proceed"));
                    return new LinkSafetyAndSecurityDeclarationToCdsDeclarationResponse();
                }

                // The conflict is logged at Error level with both ids before the exception, so the
                // stored link shows up in the logs even if the caller discards the exception.
                Logger.Error(x => x.Message("CDS declaration with ID [{0}] is currently linked to Safety And Security Declaration with ID [{1}]", cdsDeclarationIdentifier.Id, existingSafetyAndSecurityDeclarationId));
                // The stored link is left untouched. To link a different safety and security
                // declaration, the existing link has to be removed by some other means first.
                throw new InvalidOperationException("CDS declaration is already linked to a safety and security declaration");
            }

            // This line runs only when no link exists. The read above and this write are two
            // separate provider calls, and this operation does not require a transaction scope.
            m_DataProvider.LinkSafetyAndSecurityDeclarationToCdsDeclaration(cdsDeclarationIdentifier.Id, safetyAndSecurityDeclarationIdentifier.Id);

            return new LinkSafetyAndSecurityDeclarationToCdsDeclarationResponse();
        }        
    }
}

namespace CYRETIX.Sequoia.EntityLinkingService
{
	public partial class EntityLinkingService : IEntityLinkingService
	{
        /// <summary>
        /// Links one declaration item, identified together with its declaration, to a set of stock
        /// removals in a single provider call. Nothing is checked here, so duplicate or
        /// already-linked removals are left for the provider to handle.
        /// </summary>
        public LinkDeclarationItemToRemovalsResponse LinkDeclarationItemToRemovals(LinkDeclarationItemToRemovalsRequest request)
        {
            // The removal ids are joined with ", ", so removals a and b log as "a, b".
            // RemovalsIdentifiers must be non-null, because it is read again below even when debug
            // logging is off.
            Logger.Debug(x => x.Message("Received a request to LinkDeclarationItemToRemovals for stock removal(s) with id: [{0}]",                 String.Join(", ", request.RemovalsIdentifiers.Select(y => y.EntityId).ToList())));

            // The removal ids are projected into a fresh list of entity ids. An empty
            // RemovalsIdentifiers reaches the provider as an empty list.
            m_DataProvider.LinkDeclarationItemToRemovals(request.DeclarationIdentifier.EntityId,
                                                                request.DeclarationItemIdentifier.EntityId,
                                                                request.RemovalsIdentifiers.Select(x => x.EntityId).ToList());

            return new LinkDeclarationItemToRemovalsResponse();
        }

        /// <summary>
        /// Links a Collection Note to a QUANEBEX inventory
        /// </summary>
        /// <param name="request">Contains the Collection Note identifier and QUANEBEX to link</param>
        public LinkCollectionNoteToQuanebexInventoryResponse LinkCollectionNoteToQuanebexInventory(LinkCollectionNoteToQuanebexInventoryRequest request)
        {
            Logger.Debug(x => x.Message("Received request to LinkCollectionNoteToQuanebexInventory with CollectionNote ID: [{0}] and QuanebexInventory ID: [{1}]",
                request.CollectionNoteIdentifier.EntityId, request.QuanebexInventoryIdentifier.EntityId));

            // The raw entity ids go straight to the provider without any existence or duplicate
            // check. Whatever happens when the note is already linked depends on the provider.
            m_DataProvider.LinkCollectionNoteToQuanebexInventory(request.CollectionNoteIdentifier.EntityId, request.QuanebexInventoryIdentifier.EntityId);

            return new LinkCollectionNoteToQuanebexInventoryResponse();
        }

        /// <summary>
        /// Links a Collection Note to a Agent inventory
        /// </summary>
        /// <param name="request">Contains the Collection Note identifier and Agent to link</param>
        public LinkCollectionNoteToAgentInventoryResponse LinkCollectionNoteToAgentInventory(LinkCollectionNoteToAgentInventoryRequest request)
        {
            Logger.Debug(x => x.Message("Received request to LinkCollectionNoteToAgentInventory with CollectionNote ID: [{0}] and AgentInventory ID: [{1}]",
                request.CollectionNoteIdentifier.EntityId, request.AgentInventoryToLinkTo.EntityId));

            // The inventory id is read from AgentInventoryToLinkTo, and the linking itself is
            // delegated to the provider unchecked, as with the other link operations.
            m_DataProvider.LinkCollectionNoteToAgentInventory(request.CollectionNoteIdentifier.EntityId, request.AgentInventoryToLinkTo.EntityId);

            return new LinkCollectionNoteToAgentInventoryResponse();
        }

        /// <summary>
        /// Links a Delivery Note to a Shipment
        /// </summary>
        /// <param name="request">Contains the Delivery Note identifier and Shipment to link</param>
        public LinkDeliveryNoteToShipmentResponse LinkDeliveryNoteToShipment(LinkDeliveryNoteToShipmentRequest request)
        {
            Logger.Debug(x => x.Message("Received request to LinkDeliveryNoteToShipment with DeliveryNote ID: [{0}] and Shipment ID: [{1}]", 
                request.DeliveryNoteIdentifier.EntityId, request.ShipmentToLinkTo.EntityId));

            // This is a pure pass-through: the delivery note and shipment entity ids go to the
            // provider, and any provider exception reaches the caller unchanged.
            m_DataProvider.LinkDeliveryNoteToShipment(request.DeliveryNoteIdentifier.EntityId, request.ShipmentToLinkTo.EntityId);

            return new LinkDeliveryNoteToShipmentResponse();
        }

        /// <summary>
        /// Links a Delivery Note to a Consolidation
        /// </summary>
        /// <param name="request">Contains the Delivery Note identifier and Consolidation to link</param>
        public LinkDeliveryNoteToConsolidationResponse LinkDeliveryNoteToConsolidation(LinkDeliveryNoteToConsolidationRequest request)
        {
            Logger.Debug(x => x.Message("Received request to LinkDeliveryNoteToColsolidation with DeliveryNote ID: [{0}] and Consolidation ID: [{1}]",
                request.DeliveryNoteIdentifier, request.ConsolidationToLinkTo));

            // Unlike the log call above, this call reads EntityId from both identifiers, so both
            // must be present for the link to be written.
            m_DataProvider.LinkDeliveryNoteToConsolidation(request.DeliveryNoteIdentifier.EntityId, request.ConsolidationToLinkTo.EntityId);

            return new LinkDeliveryNoteToConsolidationResponse();
        }

        /// <summary>
        /// Unlinks a Collection Note to a QUANEBEX inventory
        /// </summary>
        /// <param name="request">Contains the Collection Note identifier and QUANEBEX to unlink</param>
        public UnlinkCollectionNoteFromQuanebexInventoryResponse UnlinkCollectionNoteFromQuanebexInventory(UnlinkCollectionNoteFromQuanebexInventoryRequest request)
        {
            Logger.Debug(x => x.Message("Received request to UnlinkCollectionNoteFromQuanebexInventory with CollectionNote ID: [{0}] and QuanebexInventory ID: [{1}]",
                request.CollectionNoteIdentifier, request.QuanebexInventoryToUnlinkFrom));

            // Removal is delegated entirely to the provider. This method does not check first that
            // the two entities are linked.
            m_DataProvider.UnlinkColectionNoteFromQuanebexInventory(request.CollectionNoteIdentifier.EntityId, request.QuanebexInventoryToUnlinkFrom.EntityId);

            return new UnlinkCollectionNoteFromQuanebexInventoryResponse();
        }

        /// <summary>
        /// Unlinks a Collection Note to a Agent inventory
        /// </summary>
        /// <param name="request">Contains the Collection Note identifier and Agent inventory to unlink</param>
        public UnlinkCollectionNoteFromAgentInventoryResponse UnlinkCollectionNoteFromAgentInventory(UnlinkCollectionNoteFromAgentInventoryRequest request)
        {
            Logger.Debug(x => x.Message("Received request to UnlinkCollectionNoteToAgentInventory with CollectionNote ID: [{0}] and AgentInventory ID: [{1}]",
                request.CollectionNoteIdentifier.EntityId, request.AgentInventoryToUnlinkFrom.EntityId));

            // The pair of entity ids identifies which link to remove. The response is always
            // empty, so callers cannot tell from it whether a link existed.
            m_DataProvider.UnlinkCollectionNoteFromAgentInventory(request.CollectionNoteIdentifier.EntityId, request.AgentInventoryToUnlinkFrom.EntityId);

            return new UnlinkCollectionNoteFromAgentInventoryResponse();
        }
	}
}

namespace CYRETIX.Sequoia.EntityLinkingService
{
    public partial class EntityLinkingService : IEntityLinkingService
    {
        #region IEntityLinkingService

        /// <summary>
        /// This lookup works in two steps. The provider maps the job to a delivery note id, and
        /// then the transportation service client supplies the full delivery note for that id.
        /// </summary>
        public GetDeliveryNoteForJobResponse GetDeliveryNoteForJob(GetDeliveryNoteForJobRequest request)
        {
            #region Instrumenting code

            Logger.Debug(x => x.Message("Received a request to GetDeliveryNoteForJob with JobID: [{0}]", request.EntityIdentifier.EntityId));

            #endregion Instrumenting code

            // Here the provider signals "no delivery note" with Guid.Empty rather than with a
            // nullable.
            var deliveryNoteId = m_DataProvider.GetDeliveryNoteForJob(request.EntityIdentifier.EntityId);

            // When there is no link, the method returns before calling the transportation client,
            // so that remote call is only made for a real id.
            if (deliveryNoteId == Guid.Empty)
            {
                #region Instrumenting code

                Logger.Debug(x => x.Message("No DeliveryNote could be found associated to Job with ID [{0}]", request.EntityIdentifier.EntityId));

                #endregion Instrumenting code

                return new GetDeliveryNoteForJobResponse();
            }

            #region Instrumenting code

            Logger.Debug(x => x.Message("Found a delivery note associated to the Job with DeliveryNoteID: [{0}]." + "Calling GetDeliveryNote On TransportationServiceClient to get delivery note", deliveryNoteId));

            #endregion Instrumenting code

            // A typed delivery note entity is created from the raw Guid, and its entity identifier
            // is then derived from it. That identifier is the form GetDeliveryNote takes.
            var deliveryNoteIdentifier = 
                m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(
                    m_DomainEntitiesProvider.CreateSequoiaEntity<Common.Domain.Entities.Transportation.IDeliveryNote>(deliveryNoteId));

            // This is a call to another service. It may return null, and any failure from that
            // client passes through to the caller of this operation.
            var deliveryNote = TransportationServiceClient.GetDeliveryNote(deliveryNoteIdentifier);
            
            return new GetDeliveryNoteForJobResponse
                       {
                           // May be null, however thats ok since its up to the responsibility of 
                           // the client to handle this like they did the DataProvider implementation.
                           DeliveryNote = deliveryNote != null
                                              ? CYRETIX.Sequoia.Service.Contracts
                                                       .TransportationService.Mappers.DeliveryNoteDtoMapper.ToDto(deliveryNote)
                                              : null
                       };
        }

        /// <summary>
        /// Returns only an identifier, not the inventory itself: the provider's Guid is wrapped as
        /// a Quanebex inventory identifier.
        /// </summary>
        public GetQuanebexInventoryIdentifierRelatedToCollectionNoteResponse GetQuanebexInventoryIdentifierRelatedToCollectionNote(GetQuanebexInventoryIdentifierRelatedToCollectionNoteRequest request)
        {
            #region Instrumenting code

            Logger.Debug(x => x.Message("Received a request to retrieve associated QuanebexInventoryIdentifier for CollectionNote ID: [{0}]", request.CollectionNoteIdentifier.EntityId));

            #endregion Instrumenting code

            var quanebexInventoryId = m_DataProvider.GetQuanebexInventoryIdentifierRelatedToCollectionNote(request.CollectionNoteIdentifier.EntityId);

            // Guid.Empty from the provider means no linked inventory, and the response is returned
            // with EntityIdentifier unassigned.
            if (quanebexInventoryId == Guid.Empty)
            {
                #region Instrumenting code

                Logger.Debug(x => x.Message("No matching QuanebexInventory found linked to CollectionNoteID: [{0}]", request.CollectionNoteIdentifier.EntityId));

                #endregion Instrumenting code

                return new GetQuanebexInventoryIdentifierRelatedToCollectionNoteResponse();
            }

            #region Instrumenting code

            Logger.Debug(x => x.Message("A matching QuanebexInventory with ID: [{0}] was found linked to CollectionNoteID: [{1}]", quanebexInventoryId, request.CollectionNoteIdentifier.EntityId));

            #endregion Instrumenting code

            // The entity is created only so that its identifier can be derived from it, and the
            // identifier is then mapped to its DTO for the response.
            var sequoiaQuanebexInventoryEntity =
                m_DomainEntitiesProvider.CreateSequoiaEntity<Common.Domain.Entities.Quanebex.IQuanebexInventory>(quanebexInventoryId);

            return new GetQuanebexInventoryIdentifierRelatedToCollectionNoteResponse()
                       {
                           EntityIdentifier =
                               CYRETIX.Sequoia.Service.Contracts.Events.Mappers.EntityIdentifierDtoMapper.ToDto(
                                   m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(
                                       sequoiaQuanebexInventoryEntity))
                       };
        }

        /// <summary>
        /// Follows the same pattern as the Quanebex lookup, but asks the provider for the agent
        /// inventory linked to the collection note.
        /// </summary>
        public GetAgentInventoryIdentifierRelatedToCollectionNoteResponse GetAgentInventoryIdentifierRelatedToCollectionNote(GetAgentInventoryIdentifierRelatedToCollectionNoteRequest request)
        {
            #region Instrumenting code

            Logger.Debug(x => x.Message("Received a request to retrieve associated AgentInventoryIdentifier for CollectionNote ID: [{0}]", request.CollectionNoteIdentifier.EntityId));

            #endregion Instrumenting code

            var agentInventoryId = m_DataProvider.GetAgentInventoryIdentifierRelatedToCollectionNote(request.CollectionNoteIdentifier.EntityId);

            // Guid.Empty is the provider's "not linked" value, and it produces an empty response.
            if (agentInventoryId == Guid.Empty)
            {
                #region Instrumenting code

                Logger.Debug(x => x.Message("No matching AgentInventory found linked to CollectionNoteID: [{0}]", request.CollectionNoteIdentifier.EntityId));

                #endregion Instrumenting code

                return new GetAgentInventoryIdentifierRelatedToCollectionNoteResponse();
            }

            #region Instrumenting code

            Logger.Debug(x => x.Message("A matching AgentInventory with ID: [{0}] was found linked to CollectionNoteID: [{1}]", agentInventoryId, request.CollectionNoteIdentifier.EntityId));

            #endregion Instrumenting code

            // The entity built here is typed as an agent inventory, despite the variable's name,
            // so the returned identifier carries the agent inventory type.
            var sequoiaQuanebexInventoryEntity =
                m_DomainEntitiesProvider.CreateSequoiaEntity<Common.Domain.Entities.AgentInventory.IAgentInventory>(agentInventoryId);

            return new GetAgentInventoryIdentifierRelatedToCollectionNoteResponse()
            {
                EntityIdentifier =
                    CYRETIX.Sequoia.Service.Contracts.Events.Mappers.EntityIdentifierDtoMapper.ToDto(
                        m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(
                            sequoiaQuanebexInventoryEntity))
            };
        }

        #endregion IEntityLinkingService
    }
}

namespace CYRETIX.Sequoia.EntityLinkingService
{
    /// <summary>
    /// Service that offers linking Entities operations
    /// </summary>
    public partial class EntityLinkingService
    {
        /// <summary>
        /// Process request to Get BarcodeLabel Linked to Shipment
        /// </summary>
        /// <param name="request">Identifier of Shipment</param>
        /// <returns>BarcodeLabel</returns>
        public GetBarcodeLabelLinkedToShipmentResponse GetBarcodeLabelLinkedToShipment(GetBarcodeLabelLinkedToShipmentRequest request)
        {

            // This uses the extension-method form of the identifier mapper and converts the
            // shipment DTO into a domain identifier whose Id keys the lookup.
            var shipmentIdentifier = request.ShipmentIdentifier.ToDomain(m_DomainEntitiesProvider);

            // IsMaster only chooses the word in the log text: true gives "Master Barcode label"
            // and false gives "House Barcode label".
            Logger.Debug(x => x.Message("Processing request to retrieve {0}Barcode label linked with Shipment ID [{1}]", request.IsMaster ? "Master " : "House ", shipmentIdentifier.Id));

            // IsMaster is also passed to the provider and decides which of the shipment's labels,
            // master or house, is looked up.
            var barcode = m_DataProvider.GetBarcodeLabelLinkedToShipment(shipmentIdentifier.Id, request.IsMaster);

            var response = new GetBarcodeLabelLinkedToShipmentResponse();

            // No value means no label of that kind is linked, and the response goes back with
            // BarcodeLabelIdentier unassigned.
            if (!barcode.HasValue)
                return response;
            // The raw id is wrapped as a barcode label identifier, mapped with ToDto and stored on
            // the response created above.
            var identifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IBarcodeLabel>(barcode.Value);

            response.BarcodeLabelIdentier = identifier.ToDto();

            return response;

        }

        /// <summary>
        /// Processes request to Link BarcodeLabel To a Consolidation assuming that it is not already linked to a shipment.
        /// if it is already linked to a shipment - it will throw an exception
        /// </summary>
        /// <param name="request">Duplet of the BarcodeLabel Identifier and Consolidation Identifier </param>
        /// <returns>Empty Response</returns>
        public LinkBarcodeLabelToConsolidationResponse LinkBarcodeLabelToConsolidation(LinkBarcodeLabelToConsolidationRequest request)
        {
            // Both DTOs are converted up front, because the shipment check and the link write both
            // use the domain Ids.
            var barcodeIdentifier = request.BarcodeLabelIdentier.ToDomain(m_DomainEntitiesProvider);

            var consolidationIdentifier = request.ConsolidationIdentifier.ToDomain(m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Processing request to Link Barcode ID: [{0}] to Shipment ID [{1}]",
                barcodeIdentifier.Id, consolidationIdentifier.Id));

            // This read is the guard for the whole operation: a label that already belongs to a
            // shipment cannot be linked to a consolidation.
            var barcodeShipment = m_DataProvider.GetShipmentAssociatedWithBarcodeLabel(barcodeIdentifier.Id);

            // A typed FaultException carries BarcodeLabelLinkValidationFault to the caller as
            // fault detail. The braces around ValidationErrors form a collection initializer,
            // which calls Add on the list the fault already holds rather than assigning a new one.
            if (barcodeShipment.HasValue)
                throw new FaultException<BarcodeLabelLinkValidationFault>(new BarcodeLabelLinkValidationFault
                {
                    ValidationErrors = { "BarcodeLabel already linked to a shipment" }
                },
                    new FaultReason("Link BarcodeLabel To Consolidation Validation"));

            // This line runs only when the label has no shipment. Nothing here checks whether the
            // label is already linked to a consolidation, so that case is up to the provider.
            m_DataProvider.LinkBarcodeLabelToConsolidation(barcodeIdentifier.Id, consolidationIdentifier.Id);

            return new LinkBarcodeLabelToConsolidationResponse();
        }

        /// <summary>
        /// Unlinks a BarcodeLabel from a Consolidation based on ID
        /// </summary>
        /// <param name="request">Unique Identifier of BarcodeLabel</param>
        /// <returns>Empty Response</returns>
        public UnlinkBarcodeLabelFromConsolidationResponse UnlinkBarcodeLabelFromConsolidation(UnlinkBarcodeLabelFromConsolidationRequest request)
        {

            // Only the barcode label is identified, because a label is unlinked from whatever
            // consolidation the provider has recorded for it.
            var barcodeIdentifier = request.BarcodeLabelIdentier.ToDomain(m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Processing request to unlink BarcodeLabel with ID [{0}] from a Consolidation", barcodeIdentifier.Id));

            // The response is empty whether or not a link existed, so callers get no feedback on a
            // label that was not linked.
            m_DataProvider.UnlinkBarcodeLabelFromConsolidation(barcodeIdentifier.Id);

            return new UnlinkBarcodeLabelFromConsolidationResponse();
        }

        /// <summary>
        /// Process request to Get BarcodeLabel Linked to Consolidation
        /// </summary>
        /// <param name="request">Identifier of Consolidation</param>
        /// <returns>BarcodeLabel</returns>
        public GetBarcodeLabelLinkedToConsolidationResponse GetBarcodeLabelLinkedToConsolidation(GetBarcodeLabelLinkedToConsolidationRequest request)
        {

            var consolidationIdentifier = request.ConsolidationIdentifier.ToDomain(m_DomainEntitiesProvider);

            // As with shipments, IsMaster only picks "Master " or "House " as the prefix in this
            // log line.
            Logger.Debug(x => x.Message("Processing request to retrieve {0}Barcode label linked with Consolidation ID [{1}]", request.IsMaster ? "Master " : "House ", consolidationIdentifier.Id));

            // IsMaster also goes to the provider and selects which of the consolidation's labels
            // is returned.
            var barcode = m_DataProvider.GetBarcodeLabelLinkedToConsolidation(consolidationIdentifier.Id, request.IsMaster);

            var response = new GetBarcodeLabelLinkedToConsolidationResponse();

            // A missing value returns the response as created, with no label identifier set.
            if (!barcode.HasValue)
                return response;
            var identifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IBarcodeLabel>(barcode.Value);

            response.BarcodeLabelIdentier = identifier.ToDto();

            return response;

        }

        /// <summary>
        /// Process request to Get Consolidation that is associated to Shipment by Shipment Identifier
        /// </summary>
        /// <param name="request">Request with Shipment Identifier</param>
        /// <returns>Consolidation Associated to Shipment or Empty is there is not Consolidation Associated</returns>
        public GetConsolidationAssociatedToShipmentResponse GetConsolidationAssociatedToShipment(GetConsolidationAssociatedToShipmentRequest request)
        {
            // The shipment DTO becomes a domain identifier, and its Id is both logged and used as
            // the lookup key.
            var shipmentEntityIdentifier = request.ShipmentIdentifier.ToDomain(m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Processing request to retrieve Consolidation linked with Shipment ID [{0}]",
                shipmentEntityIdentifier.Id));

            var consolidation = m_DataProvider.GetConsolidationAssociatedToShipment(shipmentEntityIdentifier.Id);

            var response = new GetConsolidationAssociatedToShipmentResponse();

            // Both a missing value and Guid.Empty count as "no consolidation". For example, if the
            // provider returns Guid.Empty, the method gives an empty response rather than an
            // identifier for an empty Guid.
            if (!consolidation.HasValue || consolidation.Value == Guid.Empty) return response;

            // Only a real id reaches this line. It is typed as a consolidation identifier and
            // stored as a DTO on the response.
            var identifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(consolidation.Value);

            response.ConsolidationIdentifier = identifier.ToDto();

            return response;
        }

        /// <summary>
        /// Processes request to Unlink Consignment From  It's Shipment
        /// </summary>
        /// <param name="request">Identifier of Consignment Security Declaration</param>
        /// <returns>Empty Response</returns>
        public UnlinkConsignmentSecurityDeclarationFromShipmentResponse UnlinkConsignmentSecurityDeclarationFromShipment(UnlinkConsignmentSecurityDeclarationFromShipmentRequest request)
        {
            // The consignment security declaration alone is enough, because the provider removes
            // whichever shipment it is linked to.
            var consignmentEntityIdentifier = request.ConsignmentSecurityDeclarationIdentifier.ToDomain(m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Processing request to Unlink Consignment Security Declaration [{0}] From Shipment", consignmentEntityIdentifier.Id));

            // This is a pure delegation with no prior check that the declaration is linked, and
            // the response stays empty whatever the outcome.
            m_DataProvider.UnlinkConsignmentSecurityDeclarationFromShipment(consignmentEntityIdentifier.Id);

            return new UnlinkConsignmentSecurityDeclarationFromShipmentResponse();
        }


        /// <summary>
        /// Processes request to Unlink Consignment From  It's Consolidation
        /// </summary>
        /// <param name="request">Identifier of Consignment Security Declaration</param>
        /// <returns>Empty Response</returns>
        public UnlinkConsignmentSecurityDeclarationFromConsolidationResponse UnlinkConsignmentSecurityDeclarationFromConsolidation(UnlinkConsignmentSecurityDeclarationFromConsolidationRequest request)
        {
            // Mirrors the shipment unlink: only the declaration id is needed, and the provider
            // decides which consolidation link to remove.
            var consignmentEntityIdentifier = request.ConsignmentSecurityDeclarationIdentifier.ToDomain(m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Processing request to Unlink Consignment Security Declaration [{0}] From Consolidation", consignmentEntityIdentifier.Id));

            // No existing-link check is made here. The empty response gives callers no indication
            // of whether anything was unlinked.
            m_DataProvider.UnlinkConsignmentSecurityDeclarationFromConsolidation(consignmentEntityIdentifier.Id);

            return new UnlinkConsignmentSecurityDeclarationFromConsolidationResponse();
        }


        /// <summary>
        /// Process request to Get Consignment Security Declaration Linked to Shipment
        /// </summary>
        /// <param name="request">Identifier of Shipment</param>
        /// <returns>Consignment Security Declaration</returns>
        public GetConsignmentSecurityDeclarationLinkedToShipmentResponse GetConsignmentSecurityDeclarationLinkedToShipment(GetConsignmentSecurityDeclarationLinkedToShipmentResquest request)
        {


            // The request type is spelled as it stands in the contract. Its shipment DTO is
            // converted to a domain identifier, whose Id keys the lookup.
            var shipmentEntityIdentifier = request.ShipmentIdentifier.ToDomain(m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Processing request to retrieve ConsignmentSecurityDeclaration linked with Shipment ID [{0}]",
                shipmentEntityIdentifier.Id));


            var consignmentSecurityDeclaration = m_DataProvider.GetConsignmentSecurityDeclarationLinkedToShipment(shipmentEntityIdentifier.Id);

            var response = new GetConsignmentSecurityDeclarationLinkedToShipmentResponse();

            // The same two "none" cases as the consolidation lookup apply: a nullable without a
            // value, or Guid.Empty, and both give an empty response.
            if (!consignmentSecurityDeclaration.HasValue || consignmentSecurityDeclaration.Value == Guid.Empty) return response;

            // The raw id is typed as a consignment security declaration identifier and mapped to
            // its DTO, which becomes the only field set on the response.
            var identifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IConsignmentSecurityDeclaration>(consignmentSecurityDeclaration.Value);

            response.ConsignmentSecurityDeclarationIdentifier = identifier.ToDto();

            return response;
        }

    }
}
