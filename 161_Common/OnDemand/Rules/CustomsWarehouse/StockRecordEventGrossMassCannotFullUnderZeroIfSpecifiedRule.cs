/*
 * Rejects a negative gross mass on stock record events whose type lookup code is SA, compared
 * without regard to case, during commit, edit and send. Events of any other type pass. SA events
 * with no gross mass given also pass.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;


namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CustomsWarehouse
{
    public class StockRecordEventGrossMassCannotFullUnderZeroIfSpecifiedRule : OnDemandValidationRuleBase<IStockRecordEvent>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Commit;
                yield return ValidationType.Edit;
                yield return ValidationType.Send;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return Resources.StockRecordEventGrossMassCannotFullUnderZeroIfSpecifiedRuleMessage; }
        }

        public override bool DoValidation(IStockRecordEvent objectToValidate, IValidationContext context)
        {
            // The comparison is invariant and case-insensitive, so codes such as "sa" or "Sa" are
            // checked as well.
            if (!objectToValidate.StockRecordEventTypeLookup.Code.Equals("SA", StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }
            // An absent mass passes. Only a mass that has been given is range-checked.
            if (objectToValidate.GrossMass == null)
            {
                return true;
            }

            // Zero is allowed: a gross mass of 0 passes, while -0.5 fails.
            return objectToValidate.GrossMass.Value >= 0;
        }
    }
}
