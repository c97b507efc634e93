/*
 * Checks a stock record item's anti-dumping duty percent at Edit, Commit and Send and reports an
 * error when it falls outside the accepted range. An item with no percent passes.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CustomsWarehouse
{
    public class StockRecordItemAntiDumpingDutyValidationRule : OnDemandValidationRuleBase<IStockRecordItem>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
                yield return ValidationType.Send;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return Resources.StockRecordItemAntiDumpingDutyValidationRuleErrorMessage; }
        }

        public override bool DoValidation(IStockRecordItem objectToValidate, IValidationContext context)
        {
            // No percent set means nothing to check.
            if (!objectToValidate.AntiDumpingDutyPercent.HasValue)
            {
                return true;
            }

            // Both bounds are exclusive, so 0 fails, 1 passes, and 1000000000 itself fails.
            return objectToValidate.AntiDumpingDutyPercent > 0 && objectToValidate.AntiDumpingDutyPercent < 1000000000;
        }
    }
}
