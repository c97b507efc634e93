/*
 * Supplies the split, delete and consolidation rules for a record under the ERTSBASIC validation
 * context, working on the ErtsInventory passed to the base constructor. Splitting creates child
 * records and wires them to the parent's change event. Conversion to a consolidation runs
 * CanConvertToConsolidation first and changes the record only when that returns no failures.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsBehaviour
{
    internal class BasicBehaviour : ErtsBehaviourBase
    {
        public override string ValidationContext
        {
            get { return "ERTSBASIC";}
        }

        internal BasicBehaviour(ErtsInventory currentRecord)
            : base(currentRecord)
        {}

        public override List<ErtsInventory> AddSubordinate()
        {
            List<ErtsInventory> subRecords;
            // SplitRecord fills subRecords. When it yields any, the parent's customs status is
            // reset to the null entity.
            BusinessObjectModelCommon.SplitRecord(CurrentRecord, out subRecords);
            if (subRecords.Any()) CurrentRecord.CustomsStatus = CurrentRecord.PersistenceManager.GetNullEntity<CustomsStatus>();

            //Need to wire up the new subrecord to the PropertyChangedHandler.
            foreach (var ertsInventory in subRecords) ertsInventory.BindToBusinessObjectModifiedEvent(CurrentRecord.RaiseBusinessObjectModifiedEvent);

            return subRecords;
        }

        public override void RemoveSubordinate(ErtsInventory subordinateRecord)
        {
            // When CanSplit is false the request is ignored without an error, so a caller can't
            // tell from this method whether the child was deleted.
            if (CurrentRecord.CanSplit())
            {
                subordinateRecord.Delete();
            }
        }

        public override bool CanDelete()
        {
            // A record with one or more child records can't be deleted, whatever the base rule
            // says.
            return CurrentRecord.ChildErtsInventories.Count <= 0 && base.CanDelete();
        }

        public override void ConvertToConsolidation()
        {
            // Every failure is treated as blocking: one result is enough to throw, and
            // BuildErrorMessage combines all the messages.
            var validationResults = CanConvertToConsolidation();
            if (validationResults.Count > 0)
            {
                throw new InvalidOperationException(BuildErrorMessage(validationResults));
            }
            CurrentRecord.ConsignmentCategory = ConsignmentCategoryDataRow.MasterConsignment(CurrentRecord.PersistenceManager);
            CurrentRecord.CustomsStatus = CurrentRecord.PersistenceManager.GetNullEntity<CustomsStatus>();
            // Runs after the category change, so the behaviour is cleared only once the record is
            // a master consignment.
            CurrentRecord.ClearCurrentErtsBehaviour();
        }

        public override IList<IFailedValidationResult> CanConvertToConsolidation()
        {
            var failedResults = new List<IFailedValidationResult>();
            if (CurrentRecord.ChildErtsInventories.Count > 0)
            {
                failedResults.Add(new FailedValidationResult
                {
                    ErrorMessage = BusinessObjectStringResources.ErtsInventoryCannontConvertToMasterAsRecordSplit,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "ConvertToConsolidationFailedRecordIsParent"
                });
            }
            // An SDC code of exactly "C" or "E" skips the customs-actioned check, so such a record
            // can fail only the child rule. For example, a record with two children and code "C"
            // yields one failure.
            if (CurrentRecord.SdcCode.Code == "C" || CurrentRecord.SdcCode.Code == "E") return failedResults;
            if (CurrentRecord.IsRecordActionedByCustoms())
            {
                failedResults.Add(new FailedValidationResult
                {
                    ErrorMessage = BusinessObjectStringResources.ErtsInventoryCannontConvertToMasterAsRecordActionedByCustoms,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "ConvertToConsolidationFailedRecordIsActioned"
                });
            }
            return failedResults;
        }

    }
}
