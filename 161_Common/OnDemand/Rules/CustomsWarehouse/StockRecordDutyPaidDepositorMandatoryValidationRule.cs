/*
 * Requires a duty-paid stock record to name a depositor that has a short code. The check runs only
 * at commit and fails at error level. Records that are not duty paid pass untouched.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;


namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CustomsWarehouse
{
    public class DutyPaidStockRecordDepositorMandatory : OnDemandValidationRuleBase<IStockRecord>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Commit;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return Properties.Resources.DutyPaidStockRecordDepositorMandatoryErrorMessage; }
        }

        public override bool DoValidation(IStockRecord objectToValidate, IValidationContext context)
        {
            // Records that are not duty paid pass at once, so the depositor is never read for
            // them.
            if (!objectToValidate.DutyPaid)
            {
                return true;
            }

            // The null test comes first, so a missing depositor fails instead of being
            // dereferenced. A null or empty short code also fails.
            return objectToValidate.Depositor != null && !String.IsNullOrEmpty(objectToValidate.Depositor.ShortCode);
        }
    }
}
