/*
 * Exposes one Quanebex data access surface by forwarding each call, unchanged, to one of two
 * injected providers and adding no logic of its own. The DevForce provider handles most inventory
 * work: loading, creating, updating and deleting inventory, split records, release notes, receipts
 * and finalisation details. The PetaPoco provider handles handling codes, sheds, related
 * inventories, the status 1 event flag, receipt creation, the legacy prefix update and warehouse
 * location lookup by natural key. The two providers share no state here, and the class needs no
 * order of calls beyond construction.
 */
namespace CYRETIX.Sequoia.QuanebexService.DataProvider
{
    using System;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Validation;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
    using CYRETIX.Sequoia.Common.Domain.Entities.Query;

    /// <summary>
    /// Callers see one IQuanebexDataProvider, so changing which backing provider serves a method
    /// only means editing that method's body here.
    /// </summary>
    public class DataProvider : IQuanebexDataProvider
    {
        /// <summary>
        /// Backs every method below that does not name m_PetaPocoDataProvider, including all reads
        /// of inventory, release notes and receipts.
        /// </summary>
        private readonly IQuanebexDataProviderDevForce m_DevForceDataProvider;

        /// <summary>
        /// Backs the methods from GetCommunityHandlingCodesLinkedToQuanebexInventory onward, except
        /// SetNumberPiecesReceived.
        /// </summary>
        private readonly IQuanebexDataProviderPetaPoco m_PetaPocoDataProvider;

        /// <summary>
        /// Both arguments are stored without null checks, so a null provider shows up only as a
        /// NullReferenceException when a method routed to it is first called.
        /// </summary>
        public DataProvider(IQuanebexDataProviderDevForce devForceDataProvider, IQuanebexDataProviderPetaPoco petaPocoDataProvider)
        {
            m_DevForceDataProvider = devForceDataProvider;
            m_PetaPocoDataProvider = petaPocoDataProvider;
        }

        public IQuanebexInventory GetQuanebexInventory(Guid inventoryId)
        {
            return m_DevForceDataProvider.GetQuanebexInventory(inventoryId);
        }

        public bool DeleteQuanebexInventory(Guid inventoryId)
        {
            return m_DevForceDataProvider.DeleteQuanebexInventory(inventoryId);
        }

        public IQuanebexReleaseNote GetReleaseNote(Guid releaseNotePrimaryKey)
        {
            return m_DevForceDataProvider.GetReleaseNote(releaseNotePrimaryKey);
        }

        public IQuanebexInventoryReceipt GetInventoryReceipt(Guid inventoryReceiptPrimaryKey)
        {
            return m_DevForceDataProvider.GetInventoryReceipt(inventoryReceiptPrimaryKey);
        }

        public IQuanebexWarehouseLocation GetWarehouseLocation(Guid warehouseLocationPrimaryKey)
        {
            return m_DevForceDataProvider.GetWarehouseLocation(warehouseLocationPrimaryKey);
        }

        /// <summary>
        /// Takes the whole inventory record rather than its id and passes it on as is, so the
        /// caller must already hold a loaded record.
        /// </summary>
        public IEnumerable<IQuanebexReleaseNote> GetReleaseNotes(IQuanebexInventory inventoryRecord)
        {
            return m_DevForceDataProvider.GetReleaseNotes(inventoryRecord);
        }

        public IQuanebexInterShedRemoval GetInterShedRemoval(Guid interShedRemovalPrimaryKey)
        {
            return m_DevForceDataProvider.GetInterShedRemoval(interShedRemovalPrimaryKey);
        }

        public void UpdateReleaseNotePrinted(Guid releaseNoteId)
        {
            m_DevForceDataProvider.UpdateReleaseNotePrinted(releaseNoteId);
        }

        /// <summary>
        /// The natural key has six parts; splitReference picks out one split of the consignment
        /// named by the other five.
        /// </summary>
        public IQuanebexInventory GetQuanebexInventoryByNaturalKey(string shedCode, string location, string prefix, string master, string house, string splitReference)
        {
            return m_DevForceDataProvider.GetQuanebexInventoryByNaturalKey(shedCode, location, prefix, master, house, splitReference);
        }

        /// <summary>
        /// Uses the same key as GetQuanebexInventoryByNaturalKey but without splitReference, so the
        /// result covers every split of one consignment.
        /// </summary>
        public IEnumerable<IQuanebexInventory> GetSplitRecordsForConsignment(string shedCode, string location, string prefix, string master, string house)
        {
            return m_DevForceDataProvider.GetSplitRecordsForConsignment(shedCode, location, prefix, master, house);
        }

        public void UpdateSplitRecords(List<IQuanebexInventory> splitRecords)
        {
            m_DevForceDataProvider.UpdateSplitRecords(splitRecords);
        }

        /// <summary>
        /// Kept apart from DeleteQuanebexInventory; both take an id and return bool, but they are
        /// routed to different DevForce methods.
        /// </summary>
        public bool SetDeletedStatusQuanebexInventory(Guid inventoryId)
        {
            return m_DevForceDataProvider.SetDeletedStatusQuanebexInventory(inventoryId);
        }

        /// <summary>
        /// The key string is passed through untouched, so its meaning depends entirely on the
        /// DevForce provider.
        /// </summary>
        public IList<IQuanebexInventorySummary> GetQuanebexInventorySummary(ISequoiaQuery query, string key)
        {
            return m_DevForceDataProvider.GetQuanebexInventorySummary(query, key);
        }

