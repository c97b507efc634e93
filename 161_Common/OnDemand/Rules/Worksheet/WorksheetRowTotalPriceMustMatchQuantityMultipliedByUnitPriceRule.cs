using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Worksheet
{
    /// <summary>
    /// validate total price with the unit price and quantity.
    /// </summary>
    public class WorksheetRowTotalPriceMustMatchQuantityMultipliedByUnitPriceRule : OnDemandValidationRuleBase<IWorksheetRow>
    {
        /// <summary>
        /// Gets a collection of ValidationTypes this rule applies to.
        /// </summary>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
            }
        }

        /// <summary>
        /// Get severity level for this rule.
        /// </summary>
        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Warn; }
        }

        /// <summary>
        /// Returns error message for validation failure.
        /// </summary>
        public override string ErrorMessage
        {
            get { return Resources.WorksheetRowTotalPriceErrorMessage; }
        }

        /// <summary>
        /// this method performs the evaluations of the rule on the supplied object.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">Additional information that can be used by the rule for the validation.</param>
        /// <returns>A boolean flag indicating whether the object state is compliant with this rule.</returns>
        public override bool DoValidation(IWorksheetRow objectToValidate, IValidationContext context)
        {
            // if any value is empty dont raise the rule
            if (!objectToValidate.UnitPrice.HasValue || !objectToValidate.TotalValue.HasValue || !objectToValidate.Quantity.HasValue)
            {
                return true;
            }

            decimal price = Math.Round((decimal)objectToValidate.UnitPrice * (decimal)objectToValidate.Quantity, 2);
            return (decimal)objectToValidate.TotalValue == price;
        }
    }
}
