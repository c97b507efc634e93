/*
 * Declares the client contract for Quanebex inventory: reading, updating, unlocking and deleting
 * inventory, release notes, splits, conversion to a consolidation, receipts, sheds and warehouse
 * locations. Most members follow a request/response pattern with data-contract types. The later
 * members take plain strings, a Guid or IEntityIdentifier values and return domain interfaces, a
 * bool or nothing.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts;

namespace CYRETIX.Sequoia.Server.Client.QuanebexService
{
    public interface IQuanebexServiceClient : IServiceClient
    {
        GetInventoryResponse GetInventory(GetInventoryRequest request);

        UnlockInventoryResponse UnlockInventory(UnlockInventoryRequest request);

        UpdateInventoryResponse UpdateInventory(UpdateInventoryRequest request);

        CreateReleaseNoteResponse CreateReleaseNote(CreateReleaseNoteRequest request);

        DeleteInventoryResponse DeleteInventory(DeleteInventoryRequest request);

        GetReleaseNoteReportDataResponse GetReleaseNoteReportData(GetReleaseNoteReportDataRequest request);

        /// <summary>
        /// Returns void, unlike the other release-note members, which return response types.
        /// </summary>
        void UpdateReleaseNotePrinted(UpdateReleaseNoteRequest request);

        UpdatePreArrivalToArrivedResponse UpdatePreArrivalArrivedStatus(UpdatePreArrivalToArrivedRequest request);

        CreateQuanebexInventoryConsignmentResponse CreateQuanebexInventoryConsignment(CreateQuanebexInventoryConsignmentRequest request);

        /// <summary>
        /// Obsolete without the error flag, so callers still compile but get a warning pointing to
        /// the string-based overload, which returns IQuanebexInventory directly instead of a
        /// response wrapper.
        /// </summary>
        [Obsolete("Use GetQuanebexInventoryByNaturalKey overload")]
        GetInventoryByNaturalKeyResponse GetQuanebexInventoryByNaturalKey(GetInventoryByNaturalKeyRequest request);

        MaintainSplitsResponse MaintainSplits(MaintainSplitsRequest request);

        ConvertToConsolidationResponse ConvertToConsolidation(ConvertToConsolidationRequest request);

        GetQuanebexInventorySummaryResponse GetQuanebexInventories(GetQuanebexInventorySummaryRequest request);
        
        bool CanCentralInventoryBeUpdated(Guid quanebexInventoryId);
        
        /// <summary>
        /// Finalise and unfinalise take the same seven strings, so a record is addressed by those
        /// values rather than by an identifier.
        /// </summary>
        void FinaliseQuanebexRecord(string shedCode, string shedLocation, string mawp, string mawn, string house, string srf, string notes);

        void UnfinaliseQuanebexRecord(string shedCode, string shedLocation, string mawp, string mawn, string house, string srf, string notes);
        
        IQuanebexInventory GetQuanebexInventory(IEntityIdentifier entityIdentifier);

        IList<IQuanebexShed> GetQuanebexSheds();
        
        void AfterCentralInventoryUpdated(IEntityIdentifier entityIdentifier);

        IList<IQuanebexWarehouseLocation> GetQuanebexWarehouseLocations(string badge, string location);

        /// <summary>
        /// Takes both a warehouseLocationReference string and an IQuanebexWarehouseLocation object,
        /// together with the piece count received.
        /// </summary>
        void CreateQuanebexInventoryReceipt(IEntityIdentifier quanebexIdentifier, int numberOfPiecesReceived, string warehouseLocationReference, IQuanebexWarehouseLocation quanebexWarehouseLocation);

        IQuanebexInventory GetQuanebexInventoryByNaturalKey(string shedCode, string shedLocation, string awbPrefix,  string awbMaster, string awbHouse, string awbSplit);

        /// <summary>
        /// Names the consignments by shed, location, current prefix and master number, and passes
        /// the replacement prefix alongside.
        /// </summary>
        UpdatePrefixOfLegacyQuanebexConsignmentsResponse UpdatePrefixOfLegacyQuanebexConsignments(string shedCode, string shedLocation, string currentAwbPrefix,  string currentMasterAwbNumber, string newAwbPrefix);
    }
}
