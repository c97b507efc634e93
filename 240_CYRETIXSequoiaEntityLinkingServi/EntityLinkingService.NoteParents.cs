/*
 * Finds the parent of a collection note or a delivery note, and the stock header linked to a job,
 * all without a required transaction scope. Each note lookup queries the data provider for one
 * candidate parent type after another in a fixed order and returns the first match as a typed
 * entity identifier. Collection notes try job header, then agent inventory, then QUANEBEX
 * inventory. Delivery notes try job header, then shipment, then consolidation. The public note
 * operations throw InvalidOperationException when no parent is found, whereas the stock header
 * lookup returns a null identifier.
 */
using System;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;

namespace CYRETIX.Sequoia.EntityLinkingService
{
   public partial class EntityLinkingService :  IEntityLinkingService
    {
        [OperationBehavior( TransactionScopeRequired = false )]
        public GetParentAssociatedToCollectionNoteResponse GetParentAssociatedToCollectionNote(
            GetParentAssociatedToCollectionNoteRequest request )
        {
            // The DTO is converted to a domain identifier, and only its Id is used from here on.
            var collectionNoteIdentifier = EntityIdentifierDtoMapper.ToDomain( request.CollectionNoteEntityIdentifier,
                                                                               m_DomainEntitiesProvider );

            // The message is already formatted with string.Format, so an empty argument array is
            // passed to Message.
            Logger.Debug(
                x => x.Message(
                    string.Format( "Request received to get the parent associated with Collection Note ID: [{0}]",
                                   collectionNoteIdentifier.Id ), new object[0] ) );

            // This calls the private overload, which takes the raw Guid and walks the candidate
            // parent types.
            var parentIdentifier = GetParentAssociatedToCollectionNote( collectionNoteIdentifier.Id );

            if ( parentIdentifier == null )
            {
                // A note with no parent is an error here, not an empty response, so callers get an
                // exception.
                throw new InvalidOperationException( "No Parent was found for the Collection Note" );
            }

            Logger.Debug(
                x =>
                x.Message(
                    string.Format(
                        "Found Entity type: [{0}] with ID: [{1}] associated to the Collection Note",
                        parentIdentifier.EntityType, parentIdentifier.Id ), new object[0] ) );

            // The found identifier keeps its own entity type, so callers can tell from the DTO
            // which kind of parent was matched.
            return new GetParentAssociatedToCollectionNoteResponse
                {
                    ParentIdentifier = EntityIdentifierDtoMapper.ToDto( parentIdentifier )
                };
        }

        /// <summary>
        /// The queries stop at the first hit, so the order sets the priority. For example, a note
        /// linked to both a job and an agent inventory returns the job identifier, and the agent
        /// inventory query is never made.
        /// </summary>
        private IEntityIdentifier GetParentAssociatedToCollectionNote(Guid collectionNoteId)
        {
                var jobID = m_DataProvider.GetJobHeaderAssociatedToCollectionNote( collectionNoteId );
                // Comparing the nullable Guid with null is a HasValue test, so only a found ID
                // goes on to be wrapped.
                if (jobID != null)
                {
                    return m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>( jobID.Value );
                }

                // The agent inventory is queried only when no job header was found.
                var agenntInventoryID = m_DataProvider.GetAgentInventoryAssociatedToCollectionNote( collectionNoteId );
                if ( agenntInventoryID != null )
                {
                    return m_DomainEntitiesProvider.MakeEntityIdentifier<IAgentInventory>( agenntInventoryID.Value );
                }

                // The QUANEBEX inventory is queried last, only when neither a job header nor an
                // agent inventory was found.
                var quanebexInventoryID = m_DataProvider.GetQuanebexInventoryAssociatedToCollectionNote( collectionNoteId );
                if ( quanebexInventoryID != null )
                {
                    return m_DomainEntitiesProvider.MakeEntityIdentifier<IQuanebexInventory>( quanebexInventoryID.Value );
                }

                // A null result tells the public operation to throw.
                return null;
        }

