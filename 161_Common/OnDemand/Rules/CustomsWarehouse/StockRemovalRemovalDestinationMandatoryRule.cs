/*
 * Requires a destination ISO code on stock removals that are not duty-paid, and reports an error
 * at edit, commit and send.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CustomsWarehouse
{
    public class
        StockRemovalRemovalDestinationMandatoryRule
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
            get { return Resources.StockRemovalRemovalDestinationMandatoryRuleMessage; }
        }

        public override bool DoValidation(IStockRemoval objectToValidate, IValidationContext context)
        {
            // Duty-paid removals need no destination and pass regardless of what it holds.
            if (objectToValidate.DutyPaid)
            {
                return true;
            }
            // The null-conditional yields null when Destination itself is missing, so both a
            // missing destination and a null code fail. An empty-string code is not null and
            // passes.
            return objectToValidate.Destination?.IsoCode != null;
        }
    }
}
