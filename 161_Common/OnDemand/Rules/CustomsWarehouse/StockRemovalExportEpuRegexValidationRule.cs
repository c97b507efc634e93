/*
 * Checks an IStockRemoval's EPU at edit, commit and send, and raises an error unless the EPU is
 * empty or fits a three-digit pattern.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CustomsWarehouse
{
    public class StockRemovalExportEpuRegexValidationRule : OnDemandValidationRuleBase<IStockRemoval>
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
            get { return "EPU must be 3 digits"; }
        }

        public override bool DoValidation(IStockRemoval objectToValidate, IValidationContext context)
        {
            // A null or empty EPU passes without reaching RegexLibrary.TestValid. Otherwise the
            // anchored pattern describes exactly three characters from 0 to 9, so "042" fits,
            // while "42", "0421" and " 042" do not.
            return string.IsNullOrEmpty(objectToValidate.Epu) || RegexLibrary.TestValid("^[0-9]{3}$", objectToValidate.Epu);
        }
    }
}
