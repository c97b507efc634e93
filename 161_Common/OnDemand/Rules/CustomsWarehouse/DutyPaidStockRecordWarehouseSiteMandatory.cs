/*
 * Commit-time error rule for stock records: a duty-paid record needs a warehouse site lookup with
 * a non-empty short code. Records that are not duty paid pass without checks.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CustomsWarehouse
{
    public class DutyPaidStockRecordWarehouseSiteMandatory : OnDemandValidationRuleBase<IStockRecord>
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
            get { return Resources.DutyPaidStockRecordWarehouseSiteMandatoryErrorMessage; }
        }

        /// <summary>
        /// Gives true on a pass. For example, DutyPaid true with a site lookup whose ShortCode is
        /// "" returns false, and so does a null lookup, whose ShortCode is never read.
        /// </summary>
        public override bool DoValidation(IStockRecord objectToValidate, IValidationContext context)
        {
            if (!objectToValidate.DutyPaid)
            {
                return true;
            }

            return objectToValidate.WarehouseSiteLookup != null &&
                   !string.IsNullOrEmpty(objectToValidate.WarehouseSiteLookup.ShortCode);
        }
    }
}
