/*
 * Gives a master consignment its rules for adding house subordinates, deleting, and converting
 * back to basic. New houses are created under this record and report their changes to it. Deletion
 * requires every child to be deletable. Conversion to basic requires that no children remain,
 * after which the record's category is replaced and its current behaviour cleared.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsBehaviour
{
    internal class MasterBehaviour : ErtsBehaviourBase, IErtsBehaviour
    {
        public override string ValidationContext
        {
			// Context name used when validating master records.
			get{ return "ERTSMASTER"; }
        }
        

        #region Construction

        internal MasterBehaviour(ErtsInventory currentRecord)
            : base(currentRecord)
        {
        }

        #endregion

        #region Basic Consignment Methods

        //MethodInformation: Adds a subordinate record
        //              State:	Test-Complete
        public override List<ErtsInventory> AddSubordinate()
        {
            // Each call creates exactly one new house, returned in a list to match the base
            // signature.
            List<ErtsInventory> newRecord = new List<ErtsInventory>();
            ErtsInventory ertsInventory = ErtsInventory.Create(CurrentRecord, 
                ConsignmentCategoryDataRow.HouseConsignment(CurrentRecord.PersistenceManager));
            // The parent link is set explicitly, and origin and goods description are cleared so
            // the new house starts with them empty.
            ertsInventory.ParentErtsInventory = CurrentRecord;
            ertsInventory.OriginUnLocation = null;
            ertsInventory.GoodsDescription = string.Empty;
            newRecord.Add(ertsInventory);
            // Changes to the new house are reported through the master's modified event.
            ertsInventory.BindToBusinessObjectModifiedEvent(CurrentRecord.RaiseBusinessObjectModifiedEvent);
            return newRecord;
        }

        //MethodInformation: Removes a subordinate record
        //              State:	Test-Complete
        public override void RemoveSubordinate(ErtsInventory subordinateRecord)
        {
            // No check is made here; the child's own Delete applies its deletion rules.
            subordinateRecord.Delete();
        }

        //MethodInformation: The master consignment can be deleted only if all its children can
        //              State:	Test-Complete
        public override bool CanDelete()
        {
            // Any child that cannot be deleted blocks the master; with no children, only the base
            // rule applies.
            foreach(ErtsInventory inventory in CurrentRecord.ChildErtsInventories)
                if(!inventory.CanDelete())
                    return false;

            return base.CanDelete();
        }

        public override void ConvertToBasic()
        {
            IList<IFailedValidationResult> failedValidationResults = CanConvertToBasic();

            if (failedValidationResults.Count > 0)
                throw new InvalidOperationException(BuildErrorMessage(failedValidationResults));

            // After the category becomes basic, the current behaviour is cleared, since this
            // master behaviour no longer matches the record.
            CurrentRecord.ConsignmentCategory = ConsignmentCategoryDataRow.BasicConsignment(CurrentRecord.PersistenceManager);
            CurrentRecord.ClearCurrentErtsBehaviour();
        }

        public override IList<IFailedValidationResult> CanConvertToBasic()
        {
            IList<IFailedValidationResult> failedValidationResults = new List<IFailedValidationResult>();

            // Houses must be removed first; this is the only failure reported.
            if(CurrentRecord.ChildErtsInventories.Count > 0)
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
        #endregion
    }
}
