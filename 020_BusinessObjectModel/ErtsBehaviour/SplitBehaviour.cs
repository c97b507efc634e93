/*
 * Governs an ERTS inventory record that is a split of a parent record. Changes to pieces or gross
 * weight on split "01" make the parent reapportion them across splits. DetermineSplitDeletionScope
 * works out whether nothing, only the current split, or all splits may be deleted. DeleteSplit
 * checks the requested scope against that before acting. Splits with status AwaitingCreation are
 * really deleted; transmitted ones are only zeroed and marked AwaitingDeletion. Their pieces and
 * weight move to a remaining split, and the parent is marked AwaitingSplitDeletion.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsBehaviour
{
    internal class SplitBehaviour : ErtsBehaviourBase, IErtsBehaviour
    {
        internal SplitBehaviour(ErtsInventory currentRecord)
            : base(currentRecord)
        {
            // Subscribes at construction, so every SplitBehaviour instance reacts to its record's
            // changes for as long as the record raises them.
            BindToErtsInventoryEvents();
        }

        private void BindToErtsInventoryEvents()
        {
            CurrentRecord.GrossWeightChanged += OnGrossWeightChanged;
            CurrentRecord.PiecesExpectedChanged += OnPiecesExpectedChanged;
        }

        private void OnPiecesExpectedChanged(object sender, EventArgs e)
        {
            // Only the split referenced "01" drives reapportioning; edits on other splits do not
            // call the parent.
            if (CurrentRecord.AirWaybillSplitReference == "01")
            {
                CurrentRecord.ParentErtsInventory.ApportionSplitPiecesExpected(CurrentRecord);
            }
        }

        private void OnGrossWeightChanged(object sender, EventArgs e)
        {
            if (CurrentRecord.AirWaybillSplitReference == "01")
            {
                CurrentRecord.ParentErtsInventory.ApportionSplitGrossWeight(CurrentRecord);
            }
        } 

        /// <summary>
        /// Refuses the general delete; splits are removed through DeleteSplit instead.
        /// </summary>
        public override bool CanDelete()
        {
            return false;
        }

        /// <summary>
        /// Returns None when the current split cannot go, Current when some split is already
        /// actioned by customs, and All otherwise.
        /// </summary>
        public override DeleteSplits DetermineSplitDeletionScope()
        {
            if (CanDeleteCurrentSplit(CurrentRecord) == false)
            {
                return DeleteSplits.None;
            }

            foreach (ErtsInventory split in CurrentRecord.ParentErtsInventory.ChildErtsInventories)
            {
                if (split.IsRecordActionedByCustoms())
                {
                    return DeleteSplits.Current;
                }
            }

            return DeleteSplits.All;
        }

        /// <summary>
        /// A split can be deleted only if customs has not actioned it and at least one other usable
        /// split would remain to take its pieces and weight.
        /// </summary>
        private static bool CanDeleteCurrentSplit(ErtsInventory record)
        {
            if (record.IsRecordASplit() == false || record.IsRecordActionedByCustoms())
            {
                return false;
            }

            return AvailableRecordCount(record) > 0;
        }

        /// <summary>
        /// Counts siblings other than the record that customs has not actioned and that are not
        /// AwaitingDeletion. Example: three splits, one awaiting deletion, gives 1 for either of
        /// the others.
        /// </summary>
        private static int AvailableRecordCount(ErtsInventory splitRecord)
        {
            return splitRecord.ParentErtsInventory.ChildErtsInventories
                              .Where(split => (split.IsRecordActionedByCustoms() == false) &&
                                              (split != splitRecord)
                                              && (split.ErtsInventoryStatus
                                                  != ErtsInventoryStatusDataRow.AwaitingDeletion(split.PersistenceManager))).Count();
        }

        /// <summary>
        /// Throws if the record is not a split, or if the request is None or exceeds what is
        /// allowed. Asking for Current when All is allowed deletes only the current split.
        /// </summary>
        public override void DeleteSplit(DeleteSplits rangeOfSplitsToDelete)
        {
            if (CurrentRecord.IsRecordASplit() == false)
            {
                throw new InvalidOperationException(ClientResources.RecordIsNotASplit);
            }
            DeleteSplits splitsWhichCanBeDeleted = DetermineSplitDeletionScope();
            CanDeleteSplits(rangeOfSplitsToDelete, splitsWhichCanBeDeleted);
            DoDeleteSplits(rangeOfSplitsToDelete, splitsWhichCanBeDeleted);
        }

        private void DoDeleteSplits(DeleteSplits rangeOfSplitsToDelete, DeleteSplits splitsWhichCanBeDeleted)
        {
            if ((splitsWhichCanBeDeleted == DeleteSplits.All) && (rangeOfSplitsToDelete == DeleteSplits.All))
            {
                DeleteAllSplitRecords(CurrentRecord.ParentErtsInventory);
            }
            else
            {
                DeleteCurrentRecord();
            }
        }

        private void DeleteCurrentRecord()
        {
            // An already transmitted split is only marked for deletion and kept.
            if (CurrentRecord.ErtsInventoryStatus != ErtsInventoryStatusDataRow.AwaitingCreation(CurrentRecord.PersistenceManager))
            {
                DeleteCurrentSplitRecord(CurrentRecord, false);
            }
            else
            {
                // With two or more usable siblings the untransmitted split is removed outright,
                // and no totals are moved.
                if (AvailableRecordCount(CurrentRecord) > 1)
                {
                    DeleteCurrentSplitRecord(CurrentRecord, true);
                }
                else
                {
                    // Last remaining sibling first receives the combined pieces and weight,
                    // counted while the current split still holds its values. Example: splits of 4
                    // and 6 pieces leave 10 on the survivor.
                    AllocateAllSplitDetailsToRecord(GetSplitRecordForAllocation());
                    // ConsignmentState is captured before deletion and written back afterwards, so
                    // it keeps its prior value.
                    ConsignmentState savedConsignmentState = CurrentRecord.ConsignmentState;
                    DeleteCurrentSplitRecord(CurrentRecord, false);
                    CurrentRecord.ConsignmentState = savedConsignmentState; 
                }
            }
        }

        private static void CanDeleteSplits(DeleteSplits rangeOfSplitsToDelete, DeleteSplits splitsWhichCanBeDeleted)
        {
            if ((rangeOfSplitsToDelete == DeleteSplits.None) || (splitsWhichCanBeDeleted == DeleteSplits.None))
            {
                throw new InvalidOperationException(ClientResources.NoSplitsToDelete);
            }

            if ((rangeOfSplitsToDelete == DeleteSplits.All) && (splitsWhichCanBeDeleted != DeleteSplits.All))
            {
                throw new InvalidOperationException(ClientResources.UnableToDeleteAllSplits);
            }
        }

        /// <summary>
        /// Zeroes pieces and weight and clears release note comments before changing status. The
        /// parent is always moved to AwaitingSplitDeletion.
        /// </summary>
        private void DeleteCurrentSplitRecord(ErtsInventory recordToDelete, bool deletePermenently)
        {
            ClearDetailsFromSplitRecord(recordToDelete);
            recordToDelete.ErtsInventoryStatus = ErtsInventoryStatusDataRow.AwaitingDeletion(PersistenceManager);
            recordToDelete.ParentErtsInventory.ErtsInventoryStatus = ErtsInventoryStatusDataRow.AwaitingSplitDeletion(PersistenceManager);
            if (deletePermenently)
            {
                recordToDelete.RealDelete();
            }
        }

        private void DeleteAllSplitRecords(ErtsInventory parentRecord)
        {
            var childRecords = GetSplitRecordsWhichHaveNotBeenDeleted(parentRecord);
            // When no split has left AwaitingCreation, all are really deleted; otherwise they are
            // zeroed and their totals kept on one split.
            if (AreAnySplitRecordsTransmitted(childRecords) == false)
            {
                DeleteAllSplitsPermenently(childRecords);
            }
            else
            {
                ClearAllSplitDetails(parentRecord, childRecords);
            }

            SetRecombinedSplitParentDetails(parentRecord);
        }

        private static void DeleteAllSplitsPermenently(ErtsInventory[] childRecords)
        {
            foreach (var record in childRecords)
            {
                record.RealDelete();
            }
        }

        private void ClearAllSplitDetails(ErtsInventory parentRecord, ErtsInventory[] childRecords)
        {
            // Target and totals are taken before the loop zeroes the splits; reading them
            // afterwards would give zero.
            var firstSplitRecord = GetSplitRecordForAllocation();
            int? piecesToAllocate = CountPiecesForAllDeletableSplits(parentRecord);
            decimal? gwToAllocate = CountWeightForAllDeletableSplits(parentRecord);

            foreach (var record in childRecords)
            {
                DeleteCurrentSplitRecord(record, false);
            }

            // The target is also marked AwaitingDeletion in the loop; only its pieces and weight
            // are restored here.
            AllocateAllSplitDetailsToRecord(firstSplitRecord, piecesToAllocate, gwToAllocate);
        }

        private static bool AreAnySplitRecordsTransmitted(ErtsInventory[] splitRecords)
        {
            foreach (var splitRecord in splitRecords)
            {
                if (splitRecord.ErtsInventoryStatus !=
                    ErtsInventoryStatusDataRow.AwaitingCreation(splitRecord.PersistenceManager))
                {
                    return true;
                }
            }

            return false;
        }

        private static ErtsInventory[] GetSplitRecordsWhichHaveNotBeenDeleted(ErtsInventory parentRecord)
        {
            return parentRecord.ChildErtsInventories.Where(split => split.IsDeleted() == false).ToArray();
        }

        private void SetRecombinedSplitParentDetails(ErtsInventory parentRecord)
        {
            parentRecord.ErtsInventoryStatus = ErtsInventoryStatusDataRow.AwaitingSplitDeletion(PersistenceManager);
            // Resets the parent's split counter to 0 after the splits are recombined.
            parentRecord.LastSplitReference = 0;
        }

        private static void AllocateAllSplitDetailsToRecord(ErtsInventory firstSplitRecord)
        {
            var parentRecord = firstSplitRecord.ParentErtsInventory;
            var piecesToAllocate = CountPiecesForAllDeletableSplits(parentRecord);
            var gwToAllocate = CountWeightForAllDeletableSplits(parentRecord);
            AllocateAllSplitDetailsToRecord(firstSplitRecord, piecesToAllocate, gwToAllocate);
        }

        private static void AllocateAllSplitDetailsToRecord(ErtsInventory firstSplitRecord, int? piecesToAllocate, decimal? gwToAllocate)
        {
            var statusBeforeAllocation = firstSplitRecord.ErtsInventoryStatus;
            // Status is set to the null entity while pieces and weight are written, then restored,
            // so the record ends with its original status.
            firstSplitRecord.ErtsInventoryStatus = firstSplitRecord.PersistenceManager.GetNullEntity<ErtsInventoryStatus>();
            firstSplitRecord.PiecesExpected = piecesToAllocate;
            firstSplitRecord.GrossWeight = gwToAllocate;
            firstSplitRecord.ErtsInventoryStatus = statusBeforeAllocation;
        }

        private static decimal? CountWeightForAllDeletableSplits(ErtsInventory parent)
        {
            // Skips deleted and customs-actioned splits. Sum over nullable values ignores nulls
            // and gives 0 when none match.
            return parent.ChildErtsInventories.Where(c => c.IsDeleted() == false && c.IsRecordActionedByCustoms() == false).Sum(c => c.GrossWeight);
        }

        private static int? CountPiecesForAllDeletableSplits(ErtsInventory parent)
        {
            return parent.ChildErtsInventories.Where(c => c.IsDeleted() == false && c.IsRecordActionedByCustoms() == false).Sum(c => c.PiecesExpected);
        }

        private static void ClearDetailsFromSplitRecord(ErtsInventory recordToModify)
        {
            recordToModify.PiecesExpected = 0;
            recordToModify.GrossWeight = default(decimal);
            recordToModify.ReleaseNoteComments = string.Empty;
        }

        private ErtsInventory GetSplitRecordForAllocation()
        {
            // First throws when no other undeleted, unactioned split exists; callers reach this
            // only after DetermineSplitDeletionScope found one available.
            return CurrentRecord.ParentErtsInventory.ChildErtsInventories
                                .Where(split => (split.IsRecordActionedByCustoms() == false) && 
                                                (split.IsDeleted() == false) && 
                                                (split != CurrentRecord)).First();
        }
    }
}
