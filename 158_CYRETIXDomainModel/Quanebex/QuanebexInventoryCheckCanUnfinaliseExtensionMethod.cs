using System.Collections;
using System.Collections.Generic;
using System.Text;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Quanebex
{
    /// <summary>
    /// A set of extension methods providing access to validation facilities for IQuanebexInventory objects.
    /// </summary>
    public static class QuanebexInventoryCheckCanUnfinaliseExtensionMethod
    {
        /// <summary>
        /// Run the can unfinalise checks for an QUANEBEX Inventory.
        /// </summary>
        /// <param name="recordToValidate">The QUANEBEX Inventory to check.</param>
        /// <param name="notes">The unfinalisation notes.</param>
        /// <returns>Any validation errors encountered when checking the QUANEBEX Inventory.</returns>
        public static IEnumerable<IValidationError> CheckCanUnfinalise(this IQuanebexInventory recordToValidate, string notes)
        {
            if (string.IsNullOrEmpty(notes))
            {
                yield return MakeValidationError(Resources.ErtsInventoryUnfinalisationWithEmptyNotesErrorMessageFormat, recordToValidate, "CannotUnfinaliseWithEmptyNotes");
            }

            var parent = ((ISequoiaEntity)recordToValidate).Parent as IQuanebexInventory;
            if (parent != null && parent.Finalised.HasValue)
            {
                yield return
                    MakeValidationError(
                        Resources.ErtsInventoryUnfinalisationWithFinalisedParentErrorMessageFormat,
                        recordToValidate, "CannotUnfinaliseWhenParentIsFinalised");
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
