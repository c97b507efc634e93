using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using System.ServiceModel;

namespace CYRETIX.Sequoia.EntityLinkingService
{
    public partial class EntityLinkingService : IEntityLinkingService
    {
        /// <summary>
        /// Both identifiers are mapped before logging, so the log and the data provider call use
        /// the same domain Ids; the air waybill Id is passed first, then the shipment Id.
        /// </summary>
        public LinkAirWaybillToShipmentResponse LinkAirWaybillToShipment(LinkAirWaybillToShipmentRequest request)
        {
            var airWaybillIdentifier = EntityIdentifierDtoMapper
                .ToDomain(request.AirWaybillIdentifier, m_DomainEntitiesProvider);
            
            var shipmentIdentifier = EntityIdentifierDtoMapper
                .ToDomain(request.ShipmentIdentifier, m_DomainEntitiesProvider);
            
            Logger.Debug(x => x.Message("Processing request to Link AirWaybill ID: [{0}] to Shipment ID [{1}]", airWaybillIdentifier.Id, shipmentIdentifier.Id));

            m_DataProvider.LinkAirWaybillToShipment(airWaybillIdentifier.Id, shipmentIdentifier.Id);

            return new LinkAirWaybillToShipmentResponse();
        }

        /// <summary>
        /// No consolidation Id is taken or passed, so the unlink is identified by the air waybill
        /// Id alone.
        /// </summary>
        public UnLinkAirWaybillFromConsolidationResponse UnLinkAirWaybillFromConsolidation(
            UnLinkAirWaybillFromConsolidationRequest request)
        {
            var airWaybillIdentifier = EntityIdentifierDtoMapper
                .ToDomain(request.AirWaybillIdentifier, m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Processing request to Unlink AirWaybill ID: [{0}] from Consolidation", airWaybillIdentifier.Id));
            
            m_DataProvider.UnLinkAirWaybillFromConsolidation(airWaybillIdentifier.Id);
            return new UnLinkAirWaybillFromConsolidationResponse();
        }
        
        /// <summary>
        /// Like the consolidation unlink, only the air waybill Id is given to the data provider.
        /// </summary>
        public UnLinkAirWaybillFromShipmentResponse UnLinkAirWaybillFromShipment(
            UnLinkAirWaybillFromShipmentRequest request)
        {
            var airWaybillIdentifier = EntityIdentifierDtoMapper
                .ToDomain(request.AirWaybillIdentifier, m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Processing request to Unlink AirWaybill ID: [{0}] from Shipment", airWaybillIdentifier.Id));

            m_DataProvider.UnLinkAirWaybillFromShipment(airWaybillIdentifier.Id);
            return new UnLinkAirWaybillFromShipmentResponse();
        }
        
        /// <summary>
        /// Unlike the link methods, the request's EntityId is used directly without the mapper; the
        /// nullable result decides whether a shipment identifier or null is returned.
        /// </summary>
        public GetShipmentLinkedToAirWaybillResponse GetShipmentLinkedToAirWaybill(GetShipmentLinkedToAirWaybillRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to get Shipment related to Air Waybill ID [{0}]", request.AirWaybillIdentifier.EntityId));
            
            var result = m_DataProvider.GetShipmentAssociatedWithAirWaybill(request.AirWaybillIdentifier.EntityId);
            
            // The first placeholder is filled by a phrase chosen from the lookup result, e.g. no
            // link gives "No Shipment is linked with Air Waybill ID [...]".
            Logger.Debug(x => x.Message("{0} is linked with Air Waybill ID [{1}]", result.HasValue
                ? string.Format("Shipment with ID [{0}]", result.Value)
                : "No Shipment", request.AirWaybillIdentifier.EntityId));
            
            return new GetShipmentLinkedToAirWaybillResponse
            {
                ShipmentIdentifier = result.HasValue != true ? null :
                    EntityIdentifierDtoMapper.ToDto(m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(result.Value))
            };
        }
        
        /// <summary>
        /// Same shape as the shipment lookup, but asks for the consolidation and builds an
        /// IConsolidation identifier when one is found.
        /// </summary>
        public GetConsolidationLinkedToAirWaybillResponse GetConsolidationLinkedToAirWaybill(GetConsolidationLinkedToAirWaybillRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to get Consolidation related to Air Waybill ID [{0}]", request.AirWaybillIdentifier.EntityId));

            var result = m_DataProvider.GetConsolidationAssociatedWithAirWaybill(request.AirWaybillIdentifier.EntityId);
            
            Logger.Debug(x => x.Message("{0} is linked with Air Waybill ID [{1}]", result.HasValue
                ? string.Format("Consolidation with ID [{0}]", result.Value)
                : "No Consolidation", request.AirWaybillIdentifier.EntityId));
            
            return new GetConsolidationLinkedToAirWaybillResponse
            {
                ConsolidationIdentifier = result.HasValue != true ? null :
                    EntityIdentifierDtoMapper.ToDto(m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(result.Value))
            };
        }
        
        /// <summary>
        /// Links a barcode label to a shipment unless the label is already linked to a
        /// consolidation.
        /// </summary>
        public LinkBarcodeLabelToShipmentResponse LinkBarcodeLabelToShipment(LinkBarcodeLabelToShipmentRequest request)
        {
            var barcodeIdentifier = EntityIdentifierDtoMapper
                .ToDomain(request.BarcodeLabelIdentier, m_DomainEntitiesProvider);

            var shipmentIdentifier = EntityIdentifierDtoMapper
                .ToDomain(request.ShipmentIdentifier, m_DomainEntitiesProvider);
            
            Logger.Debug(x => x.Message("Processing request to Link Barcode ID: [{0}] to Shipment ID [{1}]", barcodeIdentifier.Id, shipmentIdentifier.Id));

            // The check comes before the write, so a label already tied to a consolidation is
            // rejected and no shipment link is written.
            if (m_DataProvider.GetConsolidationAssociatedWithBarcodeLabel(barcodeIdentifier.Id) != null)
            {
                // The typed FaultException carries the validation error list to WCF clients as
                // fault detail, with a reason naming the validation.
                throw new FaultException<BarcodeLabelLinkValidationFault>(new BarcodeLabelLinkValidationFault
                {
                    ValidationErrors =
                    {
                        "BarcodeLabel already linked to a consolidation"
                    }
                }, new FaultReason("Link BarcodeLabel To Shipment Validation"));
            }
            
            m_DataProvider.LinkBarcodeLabelToShipment(barcodeIdentifier.Id, shipmentIdentifier.Id);

            return new LinkBarcodeLabelToShipmentResponse();
        }
        
        /// <summary>
        /// Only the barcode label Id is passed, so the unlink is identified by the label alone.
        /// </summary>
        public UnlinkBarcodeLabelFromShipmentResponse UnlinkBarcodeLabelFromShipment(UnlinkBarcodeLabelFromShipmentRequest request)
        {
            var barcodeIdentifier = EntityIdentifierDtoMapper
                .ToDomain(request.BarcodeLabelIdentier, m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Processing request to unlink BarcodeLabel with ID [{0}] from a Shipment", barcodeIdentifier.Id));
            
            m_DataProvider.UnlinkBarcodeLabelFromShipment(barcodeIdentifier.Id);

            return new UnlinkBarcodeLabelFromShipmentResponse();
        }
    }
}
