/*
 * Gives a pre-arrival master consignment its rules. New subordinates are pre-arrival houses that
 * take this record's flight date and report changes to it, and removing one only marks its state
 * for deletion. On arrival the master becomes an ordinary master, and the base arrival step then
 * passes the date to each house. Conversion back to pre-arrival basic requires no children,
 * deletion requires every child to be deletable, and goods can never be received.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsBehaviour
{
    internal class PreArrivalMasterBehaviour : ErtsBehaviourBase
    {
        public override string ValidationContext
        {
			// Context name used when validating pre-arrival master records.
			get{return "ERTSPREMASTER";}
        }
        #region Construction

        internal PreArrivalMasterBehaviour(ErtsInventory currentRecord)
            : base(currentRecord)
        {
        }

        #endregion

        #region Basic Consignment Methods

        //MethodInformation: Adds a subordinate record
        //              State:	Test-Complete
        public override List<ErtsInventory> AddSubordinate()
        {
            List<ErtsInventory> subordinateRecords = new List<ErtsInventory>();
            
            // Each call creates exactly one pre-arrival house, returned in a list to match the
            // base signature.
            ErtsInventory subordinateRecord = ErtsInventory.Create(CurrentRecord
                , ConsignmentCategoryDataRow.PreArrivalHouseConsignment(CurrentRecord.PersistenceManager));

            // Sets the pre-arrival flag, flight date, parent and state before the new record is
            // returned.
            SetSubordinateProperties(subordinateRecord);

            // Origin and goods description start empty on the new house.
            subordinateRecord.OriginUnLocation = null;
            subordinateRecord.GoodsDescription = string.Empty;
            subordinateRecords.Add(subordinateRecord);
            // Changes to the new house are reported through this master's modified event.
            subordinateRecord.BindToBusinessObjectModifiedEvent(CurrentRecord.RaiseBusinessObjectModifiedEvent);

            return subordinateRecords;
        }

        private void SetSubordinateProperties(ErtsInventory subordinateRecord)
        {
            // The new house mirrors the master's pre-arrival flag and current flight date and
            // starts in the PreArrivalCreated state.
            subordinateRecord.IsPreArrival = true;
            subordinateRecord.FlightDate = CurrentRecord.FlightDate;
            subordinateRecord.ParentErtsInventory = CurrentRecord;
            subordinateRecord.ConsignmentState = ConsignmentStateDataRow.PreArrivalCreated(subordinateRecord.PersistenceManager);
        }

        //MethodInformation: Removes a subordinate record
        //              State: Test-Complete
        public override void RemoveSubordinate(ErtsInventory subordinateRecord)
        {
            // Only the child's state changes; Delete and CanDelete are not called, and nothing
            // here removes the child from the collection.
            subordinateRecord.ConsignmentState = ConsignmentStateDataRow.AwaitingDeletion(subordinateRecord.PersistenceManager);
        }

        protected override void ReassignCategoryWhenPreArrivalArrived()
        {
            // Arrival makes the record an ordinary master consignment with status
            // ConsignmentCreated.
            CurrentRecord.ConsignmentCategory = ConsignmentCategoryDataRow.MasterConsignment(CurrentRecord.PersistenceManager);
            CurrentRecord.ErtsInventoryStatus = ErtsInventoryStatusDataRow.ConsignmentCreated(CurrentRecord.PersistenceManager);
        }

        //MethodInformation: The master consignment can be deleted only if all its children can
        //              State:	Test-Complete
        public override bool CanDelete()
        {
            // Every child must be deletable before the base customs-status rule is checked; with
            // no children, only that rule applies.
            foreach (ErtsInventory inventory in CurrentRecord.ChildErtsInventories)
                if (!inventory.CanDelete())
                    return false;

            return base.CanDelete();
        }

        public override void ConvertToBasic()
        {
            IList<IFailedValidationResult> failedValidationResults = CanConvertToBasic();

            if (failedValidationResults.Count > 0)
                throw new InvalidOperationException(BuildErrorMessage(failedValidationResults));

            // Conversion keeps the pre-arrival form, giving a pre-arrival basic record, and clears
            // the behaviour to match the new category.
            CurrentRecord.ConsignmentCategory = ConsignmentCategoryDataRow.PreArrivalBasicConsignment(CurrentRecord.PersistenceManager);
            CurrentRecord.ClearCurrentErtsBehaviour();
        }

        public override IList<IFailedValidationResult> CanConvertToBasic()
        {
            IList<IFailedValidationResult> failedValidationResults = new List<IFailedValidationResult>();

            // Subordinate houses block conversion; this is the only failure reported.
            if (CurrentRecord.ChildErtsInventories.Count > 0)
                failedValidationResults.Add(new FailedValidationResult
                                                {
                                                    ErrorMessage =
                                                        BusinessObjectStringResources.
                                                            ErtsInventoryCannontConvertToBasicAsHousesExist,
                                                    ErrorType = FailedValidationType.Error,
                                                    RuleName = "ConvertToBasicFailedRecordIsParent"
                                                });

            return failedValidationResults;
        }

        public override IList<IFailedValidationResult> CanReceiveGoods()
        {
            // Always exactly one failure: a pre-arrival master cannot receive goods.
            return new List<IFailedValidationResult>
                       {
                           new FailedValidationResult
                               {
                                   ErrorMessage = BusinessObjectStringResources.ErtsInventoryPreArrivalCannotReceiveGoodsErrorMessage
                                   , ErrorType = FailedValidationType.Error
                                   , RuleName = "PreArrivalProhibitsReceiptOfGoods"
                               }
                       };
        }
        #endregion
    }
}
