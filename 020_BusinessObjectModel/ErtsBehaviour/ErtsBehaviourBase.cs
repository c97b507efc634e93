/*
 * Supplies the default behaviour for an inventory consignment record. Each category-specific
 * subclass is bound to one record through the constructor and reads and changes it through
 * CurrentRecord. Operations a category does not support throw InvalidOperationException by
 * default, while arrival, deletion and goods-receipt checks are implemented here and refined
 * through overrides. Arrival clears the pre-arrival marker, lets the subclass choose the new
 * category in ReassignCategoryWhenPreArrivalArrived, then passes the date down to each child.
 * Deletion either removes a record still awaiting creation outright, children first, or only marks
 * it for deletion. Validation methods return lists of failures, which BuildErrorMessage turns into
 * exception text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsBehaviour
{
    internal abstract class ErtsBehaviourBase : IErtsBehaviour
    {
        #region Private Fields
        
        /// <summary>
        /// The record this behaviour acts on; it is set once in the constructor and never
        /// reassigned here, so every member works on the same record.
        /// </summary>
        private ErtsInventory m_CurrentRecord;

        protected ErtsInventory CurrentRecord
        {
            get { return m_CurrentRecord; }
        }

        /// <summary>
        /// Read from the record on each access rather than stored, so it follows whatever manager
        /// the record holds.
        /// </summary>
        protected PersistenceManager PersistenceManager
        {
            get { return CurrentRecord.PersistenceManager; }
        }
        #endregion

        #region Virtual Properties

        /// <summary>
        /// Empty by default; the master, pre-arrival basic and pre-arrival master behaviours return
        /// their own context names.
        /// </summary>
        public virtual string ValidationContext
        {
			get{ return string.Empty; }
        }
        #endregion

        #region Construction

        internal ErtsBehaviourBase(ErtsInventory currentRecord)
        {
            m_CurrentRecord = currentRecord;
        }

        #endregion

        #region Basic Consignment Methods

        //MethodInformation: Adds a subordinate record
        //              State:	Test-Complete
        public virtual List<ErtsInventory> AddSubordinate()
        {
            // Default for categories that cannot have subordinates; the master, house and
            // pre-arrival master behaviours override it.
            throw new InvalidOperationException(ClientResources.CannotAddSubordinateRecordToThisConsignment);
        }

        //MethodInformation: Removes a subordinate record
        //              State:	Test-Complete
        public virtual void RemoveSubordinate(ErtsInventory subordinateRecord)
        {
            // Default for categories without removable subordinates; it is overridden by the same
            // behaviours that can add them.
            throw new InvalidOperationException(ClientResources.CannotRemoveSubordinateRecordFromThisConsignment);
        }

        //MethodInformation: Removes arrival marker from the consignment and
        //      raises events to the child consignments if need be
		//              State:	Test-Complete
        public virtual void ArrivePreArrival(DateTime dateOfArrival, bool firstCall)
        {
            // Only a record still marked as pre-arrival can be arrived, so a record that has
            // already arrived fails here.
            if (!CurrentRecord.IsPreArrival)
                throw new InvalidOperationException(ClientResources.CanNotArrivePreArrival);

            // On the first call, a pre-arrival house whose parent exists and is itself still
            // pre-arrival may not be arrived alone. Calls with firstCall false skip this check
            // entirely.
            if (firstCall && ( CurrentRecord.ConsignmentCategory == ConsignmentCategoryDataRow.PreArrivalHouseConsignment(CurrentRecord.PersistenceManager)
                && !CurrentRecord.ParentErtsInventory.IsBusinessObjectNull()
                && CurrentRecord.ConsignmentCategory == ConsignmentCategoryDataRow.PreArrivalHouseConsignment(CurrentRecord.PersistenceManager)
                && CurrentRecord.ParentErtsInventory.IsPreArrival))
                throw new InvalidOperationException(ClientResources.CanNotArriveHouseRecordInIsolation);
            // Reached only when both checks pass; from here the state change runs down the whole
            // subtree.
            SetArrived(dateOfArrival);
        }

        private void SetArrived(DateTime dateOfArrival)
        {
            // The new flight date, the cleared marker and the modified flags are all set before
            // the subclass supplies the new category.
            CurrentRecord.FlightDate = dateOfArrival;
            CurrentRecord.IsPreArrival = false;
            CurrentRecord.ModifiedOn = DateTime.Now;
            CurrentRecord.DataModified = true;
            // Virtual, and the base version throws, so a behaviour that does not override it
            // cannot complete an arrival; the exception then comes after the fields above have
            // already been changed.
            ReassignCategoryWhenPreArrivalArrived();
            // Each child is arrived with the same date through the record's own SetArrived, with
            // false passed as the second argument.
            foreach (ErtsInventory subordinate in CurrentRecord.ChildErtsInventories)
                subordinate.SetArrived(dateOfArrival, false);
        }

        /// <summary>
        /// Pre-arrival behaviours override this to give the record its arrived category and the
        /// ConsignmentCreated status.
        /// </summary>
        protected virtual void ReassignCategoryWhenPreArrivalArrived()
        {
            throw new InvalidOperationException(ClientResources.CanNotArrivePreArrival);
        }

        //MethodInformation: Deletes the entire basic record
        //              State:	Test-Complete
        public virtual void Delete()
        {
            // A record that may not be deleted is left untouched and no exception is raised, so
            // callers cannot tell from this method alone whether anything happened.
            if(!CanDelete())
                return;

            // A record still awaiting creation is removed outright. Any other status only changes
            // to awaiting deletion, leaving the record and its children in place.
            if (CurrentRecord.ErtsInventoryStatus == ErtsInventoryStatusDataRow.AwaitingCreation(CurrentRecord.PersistenceManager))
            {
                DoRealDelete();
                return;
            }

            DoSoftDelete();
        }



        private void DoSoftDelete()
        {
            // Only the status changes; the children and the parent's category are not touched.
            CurrentRecord.ErtsInventoryStatus = ErtsInventoryStatusDataRow.AwaitingDeletion(CurrentRecord.PersistenceManager);
        }

        private void DoRealDelete()
        {
            // Children are removed first, walking from the last index down so the remaining
            // indices stay valid if each deletion takes its child out of the collection.
            for (int i = CurrentRecord.ChildErtsInventories.Count - 1; i >= 0; i-- )
                CurrentRecord.ChildErtsInventories[i].RealDelete();

            // Category, manager and parent are read before the record is deleted, because
            // ResetCategory needs them afterwards.
            ConsignmentCategory consignmentCategory = CurrentRecord.ConsignmentCategory;
            PersistenceManager manager = CurrentRecord.PersistenceManager;
            ErtsInventory parentRecord = CurrentRecord.ParentErtsInventory;

            CurrentRecord.RealDelete();
            ResetCategory(manager, parentRecord, consignmentCategory);
        }

        private static void ResetCategory(PersistenceManager manager, ErtsInventory parentRecord, ConsignmentCategory currentRecordCategory)
        {
            // Only a record that has a parent and is of a subordinate category (house, split
            // basic, split house or pre-arrival house) can affect its parent's category.
            if(parentRecord.IsBusinessObjectNull() 
                || (currentRecordCategory != ConsignmentCategoryDataRow.HouseConsignment(manager) 
                    && currentRecordCategory != ConsignmentCategoryDataRow.SplitBasicConsignment(manager)
                    && currentRecordCategory != ConsignmentCategoryDataRow.SplitHouseConsignment(manager)
                    && currentRecordCategory != ConsignmentCategoryDataRow.PreArrivalHouseConsignment(manager)))
                return;

            // The parent keeps its category while any other child remains.
            if (parentRecord.ChildErtsInventories.Count != 0)
                return;

            // Example: deleting the last split basic of a record turns that record back into a
            // basic consignment, and deleting the last split house turns it back into a house.
            // Deleting the last house or pre-arrival house makes the parent run ConvertToBasic.
            if (currentRecordCategory == ConsignmentCategoryDataRow.SplitBasicConsignment(manager))
            {
                parentRecord.ConsignmentCategory = ConsignmentCategoryDataRow.BasicConsignment(manager);
                // The parent's current behaviour is cleared because its category has just changed.
                parentRecord.ClearCurrentErtsBehaviour();
            }
            else if (currentRecordCategory == ConsignmentCategoryDataRow.SplitHouseConsignment(manager))
            {
                parentRecord.ConsignmentCategory = ConsignmentCategoryDataRow.HouseConsignment(manager);
                parentRecord.ClearCurrentErtsBehaviour();
            }
            else
                parentRecord.ConvertToBasic();
        }

        public virtual bool CanDelete()
        {
            // Deletable when there is no customs status, its code is empty, or the code is CX or
            // EC; any other customs status blocks deletion.
            return CurrentRecord.CustomsStatus.IsBusinessObjectNull()
                || CurrentRecord.CustomsStatus.Code == string.Empty
                  || CurrentRecord.CustomsStatus.Code == "CX" || CurrentRecord.CustomsStatus.Code == "EC";
        }
        #endregion

        #region Split Consignment Methods

        /// <summary>
        /// Split-only operations; behaviours that are not splits inherit these throwing defaults.
        /// </summary>
        public virtual DeleteSplits DetermineSplitDeletionScope()
        {
            throw new InvalidOperationException(ClientResources.RecordIsNotASplit);
        }

        public virtual void DeleteSplit(DeleteSplits rangeOfSplitsToDelete)
        {
            throw new InvalidOperationException(ClientResources.RecordIsNotASplit);
        }

        public void SetStatus()
        {
        }

        /// <summary>
        /// By default CanConvertToConsolidation always reports a failure, so this throws. When an
        /// override of the check returns no failures, this method itself makes no change.
        /// </summary>
        public virtual void ConvertToConsolidation()
        {
            IList<IFailedValidationResult> failedValidationResults = CanConvertToConsolidation();

            if(failedValidationResults.Count > 0)
                throw new InvalidOperationException(BuildErrorMessage(failedValidationResults));
        }

        /// <summary>
        /// Same pattern as ConvertToConsolidation: the default check always fails, and a passing
        /// check alone changes nothing unless the conversion itself is overridden.
        /// </summary>
        public virtual void ConvertToBasic()
        {
            IList<IFailedValidationResult> failedValidationResults = CanConvertToBasic();

            if (failedValidationResults.Count > 0)
                throw new InvalidOperationException(BuildErrorMessage(failedValidationResults));
        }

        /// <summary>
        /// Default check for categories that cannot become a consolidation: a single error-type
        /// failure.
        /// </summary>
        public virtual IList<IFailedValidationResult> CanConvertToConsolidation()
        {
            return new List<IFailedValidationResult>
                          {
                              new FailedValidationResult
                                  {
                                      ErrorMessage = BusinessObjectStringResources.ErtsInventoryCannotConvertToConsolAsInvalidForRecordMessage
                                      , ErrorType = FailedValidationType.Error
                                      , RuleName = "ConvertToConsolidationFailedInvalidForErtsInventory"
                                  }
                          };
        }

        /// <summary>
        /// Default check for categories that cannot become basic: a single error-type failure.
        /// </summary>
        public virtual IList<IFailedValidationResult> CanConvertToBasic()
        {
            return new List<IFailedValidationResult>
                        {
                            new FailedValidationResult
                                {
                                    ErrorMessage = BusinessObjectStringResources.ErtsInventoryCannotConvertToBasicAsInvalidForRecordMessage
                                    , ErrorType = FailedValidationType.Error
                                    , RuleName = "ConvertToBasicFailedInvalidForErtsInventory"
                                }
                        };
        }

        #endregion

        /// <summary>
        /// An empty list means goods may be received. Both checks always run, so every applicable
        /// failure is reported together, giving at most two entries.
        /// </summary>
        public virtual IList<IFailedValidationResult> CanReceiveGoods()
        {
            IList<IFailedValidationResult> validationResults = new List<IFailedValidationResult>();
            CheckCustomsStatus(validationResults);
            CheckInventoryStatus(validationResults);
            return validationResults;
        }

        private void CheckCustomsStatus(ICollection<IFailedValidationResult> validationResults)
        {
            // A customs status equal to the CS entry blocks receipt of goods.
            if (CurrentRecord.CustomsStatus == CustomsStatusDataRow.CS(PersistenceManager))
                validationResults.Add(new FailedValidationResult
                                          {
                                              ErrorMessage = BusinessObjectStringResources.ErtsInventoryCannotReceiveGoodsDueToCustomsStatusErrorMessage,
                                              ErrorType = FailedValidationType.Error,
                                              RuleName = "CustomsStatusProhibitsReceiptOfGoods"
                                          });
        }

        private void CheckInventoryStatus(ICollection<IFailedValidationResult> validationResults)
        {
            // Any one of the five pending or failed inventory statuses listed here blocks receipt
            // of goods.
            if (CurrentRecord.ErtsInventoryStatus == ErtsInventoryStatusDataRow.AwaitingCreation(PersistenceManager)
                || CurrentRecord.ErtsInventoryStatus == ErtsInventoryStatusDataRow.TransmissionFailed(PersistenceManager)
                || CurrentRecord.ErtsInventoryStatus == ErtsInventoryStatusDataRow.AwaitingSplitDeletion(PersistenceManager)
                || CurrentRecord.ErtsInventoryStatus == ErtsInventoryStatusDataRow.AwaitingDeletion(PersistenceManager)
                || CurrentRecord.ErtsInventoryStatus == ErtsInventoryStatusDataRow.AwaitingSplit(PersistenceManager))
                validationResults.Add(new FailedValidationResult
                                          {
                                              ErrorMessage = BusinessObjectStringResources.ErtsInventoryCannotReceiveGoodsDueToInventoryStatusErrorMessage,
                                              ErrorType = FailedValidationType.Error,
                                              RuleName = "InventoryStatusProhibitsReceiptOfGoods"
                                          });
        }

        /// <summary>
        /// Builds the exception text for the conversion methods; an empty list gives an empty
        /// string.
        /// </summary>
        protected string BuildErrorMessage(IList<IFailedValidationResult> errors)
        {
            if (errors.Count == 0)
                return string.Empty;

            // Example: failures A and B give the header, a blank line, then " -- A" and " -- B",
            // each on its own line.
            StringBuilder errorMessage = new StringBuilder(BusinessObjectStringResources.InterShedRemovalCannotCreateBecause);
            errorMessage.Append(Environment.NewLine);
            foreach (IFailedValidationResult error in errors)
            {
                errorMessage.Append(Environment.NewLine);
                errorMessage.AppendFormat(" -- {0}", error.ErrorMessage);
            }
            return errorMessage.ToString();
        }
    }

    
}
