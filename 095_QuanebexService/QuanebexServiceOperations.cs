// The bodies of four QuanebexService operations that the public members in
// QuanebexService.Finalisation.cs hand on to and that no file holds,
// written from those callers, IQuanebexDataProvider (045) and the contracts in 185.
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.QuanebexService.Extensions;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.Dto;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.QuanebexService
{
    public partial class QuanebexService
    {
        /// <summary>The message name that the publication service carries the status 1 event under (168's PublicationConstants);
        /// 168's ApiMessageFactory reads its content as the event's XML.</summary>
        private const string QuanebexInventoryStatus1SetEventName = "quanebexInventoryStatus1Set";

        /// <summary>
        /// Maps the request's query DTO to its domain form and hands it, with the key, to the data
        /// provider. Each summary the provider returns is mapped back to a DTO in the same order,
        /// so the response list has one entry per returned summary.
        /// </summary>
        private GetQuanebexInventorySummaryResponse GetQuanebexInventorySummary(GetQuanebexInventorySummaryRequest request)
        {
            Logger.Debug(x => x.Message("Invoking data provider to search QUANEBEX inventories with key [{0}]", request.Key));
            var summaries = DataProvider.GetQuanebexInventorySummary(request.SequoiaQueryDto.ToDomain(), request.Key);
            return new GetQuanebexInventorySummaryResponse { QuanebexInventorySummaryList = summaries.Select(x => x.ToDto()).ToList() };
        }

        private CanCentralInventoryBeUpdatedResponse CanCentralInventoryBeUpdated2(CanCentralInventoryBeUpdatedRequest request)
        {
            // A missing inventory gives false rather than an error.
            var quanebexInventory = DataProvider.GetQuanebexInventory(request.QuanebexInventoryId);
            // The && short-circuits, so CanInventoryBeUpdated only ever sees a non-null inventory.
            return new CanCentralInventoryBeUpdatedResponse { CentralInventoryCanBeUpdated = quanebexInventory != null && CanInventoryBeUpdated(quanebexInventory) };
        }

        private AfterCentralInventoryUpdatedResponse AfterCentralInventoryUpdated2(AfterCentralInventoryUpdatedRequest request)
        {
            var quanebexInventoryId = request.QuanebexInventory.EntityId;
            var quanebexInventory = DataProvider.GetQuanebexInventory(quanebexInventoryId);
            // The event goes out once per inventory: only when the status 1 time is set and the
            // published flag is still false. A later call then sees the flag and skips.
            if (quanebexInventory != null && quanebexInventory.Status1Set.HasValue && !quanebexInventory.Status1EventPublished)
            {
                Logger.Debug(x => x.Message("Publishing the status 1 event of QUANEBEX inventory [{0}]", quanebexInventoryId));
                // The event object is built from the loaded inventory, serialised to XML and
                // multicast under the status 1 message name.
                m_PublisherServiceProxy.MultiCastPublish(QuanebexInventoryStatus1SetEventName, GetQuanebexInventoryStatus1SetEvent(quanebexInventory).SerializeObjectToXml());
                // The flag is written only after MultiCastPublish returns. If publishing throws,
                // the flag stays false and a later call tries again.
                DataProvider.UpdateQuanebexInventoryStatus1EventPublished(quanebexInventoryId, true);
            }

            // The response carries nothing, whether or not an event was published.
            return new AfterCentralInventoryUpdatedResponse();
        }

        private GetQuanebexWarehouseLocationsResponse GetQuanebexWarehouseLocations2(GetQuanebexWarehouseLocationsRequest request)
        {
            var locations = DataProvider.GetQuanebexWarehouseLocationsByNaturalKey(request.Badge, request.Location);
            // ValueInjecter's InjectFrom copies each location's properties into a fresh DTO by
            // matching name and type. The cast is needed because InjectFrom returns object.
            return new GetQuanebexWarehouseLocationsResponse
            {
                QuanebexWarehouseLocations = locations.Select(x => (QuanebexWarehouseLocationDto)new QuanebexWarehouseLocationDto().InjectFrom(x)).ToList()
            };
        }
    }
}
