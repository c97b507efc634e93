/*
 * Forwards Quanebex inventory, release note, shed and warehouse location operations to a remote
 * IQuanebexService. Each method opens a disposable proxy from the ServiceClient base, makes one
 * call on its Channel, and disposes the proxy when the using block ends, so no channel outlives a
 * call. Some methods pass request and response contracts through unchanged. Others build the
 * request from plain arguments or identifiers and map the returned DTOs to domain interfaces with
 * the domain entities provider held by the instance. Two constructors set that provider and two
 * leave it null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using static CYRETIX.Common.Guard;

namespace CYRETIX.Sequoia.Server.Client.QuanebexService
{
    public class QuanebexServiceClient : ServiceClient<IQuanebexService>, IQuanebexServiceClient
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Static, so one logger serves all instances. GetCurrentMethod runs inside the type's
        /// static initialiser, so DeclaringType resolves to this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The credential goes to the base client, but no provider is given, so mapping methods
        /// called on this instance pass a null provider to the mappers.
        /// </summary>
        public QuanebexServiceClient(string configurationEndPointName, ICredential credential) : base(configurationEndPointName, credential)
        {
            Logger.Debug(x=>x.Message("Creating a new QuanebexServiceClient using endpoint name:[{0}]", configurationEndPointName));
        }

        public QuanebexServiceClient(string configurationEndPointName) : base(configurationEndPointName)
        {
            Logger.DebugFormat("Creating a new QuanebexServiceClient using endpoint name:[{0}]", configurationEndPointName);
        }

        public QuanebexServiceClient(string configurationEndPointName, IDomainEntitiesProvider domainEntitiesProvider) : base(configurationEndPointName)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;

            Logger.DebugFormat("Creating a new QuanebexServiceClient using endpoint name:[{0}]", configurationEndPointName);
        }

        public QuanebexServiceClient(string configurationEndPointName, ICredential credential, IDomainEntitiesProvider domainEntitiesProvider) : base(configurationEndPointName, credential)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;

            Logger.DebugFormat("Creating a new QuanebexServiceClient using endpoint name:[{0}]", configurationEndPointName);
        }

        /// <summary>
        /// Returns the service response as received, with no mapping to domain types. It is the
        /// only pass-through method that logs before calling.
        /// </summary>
        public GetInventoryResponse GetInventory(GetInventoryRequest request)
        {
            Logger.Debug(x => x.Message("About to invoke IQuanebexService to GetInventory"));
            // The using block disposes the proxy after the call's value has been returned and also
            // when the call throws, so a failed call does not leak the channel.
            using (var proxyWrapper = GetDisposableProxy())
            {
                return proxyWrapper.Channel.GetInventory(request);
            }
        }

        public UnlockInventoryResponse UnlockInventory(UnlockInventoryRequest request)
        {
            using (var proxyWrapper = GetDisposableProxy())
            {
                return proxyWrapper.Channel.UnlockInventory(request);
            }
        }

        public UpdateInventoryResponse UpdateInventory(UpdateInventoryRequest request)
        {
            using (var proxyWrapper = GetDisposableProxy())
            {
                return proxyWrapper.Channel.UpdateInventory(request);
            }
        }

        public CreateReleaseNoteResponse CreateReleaseNote(CreateReleaseNoteRequest request)
        {
            using (var proxyWrapper = GetDisposableProxy())
            {
                return proxyWrapper.Channel.CreateReleaseNote(request);
            }
        }

        public DeleteInventoryResponse DeleteInventory(DeleteInventoryRequest request)
        {
            using (var proxyWrapper = GetDisposableProxy())
            {
                return proxyWrapper.Channel.DeleteInventory(request);
            }
        }

        public GetReleaseNoteReportDataResponse GetReleaseNoteReportData(GetReleaseNoteReportDataRequest request)
        {
            using (var proxyWrapper = GetDisposableProxy())
            {
                return proxyWrapper.Channel.GetReleaseNoteReportData(request);
            }
        }

        /// <summary>
        /// The operation returns nothing, so the proxy is simply disposed once the call completes.
        /// </summary>
        public void UpdateReleaseNotePrinted(UpdateReleaseNoteRequest request)
        {
            using (var proxyWrapper = GetDisposableProxy())
            {
                proxyWrapper.Channel.UpdateReleaseNotePrinted(request);
            }
        }

        public UpdatePreArrivalToArrivedResponse UpdatePreArrivalArrivedStatus(UpdatePreArrivalToArrivedRequest request)
        {
            using (var proxyWrapper = GetDisposableProxy())
            {
                return proxyWrapper.Channel.UpdatePreArrivalArrivedStatus(request);
            }
        }

        public CreateQuanebexInventoryConsignmentResponse CreateQuanebexInventoryConsignment(CreateQuanebexInventoryConsignmentRequest request)
        {
            using (var proxyWrapper = GetDisposableProxy())
            {
                return proxyWrapper.Channel.CreateQuanebexInventoryConsignment(request);
            }
        }

        public GetInventoryByNaturalKeyResponse GetQuanebexInventoryByNaturalKey(GetInventoryByNaturalKeyRequest request)
        {
            using (var proxyWrapper = GetDisposableProxy())
            {
                return proxyWrapper.Channel.GetQuanebexInventoryByNaturalKey(request);
            }
        }

        public MaintainSplitsResponse MaintainSplits(MaintainSplitsRequest request)
        {
            using (var proxyWrapper = GetDisposableProxy())
            {
                return proxyWrapper.Channel.MaintainSplits(request);
            }
        }

        public ConvertToConsolidationResponse ConvertToConsolidation(ConvertToConsolidationRequest request)
        {
            using (var proxyWrapper = GetDisposableProxy())
            {
                return proxyWrapper.Channel.ConvertToConsolidation(request);
            }
        }

        public GetQuanebexInventorySummaryResponse GetQuanebexInventories(GetQuanebexInventorySummaryRequest request)
        {
            using (var proxyWrapper = GetDisposableProxy())
            {
                return proxyWrapper.Channel.GetQuanebexInventories(request);
            }
        }

        /// <summary>
        /// Wraps the id in a request and returns only the flag from the response, not the response
        /// object.
        /// </summary>
        public bool CanCentralInventoryBeUpdated(Guid quanebexInventoryId)
        {
            using (var proxyWrapper = GetDisposableProxy())
            {
                return proxyWrapper.Channel.CanCentralInventoryBeUpdated(new CanCentralInventoryBeUpdatedRequest {QuanebexInventoryId = quanebexInventoryId}).CentralInventoryCanBeUpdated;
            }
        }

        /// <summary>
        /// Shed code, shed location, prefix and master are checked before any proxy is opened, so
        /// an argument that Check rejects never reaches the service. House, split reference and
        /// notes are sent as given, null included.
        /// </summary>
        public void FinaliseQuanebexRecord(string shedCode, string shedLocation, string mawp, string mawn, string house, string srf, string notes)
        {
            Check.ArgumentNotNullString(shedCode,"shedCode");
            Check.ArgumentNotNullString(shedLocation,"shedLocation");
            Check.ArgumentNotNullString(mawp,"mawp");
            Check.ArgumentNotNullString(mawn,"mawn");

            using (var proxyWrapper = GetDisposableProxy())
            {
                // The short parameter names map onto the request fields: mawp becomes
                // AirwaybillPrefix, mawn becomes AirwaybillMaster, house becomes AirwaybillHouse
                // and srf becomes AirwaybillSplitReference.
                proxyWrapper.Channel.FinaliseQuanebexRecord(new FinaliseQuanebexRecordRequest { AirwaybillPrefix = mawp, AirwaybillMaster = mawn, AirwaybillHouse = house, AirwaybillSplitReference = srf, ShedCode = shedCode, ShedLocation = shedLocation, Notes = notes});
            }     
        }

        /// <summary>
        /// Mirrors FinaliseQuanebexRecord with the same argument checks and the same field mapping,
        /// but calls the unfinalise operation.
        /// </summary>
        public void UnfinaliseQuanebexRecord(string shedCode, string shedLocation, string mawp, string mawn, string house, string srf, string notes)
        {
            Check.ArgumentNotNullString(shedCode, "shedCode");
            Check.ArgumentNotNullString(shedLocation, "shedLocation");
            Check.ArgumentNotNullString(mawp, "mawp");
            Check.ArgumentNotNullString(mawn, "mawn");

            using (var proxyWrapper = GetDisposableProxy())
            {
                proxyWrapper.Channel.UnfinaliseQuanebexRecord(new UnfinaliseQuanebexRecordRequest { AirwaybillPrefix = mawp, AirwaybillMaster = mawn, AirwaybillHouse = house, AirwaybillSplitReference = srf, ShedCode = shedCode, ShedLocation = shedLocation, Notes = notes });
            }     
        }

        /// <summary>
        /// Only the identifier's Id is sent. The result is null when either the response or its
        /// inventory is missing, and a mapped domain inventory otherwise.
        /// </summary>
        public IQuanebexInventory GetQuanebexInventory(IEntityIdentifier entityIdentifier)
        {
            using (var proxyWrapper = GetDisposableProxy())
            {
                // ShouldLock is false, so this read asks the service not to lock the record,
                // unlike a caller of GetInventory who may set it.
                var response = proxyWrapper.Channel.GetInventory(new GetInventoryRequest { Id = entityIdentifier.Id,ShouldLock = false});

                return response != null && response.QuanebexInventory!=null
                    ? QuanebexInventoryDtoMapper.ToDomain(response.QuanebexInventory, m_DomainEntitiesProvider)
                    : null;
            }
        }

        /// <summary>
        /// Returns an empty list, never null, when the response or its shed collection is null.
        /// </summary>
        public IList<IQuanebexShed> GetQuanebexSheds()
        {
            using (var proxyWrapper = GetDisposableProxy())
            {
                var response = proxyWrapper.Channel.GetQuanebexSheds(new GetQuanebexShedsRequest());
                // ToList forces every DTO to be mapped before the method returns, so the caller
                // gets a finished list rather than a deferred query.
                return response?.QuanebexSheds?.Select(x => QuanebexShedDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList() ?? new List<IQuanebexShed>();
            }
        }

        /// <summary>
        /// Sends the identifier, converted with ToDto, to the service's after-update operation.
        /// Nothing is returned.
        /// </summary>
        public void AfterCentralInventoryUpdated(IEntityIdentifier entityIdentifier)
        {
            using (var proxyWrapper = GetDisposableProxy())
            {
                proxyWrapper.Channel.AfterCentralInventoryUpdated(new AfterCentralInventoryUpdatedRequest { QuanebexInventory= entityIdentifier.ToDto()});
            }
        }

        /// <summary>
        /// Badge and location are placed in the request exactly as passed. The result follows the
        /// same null-to-empty-list rule as GetQuanebexSheds.
        /// </summary>
        public IList<IQuanebexWarehouseLocation> GetQuanebexWarehouseLocations(string badge, string location)
        {
            using (var proxyWrapper = GetDisposableProxy())
            {
                var response = proxyWrapper.Channel.GetQuanebexWarehouseLocations(new GetQuanebexWarehouseLocationsRequest
                {
                    Badge = badge,
                    Location = location
                });

                // Each location DTO is mapped with the instance's provider. A null response or a
                // null list gives an empty list.
                return response?.QuanebexWarehouseLocations?.Select(x => QuanebexWarehouseLocationDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList() ?? new List<IQuanebexWarehouseLocation>();
            }
        }

        /// <summary>
        /// Both the inventory identifier and the warehouse location are converted with ToDto before
        /// sending. The piece count and location reference go in unchanged.
        /// </summary>
        public void CreateQuanebexInventoryReceipt(IEntityIdentifier quanebexIdentifier, int numberOfPiecesReceived, string warehouseLocationReference, IQuanebexWarehouseLocation quanebexWarehouseLocation)
        {
            using (var proxyWrapper = GetDisposableProxy())
            {
                // The identifier goes into EtsIdentifier and the location into the
                // QuanebexWareousQuanebexWarehouseLocation property, whose name is spelled that
                // way on the request contract.
                proxyWrapper.Channel.CreateQuanebexInventoryReceipt(new CreateQuanebexInventoryReceiptRequest
                {
                    QuanebexWareousQuanebexWarehouseLocation = quanebexWarehouseLocation.ToDto(),
                    EtsIdentifier = 
                    quanebexIdentifier.ToDto(),
                    NumberOfPiecesReceived = numberOfPiecesReceived,
                    WarehouseLocationReference = warehouseLocationReference
                });
            }
        }
        /// <summary>
        /// Builds a natural-key request and calls the request-based overload above. That overload
        /// opens and disposes its own proxy, so this method opens none itself.
        /// </summary>
        public IQuanebexInventory GetQuanebexInventoryByNaturalKey(string shedCode, string shedLocation, string awbPrefix, string awbMaster, string awbHouse, string awbSplit)
        {
            var r = GetQuanebexInventoryByNaturalKey(new GetInventoryByNaturalKeyRequest { AirwaybillPrefix = awbPrefix, AirwaybillHouse = awbHouse, AirwaybillMaster = awbMaster, AirwaybillSplitReference = awbSplit, ShedCode = shedCode, ShedLocation = shedLocation });
            // Gives null when the response or its inventory is null. Otherwise it gives the
            // inventory mapped with the instance's provider.
            return r?.QuanebexInventory != null ? QuanebexInventoryDtoMapper.ToDomain(r.QuanebexInventory, m_DomainEntitiesProvider) : null;
        }

        /// <summary>
        /// The request carries the current prefix and master number that identify the consignments,
        /// plus the new prefix. The service response is returned unmapped.
        /// </summary>
        public UpdatePrefixOfLegacyQuanebexConsignmentsResponse UpdatePrefixOfLegacyQuanebexConsignments(string shedCode, string shedLocation, string currentAwbPrefix, string currentMasterAwbNumber, string newAwbPrefix)
        {
            using (var proxyWrapper = GetDisposableProxy())
            {
                return proxyWrapper.Channel.UpdatePrefixOfLegacyQuanebexConsignments(new UpdatePrefixOfLegacyQuanebexConsignmentsRequest { ShedCode = shedCode, ShedLocation = shedLocation, CurrentAirwaybillPrefix = currentAwbPrefix, CurrentAirwaybillMaster = currentMasterAwbNumber, NewAirwaybillPrefix = newAwbPrefix });
            }
        }
    }
}
