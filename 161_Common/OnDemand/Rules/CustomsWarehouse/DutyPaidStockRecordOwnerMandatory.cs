/*
 * Commit-time error rule for stock records: a record flagged as duty paid must carry an owner with
 * a non-empty short code. Records that are not duty paid always pass.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CustomsWarehouse
{
    public class DutyPaidStockRecordOwnerMandatory : OnDemandValidationRuleBase<IStockRecord>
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
            get { return Resources.DutyPaidStockRecordOwnerMandatoryErrorMessage; }
        }

        /// <summary>
        /// Returns true for a pass. The owner null check runs first, so ShortCode is only read on
        /// an owner that is present, and an empty ShortCode fails just as a missing owner does.
        /// </summary>
        public override bool DoValidation(IStockRecord objectToValidate, IValidationContext context)
        {
            if (!objectToValidate.DutyPaid)
            {
                return true;
            }

            return objectToValidate.Owner != null && !string.IsNullOrEmpty(objectToValidate.Owner.ShortCode);
        }
    }
}
