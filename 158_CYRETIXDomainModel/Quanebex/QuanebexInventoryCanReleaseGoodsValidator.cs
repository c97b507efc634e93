/*
 * Decides whether goods may be released from an inventory record by running six independent rule
 * checks and returning one validation error for each rule the record breaks. CanReleaseGoods calls
 * the private checks in a fixed order and yields only the non-null results, so an empty sequence
 * means release is allowed. Each check reads properties of the record only, and returns null on
 * pass or a new error-level ValidationError carrying a resource message and a rule name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Quanebex
{
    /// <summary>
    /// A set of extension methods providing access to validation facilities for IQuanebexInventory objects.
    /// </summary>
    public static class QuanebexInventoryCanReleaseGoodsExtensionMethods
    {
        /// <summary>
        /// Runs the 'can release goods' business rules.
        /// </summary>
        /// <param name="quanebexInventory">The IQuanebexInventory for which to check.</param> 
        public static IEnumerable<IValidationError> CanReleaseGoods(this IQuanebexInventory quanebexInventory)
        {
            // The iterator is lazy, so no check runs until the result is enumerated, and a caller
            // that stops after the first error skips the remaining checks.
            var error = CheckPiecesExpected(quanebexInventory);
            if (error != null) yield return error;
            error = CheckPiecesReceivedNotGreaterThanPiecesExpected(quanebexInventory);
            if (error != null) yield return error;
            error = CheckStatus2HasBeenSet(quanebexInventory);
            if (error != null) yield return error;
            error = CheckNoSubordinateRecordsExist(quanebexInventory);
            if (error != null) yield return error;
            error = CheckRecordIsNotPreArrival(quanebexInventory);
            if (error != null) yield return error;
            error = CheckRecordIsCustomsClearedOrEcStatus(quanebexInventory);
            if (error != null) yield return error;
        }

        private static IValidationError CheckPiecesExpected(IQuanebexInventory quanebexInventory)
        {
            // A null or zero count fails, and so would a negative one, so at least one expected
            // piece is needed.
            if (quanebexInventory.PiecesExpected.HasValue && quanebexInventory.PiecesExpected.Value > 0) return null;
            return new ValidationError(ValidationLevel.Error, Resources.QuanebexInventoryCannotReleaseGoodsNoPiecesExpectedRuleErrorMessage, "PiecesExpectedNotSetRule");
        }

        private static IValidationError CheckPiecesReceivedNotGreaterThanPiecesExpected(IQuanebexInventory quanebexInventory)
        {
            // With a nullable PiecesExpected this comparison is lifted, so a null on either side
            // gives false and yields this error as well as the one from CheckPiecesExpected; for
            // example received 5 against expected 4 also fails, while 4 against 4 passes.
            if (quanebexInventory.PiecesReceived <= quanebexInventory.PiecesExpected) return null;
            return new ValidationError(ValidationLevel.Error, Resources.QuanebexInventoryCannotReleaseGoodsPiecesReceivedExceedsPiecesExpectedRuleErrorMessage, "PiecesReceivedExceedsPiecesExpectedRule");
        }

        private static IValidationError CheckStatus2HasBeenSet(IQuanebexInventory quanebexInventory)
        {
            // A null flag counts as not set, so only an explicit true passes.
            if (quanebexInventory.Status2Set.HasValue && quanebexInventory.Status2Set.Value) return null;
            return new ValidationError(ValidationLevel.Error, Resources.QuanebexInventoryCannotReleaseGoodsStatus2NotSetRuleErrorMessage, "Status2NotSetRule");
        }

        private static IValidationError CheckNoSubordinateRecordsExist(IQuanebexInventory quanebexInventory)
        {
            // A null subordinate collection is treated the same as an empty one, and any single
            // subordinate record blocks release.
            if (quanebexInventory.SubordinateRecords == null || quanebexInventory.SubordinateRecords.Count == 0) return null;
            return new ValidationError(ValidationLevel.Error, Resources.QuanebexInventoryCannotReleaseGoodsForSuperiorRecordRuleErrorMessage, "RecordHasSubordinatesRule");
        }

        private static IValidationError CheckRecordIsNotPreArrival(IQuanebexInventory quanebexInventory)
        {
            // Pre-arrival records never pass, whatever their other values.
            if (!quanebexInventory.IsPreArrival) return null;
            return new ValidationError(ValidationLevel.Error, Resources.QuanebexInventoryCannotReleaseGoodsForPreArrivalRecordRuleErrorMessage, "RecordIsPreArrivalRule");
        }

        private static IValidationError CheckRecordIsCustomsClearedOrEcStatus(IQuanebexInventory quanebexInventory)
        {
            // CustomsStatusId takes precedence: when it has a value, SdcCodeId is never consulted,
            // even if the customs status is not in the accepted set.
            if (quanebexInventory.CustomsStatusId.HasValue)
            {
                // The accepted identifiers are rebuilt on every call and compared by exact Guid
                // value.
                var customsClearedStatusIds = new[]
                                                  {
                                                      Guid.Parse("A642767A-DEE3-4E14-AFF2-9B2A00A20BD4"),
                                                      Guid.Parse("045192A5-5BD8-41A6-9396-9B2A00A20164"),
                                                      Guid.Parse("DCB88739-C406-489A-80DD-9B2A00A27065"),
                                                      Guid.Parse("82BC0355-0709-424B-A4F7-9B2A00A2823D"),
                                                      Guid.Parse("BABAF95D-777E-4C2E-9E2C-9B2A00AB7942"),
                                                      Guid.Parse("14A1C4A3-EB5C-4F75-8028-9B2A00A2682B")
                                                  };

                if (customsClearedStatusIds.Contains(quanebexInventory.CustomsStatusId.Value)) return null;
            }
            else if (quanebexInventory.SdcCodeId.HasValue)
            {
                // This set is used only when no customs status is present.
                var elicensingClearedStatusIds = new[]
                                                     {
                                                         Guid.Parse("93da18d7-21ab-472a-aa13-9ac700d3e2c0"),
                                                         Guid.Parse("1ff5ba53-3393-459d-826d-9ac700d3f31d")
                                                     };

                if (elicensingClearedStatusIds.Contains(quanebexInventory.SdcCodeId.Value)) return null;
            }
            // Reached when neither identifier is set or when the identifier that was examined is
            // not in its accepted set.
            return new ValidationError(ValidationLevel.Error, Resources.QuanebexInventoryCannotReleaseGoodsForNonCustomsClearedRecordRuleErrorMessage, "RecordIsNotClearedOrEcStatusRule");
        }
    }
}
