/*
 * Lookups of links between delivery notes, consolidations, shipments and air waybills, plus
 * linking an air waybill to a consolidation. Each method logs, queries m_DataProvider by entity
 * Id, and wraps any found Guid in a DTO identifier. Guid.Empty from the data provider means no
 * link, and the methods report that in different ways: the delivery note lookup returns null in
 * place of a whole response, the air waybill lookups return a response whose identifier is null,
 * and the shipment list lookup returns an empty list.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.EntityLinkingService
{
    public partial class EntityLinkingService : IEntityLinkingService
    {
        /// <summary>
        /// The delivery note's EntityId is used directly, without mapping the DTO to a domain
        /// identifier.
        /// </summary>
        public GetConsolidationIdentifierRelatedToDeliveryNoteResponse GetConsolidationIdentifierRelatedToDeliveryNote(GetConsolidationIdentifierRelatedToDeliveryNoteRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to retrieve associated ConsolidationIdentifier for DeliveryNote ID: [{0}]", request.DeliveryNoteIdentifier.EntityId));
            var consolidationId = m_DataProvider.GetConsolidationIdentifierRelatedToDeliveryNote(request.DeliveryNoteIdentifier.EntityId);

            // With no linked consolidation the method returns null rather than a response object,
            // so callers must null-check the response itself, not just its EntityIdentifier.
            if (consolidationId == Guid.Empty)
            {
                Logger.Debug(x => x.Message("No matching Consolidation found linked to DeliveryNoteID: [{0}]", request.DeliveryNoteIdentifier.EntityId));
                return null;
            }

            Logger.Debug(x => x.Message("A matching Consolidation with ID: [{0}] was found linked to DeliveryNoteID: [{1}]", consolidationId, request.DeliveryNoteIdentifier.EntityId));
            // Unlike the other lookups, this builds a consolidation entity first and derives the
            // identifier from it before converting to a DTO.
            var consolidationIdentifier = m_DomainEntitiesProvider.CreateSequoiaEntity<IConsolidation>(consolidationId);

            return new GetConsolidationIdentifierRelatedToDeliveryNoteResponse()
                {
                    EntityIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(consolidationIdentifier).ToDto()
                };
        }

        /// <summary>
        /// Shipment DTOs are built by hand from the returned Ids rather than through
        /// m_DomainEntitiesProvider.
        /// </summary>
        public GetShipmentIdentifersRelatedToConsolidationResponse GetShipmentIdentifersRelatedToConsolidation(GetShipmentIdentifersRelatedToConsolidationRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to get all Shipment IDs associated with Consolidation ID [{0}]", request.ConsolidationIdentifier.EntityId));

            var shipmentIds = m_DataProvider.GetShipmentIdsRelatedToConsolidation(request.ConsolidationIdentifier.EntityId);
            
            // The list is created up front so the response never carries a null
            // ShipmentIdentifiers, even when the data provider returns null.
            var response = new GetShipmentIdentifersRelatedToConsolidationResponse
            {
                ShipmentIdentifiers = new List<EntityIdentifierDto>(),
            };

            // A null result and an empty sequence both end with an empty list.
            if (shipmentIds == null)
            {
                return response;
            }

            foreach (var shipmentId in shipmentIds)
            {
                // EntityType is the interface name, so two returned Ids give two DTOs, each with
                // EntityType "IShipment" and its own EntityId.
                response.ShipmentIdentifiers.Add(new EntityIdentifierDto{ 
                    EntityId = shipmentId, 
                    EntityType = typeof(IShipment).Name 
                });
            }

            return response;
        }

        /// <summary>
        /// The consolidation DTO is mapped to a domain identifier; a Guid.Empty result gives a null
        /// AirWaybillIdentifier, otherwise an IAirWaybillHeader identifier.
        /// </summary>
        public GetMasterAirWaybillAssociatedToConsolidationResponse GetMasterAirWaybillAssociatedToConsolidation(GetMasterAirWaybillAssociatedToConsolidationRequest request)
        {
            var consolidationIdentifier = request.ConsolidationIdentifier.ToDomain(m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Processing request to get Master AirWaybill Associated to Consolidation ID [{0}]", consolidationIdentifier.Id));
            
            var airWaybillId = m_DataProvider.GetMasterAirWaybillAssociatedToConsolidation(consolidationIdentifier.Id);

            return new GetMasterAirWaybillAssociatedToConsolidationResponse
                {
                    AirWaybillIdentifier = airWaybillId != Guid.Empty  ? m_DomainEntitiesProvider.MakeEntityIdentifier<IAirWaybillHeader>(airWaybillId).ToDto() : null,
                };
        }

        /// <summary>
        /// Same shape as the master air waybill lookup, but uses the master house query of the data
        /// provider.
        /// </summary>
        public GetMasterHouseAirWaybillAssociatedToConsolidationResponse GetMasterHouseAirWaybillAssociatedToConsolidation(GetMasterHouseAirWaybillAssociatedToConsolidationRequest request)
        {
            var consolidationIdentifier = request.ConsolidationIdentifier.ToDomain(m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Processing request to get Master House AirWaybill Associated to Consolidation ID [{0}]", consolidationIdentifier.Id));

            var airWaybillId = m_DataProvider.GetMasterHouseAirWaybillAssociatedToConsolidation(consolidationIdentifier.Id);

            return new GetMasterHouseAirWaybillAssociatedToConsolidationResponse
            {
                AirWaybillIdentifier = airWaybillId != Guid.Empty ? m_DomainEntitiesProvider.MakeEntityIdentifier<IAirWaybillHeader>(airWaybillId).ToDto() : null,
            };
        }

        /// <summary>
        /// Maps the shipment identifier and returns its master air waybill as an IAirWaybillHeader
        /// identifier, or null when the result is Guid.Empty.
        /// </summary>
        public GetMasterAirWaybillAssociatedToShipmentResponse GetMasterAirWaybillAssociatedToShipment(GetMasterAirWaybillAssociatedToShipmentRequest request)
        {
            var shipmentIdentifier = request.ShipmentIdentifier.ToDomain(m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Processing request to get Master AirWaybill Associated to Shipment ID [{0}]", shipmentIdentifier.Id));

            var airWaybillId = m_DataProvider.GetMasterAirWaybillAssociatedToShipment(shipmentIdentifier.Id);

            return new GetMasterAirWaybillAssociatedToShipmentResponse
            {
                MasterAirWaybillIdentifier = airWaybillId != Guid.Empty ? m_DomainEntitiesProvider.MakeEntityIdentifier<IAirWaybillHeader>(airWaybillId).ToDto() : null,
            };
        }

        /// <summary>
        /// Same as the master lookup for shipments, but fills HouseAirWaybillIdentifier from the
        /// house air waybill query.
        /// </summary>
        public GetHouseAirWaybillAssociatedToShipmentResponse GetHouseAirWaybillAssociatedToShipment(GetHouseAirWaybillAssociatedToShipmentRequest request)
        {
            var shipmentIdentifier = request.ShipmentIdentifier.ToDomain(m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Processing request to get House AirWaybill Associated to Shipment ID [{0}]", shipmentIdentifier.Id));

            var airWaybillId = m_DataProvider.GetHouseAirWaybillAssociatedToShipment(shipmentIdentifier.Id);

            return new GetHouseAirWaybillAssociatedToShipmentResponse
            {
                HouseAirWaybillIdentifier = airWaybillId != Guid.Empty ? m_DomainEntitiesProvider.MakeEntityIdentifier<IAirWaybillHeader>(airWaybillId).ToDto() : null,
            };
        }

        /// <summary>
        /// Both identifiers are mapped before logging; the data provider receives the air waybill
        /// Id first, then the consolidation Id, and an empty response follows.
        /// </summary>
        public LinkAirWaybillToConsolidationResponse LinkAirWaybillToConsolidation(LinkAirWaybillToConsolidationRequest request)
        {
            var airWaybillIdentifier = request.AirWaybillIdentifier.ToDomain(m_DomainEntitiesProvider);
            var consolidationIdentifier = request.ConsolidationIdentifier.ToDomain(m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Processing request to Link AirWaybill ID: [{0}] to Consolidation ID [{1}]", airWaybillIdentifier.Id, consolidationIdentifier.Id));

            m_DataProvider.LinkAirWaybillToConsolidation(airWaybillIdentifier.Id, consolidationIdentifier.Id);

            return new LinkAirWaybillToConsolidationResponse();

        }
    }
}
