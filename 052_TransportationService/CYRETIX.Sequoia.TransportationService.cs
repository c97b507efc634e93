/*
 * Serves the transportation operations for IATA other charge code maintenance records, air waybill
 * terms, barcode labels and FWB status and messages. Each operation maps request DTOs into domain
 * objects through m_DomainEntitiesProvider, calls m_DataProvider, m_BarcodeLabelProvider or a
 * helper of the same class, and maps the result back into a response DTO. Writes that touch more
 * than one record run in a fixed order (store, then link or unlink or cascade), so a failure part
 * way leaves the later steps undone.
 */
namespace CYRETIX.Sequoia.TransportationService
{
    using System;
    using System.Linq;
    using System.ServiceModel;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
    using CYRETIX.Sequoia.Common.Domain.Enum;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.Service.Common.FaultHandling;
    using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts;
    using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.TransportationService.ServiceContracts;
    using CYRETIX.Sequoia.Server.Client.ConfigurationService;
    using CYRETIX.Sequoia.TransportationService.BarcodeLabelDefaulter;
    using CYRETIX.Sequoia.TransportationService.Model;

    /// <summary>
    /// Service to provide transportation functionality
    /// </summary>
    public partial class TransportService : ITransportationService
    {
        /// <summary>
        /// Implementation for MarkAsDeleted operation
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public DeleteIataOtherChargeCodeMaintenanceResponse DeleteIataOtherChargeCodeMaintenance(DeleteIataOtherChargeCodeMaintenanceRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to delete IATA Other Charge Code maintenance record with ID [{0}]", request.EntityIdentifier.EntityId));

            m_DataProvider.DeleteIataOtherChargeCodeMaintenanceRecord(request.EntityIdentifier.EntityId);

            // The cache invalidation event is published only after the delete returns, so lookups
            // are never told to reload while the record still exists, and a throwing delete
            // publishes nothing.
            PublishPubSubEventToInvalidateLookupCache<IIataOtherChargeCodeMaintenanceLookup>();

            return new DeleteIataOtherChargeCodeMaintenanceResponse();
        }

        /// <summary>
        /// Gets the summary of the IataOtherChargeCode Maintenance Summary
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public GetIataOtherChargeCodeSummariesResponse GetIataOtherChargeCodeSummaries(GetIataOtherChargeCodeSummariesRequest request)
        {
            Logger.Debug("Received a request to Get Iata Other Charge Code, calling DataProvider to get GetIataOtherChargeCodesSummary");

            var iataOtherChargeCodesSummaryList = m_DataProvider.GetIataOtherChargeCodeSummaries();

            // A null result from the data provider yields a response whose list keeps its default
            // value, while an empty result yields an empty mapped list; each summary is mapped
            // with ToDto.
            return iataOtherChargeCodesSummaryList == null ?
                      new GetIataOtherChargeCodeSummariesResponse() :
                      new GetIataOtherChargeCodeSummariesResponse
                          {
                              IataOtherChargeCodeSummaryList = iataOtherChargeCodesSummaryList.Select(x => x.ToDto()).ToList(),
                          };
        }

        /// <summary>
        /// Gets the air waybill terms (FwbSourceInfo)
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public GetAirWaybillTermsResponse GetAirWaybillTerms(GetAirWaybillTermsRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to get AirWaybill Terms"));

            var data = m_DataProvider.GetAirWaybillTerms();

            // When the data provider finds no terms, the response carries null terms instead of
            // throwing on the mapping.
            var dto = data == null ? null : data.ToDto();

            return new GetAirWaybillTermsResponse { AirWaybillTerms = dto };
        }

        /// <summary>
        /// Implementation for Save BarcodeLabel
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public SaveBarcodeLabelResponse SaveBarcodeLabel(SaveBarcodeLabelRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to save barcodelabel record"));

            var barcodeLabel = BarcodeLabelDtoMapper.ToDomain(request.BarcodeLabelToSave, m_DomainEntitiesProvider);

            // An empty Guid marks a label that was never stored, so no lookup is made; otherwise
            // the lookup passes true for the master flag only when LabelType is Master. For
            // example, Id of Guid.Empty gives null here and the label is created, and a non-empty
            // Id that is not found also gives null and is created.
            var barcodeLabelData = barcodeLabel.Id == Guid.Empty ? null : m_DataProvider.GetBarcodeLabel(barcodeLabel.Id, barcodeLabel.LabelType == BarcodeLabelType.Master);

            // There was no data... create
            if (barcodeLabelData == null)
            {
                // The created record supplies the new BarcodeLabelId, which is used both to link
                // the label to its parent and to set the domain Id.
                var newBarcodeLabel = m_DataProvider.CreateBarcodeLabel(barcodeLabel.ToData());
                // Parent is cast with as, so a parent that is not an IEntityIdentifier reaches the
                // link helper as null.
                LinkBarcodeLabelToParentEntity(m_DomainEntitiesProvider.MakeEntityIdentifier<IBarcodeLabel>(newBarcodeLabel.BarcodeLabelId), barcodeLabel.Parent as IEntityIdentifier);

                // Setting the Id before mapping makes the returned DTO carry the stored identifier
                // rather than the Id sent in the request.
                barcodeLabel.Id = newBarcodeLabel.BarcodeLabelId;
                return new SaveBarcodeLabelResponse { BarcodeLabel = barcodeLabel.ToDto() };
            }

            // The response is built from the mapped request object, not reloaded from the store,
            // so it reflects only what the caller sent.
            m_DataProvider.UpdateBarcodeLabel(barcodeLabel.ToData());
            return new SaveBarcodeLabelResponse { BarcodeLabel = barcodeLabel.ToDto() };
        }

