/*
 * Handles NCTS transit requests. It changes a movement's status, lists statuses and the ones that
 * can be set manually, fetches duty and VAT rates for a commodity, totals a movement's potential
 * guarantee, and returns CT guarantee records and unassigned agent inventories. Each handler logs
 * the request, reads or writes through m_DataProvider, and maps data or domain records into
 * response DTOs. A status update follows a set order: stamp the new status, apply status-specific
 * changes, persist, publish two pub/sub events, then print a report.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.NctsService.Impl.CalculatPotentialDutyVatImpl;
using CYRETIX.Sequoia.NctsService.Mappers;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.NctsService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using System.ServiceModel;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.NctsService
{
    public partial class NctsService : INctsService
    {
        public UpdateNctsMovementStatusResponse UpdateNctsMovementStatus(UpdateNctsMovementStatusRequest request)
        {
            Logger.Debug(x => x.Message("Received request to UpdateNctsMovementStatus for movement[{0}]", request.NctsMovementIdentifier.EntityId));

            // The request identifier is turned into a domain entity, and its Id is used to load
            // the stored movement record.
            var nctsMovementIdentifier = request.NctsMovementIdentifier.ToDomain(m_DomainEntitiesProvider);
            var movementData = m_DataProvider.GetNctsMovementFromMovementId(nctsMovementIdentifier.Id);
            
            var nctsStatus = request.NctsStatus.ToDomain(m_DomainEntitiesProvider);
            // The new status id and time are set on movementData before
            // PerformModificationsToMovementBasedOnNewStatus gets it. Any changes that method
            // makes land on the same object that is saved below. StatusDateTime and ModifiedOn
            // each take their own local DateTime.Now, so the two can differ slightly.
            movementData.NctsStatusId = nctsStatus.Id;
            movementData.StatusDateTime = DateTime.Now;

            PerformModificationsToMovementBasedOnNewStatus(nctsStatus, movementData);

            movementData.ModifiedOn = DateTime.Now;
            // The record is saved only after all status-driven changes, and before any event is
            // published.
            m_DataProvider.UpdateNctsMovement(movementData);
            
            // The first event carries the movement identifier DTO. The second carries an
            // XML-serialized notification with the movement's references.
            PublishMulticastPubSubEvent(request.NctsMovementIdentifier, "nctsMovementUpdated");

            // The notification sends the status description, not its code, together with the local
            // and movement reference numbers.
            var notificationEvent = new MovementStatusNotificationEvent
            {
                LocalReferenceNumber = movementData.LocalReference,
                MovementReferenceNumber = movementData.MovementReference,
                Status = nctsStatus.Description
            };
            var payload = m_Serializer.SerializeObjectToXml(notificationEvent);
            PublishMulticastPubSubEvent(payload, "movementStatusNotification");
            
            // The report is printed last, after the update is saved and both events are sent.
            PrintReport(nctsStatus, nctsMovementIdentifier);

            return new UpdateNctsMovementStatusResponse();
        }

        public GetNctsStatusesResponse GetNctsStatuses(GetNctsStatusesRequest request)
        {
            Logger.Debug("Received a request to GetNctsStatuses");
            var nctsStatuses = m_DataProvider.GetNctsStatuses();

            // A null result from the data provider gives a response with NctsStatuses left unset.
            // An empty collection gives an empty list.
            return nctsStatuses == null
                       ? new GetNctsStatusesResponse()
                       : new GetNctsStatusesResponse
                             {
                                 NctsStatuses =
                                     nctsStatuses.Select(
                                         x =>
                                         new NctsStatusDto
                                             {Code = x.Code, Description = x.Description, NctsStatusId = x.NctsStatusId})
                                         .ToList()
                             };
        }

        public GetDutyAndVatRatesForCommodityResponse GetDutyAndVatRatesForCommodity(
            GetDutyAndVatRatesForCommodityRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to CalculatePotentialDutyAndVatForCommodity: [{0}]", request.CommodityCode));

            // A new rates implementation is built on every call from the service client factory,
            // lookup service and domain entities provider.
            var nctsForCommodityImpl = new GetPotentialDutyAndVatRatesForCommodityImpl(m_ServiceClientFactory,
                                                                                       m_LookupService,
                                                                                       m_DomainEntitiesProvider);

            var ratesData = nctsForCommodityImpl.GetPotentialoDutyAndVatRatesForCommodityCode(
                request.CommodityCode);

            // Rates and warnings are copied unchanged from the implementation's result.
            return new GetDutyAndVatRatesForCommodityResponse
                       {
                           DutyRatePercentage = ratesData.DutyRatePercentage,
                           VatRatePercentage = ratesData.VatRatePercentage,
                           Warnings = ratesData.Warnings
                       };
        }

        public GetPotentialGuaranteeAmountForNctsMovementResponse GetPotentialGuaranteeAmountForNctsMovement(
            GetPotentialGuaranteeAmountForNctsMovementRequest request)
        {
            Logger.Debug(
                x =>
                x.Message(
                    "Processing request to get potential Guarantee amount for NCTS Movement with ID: [{0}]",
                    request.NctsMovementIdentifier.EntityId));

            var response = new GetPotentialGuaranteeAmountForNctsMovementResponse();
            var movementGuaranteeData = m_DataProvider.GetMovementGuaranteeAssociatedToNctsMovement(request.NctsMovementIdentifier.EntityId);

            // With no guarantee linked to the movement, the response goes back with
            // PotentialGuaranteeAmount at its default.
            if (movementGuaranteeData == null)
            {
                return response;
            }

            var movementGuaranteeItems =
                m_DataProvider.GetMovementGuaranteeItemsAssociatedToMovementGuarantee(movementGuaranteeData.MovementGuaranteeId);

            // A guarantee with no items also returns the default amount, without summing.
            if (!movementGuaranteeItems.Any())
            {
                return response;
            }

            // The total adds duty, VAT and other for every item, and a null part counts as zero.
            // Example: item A has duty 10, VAT null, other 2.5, and item B has duty null, VAT 4,
            // other null; A gives 12.5, B gives 4, so the total is 16.5.
            response.PotentialGuaranteeAmount = movementGuaranteeItems.Aggregate(decimal.Zero,
                                                                                 (current, item) =>
                                                                                 current + (item.PotentialDuty ?? decimal.Zero) +
                                                                                 (item.PotentialVat ?? decimal.Zero) +
                                                                                 (item.PotentialOther ?? decimal.Zero));

            return response;
        }

        public GetManuallySettableTransitStatusesResponse GetManuallySettableTransitStatuses(GetManuallySettableTransitStatusesRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to get all NCTS Statuses which can be set manually"));

            // The provider picks the manually settable statuses with the lookup service. Each
            // status is then mapped to a DTO.
            var ncstStatusProvider = new ManuallySettableTransitStatusProvider();
            var ncstStatuses = ncstStatusProvider.GetNctsStatusesWhichCanBeSetManually(m_LookupService);

            var response = new GetManuallySettableTransitStatusesResponse();
            response.Statuses = ncstStatuses.Select(x => x.ToDto()).ToList();

            return response;
        }

        public GetCtGuaranteeRecordsResponse GetCtGuaranteeRecords(GetCtGuaranteeRecordsRequest request)
        {
            // LatestCreatedOn is formatted with the invariant culture for the log, or logged as an
            // empty string when it has no value.
            Logger.Debug(x=> x.Message("Received request to get ct guarantee records - using latest created date [{0}]", request.LatestCreatedOn.HasValue ? request.LatestCreatedOn.Value.ToString(CultureInfo.InvariantCulture) : string.Empty));

            // The list is created up front, so a search with no matches returns an empty list
            // rather than null.
            var response = new GetCtGuaranteeRecordsResponse { CtGuaranteeSummary = new List<CtGuaranteeSummaryDto>()};

            // The query is converted to its domain form and passed with the optional
            // LatestCreatedOn to filter the records.
            foreach (var ctGuaranteeData in m_DataProvider.GetCtGuaranteeRecords(request.SequoiaQuery.ToDomain(), request.LatestCreatedOn))
            {
                response.CtGuaranteeSummary.Add(ctGuaranteeData.ToDto());
            }

            Logger.Debug(x=>x.Message("Returning [{0}] matching ct guarantee records", response.CtGuaranteeSummary.Count));

            return response;
        }

        public GetUnassignedAgentInventoriesResponse GetUnassignedAgentInventories(GetUnassignedAgentInventoriesRequest request)
        {
            var response = new GetUnassignedAgentInventoriesResponse
            {
                AgentInventories = new List<UnassignedAgentInventorySummaryDto>()
            };

            foreach (var inventorySummaryData in m_DataProvider.GetUnassignedAgentInventories())
            {
                var invSummaryDto = new UnassignedAgentInventorySummaryDto();

                // ValueInjecter's InjectFrom copies the properties whose names and types match
                // from the data record onto the new DTO.
                invSummaryDto.InjectFrom(inventorySummaryData);

                response.AgentInventories.Add(invSummaryDto);
            }

            // Only the count is logged, after every record has been mapped.
            Logger.Debug(x => x.Message("Returning [{0}] unassigned agent inventories records", response.AgentInventories.Count));

            return response;
        }
    }
}