        [OperationBehavior( TransactionScopeRequired = false )]
        public GetParentAssociatedToDeliveryNoteResponse GetParentAssociatedToDeliveryNote(
            GetParentAssociatedToDeliveryNoteRequest request )
        {
            var deliveryNoteIdentifier = EntityIdentifierDtoMapper.ToDomain( request.DeliveryNoteEntityIdentifier,
                                                                             m_DomainEntitiesProvider );

            Logger.Debug(
                x => x.Message(
                    string.Format(
                        "Request received to get the parent associated with Delivery Note ID: [{0}]",
                        deliveryNoteIdentifier.Id ), new object[0] ) );

            // This calls the private overload, which tries job header, shipment and consolidation
            // in that order.
            var parentIdentifier = GetParentAssociatedToDeliveryNote( deliveryNoteIdentifier.Id );

            if ( parentIdentifier == null )
            {
                // As with collection notes, a missing parent throws instead of returning an empty
                // response.
                throw new InvalidOperationException( "No Parent was found for the Delivery Note" );
            }

            Logger.Debug(
                x =>
                x.Message(
                    string.Format(
                        "Found Entity type: [{0}] with ID: [{1}] associated to the Delivery Note",
                        parentIdentifier.EntityType, parentIdentifier.Id ), new object[0] ) );

            return new GetParentAssociatedToDeliveryNoteResponse
                {
                    ParentIdentifier = EntityIdentifierDtoMapper.ToDto( parentIdentifier )
                };
        }

        /// <summary>
        /// A job header takes priority over a shipment, and a shipment over a consolidation. A note
        /// linked to both a shipment and a consolidation resolves to the shipment.
        /// </summary>
        private IEntityIdentifier GetParentAssociatedToDeliveryNote( Guid deliveryNoteID )
        {
                var jobID = m_DataProvider.GetJobHeaderAssociatedToDeliveryNote( deliveryNoteID );
                if ( jobID != null )
                {
                    return m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>( jobID.Value );
                }

                // The shipment is queried only when no job header is linked to the note.
                var shipmentID = m_DataProvider.GetShipmentAssociatedToDeliveryNote( deliveryNoteID );
                if ( shipmentID != null )
                {
                    return m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>( shipmentID.Value );
                }

                // The consolidation is queried last, only when neither a job header nor a shipment
                // was found.
                var consolidationID = m_DataProvider.GetConsolidationAssociatedToDeliveryNote( deliveryNoteID );
                if ( consolidationID != null )
                {
                    return m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(
                        consolidationID.Value );
                }

                // A null result makes GetParentAssociatedToDeliveryNote throw
                // InvalidOperationException.
                return null;
        }

        // LinkShipmentToConsolidation: built from EntityLinkingService.JobAndShipmentLinks.cs

        // GetRemovalDeclarationAssociatedToAgentInventory: built from EntityLinkingService.JobAndShipmentLinks.cs

        [OperationBehavior( TransactionScopeRequired = false )]
        public GetStockHeaderLinkedToJobResponse GetStockHeaderLinkedToJob(GetStockHeaderLinkedToJobRequest request)
        {
            // The request's EntityId is used directly, without converting the DTO to a domain
            // identifier.
            var resultStockHeaderID = m_DataProvider.GetStockHeaderLinkedToJob(request.JobHeaderIdentifier.EntityId);
            // A found ID is typed as IStockRecord before mapping; with no link,
            // StockHeaderIdentifier is null rather than an exception.
            return new GetStockHeaderLinkedToJobResponse
            {
                StockHeaderIdentifier = resultStockHeaderID.HasValue ? EntityIdentifierDtoMapper.ToDto(m_DomainEntitiesProvider.MakeEntityIdentifier<IStockRecord>(resultStockHeaderID.Value)) : null
            };
        }

        // GetJobLinkedToCdsDeclaration: built from EntityLinkingService.JobAndShipmentLinks.cs

        // GetJobLinkedToIcsDeclaration: built from EntityLinkingService.JobAndShipmentLinks.cs

        // GetCdsDeclarationLinkedToIcsDeclaration: built from EntityLinkingService.IcsDeclarationLinks.cs

        // GetIcsDeclarationsLinkedToJobHeader: built from EntityLinkingService.IcsDeclarationLinks.cs
    }
}
