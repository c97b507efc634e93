using System;
using System.Collections.Generic;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;

namespace CYRETIX.Sequoia.EntityLinkingService
{
    public partial class EntityLinkingService : IEntityLinkingService
    {
        #region Methods

        /// <summary>
        /// Returns the consignment security declaration linked to a consolidation. When there is no
        /// link, the response comes back with ConsignmentSecurityDeclarationIdentifier left unset.
        /// </summary>
        public GetConsignmentSecurityDeclarationLinkedToConsolidationResponse GetConsignmentSecurityDeclarationLinkedToConsolidation(GetConsignmentSecurityDeclarationLinkedToConsolidationRequest request)
        {
            var consolidationEntityIdentifier = EntityIdentifierDtoMapper.ToDomain(request.ConsolidationIdentifier,
                                                                                   m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Processing request to retrieve ConsignmentSecurityDeclaration linked with Consolidation ID [{0}]",
                                        consolidationEntityIdentifier.Id));

            // The provider answers with a nullable Guid. The check below treats both null and
            // Guid.Empty as meaning that no declaration is linked.
            Guid? consignmentSecurityDeclarationId = m_DataProvider.GetConsignmentSecurityDeclarationLinkedToConsolidation(consolidationEntityIdentifier.Id);

            var response = new GetConsignmentSecurityDeclarationLinkedToConsolidationResponse();

            // A null result and Guid.Empty both skip this block, so the caller gets an empty
            // response rather than an identifier built from an empty Guid.
            if (consignmentSecurityDeclarationId.HasValue && consignmentSecurityDeclarationId != Guid.Empty)
            {
                // The bare Guid is typed as an IConsignmentSecurityDeclaration identifier before
                // mapping, so the DTO is built for that entity type.
                var consignmentSecurityDeclarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IConsignmentSecurityDeclaration>(consignmentSecurityDeclarationId.Value);
                response.ConsignmentSecurityDeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(consignmentSecurityDeclarationIdentifier);
            }

            return response;
        }

        /// <summary>
        /// Returns identifiers for every job header the provider relates to the shipment.
        /// JobIdentifiers in the response is never null.
        /// </summary>
        public GetJobsLinkedToShipmentResponse GetJobsLinkedToShipment(GetJobsLinkedToShipmentRequest request)
        {
            var shipmentIdentifier = EntityIdentifierDtoMapper.ToDomain(request.ShipmentIdentifier,
                                                                                   m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Processing request to get Jobs linked with Shipment ID [{0}]",
                                        shipmentIdentifier.Id));

            var jobIds = m_DataProvider.GetJobHeaderIdsRelatedToShipment(shipmentIdentifier.Id);

            // JobIdentifiers starts as an empty list, so a null or empty provider result still
            // gives the caller a non-null list.
            var response = new GetJobsLinkedToShipmentResponse {JobIdentifiers = new List<EntityIdentifierDto>()};

            // A null result from the provider is returned as the empty list, not as an error.
            if (jobIds == null)
                return response;

            // One DTO is added for each returned id, in the order the provider enumerates them.
            // Duplicate ids are passed through unchanged.
            foreach (var id in jobIds)
            {
                var jobIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(id);
                response.JobIdentifiers.Add(EntityIdentifierDtoMapper.ToDto(jobIdentifier));
            }

