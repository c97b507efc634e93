using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Quanebex
{
    /// <summary>
    /// A set of extension methods providing access to validation facilities for IQuanebexInventory objects.
    /// </summary>
    public static class QuanebexInventoryCheckCanFinaliseExtensionMethod
    {
        /// <summary>
        /// Run the can finalise checks for an QUANEBEX Inventory.
        /// </summary>
        /// <param name="recordToValidate">The QUANEBEX Inventory to check.</param>
        /// <param name="notes">The finalisation notes.</param>
        /// <returns>Any validation errors encountered when checking the QUANEBEX Inventory.</returns>
        public static IEnumerable<IValidationError> CheckCanFinalise(this IQuanebexInventory recordToValidate, string notes)
        {
            if (string.IsNullOrEmpty(notes))
            {
                yield return MakeValidationError(Resources.ErtsInventoryFinalisationWithEmptyNotesErrorMessageFormat, recordToValidate, "CannotFinaliseWithEmptyNotes");
            }

            if (recordToValidate.SubordinateRecords.Any(x => !x.Finalised.HasValue))
            {
                yield return
                    MakeValidationError(
                        Resources.ErtsInventoryFinalisationWithUnfinalisedSubordinatesErrorMessageFormat,
                        recordToValidate, "CannotFinaliseWithUnfinalisedSubordinates");
            }
        }

        private static IValidationError MakeValidationError(string message, IQuanebexInventory quanebexInventory, string ruleName)
        {
            return new ValidationError(ValidationLevel.Error, string.Format(message, GetQuanebexInventoryIdentifier(quanebexInventory)), ruleName);
        }

        private static string GetQuanebexInventoryIdentifier(IQuanebexInventory quanebexInventory)
        {
            var builder = new StringBuilder(string.Format("{0}-{1}", quanebexInventory.AirWaybillPrefix, quanebexInventory.AirWaybillMaster));
            return builder.ToString();
        }
    }
}
