/*
 * Gives a house consignment its split and delete rules: adding a subordinate splits the record,
 * and the house can be deleted only once it has no subordinates left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsBehaviour
{
    internal class HouseBehaviour : ErtsBehaviourBase
    {
        #region Construction

        internal HouseBehaviour(ErtsInventory currentRecord)
            : base(currentRecord)
        {
        }

        #endregion

        #region Basic Consignment Methods

        //MethodInformation: Adds a subordinate record
        //              State:	Test-Complete
        public override List<ErtsInventory> AddSubordinate()
        {
            List<ErtsInventory> newSplitRecords;
            // The split helper fills the list; if it comes back empty, nothing else changes.
            BusinessObjectModelCommon.SplitRecord(CurrentRecord, out newSplitRecords);
            if (newSplitRecords.Any())
                CurrentRecord.CustomsStatus = CurrentRecord.PersistenceManager.GetNullEntity<CustomsStatus>();
            foreach (ErtsInventory split in newSplitRecords)
                split.BindToBusinessObjectModifiedEvent(CurrentRecord.ParentErtsInventory.RaiseBusinessObjectModifiedEvent);

            return newSplitRecords;
        }

        //MethodInformation: Removes a subordinate record
        //              State:	Test-Complete
        public override void RemoveSubordinate(ErtsInventory subordinateRecord)
        {
            // When the record cannot split, removal silently does nothing.
            if (!CurrentRecord.CanSplit())
                return;

            subordinateRecord.Delete();
        }

        //MethodInformation: The house consignment can be deleted only if there are no subordinates
        //              State:	Test-Complete
        public override bool CanDelete()
        {
            // Any child blocks deletion outright; only then does the base customs-status rule
            // apply.
            return CurrentRecord.ChildErtsInventories.Count <= 0 && base.CanDelete();
        }
        #endregion
    }
}
