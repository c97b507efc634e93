/*
 * Represents a release note for one inventory record, created through Create after the inventory's
 * CanReleaseGoods check passes and filled with comments, agent reference and the next reference
 * number. ReleaseReceivedGoods spreads a requested piece count across that inventory's receipts at
 * one warehouse location, creating inventory release rows in receipt order, then sets
 * IsPartRelease. Deliver attaches a delivery only once and then recomputes the inventory's status
 * from the delivered totals of its release notes. IsDeliverable decides from the delivery link,
 * the SDC code and the customs status whether delivery is allowed.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Sequoia.BusinessObjectModel.Validation;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.Common.Validation;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

	[Serializable()]
    public sealed class ErtsReleaseNote : ErtsReleaseNoteDataRow, ICreationDetails
	 {
        #region Constructors

        /// <summary>
        /// Chains to the public constructor with a null row builder.
        /// </summary>
        private ErtsReleaseNote()
            : this(null)
        {
        }

        public ErtsReleaseNote(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder)
        {
        }

        #endregion

        #region Entity columns

        [EntityColumnFilter]
        public string CreatedByUsername
        {
            get
            {
                // Runs a user query on every read, converting CreatedBy to a string for the
                // lookup, and returns only the user name.
                return PersistenceManager.GetEntity<CYRETIX.Sequoia.BusinessObjectModel.User>(RdbQueryLibrary.GetUserById(CreatedBy.ToString())).UserName;
            }
        }

        #endregion

        #region Factory methods

        public static ErtsReleaseNote Create(ErtsInventory ertsInventoryToRelateTo)
        {
            var failures = CanCreateReleaseNote(ertsInventoryToRelateTo);
            if (failures.Count > 0)
            {
                // Only the first failure's message is reported, even when several checks fail.
                throw new InvalidOperationException(failures[0].ErrorMessage);               
            }

            // Created in the same persistence manager as the inventory, so the note and its
            // inventory share one context.
            var releaseNote = Create<ErtsReleaseNote>(ertsInventoryToRelateTo.PersistenceManager);

            releaseNote.ErtsInventory = ertsInventoryToRelateTo;
            releaseNote.Comments = ertsInventoryToRelateTo.ReleaseNoteComments;
            releaseNote.AgentsReference = ertsInventoryToRelateTo.AgentReference;
            var slo = new StoredProcedureLibrary();
            // The reference comes from a stored procedure, so each Create call takes the next
            // number.
            releaseNote.Reference = slo.GetNextReferenceNumber(ertsInventoryToRelateTo.PersistenceManager, ReferenceNumberType.ReleaseNote);

            return releaseNote;
        }

        public static IList<IFailedValidationResult> CanCreateReleaseNote(ErtsInventory inventoryRecord)
        {
            return inventoryRecord.CanReleaseGoods();
        }

        #endregion

        #region Business Object functions

        public void Deliver(ErtsDelivery ertsDeliveryRecord)
        {
            // A note that already has a delivery throws, so Deliver succeeds at most once per
            // note.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(ErtsDelivery))
            {  
                throw new InvalidOperationException(
                    string.Format(BusinessObjectStringResources.ReleaseNoteAlreadyDeliveredErrorMessage, Reference));
            }

            ErtsDelivery = ertsDeliveryRecord;
            // Runs after ErtsDelivery is set, so GetPiecesDelivered counts this note's pieces.
            SetStatusOnErtsInventoryRecord(ErtsInventory);
        }

        private void SetStatusOnErtsInventoryRecord(ErtsInventory inventory)
        {
            foreach (var releaseNote in inventory.ErtsReleaseNotes)
            {
                var relatedInventoryRecord = releaseNote.ErtsInventory;

                // Later checks overwrite earlier assignments. Example: expected 10, received 10,
                // delivered 10 ends as delivered and finalised. Received 8 of 10 expected with 8
                // delivered stays partially delivered. Received 10 with 6 delivered becomes
                // awaiting further delivery.
                var piecesDelivered = GetPiecesDelivered(relatedInventoryRecord);

                if (piecesDelivered == relatedInventoryRecord.PiecesReceived)
                {
                    relatedInventoryRecord.ErtsInventoryStatus = ErtsInventoryStatusDataRow.GoodsPartiallyDelivered(PersistenceManager);
                }

                if (piecesDelivered == relatedInventoryRecord.PiecesReceived && relatedInventoryRecord.PiecesReceived == relatedInventoryRecord.PiecesExpected)
                {
                    relatedInventoryRecord.ErtsInventoryStatus = ErtsInventoryStatusDataRow.GoodsDelivered(PersistenceManager); 
                }

                if (relatedInventoryRecord.PiecesReceived > piecesDelivered)
                {
                    relatedInventoryRecord.ErtsInventoryStatus = ErtsInventoryStatusDataRow.GoodsPartiallyDeliveredAwaitingFurtherDelivery(PersistenceManager);    
                }
                
                // The status is compared by reference with the freshly looked-up status row, and
                // finalisation happens only for the delivered status.
                if (relatedInventoryRecord.ErtsInventoryStatus == ErtsInventoryStatusDataRow.GoodsDelivered(PersistenceManager))
                {
                    relatedInventoryRecord.SetFinalised(); 
                }
            }
        }

        private static int GetPiecesDelivered(ErtsInventory ertsInventory)
        {
            // Sums PiecesDelivered over the inventory releases of only those notes that have a
            // delivery. Example: notes with releases of 3 and 4, where only the first is
            // delivered, give 3.
            return ertsInventory.ErtsReleaseNotes.Where(ertsReleaseNote => !BusinessObjectFunctions.IsBusinessObjectNull(ertsReleaseNote.ErtsDelivery)).SelectMany(ertsReleaseNote => ertsReleaseNote.ErtsInventoryReleases, (ertsReleaseNote, delivery) => delivery.PiecesDelivered).Sum();
        }

        public void ReleaseReceivedGoods(ErtsWarehouseLocation locationOfGoods, int numberOfPiecesToRelease)
        {    
            // ToList evaluates the filter once, before any release rows are created. Receipts with
            // no PiecesReceived or marked deleted are excluded.
            IEnumerable<ErtsInventoryReceipt> matchingReceipt = ErtsInventory.ErtsInventoryReceipts.Where(delegate(ErtsInventoryReceipt inventoryReceipt)
            {
                return inventoryReceipt.ErtsWarehouseLocation == locationOfGoods && inventoryReceipt.PiecesReceived != null && !inventoryReceipt.IsDeleted;
            }).ToList();
           
            // Checked before any release is created, so a failing request creates nothing.
            GuardPiecesToReleaseExceedsPiecesAvailable(matchingReceipt, numberOfPiecesToRelease);
            
            var numberOfPiecesToReleaseRemaining = numberOfPiecesToRelease;

            foreach (ErtsInventoryReceipt receipt in matchingReceipt)
            {
                // Takes pieces greedily in list order, and the loop stops as soon as the remaining
                // count reaches zero.
                var amountReleased = GenerateInventoryRelease(receipt, numberOfPiecesToReleaseRemaining);
                numberOfPiecesToReleaseRemaining = numberOfPiecesToReleaseRemaining - amountReleased;          
                if (numberOfPiecesToReleaseRemaining == 0)
                {
                    break;
                }
            }

            SetPartReleaseFlag();
        }

        private void SetPartReleaseFlag()
        {
            var piecesDelivered = ErtsInventoryReleases.Sum(ertsInventoryRelease => ertsInventoryRelease.PiecesDelivered);
            // IsPartRelease is false only when this note's released pieces equal the inventory's
            // expected total. Example: 4 released of 10 expected gives true.
            IsPartRelease = !(piecesDelivered == ErtsInventory.PiecesExpected);
        }

        private int GenerateInventoryRelease(ErtsInventoryReceipt receipt,int numberOfPiecesToReleaseRemaining)
        {
            var delivered = receipt.ErtsInventoryReleases.Sum(x => x.PiecesDelivered);
            var numberOfPiecesOnRecord = receipt.PiecesReceived.Value - delivered;

            //Limits the amount to be released.
            var pieces = numberOfPiecesToReleaseRemaining >= numberOfPiecesOnRecord ? numberOfPiecesOnRecord : numberOfPiecesToReleaseRemaining;

            // A receipt with no balance produces no release row and returns 0.
            if(pieces > 0)
            {
                ErtsInventoryRelease.Create(this, receipt, pieces);
            }

            return pieces;
        }

        private void GuardPiecesToReleaseExceedsPiecesAvailable(IEnumerable<ErtsInventoryReceipt> matchingReceipt, int numberOfPiecesToRelease)
        {
            var delivered = (from x in matchingReceipt from y in x.ErtsInventoryReleases select y.PiecesDelivered).Sum();
            var receiveds = (from x in matchingReceipt select x.PiecesReceived ).Sum(z => z.Value);

            // Compares totals across all matching receipts. Example: received 12, already released
            // 5, request 8 gives 13 > 12 and throws.
            if (receiveds < delivered + numberOfPiecesToRelease)
            {
                throw new InvalidOperationException("There are more pieces to release than there are available");
            }
        }

        public bool IsDeliverable()
        {
            if (!BusinessObjectFunctions.IsBusinessObjectNull(ErtsDelivery))
            {
                return false;
            }

            // Trimmed SDC codes "C" or "E" allow delivery regardless of customs status; otherwise
            // only the four listed customs statuses allow it.
            if (ErtsInventory.SdcCode.Code.Trim() == "C" || ErtsInventory.SdcCode.Code.Trim() == "E")
            {
                return true;
            }

            return ErtsInventory.CustomsStatus == CustomsStatusDataRow.CC(PersistenceManager) ||
            ErtsInventory.CustomsStatus == CustomsStatusDataRow.CB(PersistenceManager) ||
            ErtsInventory.CustomsStatus == CustomsStatusDataRow.CT(PersistenceManager) ||
            ErtsInventory.CustomsStatus == CustomsStatusDataRow.CW(PersistenceManager);
        }

        #endregion
	}
}
