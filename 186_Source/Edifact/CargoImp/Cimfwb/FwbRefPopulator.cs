namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.CargoImp.Cimfwb
{
    using System.Linq;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
    using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
    using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.ConsolidationService;
    using CYRETIX.Sequoia.Server.Client.Shipment;

    /// <summary>
    /// Provides the mapping between a sequoia entity object and the Sender Reference Segment of an FWB message
    /// </summary>
    internal class FwbRefPopulator
    {
        /// <summary>
        /// Populate Sender Reference Segment Of FWB Message from a given object entity
        /// </summary>
        /// <param name="serviceClientFactory">
        /// The service Client Factory.
        /// </param>
        /// <param name="segmentToPopulate">
        /// The segment To Populate.
        /// </param>
        /// <param name="airWaybillHeader">
        /// Object entity type AirWaybillHeader, to be mapped to the Sender Reference Segment of an FWB message.
        /// </param>
        internal void PopulateMessage(IServiceClientFactory serviceClientFactory, SenderReferenceSegment segmentToPopulate, IAirWaybillHeader airWaybillHeader)
        {
            if (airWaybillHeader.FwbData?.SenderReferenceFwbData != null)
            {
                this.MapSegmentFromFwbData(segmentToPopulate, airWaybillHeader.FwbData.SenderReferenceFwbData);
            }
            else
            {
                segmentToPopulate.FileReference = this.GetFileReference(serviceClientFactory, airWaybillHeader.Parent as IEntityIdentifier);

                segmentToPopulate.AddSenderParticipantIdentification(
                    "FFW",
                    $"CUKFFW98NDT{airWaybillHeader.SenderBadgeDetails.Role}",
                    airWaybillHeader.SenderBadgeDetails.Location);
            }
        }

        private void MapSegmentFromFwbData(SenderReferenceSegment segmentToPopulate, IFwbSenderReferenceData fwbData)
        {
            segmentToPopulate.FileReference = fwbData.OfficeFileReference;

            if (fwbData.OfficeLocation != null)
            {
                segmentToPopulate.AddSenderOfficeMessageAddress(
                    fwbData.OfficeLocation.IataPortCode,
                    fwbData.OfficeFunctionDesignator,
                    fwbData.OfficeCompanyDesignator);
            }
            else if (fwbData.ParticipantLocation != null)
            {
                segmentToPopulate.AddSenderParticipantIdentification(
                    fwbData.ParticipantIdentifier,
                    fwbData.ParticipantCode,
                    fwbData.ParticipantLocation.IataPortCode);
            }
        }

        /// <summary>
        /// Retrieve the file reference from the parent entity if it is a <see cref="IShipment"/> or <see cref="IConsolidation"/>
        /// </summary>
        /// <param name="serviceClientFactory">
        /// The service Client Factory.
        /// </param>
        /// <param name="entityIdentifier">
        /// The entityIdentifier.
        /// </param>
        /// <returns>
        /// The file reference
        /// </returns>
        private string GetFileReference(IServiceClientFactory serviceClientFactory, IEntityIdentifier entityIdentifier)
        {
            if (entityIdentifier == null)
            {
                return null;
            }

            string fileReference = null;
            if (entityIdentifier.EntityType.Equals(typeof(IShipment).Name))
            {
                var shipmentServiceClient = serviceClientFactory.GetServiceClient<IShipmentServiceClient>();
                IShipment shipment = shipmentServiceClient.GetShipment(entityIdentifier.Id);

                if (shipment != null)
                {
                    fileReference = shipment.ShipmentReference.Replace("/", string.Empty);
                }
            }
            else if (entityIdentifier.EntityType.Equals(typeof(IConsolidation).Name))
            {
                var consolidationServiceClient = serviceClientFactory.GetServiceClient<IConsolidationServiceClient>();
                IConsolidation consolidation = consolidationServiceClient.GetConsolidation(entityIdentifier);
                if (consolidation != null)
                {
                    fileReference = consolidation.ConsolidationReference.Replace("/", string.Empty);
                }
            }

            return fileReference;
        }        
    }
}
