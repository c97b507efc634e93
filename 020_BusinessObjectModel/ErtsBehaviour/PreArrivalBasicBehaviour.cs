/*
 * Gives a pre-arrival basic consignment its rules. On arrival it becomes an ordinary basic
 * consignment with status ConsignmentCreated. It may be turned into a pre-arrival master when its
 * checks pass, and it can never receive goods. The consolidation check gathers failures, which
 * ConvertToConsolidation turns into an exception before it changes the category and clears the
 * customs status.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsBehaviour
{
    internal class PreArrivalBasicBehaviour : ErtsBehaviourBase
    {
        public override string ValidationContext
        {
			// Context name used when validating pre-arrival basic records.
			get{ return "ERTSPREBASIC"; }
        }
        #region Construction

        internal PreArrivalBasicBehaviour(ErtsInventory currentRecord)
            : base(currentRecord)
        {
        }

        #endregion

        /// <summary>
        /// Called from the base arrival step after the pre-arrival marker has been cleared and the
        /// flight date set.
        /// </summary>
        protected override void ReassignCategoryWhenPreArrivalArrived()
        {
            CurrentRecord.ConsignmentCategory = ConsignmentCategoryDataRow.BasicConsignment(CurrentRecord.PersistenceManager);
            CurrentRecord.ErtsInventoryStatus = ErtsInventoryStatusDataRow.ConsignmentCreated(CurrentRecord.PersistenceManager);
        }

        public override void ConvertToConsolidation()
        {
            
            // Nothing on the record changes unless every check passes.
            IList<IFailedValidationResult> failedValidationResults = CanConvertToConsolidation();

            if (failedValidationResults.Count > 0)
                throw new InvalidOperationException(BuildErrorMessage(failedValidationResults));

            CurrentRecord.ConsignmentCategory = ConsignmentCategoryDataRow.PreArrivalMasterConsignment(CurrentRecord.PersistenceManager);
            // The customs status is reset to the null entity along with the change to pre-arrival
            // master.
            CurrentRecord.CustomsStatus = CurrentRecord.PersistenceManager.GetNullEntity<CustomsStatus>();
            // Cleared so the record stops using this behaviour after its category change.
            CurrentRecord.ClearCurrentErtsBehaviour();
        }

        public override IList<IFailedValidationResult> CanConvertToConsolidation()
        {
            IList<IFailedValidationResult> failedValidationResults =
                new List<IFailedValidationResult>();

            // A record that already has children cannot become a master.
            if (CurrentRecord.ChildErtsInventories.Count > 0)
                failedValidationResults.Add(new FailedValidationResult
                                                {
                                                    ErrorMessage =
                                                        BusinessObjectStringResources.
                                                            ErtsInventoryCannontConvertToMasterAsRecordSplit,
                                                    ErrorType = FailedValidationType.Error,
                                                    RuleName = "ConvertToConsolidationFailedRecordIsParent"
                                                });

            // An SDC code of C or E returns early and skips the customs-action check, but a child
            // failure found above is still returned.
            if (CurrentRecord.SdcCode.Code == "C"
                || CurrentRecord.SdcCode.Code == "E")
                return failedValidationResults;

            // For any other SDC code, a record already actioned by customs cannot convert.
            if (CurrentRecord.IsRecordActionedByCustoms())
                failedValidationResults.Add(new FailedValidationResult
                                                {
                                                    ErrorMessage =
                                                        BusinessObjectStringResources.
                                                            ErtsInventoryCannontConvertToMasterAsRecordActionedByCustoms,
                                                    ErrorType = FailedValidationType.Error,
                                                    RuleName = "ConvertToConsolidationFailedRecordIsActioned"
                                                });

            return failedValidationResults;
        }

        public override IList<IFailedValidationResult> CanReceiveGoods()
        {
            // Always exactly one failure: a pre-arrival record cannot receive goods, whatever its
            // statuses.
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
    }
}
