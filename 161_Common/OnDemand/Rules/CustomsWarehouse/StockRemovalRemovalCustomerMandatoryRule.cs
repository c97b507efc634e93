/*
 * Requires a stock removal to name a customer, and raises an error during edit, commit and send
 * validation.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CustomsWarehouse
{
    public class
        StockRemovalRemovalCustomerMandatoryRule
        : OnDemandValidationRuleBase<IStockRemoval>
    {
        public override System.Collections.Generic.IEnumerable<ValidationType> ValidationTypes
        {
            get { yield return ValidationType.Edit; yield return ValidationType.Commit; yield return ValidationType.Send; }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return Resources.StockRemovalRemovalCustomerMandatoryRuleMessage; }
        }

        public override bool DoValidation(IStockRemoval objectToValidate, IValidationContext context)
        {
            // Passes only when a Customer object is present and its Name is neither null nor
            // empty. The null check comes first, so a missing customer fails instead of throwing.
            // A whitespace-only name passes.
            return objectToValidate.Customer != null && !string.IsNullOrEmpty(objectToValidate.Customer.Name);
        }
    }
}
