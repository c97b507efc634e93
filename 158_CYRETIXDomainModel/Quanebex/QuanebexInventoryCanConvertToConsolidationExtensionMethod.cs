/*
 * Checks whether an inventory record may be converted to a consolidation and yields a warning for
 * each of three rules it breaks: consignment category, subordinate records and customs status. The
 * public extension method runs the checks in a fixed order. Each check returns null when the
 * record passes, or an error from MakeValidationError. That error carries the resource message
 * formatted with an air waybill identifier built from the record's prefix, master, house and split
 * reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Quanebex
{
    // ReSharper disable once InconsistentNaming
    public static class QuanebexInventoryCanConvertToConsolidationExtensionMethod
    {
        /// <summary>
        /// Because this is an iterator, no check runs until the result is enumerated. An empty
        /// sequence means every rule passed.
        /// </summary>
        public static IEnumerable<IValidationError> CanConvertToConsolidation(this IQuanebexInventory quanebexInventory)
        {
            if (CheckConsignmentCategory(quanebexInventory) is IValidationError consignmentCategoryError)
                yield return consignmentCategoryError;
            if (CheckSubordinateRecords(quanebexInventory) is IValidationError subordinateRecordsError)
                yield return subordinateRecordsError;
            if (CheckCustomsAction(quanebexInventory) is IValidationError customsActionError)
                yield return customsActionError;
        }

        private static IValidationError CheckConsignmentCategory(IQuanebexInventory quanebexInventory)
        {
            // Only these two category ids pass; any other id, including Guid.Empty, produces the
            // error.
            if ((quanebexInventory.ConsignmentCategoryId == new Guid("4EF6BF7B-8246-4560-9F53-9B3800887CC8")) || (quanebexInventory.ConsignmentCategoryId == new Guid("3A01A94B-8DE4-4A44-808F-9B53009003AD")))
                return null;

            return MakeValidationError(Resources.QuanebexInventoryCanConvertToConsolidationCannotConvertDueToConsignmentCategoryMessageFormat, quanebexInventory, "InventoryIsInvalidConsignmentCategoryRule");
        }

        private static IValidationError CheckSubordinateRecords(IQuanebexInventory quanebexInventory)
        {
            // A single subordinate record is enough to block conversion, and Any() stops after
            // finding the first one.
            if (!quanebexInventory.SubordinateRecords.Any())
                return null;

            return MakeValidationError(Resources.QuanebexInventoryCanConvertToConsolidationCannotConvertDueToSubordinateRecordsMessageFormat, quanebexInventory, "InventoryHasSubordinatesRule");
        }

        private static IValidationError CheckCustomsAction(IQuanebexInventory quanebexInventory)
        {
            // These two SDC code ids bypass the customs-status rule whatever the status is.
            if (quanebexInventory.SdcCodeId == new Guid("93da18d7-21ab-472a-aa13-9ac700d3e2c0") || quanebexInventory.SdcCodeId == new Guid("1ff5ba53-3393-459d-826d-9ac700d3f31d"))
                return null;

            // A null or empty status is treated as not actioned, so no error is raised.
            if (!quanebexInventory.CustomsStatusId.HasValue || quanebexInventory.CustomsStatusId == Guid.Empty)
                return null;

            // This one status id also passes; any other non-empty status yields the customs error.
            if (quanebexInventory.CustomsStatusId == new Guid("C9C41D07-DE68-407B-B9B0-9B2A00A289D8"))
                return null;

            return MakeValidationError(Resources.QuanebexInventoryCanConvertToConsolidationCannotConvertDueToCustomsActionMessageFormat, quanebexInventory, "InventoryHasBeenActionedByCustomsRule");
        }

        private static IValidationError MakeValidationError(string message, IQuanebexInventory quanebexInventory, string ruleName)
        {
            // The message format's {0} placeholder receives the air waybill identifier.
            return new ValidationError(ValidationLevel.Warn, string.Format(message, GetQuanebexInventoryIdentifier(quanebexInventory)), ruleName);
        }

        private static string GetQuanebexInventoryIdentifier(IQuanebexInventory quanebexInventory)
        {
            // With prefix "123", master "45678901", house "H1" and split "2", the identifier
            // becomes "123-45678901\H1-2".
            var result = new StringBuilder(string.Format("{0}-{1}", quanebexInventory.AirWaybillPrefix, quanebexInventory.AirWaybillMaster));

            if (!String.IsNullOrEmpty(quanebexInventory.AirWaybillHouse))
            {
                // The escaped literal appends a single backslash between the master and house
                // parts.
                result.Append("\\");
                result.Append(quanebexInventory.AirWaybillHouse);
            }

            if (!String.IsNullOrEmpty(quanebexInventory.AirWaybillSplitReference))
            {
                // The split reference is appended after the house part, or directly after the
                // master when there is no house.
                result.Append("-");
                result.Append(quanebexInventory.AirWaybillSplitReference);
            }

            return result.ToString();
        }

    }
}