        /// <summary>
        /// A null finalisationDateTime is forwarded as null, with no default supplied here.
        /// </summary>
        public void SetFinalisationDetails(Guid quanebexInventoryId, DateTime? finalisationDateTime, string notes, Guid userId)
        {
            m_DevForceDataProvider.SetFinalisationDetails(quanebexInventoryId, finalisationDateTime, notes, userId);
        }

        public string GetFinalisationNotes(Guid quanebexInventoryId)
        {
            return m_DevForceDataProvider.GetFinalisationNotes(quanebexInventoryId);
        }

        public void CreateNewSplitRecords(IQuanebexInventory quanebexInventory)
        {
            m_DevForceDataProvider.CreateNewSplitRecords(quanebexInventory);
        }

        public IQuanebexInventory CreateQuanebexInventory(IQuanebexInventory quanebexInventoryToCreate)
        {
            return m_DevForceDataProvider.CreateQuanebexInventory(quanebexInventoryToCreate);
        }

        public void ReleaseGoods(IEnumerable<IQuanebexInventoryReceipt> quanebexInventoryReceipts, IQuanebexReleaseNote releaseNote)
        {
            m_DevForceDataProvider.ReleaseGoods(quanebexInventoryReceipts, releaseNote);
        }

        public IQuanebexReleaseNote CreateReleaseNote(IQuanebexInventory quanebexInventory)
        {
            return m_DevForceDataProvider.CreateReleaseNote(quanebexInventory);
        }

        public IEnumerable<IQuanebexInventoryReceipt> GetInventoryReceipts(IQuanebexInventory quanebexInventory)
        {
            return m_DevForceDataProvider.GetInventoryReceipts(quanebexInventory);
        }

        public bool UpdateQuanebexInventory(IQuanebexInventory quanebexInventory)
        {
            return m_DevForceDataProvider.UpdateQuanebexInventory(quanebexInventory);
        }

        /// <summary>
        /// From here on, most methods go to the PetaPoco provider and return plain data types such
        /// as IQuanebexShedData rather than the entity interfaces.
        /// </summary>
        public IList<string> GetCommunityHandlingCodesLinkedToQuanebexInventory(Guid quanebexInventoryId)
        {
            return m_PetaPocoDataProvider.GetCommunityHandlingCodesLinkedToQuanebexInventory(quanebexInventoryId);
        }

        public IList<IQuanebexShedData> GetQuanebexSheds()
        {
            return m_PetaPocoDataProvider.GetQuanebexSheds();
        }

        public IList<IQuanebexInventoryData> GetQuanebexInventoryWithRelatedQuanebexInventories(Guid quanebexInventoryId)
        {
            return m_PetaPocoDataProvider.GetQuanebexInventoryWithRelatedQuanebexInventories(quanebexInventoryId);
        }

        public void UpdateQuanebexInventoryStatus1EventPublished(Guid quanebexInventoryId, bool status1EventPublished)
        {
            m_PetaPocoDataProvider.UpdateQuanebexInventoryStatus1EventPublished(quanebexInventoryId, status1EventPublished);
        }

        /// <summary>
        /// Receipts are created through the PetaPoco provider, while GetInventoryReceipts and
        /// GetInventoryReceipt read them through the DevForce provider. A change to receipt storage
        /// therefore affects both paths.
        /// </summary>
        public void CreateQuanebexInventoryReceipt(
            Guid badgeId,
            Guid receivedById,
            Guid quanebexInventoryId,
            int numberOfPiecesRecveived,
            string warehouseLocationReference,
            Guid warehouseLocationId)
        {
            m_PetaPocoDataProvider.CreateQuanebexInventoryReceipt(
                badgeId,
                receivedById,
                quanebexInventoryId,
                numberOfPiecesRecveived,
                warehouseLocationReference,
                warehouseLocationId);
        }

        /// <summary>
        /// Goes back to the DevForce provider and returns its list of failed validation results
        /// untouched; this class neither checks nor throws on them.
        /// </summary>
        public List<IFailedValidationResult> SetNumberPiecesReceived(IQuanebexInventory quanebexInventory)
        {
            return m_DevForceDataProvider.SetNumberPiecesReceived(quanebexInventory);
        }

        /// <summary>
        /// Returns the Guid list the PetaPoco provider gives back, with all six strings forwarded
        /// without checks.
        /// </summary>
        public IList<Guid> UpdatePrefixOfLegacyQuanebexConsignments(
            string shedCode,
            string shedLocation,
            string currentAwbPrefix,
            string currentMasterAwbNumber,
            string newAwbPrefix,
            string auditInformation)
        {
            return m_PetaPocoDataProvider.UpdatePrefixOfLegacyQuanebexConsignments(
                shedCode,
                shedLocation,
                currentAwbPrefix,
                currentMasterAwbNumber,
                newAwbPrefix,
                auditInformation);
        }

        /// <summary>
        /// Returns a list for a badge and location pair, so more than one warehouse location may
        /// match a single natural key.
        /// </summary>
        public IList<IQuanebexWarehouseLocationData> GetQuanebexWarehouseLocationsByNaturalKey(string badge, string location)
        {
            return m_PetaPocoDataProvider.GetQuanebexWarehouseLocationsByNaturalKey(badge, location);
        }
    }
}
