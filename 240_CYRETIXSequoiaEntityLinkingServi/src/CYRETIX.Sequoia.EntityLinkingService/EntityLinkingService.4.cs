using System;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;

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
        private GetBarcodeLabelLinkedToShipmentResponse ResolveBarcodeLabelOfShipment(GetBarcodeLabelLinkedToShipmentRequest request)
        {

            var shipmentIdentifier = request.ShipmentIdentifier.ToDomain(m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Processing request to retrieve {0}Barcode label linked with Shipment ID [{1}]", request.IsMaster ? "Master " : "House ", shipmentIdentifier.Id));

            var barcode = m_DataProvider.GetBarcodeLabelLinkedToShipment(shipmentIdentifier.Id, request.IsMaster);

            var response = new GetBarcodeLabelLinkedToShipmentResponse();

            if (!barcode.HasValue)
                return response;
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
        private LinkBarcodeLabelToConsolidationResponse AttachBarcodeLabelToConsolidation(LinkBarcodeLabelToConsolidationRequest request)
        {
            var barcodeIdentifier = request.BarcodeLabelIdentier.ToDomain(m_DomainEntitiesProvider);

            var consolidationIdentifier = request.ConsolidationIdentifier.ToDomain(m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Processing request to Link Barcode ID: [{0}] to Shipment ID [{1}]",
                barcodeIdentifier.Id, consolidationIdentifier.Id));

            var barcodeShipment = m_DataProvider.GetShipmentAssociatedWithBarcodeLabel(barcodeIdentifier.Id);

            if (barcodeShipment.HasValue)
                throw new FaultException<BarcodeLabelLinkValidationFault>(new BarcodeLabelLinkValidationFault
                {
                    ValidationErrors = { "BarcodeLabel already linked to a shipment" }
                },
                    new FaultReason("Link BarcodeLabel To Consolidation Validation"));

            m_DataProvider.LinkBarcodeLabelToConsolidation(barcodeIdentifier.Id, consolidationIdentifier.Id);

            return new LinkBarcodeLabelToConsolidationResponse();
        }

        /// <summary>
        /// Unlinks a BarcodeLabel from a Consolidation based on ID
        /// </summary>
        /// <param name="request">Unique Identifier of BarcodeLabel</param>
        /// <returns>Empty Response</returns>
        private UnlinkBarcodeLabelFromConsolidationResponse DetachBarcodeLabelFromConsolidation(UnlinkBarcodeLabelFromConsolidationRequest request)
        {

            var barcodeIdentifier = request.BarcodeLabelIdentier.ToDomain(m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Processing request to unlink BarcodeLabel with ID [{0}] from a Consolidation", barcodeIdentifier.Id));

            m_DataProvider.UnlinkBarcodeLabelFromConsolidation(barcodeIdentifier.Id);

            return new UnlinkBarcodeLabelFromConsolidationResponse();
        }

        /// <summary>
        /// Process request to Get BarcodeLabel Linked to Consolidation
        /// </summary>
        /// <param name="request">Identifier of Consolidation</param>
        /// <returns>BarcodeLabel</returns>
        private GetBarcodeLabelLinkedToConsolidationResponse ResolveBarcodeLabelOfConsolidation(GetBarcodeLabelLinkedToConsolidationRequest request)
        {

            var consolidationIdentifier = request.ConsolidationIdentifier.ToDomain(m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Processing request to retrieve {0}Barcode label linked with Consolidation ID [{1}]", request.IsMaster ? "Master " : "House ", consolidationIdentifier.Id));

            var barcode = m_DataProvider.GetBarcodeLabelLinkedToConsolidation(consolidationIdentifier.Id, request.IsMaster);

            var response = new GetBarcodeLabelLinkedToConsolidationResponse();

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
        private GetConsolidationAssociatedToShipmentResponse ResolveConsolidationOfShipment(GetConsolidationAssociatedToShipmentRequest request)
        {
            var shipmentEntityIdentifier = request.ShipmentIdentifier.ToDomain(m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Processing request to retrieve Consolidation linked with Shipment ID [{0}]",
                shipmentEntityIdentifier.Id));

            var consolidation = m_DataProvider.GetConsolidationAssociatedToShipment(shipmentEntityIdentifier.Id);

            var response = new GetConsolidationAssociatedToShipmentResponse();

            if (!consolidation.HasValue || consolidation.Value == Guid.Empty) return response;

            var identifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(consolidation.Value);

            response.ConsolidationIdentifier = identifier.ToDto();

            return response;
        }

        /// <summary>
        /// Processes request to Unlink Consignment From  It's Shipment
        /// </summary>
        /// <param name="request">Identifier of Consignment Security Declaration</param>
        /// <returns>Empty Response</returns>
        private UnlinkConsignmentSecurityDeclarationFromShipmentResponse DetachConsignmentDeclarationFromShipment(UnlinkConsignmentSecurityDeclarationFromShipmentRequest request)
        {
            var consignmentEntityIdentifier = request.ConsignmentSecurityDeclarationIdentifier.ToDomain(m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Processing request to Unlink Consignment Security Declaration [{0}] From Shipment", consignmentEntityIdentifier.Id));

            m_DataProvider.UnlinkConsignmentSecurityDeclarationFromShipment(consignmentEntityIdentifier.Id);

            return new UnlinkConsignmentSecurityDeclarationFromShipmentResponse();
        }


        /// <summary>
        /// Processes request to Unlink Consignment From  It's Consolidation
        /// </summary>
        /// <param name="request">Identifier of Consignment Security Declaration</param>
        /// <returns>Empty Response</returns>
        private UnlinkConsignmentSecurityDeclarationFromConsolidationResponse DetachConsignmentDeclarationFromConsolidation(UnlinkConsignmentSecurityDeclarationFromConsolidationRequest request)
        {
            var consignmentEntityIdentifier = request.ConsignmentSecurityDeclarationIdentifier.ToDomain(m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Processing request to Unlink Consignment Security Declaration [{0}] From Consolidation", consignmentEntityIdentifier.Id));

            m_DataProvider.UnlinkConsignmentSecurityDeclarationFromConsolidation(consignmentEntityIdentifier.Id);

            return new UnlinkConsignmentSecurityDeclarationFromConsolidationResponse();
        }


        /// <summary>
        /// Process request to Get Consignment Security Declaration Linked to Shipment
        /// </summary>
        /// <param name="request">Identifier of Shipment</param>
        /// <returns>Consignment Security Declaration</returns>
        private GetConsignmentSecurityDeclarationLinkedToShipmentResponse ResolveConsignmentDeclarationOfShipment(GetConsignmentSecurityDeclarationLinkedToShipmentResquest request)
        {


            var shipmentEntityIdentifier = request.ShipmentIdentifier.ToDomain(m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Processing request to retrieve ConsignmentSecurityDeclaration linked with Shipment ID [{0}]",
                shipmentEntityIdentifier.Id));


            var consignmentSecurityDeclaration = m_DataProvider.GetConsignmentSecurityDeclarationLinkedToShipment(shipmentEntityIdentifier.Id);

            var response = new GetConsignmentSecurityDeclarationLinkedToShipmentResponse();

            if (!consignmentSecurityDeclaration.HasValue || consignmentSecurityDeclaration.Value == Guid.Empty) return response;

            var identifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IConsignmentSecurityDeclaration>(consignmentSecurityDeclaration.Value);

            response.ConsignmentSecurityDeclarationIdentifier = identifier.ToDto();

            return response;
        }

    }
}
