/*
 * Declares Quanebex data operations on sheds, inventory, warehouse locations and receipts,
 * returning domain interfaces such as IQuanebexShedData rather than concrete types. Reads take a
 * Guid or string keys, and writes take the ids and values to store.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    public interface IQuanebexDataProviderPetaPoco
    {
        IList<String> GetCommunityHandlingCodesLinkedToQuanebexInventory(Guid quanebexInventoryId);

        IList<IQuanebexShedData> GetQuanebexSheds();

        IList<IQuanebexInventoryData> GetQuanebexInventoryWithRelatedQuanebexInventories(Guid quanebexInventoryId);

        void UpdateQuanebexInventoryStatus1EventPublished(Guid quanebexInventoryId, Boolean status1EventPublished);

        IList<IQuanebexWarehouseLocationData> GetQuanebexWarehouseLocationsByNaturalKey(string badge, string location);

        void CreateQuanebexInventoryReceipt(Guid badgeId, Guid receivedById, Guid quanebexInventoryId, int numberOfPiecesRecveived, String warehouseLocationReference, Guid warehouseLocationId);

        /// <summary>
        /// The update returns a list of Guids, letting an implementation report ids for the
        /// consignments it changed. The audit text is passed alongside the prefix values.
        /// </summary>
        IList<Guid> UpdatePrefixOfLegacyQuanebexConsignments(String shedCode, String shedLocation, String currentAwbPrefix, String currentMasterAwbNumber, String newAwbPrefix, String auditInformation);
    }
}
