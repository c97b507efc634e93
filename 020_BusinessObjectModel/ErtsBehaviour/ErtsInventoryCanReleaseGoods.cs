/*
 * Decides whether an ErtsInventory record may have a release note created by running a fixed set
 * of checks and collecting every failure. A caller wraps one inventory in this checker and then
 * calls CheckSuitability. That method guards that the inventory is set, then runs six private
 * checks in order, each appending its own failure to one shared list. An empty returned list means
 * no check objected; otherwise each entry carries a resource message and the name of the check
 * that failed.
 */
using System.Collections.Generic;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsBehaviour
{
    internal class ErtsInventoryCanReleaseGoods
    {
        public ErtsInventory ErtsInventory { get; set; }

        /// <summary>
        /// Stores the inventory only when the business-object null test says it is present;
        /// otherwise the property stays unset and the guard in CheckSuitability receives that unset
        /// value.
        /// </summary>
        internal ErtsInventoryCanReleaseGoods(ErtsInventory inventory)
        {
            if (!BusinessObjectFunctions.IsBusinessObjectNull(inventory))
                ErtsInventory = inventory;
        }
        
        public IList<IFailedValidationResult> CheckSuitability()
        {
            // Runs before any check because every check dereferences ErtsInventory directly.
            GuardBusinessObjectModelExtensions.PropertyIsValidBusinessObject(Guard.Check, ErtsInventory, this.GetMemberName(x => x.ErtsInventory));

            IList<IFailedValidationResult> results = new List<IFailedValidationResult>();

            // The checks do not short-circuit, so one inventory can yield several failures in this
            // call order; e.g. a null PiecesExpected together with an unset Status2Set gives two
            // entries, in that order.
            ValidateReleaseNoteCanNotBeCreatedIfNpxNotSet(results);
            ValidateReleaseNoteCanNotBeCreatedIfStatus2NotSet(results);
            ValidateReleaseNoteNprNotGreaterThanNpx(results);
            ValidateNoChildRecordsExist(results);
            ValidateClearanceOrECStatusSet(results);
            ValidateNotPreArrival(results);
            
            return results;
        }

        private void ValidateNotPreArrival(IList<IFailedValidationResult> results)
        {
            if (ErtsInventory.IsPreArrival)
            {
                results.Add(new FailedValidationResult
                {
                    ErrorMessage = BusinessObjectStringResources.ReleaseNoteCanNotBeCreatedIfRecordIsPreArrival,
                    RuleName = "ValidateNotPreArrival"
                });
            }
        }

        private void ValidateNoChildRecordsExist(IList<IFailedValidationResult> results)
        {
            // A single child inventory is enough to block the release note, so only records with
            // an empty child collection pass.
            if (ErtsInventory.ChildErtsInventories.Count != 0)
            {
                results.Add(new FailedValidationResult
                                {
                                    ErrorMessage = BusinessObjectStringResources.ReleaseNoteInvalidForParentRecordErrorMessage,
                                    RuleName = "ValidateNoChildRecordsExist"
                                });
            }
        }

        private void ValidateReleaseNoteNprNotGreaterThanNpx(IList<IFailedValidationResult> results)
        {
            // Example: expected 5 and received 7 fails, while 7 and 7 or 7 and 5 pass. When
            // expected is null the lifted comparison is false, so nothing is added here; the
            // NpxNotSet check reports that case instead.
            int? npx = ErtsInventory.PiecesExpected;
            int npr = ErtsInventory.PiecesReceived;

            if (npx < npr && npx.HasValue)
            {
                results.Add(new FailedValidationResult
                {
                    ErrorMessage = BusinessObjectStringResources.ReleaseNoteNprGreaterThanNpxErrorMessage,
                    RuleName = "ValidateReleaseNoteNprNotGreaterThanNpx"
                });
            }
        }

        private void ValidateReleaseNoteCanNotBeCreatedIfStatus2NotSet(IList<IFailedValidationResult> results)
        {
            // A null Status2Set is treated like false, so only an explicit true passes.
            if (!ErtsInventory.Status2Set.HasValue || !ErtsInventory.Status2Set.Value)
            {
                results.Add(new FailedValidationResult
                {
                    ErrorMessage =
                        BusinessObjectStringResources.ReleaseNoteCanNotBeCreatedIfStatus2NotSet,
                    RuleName = "ValidateReleaseNoteCanNotBeCreatedIfStatus2NotSet"
                });
            }
        }

        private void ValidateReleaseNoteCanNotBeCreatedIfNpxNotSet(IList<IFailedValidationResult> results)
        {
            // Zero counts as not set, so null and 0 add the same failure.
            if (!ErtsInventory.PiecesExpected.HasValue || ErtsInventory.PiecesExpected.Value == 0)
            {
                results.Add(new FailedValidationResult
                {
                    ErrorMessage =
                        BusinessObjectStringResources.ReleaseNoteCanNotBeCreatedIfNpxNotSet,
                    RuleName = "ValidateReleaseNoteCanNotBeCreatedIfNpxNotSet"
                });
            }
        }

        private void ValidateClearanceOrECStatusSet(IList<IFailedValidationResult> results)
        {
            // Passes as soon as the customs status equals one of six status rows, each fetched
            // through the inventory's persistence manager, or the SDC code trimmed of surrounding
            // spaces is exactly C or E. For example, a code of 'C ' passes and 'c' does not. A
            // failure is added only when nothing matches.
            if (ErtsInventory.CustomsStatus == CustomsStatusDataRow.CC(ErtsInventory.PersistenceManager)
                || ErtsInventory.CustomsStatus == CustomsStatusDataRow.CB(ErtsInventory.PersistenceManager)
                || ErtsInventory.CustomsStatus == CustomsStatusDataRow.CT(ErtsInventory.PersistenceManager)
                || ErtsInventory.CustomsStatus == CustomsStatusDataRow.CW(ErtsInventory.PersistenceManager)
                || ErtsInventory.CustomsStatus == CustomsStatusDataRow.EC(ErtsInventory.PersistenceManager)
                || ErtsInventory.CustomsStatus == CustomsStatusDataRow.CS(ErtsInventory.PersistenceManager)
                || ErtsInventory.SdcCode.Code.Trim() == "C"
                || ErtsInventory.SdcCode.Code.Trim() == "E")
                return;

            results.Add(new FailedValidationResult
            {
                ErrorMessage =
                    BusinessObjectStringResources.ErtsInventoryCustomsStatusInvalidForReleaseNoteErrorMessage,
                RuleName = "ValidateClearanceOrECStatusSet"
            });
        }
    }
}
