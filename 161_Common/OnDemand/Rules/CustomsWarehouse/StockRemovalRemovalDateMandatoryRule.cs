/*
 * Requires a stock removal to carry a removal date, and reports an error on edit, commit and send.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CustomsWarehouse
{
    public class
        StockRemovalRemovalDateMandatoryRule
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
            get { return Resources.StockRemovalRemovalDateMandatoryRuleMessage; }
        }

        public override bool DoValidation(IStockRemoval objectToValidate, IValidationContext context)
        {
            // DateTime.MinValue is the default of an unassigned DateTime, so it marks a date that
            // was never set. Any other value passes here, even a future one, since
            // StockRemovalRemovalDateCannotBeInFutureRule covers that case.
            return objectToValidate.DateOfRemoval != DateTime.MinValue;
        }
    }
}
