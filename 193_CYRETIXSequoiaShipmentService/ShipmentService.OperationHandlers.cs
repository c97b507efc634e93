/*
 * Contains request handlers that map a DTO identifier to a domain one, call the data provider or a
 * service client, sometimes publish a shipment event, and return a response. The print and
 * generate manifest handlers both call PrintManifest and differ only in the suppressPrint flag.
 * The after-saved handler delegates to AfterShipmentSaved. The after-removed-from-consol handler
 * strips apportioned charge lines from each job linked to the shipment.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Common.PerformanceCounters;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.ServiceContracts;
using CYRETIX.Sequoia.ShipmentService.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace CYRETIX.Sequoia.ShipmentService
{
    public partial class ShipmentService : IShipmentService
    {
        /// <summary>
        /// Get the latest shipment by prefix and Air Waybill number., a master air waybill number can possibly return many HAWBs
        /// masterAirwaybillNumber = '434-1234567'
        /// and returned multiple HAWBs, such as (434-1234567-001, 434-1234567-002, 434-1234567-003...)
        /// </summary>
        /// <param name="request">The request containing master air waybill number.</param>
        /// <returns></returns>
        private GetLatestShipmentByAirWaybillNumberResponse HandleGetLatestShipmentByAirWaybillNumber(GetLatestShipmentByAirWaybillNumberRequest request)
        {
            // The log joins the prefix and master with a hyphen, so prefix "434" and master
            // "1234567" log as "434-1234567". Both values are passed separately to the provider.
            Logger.Debug(x => x.Message("Calling GetLatestShipmentByAirWaybillNumber for shipment with AirWaybill number: [{0}]",
                                       string.Format("{0}-{1}", request.Prefix, request.Master)));

            var response = new GetLatestShipmentByAirWaybillNumberResponse();

            IShipmentData shipment = m_DataProvider.GetLatestShipmentByAirWaybillNumber(request.Prefix, request.Master);

            // When no shipment matches, Shipment is null in the response rather than a fault.
            response.Shipment = shipment != null ? GetShipmentDtoFromShipmentData(shipment) : null;

            return response;
        }

        /// <summary>
        /// Updates shipment FHL with a new status
        /// </summary>
        /// <param name="request">Request containint shipment identifier and a new status id</param>
        private UpdateFhlStatusrResponse HandleUpdateFhlStatus(UpdateFhlStatusRequest request)
        {
            var shipmentIdentifier = EntityIdentifierDtoMapper.ToDomain(request.ShipmentIdentifier, m_DomainEntitiesProvider);

            Logger.Debug(
                x => x.Message(
                    "Processing request to Update Fhl Status on Shipment with ID: [{0}], to status: [{1}]",
                    shipmentIdentifier.Id,
                    request.FhlStatus));

            // The FHL status is written with no event published, unlike the FWB update below.
            m_DataProvider.UpdateFhlStatus(shipmentIdentifier.Id, request.FhlStatus);

            var response = new UpdateFhlStatusrResponse();

            return response;
        }

        private PrintManifestResponse HandlePrintManifest(PrintManifestRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to print Shipment Manifest"));

            var response = new PrintManifestResponse();

            // Passes false so the manifest is sent for printing.
            PrintManifest(request.ShipmentIdentifier, false);

            return response;
        }

        private GenerateManifestResponse HandleGenerateManifest(GenerateManifestRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to generate Shipment Manifest"));

            var response = new GenerateManifestResponse();

            // Passes true so the same manifest is built and sent with printing suppressed.
            PrintManifest(request.ShipmentIdentifier, true);

            return response;
        }

        private AfterShipmentSavedResponse HandleAfterShipmentSaved(AfterShipmentSavedRequest request)
        {
            var identifier = EntityIdentifierDtoMapper.ToDomain(request.ShipmentIdentifier, m_DomainEntitiesProvider);

            AfterShipmentSaved(identifier);

            return new AfterShipmentSavedResponse();
        }

        private SaveFallbackStatusResponse HandleSaveFallbackStatus(SaveFallbackStatusRequest request)
        {
            var response = new SaveFallbackStatusResponse();

            // A fallback status without a shipment identifier is not saved; an empty response is
            // returned.
            if (request.ShipmentFallbackStatusDto.ShipmentIdentifier == null)
            {
                Logger.Debug(x => x.Message("Unable to determine associated shipment for fallback status"));
                return response;
            }

            var fallbackStatus = ShipmentFallbackStatusDtoMapper.ToDomain(request.ShipmentFallbackStatusDto, m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Calling dataprovider to save a fallback status"));

            // The status is saved first and the event is published afterwards, using the DTO
            // identifier directly.
            m_DataProvider.SaveFallbackStatus(fallbackStatus.ToData());

            PublishShipmentUpdated(request.ShipmentFallbackStatusDto.ShipmentIdentifier, "shipmentUpdated");

            return response;
        }

        private GetShipmentByMasterUcrResponse HandleGetShipmentByMasterUcr(GetShipmentByMasterUcrRequest request)
        {
            Logger.Debug(x => x.Message("Calling GetShipmentByMasterUcr for shipment with MasterUcr: [{0}]", request.MasterUcr));

            var response = new GetShipmentByMasterUcrResponse();

            IShipmentData shipment = m_DataProvider.GetShipmentByMasterUcr(request.MasterUcr);

            response.Shipment = shipment != null ? GetShipmentDtoFromShipmentData(shipment) : null;

            return response;
        }

        /// <summary>
        /// Updates shipment FWB with a new status
        /// </summary>
        /// <param name="request">Request containint shipment identifier and a new status id</param>
        /// <returns>Returns an UpdateFwbStatusResponse object</returns>
        private UpdateFwbStatusResponse HandleUpdateFwbStatus(UpdateFwbStatusRequest request)
        {
            var shipmentIdentifier = EntityIdentifierDtoMapper.ToDomain(request.ShipmentIdentifier, m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Processing request to Update Fwb Status on Shipment with ID: [{0}], to status: [{1}]",
                                        shipmentIdentifier.Id, request.FwbStatus.Description));

            // Only the status Id is stored; Description appears only in the log above.
            m_DataProvider.UpdateFwbStatus(shipmentIdentifier.Id, request.FwbStatus.Id);

            PublishShipmentUpdated(shipmentIdentifier, "fwbStatusUpdated");

            return new UpdateFwbStatusResponse();
        }

        /// <summary>
        /// Get a shipment's fallback status by its ID.
        /// </summary>
        /// <param name="request">The request a shipment identifier.</param>
        /// <returns></returns>
        private GetShipmentFallbackStatusResponse HandleGetShipmentFallbackStatus(GetShipmentFallbackStatusRequest request)
        {
            Logger.Debug(x => x.Message("Calling GetShipmentFallbackStatus for shipment with ShipmentId: [{0}]", request.ShipmentIdentifier.EntityId));

            var shipmentId = EntityIdentifierDtoMapper.ToDomain(request.ShipmentIdentifier, m_DomainEntitiesProvider);

            var response = new GetShipmentFallbackStatusResponse();

            var fallbackStatus = m_DataProvider.GetShipmentFallbackStatus(shipmentId.Id);

            // When the shipment has no fallback status, the response carries null.
            response.ShipmentFallbackStatus = fallbackStatus != null ? fallbackStatus.ToDto() : null;

            return response;
        }

        private GetEnterpriseConfigurationResponse HandleGetEnterpriseConfiguration(
            GetEnterpriseConfigurationRequest request)
        {
            Logger.Debug(x => x.Message("About to query Shipment Configuration Service to get Enterprise Configuration"));

            var response = new GetEnterpriseConfigurationResponse();

            var entConfig = ShipmentConfigurationServiceClient.GetEnterpriseConfiguration();

            // A null configuration from the client is passed on as null rather than an empty DTO.
            response.ShipmentEnterpriseConfiguration = (entConfig != null) ? entConfig.ToDto() : null;

            return response;
        }

        /// <summary>
        /// Called after a shipment has been removed from a consol.
        /// </summary>
        private AfterShipmentRemovedFromConsolResponse HandleAfterShipmentRemovedFromConsol(AfterShipmentRemovedFromConsolRequest request)
        {
            Logger.Debug(String.Format("Processing call to AfterShipmentRemovedFromConsol for shipmentId[{0}]", request.ShipmentIdentifier.EntityId));

            var shipmentIdentifier = EntityIdentifierDtoMapper.ToDomain(request.ShipmentIdentifier, m_DomainEntitiesProvider);

            // The jobs are fetched by the shipment as their parent.
            IList<IJobHeader> myJobs = JobServiceClient.GetJobsLinkedToParent(shipmentIdentifier);

            if (myJobs.Any())
            {
                foreach (IJobHeader job in myJobs)
                {
                    // Each job's header id is rewrapped as an IJobHeader identifier for the charge
                    // line removal call.
                    var jobID = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(job.Id);

                    JobServiceClient.RemoveJobCostingHeaderApportionedChargeLines(jobID);
                }
            }

            var response = new AfterShipmentRemovedFromConsolResponse();

            return response;
        }
    }
}
