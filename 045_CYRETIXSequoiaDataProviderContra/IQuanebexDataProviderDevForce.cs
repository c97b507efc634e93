using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    public interface IQuanebexDataProviderDevForce
    {
        IQuanebexInventory GetQuanebexInventory(Guid inventoryId);

        bool UpdateQuanebexInventory(IQuanebexInventory quanebexInventory);

        bool DeleteQuanebexInventory(Guid inventoryId);

        IQuanebexReleaseNote CreateReleaseNote(IQuanebexInventory quanebexInventory);

        IEnumerable<IQuanebexInventoryReceipt> GetInventoryReceipts(IQuanebexInventory quanebexInventory);

        void ReleaseGoods(IEnumerable<IQuanebexInventoryReceipt> quanebexInventoryReceipts, IQuanebexReleaseNote releaseNote);

        IQuanebexReleaseNote GetReleaseNote(Guid releaseNotePrimaryKey);

        IQuanebexInventoryReceipt GetInventoryReceipt(Guid inventoryReceiptPrimaryKey);

        IQuanebexWarehouseLocation GetWarehouseLocation(Guid warehouseLocationPrimaryKey);

        IEnumerable<IQuanebexReleaseNote> GetReleaseNotes(IQuanebexInventory inventoryRecord);

        IQuanebexInterShedRemoval GetInterShedRemoval(Guid interShedRemovalPrimaryKey);

        void UpdateReleaseNotePrinted(Guid releaseNoteId);

        /// <summary>
        /// Creates a new QUANEBEX inventory record.
        /// </summary>
        /// <param name="quanebexInventoryToCreate"></param>
        /// <returns></returns>
        IQuanebexInventory CreateQuanebexInventory(IQuanebexInventory quanebexInventoryToCreate);

        /// <summary>
        /// Obtains an QUANEBEX Inventory object by its natural key.
        /// </summary>
        /// <param name="shedCode"></param>
        /// <param name="location"></param>
        /// <param name="prefix"></param>
        /// <param name="master"></param>
        /// <param name="house"></param>
        /// <param name="splitReference"></param>
        /// <returns></returns>
        IQuanebexInventory GetQuanebexInventoryByNaturalKey(string shedCode, string location, string prefix, string master, string house, string splitReference);

        /// <summary>
        /// Obtains all split records for a consignment.
        /// </summary>
        /// <param name="shedCode"></param>
        /// <param name="location"></param>
        /// <param name="prefix"></param>
        /// <param name="master"></param>
        /// <param name="house"></param>
        /// <returns></returns>
        IEnumerable<IQuanebexInventory> GetSplitRecordsForConsignment(string shedCode, string location, string prefix, string master, string house);

        /// <summary>
        /// Creates new split records for a consignment when the master record is split.
        /// </summary>
        /// <param name="quanebexInventory"></param>
        void CreateNewSplitRecords(IQuanebexInventory quanebexInventory);

        /// <summary>
        /// Updates the number of pieces on split records when the master record has been modified.
        /// </summary>
        /// <param name="splitRecords"></param>
        void UpdateSplitRecords(List<IQuanebexInventory> splitRecords);

        /// <summary>
        /// Sets the record for a specific inventory record as deleted.
        /// </summary>
        /// <param name="inventoryId"></param>
        /// <returns></returns>
        bool SetDeletedStatusQuanebexInventory(Guid inventoryId);

        /// <summary>
        /// Gets a list of Quanebex Inventory records by the specified query
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        IList<IQuanebexInventorySummary> GetQuanebexInventorySummary(ISequoiaQuery query, string key);

        void SetFinalisationDetails(Guid quanebexInventoryId, DateTime? finalisationDateTime, string notes, Guid userId);

        String GetFinalisationNotes(Guid quanebexInventoryId);

        List<IFailedValidationResult> SetNumberPiecesReceived(IQuanebexInventory quanebexInventory);
    }
}
