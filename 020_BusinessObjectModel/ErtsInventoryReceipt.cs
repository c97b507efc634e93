/*
 * Models one inventory item's share of a receipt: how many pieces arrived in it, and how they are
 * later released and delivered. Create works out a starting received count from the inventory's
 * expected and already-received pieces. The receive methods pass that count back to the inventory
 * through SetPiecesReceived. ReleaseAllGoods turns what is left into a release, and the delivered
 * and outstanding views split releases by whether their release note has a delivery.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable]
    public sealed class ErtsInventoryReceipt : ErtsInventoryReceiptDataRow
    {
        private ErtsInventoryReceipt()
            : this(null)
        {
        }

        public ErtsInventoryReceipt(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }

        public int PiecesDelivered
        {
            get
            {
                // Counts only releases whose release note is linked to a delivery, so undelivered
                // releases add nothing.
                return
                    ErtsInventoryReleases.Where(inventoryRelease => !inventoryRelease.ErtsReleaseNote.ErtsDelivery.IsBusinessObjectNull())
                                         .Select(inventoryRelease => inventoryRelease.PiecesDelivered)
                                         .Sum();
            }
        }

        internal static ErtsInventoryReceipt Create(ErtsReceipt ertsReceiptToAssociate, ErtsInventory ertsInventoryToAssociate)
        {
            //calculate whether any pieces already released for this inventory.
            int piecesAlreadyPartReleased =
                ertsReceiptToAssociate.ErtsInventoryReceipts.Where(inventoryReceipt => inventoryReceipt.PiecesReceived.HasValue && inventoryReceipt.ErtsInventory == ertsInventoryToAssociate).
                                       Select(inventoryReceipt => inventoryReceipt.PiecesReceived.Value).Sum();
            // Example: 10 expected, 3 already received on the inventory and 2 on this receipt's
            // other lines for it gives 10 - (3 + 2) = 5. A missing expected count is treated as 0.
            int piecesPurelyDeliveredSoFar =
                (ertsInventoryToAssociate.PiecesExpected.HasValue
                     ? ertsInventoryToAssociate.PiecesExpected.Value
                     : 0) - (ertsInventoryToAssociate.PiecesReceived + piecesAlreadyPartReleased);

            ErtsInventoryReceipt newErtsInventoryReceipt = Create<ErtsInventoryReceipt>(ertsInventoryToAssociate.PersistenceManager);

            newErtsInventoryReceipt.ErtsInventory = ertsInventoryToAssociate;
            newErtsInventoryReceipt.ErtsReceipt = ertsReceiptToAssociate;
            // A negative remainder, meaning more was received than expected, is clamped to zero.
            newErtsInventoryReceipt.PiecesReceived = piecesPurelyDeliveredSoFar > 0 ? piecesPurelyDeliveredSoFar : 0;

            return newErtsInventoryReceipt;
        }

        public override void BeforeSave()
        {
            // Only added or modified rows get their audit fields stamped.
            if (RowState != DataRowState.Added && RowState != DataRowState.Modified)
                return;

            this.ModifiedBy = PersistenceManager.GetLoggedInUserId();
            this.ModifiedOn = System.DateTime.Now;
        }

        internal void ReceiveAllGoods(System.DateTime status1DateTime)
        {
            // Returns early when nothing is outstanding, so neither this line nor the inventory is
            // touched.
            if (ErtsInventory.NonReceivedPieces < 1)
                return;

            UpdateRecordsOnReceiveAllGoods(status1DateTime);
        }

        private void UpdateRecordsOnReceiveAllGoods(System.DateTime status1DateTime)
        {
            // This is read before the next call sets the inventory's received count to the full
            // expected amount. PiecesExpected.Value throws when no expected count is set.
            PiecesReceived = ErtsInventory.NonReceivedPieces;

            ErtsInventory.SetPiecesReceived(ErtsInventory.PiecesExpected.Value, status1DateTime);
        }

        internal void ReceiveGoods(System.DateTime receiptTime)
        {
            ErtsInventory.SetPiecesReceived(PiecesReceived.Value, receiptTime);
        }

        public bool UpdateGoodsReceived()
        {
            // Keeps the inventory's existing Status1Set time. The result reports whether the
            // inventory row changed.
            ErtsInventory.SetPiecesReceived(PiecesReceived.Value, ErtsInventory.Status1Set);
            return ErtsInventory.RowState != DataRowState.Unchanged;
        }

        internal void ReleaseAllGoods(ErtsReleaseNote ertsReleaseNote)
        {
            // Example: 8 received, with releases of 3 and 2, leaves 3 for the new release. A null
            // received count is treated as 0.
            int numberOfPiecesReceived = PiecesReceived.HasValue ? PiecesReceived.Value : 0;

            int piecesAlreadyReleased = ErtsInventoryReleases.Select(ertsInventoryRelease => ertsInventoryRelease.PiecesDelivered).Sum();

            if (piecesAlreadyReleased != 0)
            {
                numberOfPiecesReceived -= piecesAlreadyReleased;
            }

            ErtsInventoryRelease.Create(ertsReleaseNote, this, numberOfPiecesReceived);
        }

        public IList<ErtsReleaseNote> GetOutstandingReleaseNotes()
        {
            // This is the opposite filter to PiecesDelivered: it returns release notes that have
            // no delivery yet.
            return ErtsInventoryReleases.Where(
                inventoryRelease => inventoryRelease.ErtsReleaseNote.ErtsDelivery.IsBusinessObjectNull()).Select(
                    inventoryRelease => inventoryRelease.ErtsReleaseNote).ToList();
        }

        public override void Delete()
        {
            // This only flags the object and does not remove the row here.
            IsDeleted = true;
        }
    }
}