        /// <summary>
        /// Gets barcode label
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public GetBarcodeLabelResponse GetBarcodeLabel(GetBarcodeLabelRequest request)
        {
            // This identifier is built from the parent identifier, so the Id logged below is the
            // parent's Id, and the label is looked up through it together with the IsMaster flag.
            var identifier = request.ParentIdentifier.ToDomain(m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Reveived request to Get Barcode label with Barcode ID [{0}]", identifier.Id));

            var barcodeLabel = m_BarcodeLabelProvider.GetBarcodeLabel(identifier, request.IsMaster);
            // The enterprise label configuration is read on every call, even when no label is
            // found; a null configuration gives a null image and PrintToThermalPrinter false.
            var barcodeLabelImage = TransportationConfigurationServiceClient.GetEnterpriseBarcodeLabelConfiguration();

            return new GetBarcodeLabelResponse
            {
                BarcodeLabel = barcodeLabel == null ? null : barcodeLabel.ToDto(),
                BarcodeImage = barcodeLabelImage == null ? null : barcodeLabelImage.Image,
                PrintToThermalPrinter = barcodeLabelImage != null && barcodeLabelImage.PrintToThermalPrinter
            };
        }
        
        /// <summary>
        /// Implementation for Delete BarcodeLabel
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public DeleteBarcodeLabelResponse DeleteBarcodeLabel(DeleteBarcodeLabelRequest request)
        {
            var barcodeIdentifier = request.BarcodeIdentifier.ToDomain(m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Processing request to delete Barcode label with ID [{0}]", barcodeIdentifier.Id));

            // Unlinking happens before the delete so the parent no longer refers to the label when
            // it is removed; if unlinking throws, the label is not deleted.
            UnlinkBarcodeFromParent(barcodeIdentifier, request.ParentIdentifier.ToDomain(m_DomainEntitiesProvider));

            Logger.Debug(x => x.Message("Invoking data provider to delete Barcode label with ID [{0}]", barcodeIdentifier.Id));
            
            m_DataProvider.DeleteBarcodeLabel(barcodeIdentifier.Id);

            return new DeleteBarcodeLabelResponse();
        }

        /// <summary>
        /// manually updates the air waybill status, to the input value. 
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public UpdateFwbStatusResponse UpdateFwbStatus(UpdateFwbStatusRequest request)
        {
            var airWaybillIdentifier = request.AirWaybillIdentifier.ToDomain(m_DomainEntitiesProvider);
            var fwbStatusLookup = request.FwbStatus.ToDomain(m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Processing request to UpdateFwbStatus on AirWaybillHeader with ID: [{0}], to status: [{1}]", airWaybillIdentifier.Id, fwbStatusLookup.Description));
            // The air waybill's status is stored first and then copied to the shipment with the
            // same lookup; if this call throws, the shipment status is left unchanged.
            m_DataProvider.UpdateAirWaybillFwbStatus(airWaybillIdentifier.Id, fwbStatusLookup.Id);

            UpdateShipmentFwbStatus(airWaybillIdentifier, fwbStatusLookup);

            return new UpdateFwbStatusResponse();
        }

        /// <summary>
        /// Calls the code to generate an FWB message via the MessageProcessor, and awaits a response.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public SendFwbMessageResponse SendFwbMessage(SendFwbMessageRequest request)
        {
            var airWaybill = AirWaybillHeaderDtoMapper.ToDomain(request.AirWaybill, m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Processing request to send FWB message for Air Waybill ID [{0}]", airWaybill.Id));

            try
            {
                // Delegates to the overload that takes the domain air waybill, which does the
                // actual message send.
                SendFwbMessage(airWaybill);

                return new SendFwbMessageResponse();
            }
            catch (FaultException<MessagingBadgeNotConfiguredFault> exception)
            {
                Logger.Warn(x => x.Message("Failed to send FWB message for Air Waybill with ID [{0}]", airWaybill.Id).Exception(exception));
                // The bare throw rethrows the same fault with its original stack, so the caller
                // still receives the typed FaultException.
                throw;
            }
        }
    }
}
