/*
 * Gives a pre-arrival house consignment its arrival rules: when arrived it becomes an ordinary
 * house with status ConsignmentCreated, and it can never receive goods.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsBehaviour
{
    internal class PreArrivalHouseBehaviour : ErtsBehaviourBase
    {
        #region Construction

        internal PreArrivalHouseBehaviour(ErtsInventory currentRecord)
            : base(currentRecord)
        {
        }

        #endregion

        #region Basic Consignment Methods

        protected override void ReassignCategoryWhenPreArrivalArrived()
        {
            CurrentRecord.ConsignmentCategory = ConsignmentCategoryDataRow.HouseConsignment(CurrentRecord.PersistenceManager);
            CurrentRecord.ErtsInventoryStatus = ErtsInventoryStatusDataRow.ConsignmentCreated(CurrentRecord.PersistenceManager);
        }

        public override void ArrivePreArrival(DateTime dateOfArrival, bool firstCall)
        {
            // A house without a parent has no parent arrival to wait for, so the base is called
            // with firstCall false and the isolation check is skipped.
            if (CurrentRecord.ParentErtsInventory.IsBusinessObjectNull())
            {
                base.ArrivePreArrival(dateOfArrival, false);
                return;
            }

            // With a parent, the caller's flag decides whether the base rejects arriving this
            // house while its parent is still pre-arrival.
            base.ArrivePreArrival(dateOfArrival, firstCall);
        }

        public override IList<IFailedValidationResult> CanReceiveGoods()
        {
            // Always exactly one failure, whatever the record's statuses.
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
