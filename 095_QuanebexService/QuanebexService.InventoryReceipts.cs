/*
 * Decides whether a QUANEBEX inventory record may still be amended, and exposes WCF operations
 * that record an inventory receipt, move a pre-arrival record to arrived and fetch an inventory as
 * a DTO. The receipt and pre-arrival operations only translate the request and hand the work to
 * helper classes in QuanebexServiceImpl. They pass along the data provider, domain entities
 * provider, cache or client factory that the service instance holds. GetInventory reads through
 * the same data provider and adds shed details from the lookup service before mapping the result.
 */
#region Using

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.CommonCaching;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;

using CYRETIX.Sequoia.QuanebexService.Properties;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.ServiceContracts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Reflection;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;

#endregion

namespace CYRETIX.Sequoia.QuanebexService
{
    public partial class QuanebexService : IQuanebexService
    {
        /// <summary>
        /// One logger shared by every partial file of the service; its type is taken by reflection
        /// from the declaring class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Returns false only when the record is customs cleared and its retention window has
        /// passed. Example: the later of the Status 1 time and the customs summary time falls at
        /// 14:00 on day D, and the setting is 3. The limit is then midnight at the start of day
        /// D+3, so a call at 09:00 that day returns false and any call up to that midnight returns
        /// true.
        /// </summary>
        private bool CanInventoryBeUpdated(CYRETIX.Sequoia.Common.Domain.Entities.Quanebex.IQuanebexInventory quanebexInventory)
        {
            Logger.Debug(x => x.Message("Checking if CCS-UK can be updated from QUANEBEX Inventory ID [{0}-{1} {2} {3}]",
                quanebexInventory.AirWaybillPrefix, quanebexInventory.AirWaybillMaster, quanebexInventory.AirWaybillHouse ?? string.Empty,
                quanebexInventory.AirWaybillSplitReference ?? string.Empty));
            Logger.Debug(x => x.Message("Status1 time: {0}", quanebexInventory.OldStatus1Set.HasValue ? quanebexInventory.OldStatus1Set.Value.ToString("g") : "not set"));
            Logger.Debug(x => x.Message("Customs summary time: {0}", quanebexInventory.CustomsSummaryTime.HasValue ? quanebexInventory.CustomsSummaryTime.Value.ToString("g") : "not set"));
            Logger.Debug(x => x.Message("Customs status: {0}", quanebexInventory.CustomsStatusId.HasValue ? quanebexInventory.CustomsStatusId.ToString() : "not set"));
            // If any one of the three values is missing, the update is allowed; the date check
            // below needs all of them.
            if (!quanebexInventory.CustomsSummaryTime.HasValue || !quanebexInventory.CustomsStatusId.HasValue || !quanebexInventory.OldStatus1Set.HasValue)
            {
                Logger.Debug("QUANEBEX Inventory either has no Customs Status or Status 1 was not previously set.  Allowing update");
                return true;
            }
            // Only a status id in this fixed set of four counts as cleared; any other status
            // allows the update.
            var cleared = new List<Guid>
            {
                new Guid("A642767A-DEE3-4E14-AFF2-9B2A00A20BD4"),
                new Guid("DCB88739-C406-489A-80DD-9B2A00A27065"),
                new Guid("82BC0355-0709-424B-A4F7-9B2A00A2823D"),
                new Guid("045192A5-5BD8-41A6-9396-9B2A00A20164"),
            };
            if (!cleared.Contains(quanebexInventory.CustomsStatusId.Value))
            {
                Logger.Debug(m => m.Message("QUANEBEX Inventory is not 'customs cleared' or equivalent.  Allowing update"));
                return true;
            }
            var mostRecentEvent = quanebexInventory.OldStatus1Set.Value > quanebexInventory.CustomsSummaryTime.Value ? quanebexInventory.OldStatus1Set.Value : quanebexInventory.CustomsSummaryTime.Value;
            // Drops the time of day, so the window is counted in whole days from midnight of the
            // later event.
            var mostRecentEventDay = new DateTime(mostRecentEvent.Year, mostRecentEvent.Month, mostRecentEvent.Day);
            var lastDateOfInventoryRecord = mostRecentEventDay.AddDays(Settings.Default.CentralAirInventoryLiveDaysAfterClearance);
            Logger.Debug(x => x.Message("Determined last date record will exist on central inventory is {0}", lastDateOfInventoryRecord.ToString("d")));
            // Compares the local current time with a midnight boundary, so the last allowed moment
            // is the very start of the final day.
            var result = DateTime.Now <= lastDateOfInventoryRecord;
            if(!result)
            {
                Logger.Debug(m => m.Message("Amendment message should not be sent, returning false"));
            }
            return result;
        }