            return response;
        }

        /// <summary>
        /// Links an ocean document to a shipment. Both identifiers are converted before logging, so
        /// the log shows the domain ids.
        /// </summary>
        public LinkOceanDocumentToShipmentResponse LinkOceanDocumentToShipment(LinkOceanDocumentToShipmentRequest request)
        {
            var oceanDocumentIdentifier = EntityIdentifierDtoMapper.ToDomain(request.OceanDocumentIdentifier,
                                                                                   m_DomainEntitiesProvider);
            var shipmentEntityIdentifier = EntityIdentifierDtoMapper.ToDomain(request.ShipmentIdentifier,
                                                                                   m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Processing request to Link OceanDocument ID: [{0}] to Shipment ID [{1}]",
                                        oceanDocumentIdentifier.Id, shipmentEntityIdentifier.Id));

            // Only the two Guids reach the provider. The response carries no result fields, so a
            // failure can surface only as an exception from this call.
            m_DataProvider.LinkOceanDocumentToShipment(oceanDocumentIdentifier.Id, shipmentEntityIdentifier.Id);

            return new LinkOceanDocumentToShipmentResponse();
        }

        /// <summary>
        /// Follows the same steps as LinkOceanDocumentToShipment, with the consolidation identifier
        /// as the target.
        /// </summary>
        public LinkOceanDocumentToConsolidationResponse LinkOceanDocumentToConsolidation(LinkOceanDocumentToConsolidationRequest request)
        {
            var oceanDocumentIdentifier = EntityIdentifierDtoMapper.ToDomain(request.OceanDocumentIdentifier,
                                                                                   m_DomainEntitiesProvider);
            var consolidationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.ConsolidationIdentifier,
                                                                                   m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Processing request to Link OceanDocument ID: [{0}] to Consolidation ID [{1}]",
                                        oceanDocumentIdentifier.Id, consolidationIdentifier.Id));

            m_DataProvider.LinkOceanDocumentToConsolidation(oceanDocumentIdentifier.Id, consolidationIdentifier.Id);

            return new LinkOceanDocumentToConsolidationResponse();
        }

        /// <summary>
        /// Removes the ocean document's shipment link. The request names no shipment, so only the
        /// ocean document id is passed on and the provider decides which link goes.
        /// </summary>
        public UnlinkOceanDocumentFromShipmentResponse UnlinkOceanDocumentFromShipment(UnlinkOceanDocumentFromShipmentRequest request)
        {
            var oceanDocumentIdentifier = EntityIdentifierDtoMapper.ToDomain(request.OceanDocumentIdentifier,
                                                                                   m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Processing request to Unlink OceanDocument ID: [{0}] from Shipment",
                                        oceanDocumentIdentifier.Id));

            m_DataProvider.UnlinkOceanDocumentFromShipment(oceanDocumentIdentifier.Id);

            return new UnlinkOceanDocumentFromShipmentResponse();
        }

        /// <summary>
        /// Mirrors UnlinkOceanDocumentFromShipment for the consolidation link, again keyed only by
        /// the ocean document id.
        /// </summary>
        public UnlinkOceanDocumentFromConsolidationResponse UnlinkOceanDocumentFromConsolidation(UnlinkOceanDocumentFromConsolidationRequest request)
        {
            var oceanDocumentIdentifier = EntityIdentifierDtoMapper.ToDomain(request.OceanDocumentIdentifier,
                                                                                   m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Processing request to Unlink OceanDocument ID: [{0}] from Consolidation",
                                        oceanDocumentIdentifier.Id));

            m_DataProvider.UnlinkOceanDocumentFromConsolidation(oceanDocumentIdentifier.Id);

            return new UnlinkOceanDocumentFromConsolidationResponse();
        }

        /// <summary>
        /// Returns the ocean document linked to a shipment. OceanDocumentIdentifier stays unset
        /// when the provider gives null or Guid.Empty.
        /// </summary>
        public GetOceanDocumentLinkedToShipmentResponse GetOceanDocumentLinkedToShipment(GetOceanDocumentLinkedToShipmentRequest request)
        {
            var shipmentIdentifier = EntityIdentifierDtoMapper.ToDomain(request.ShipmentIdentifier,
                                                                                   m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Processing request to retrieve Ocean Document label linked with Shipment ID [{0}]",
                                        shipmentIdentifier.Id));

            Guid? linkedOceanDocumentId = m_DataProvider.GetOceanDocumentLinkedToShipment(shipmentIdentifier.Id);
            var response = new GetOceanDocumentLinkedToShipmentResponse();

            // This is the same null-or-empty test used for consignment security declarations: a
            // missing link gives an empty response, not an error.
            if (linkedOceanDocumentId.HasValue && linkedOceanDocumentId != Guid.Empty)
            {
                var oceanDocumentIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IOceanDocument>(linkedOceanDocumentId.Value);
                response.OceanDocumentIdentifier = EntityIdentifierDtoMapper.ToDto(oceanDocumentIdentifier);
            }

            return response;
        }

        /// <summary>
        /// Consolidation counterpart of GetOceanDocumentLinkedToShipment; only the provider call
        /// differs.
        /// </summary>
        public GetOceanDocumentLinkedToConsolidationResponse GetOceanDocumentLinkedToConsolidation(GetOceanDocumentLinkedToConsolidationRequest request)
        {
            var consolidationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.ConsolidationIdentifier,
                                                                                   m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Processing request to retrieve Ocean Document label linked with Consolidation ID [{0}]",
                                        consolidationIdentifier.Id));

            Guid? linkedOceanDocumentId = m_DataProvider.GetOceanDocumentLinkedToConsolidation(consolidationIdentifier.Id);
            var response = new GetOceanDocumentLinkedToConsolidationResponse();

            if (linkedOceanDocumentId.HasValue && linkedOceanDocumentId != Guid.Empty)
            {
                var oceanDocumentIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IOceanDocument>(linkedOceanDocumentId.Value);
                response.OceanDocumentIdentifier = EntityIdentifierDtoMapper.ToDto(oceanDocumentIdentifier);
            }

            return response;
        }

        #endregion
    }
}