        /// <summary>
        /// Runs in a WCF transaction scope. It maps the identifier and warehouse location to domain
        /// entities, passes the caller's credential from the current operation context, and returns
        /// an empty response once processing finishes.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public CreateQuanebexInventoryReceiptResponse CreateQuanebexInventoryReceipt(CreateQuanebexInventoryReceiptRequest request)
        {
            new QuanebexServiceImpl.CreateQuanebexInventoryReceiptImpl(DataProvider, m_DomainEntitiesProvider, m_ServiceClientFactory).ProcessQuanebexInventoryReceipt(
                request.EtsIdentifier.ToDomain(m_DomainEntitiesProvider), request.NumberOfPiecesReceived, request.WarehouseLocationReference,
                request.QuanebexWareousQuanebexWarehouseLocation.ToDomain(m_DomainEntitiesProvider), GetCredentialFromOperationContext(OperationContext.Current));
            return new CreateQuanebexInventoryReceiptResponse();
        }

        // UpdatePrefixOfLegacyQuanebexConsignments: built from QuanebexService.LegacyPrefixes.cs

        private IEntityIdentifier GetEntityIdentifier(Guid x)
        {
            // Wraps a raw Guid as an entity identifier typed to IQuanebexInventory.
            return m_DomainEntitiesProvider.MakeEntityIdentifier<CYRETIX.Sequoia.Common.Domain.Entities.Quanebex.IQuanebexInventory>(x);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public UpdatePreArrivalToArrivedResponse UpdatePreArrivalArrivedStatus(UpdatePreArrivalToArrivedRequest request)
        {
            // Saved carries the processor's boolean result straight back to the caller.
            var update = new QuanebexServiceImpl.PreArrivalProcessor().UpdatePreArrivalArrivedStatus(request.Id, DataProvider, m_Cache, m_DomainEntitiesProvider);
            return new UpdatePreArrivalToArrivedResponse { Saved = update };
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetInventoryResponse GetInventory(GetInventoryRequest request)
        {
            Logger.Debug(x => x.Message("Received request to fetch QuanebexInventory with ID [{0}]", request.Id));
            Logger.Debug(x => x.Message("Request specifies locking [{0}]", request.ShouldLock));
            var response = new GetInventoryResponse();
            // The handling codes come from a separate query and are attached to the loaded entity
            // before mapping, so they appear in the DTO.
            var quanebexInventory = DataProvider.GetQuanebexInventory(request.Id);
            quanebexInventory.CommunityHandlingCodes = DataProvider.GetCommunityHandlingCodesLinkedToQuanebexInventory(request.Id);

            // Shed details are filled only when a badge is linked: the badge's Role becomes
            // ShedCode, and the IATA code of the badge's UN location becomes ShedLocation.
            if (quanebexInventory.BadgeId.HasValue)
            {
                var shed = m_LookupService.GetBadgeById(quanebexInventory.BadgeId.Value);
                var port = m_LookupService.GetUnLocationById(shed.UnLocationId);
                quanebexInventory.ShedCode = shed.Role;
                quanebexInventory.ShedLocation = port.IataPortCode;
            }
            response.QuanebexInventory = QuanebexInventoryDtoMapper.ToDto(quanebexInventory);
            return response;
        }
    }
}
