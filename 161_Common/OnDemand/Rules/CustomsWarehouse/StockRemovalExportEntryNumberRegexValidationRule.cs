/*
 * Checks the format of a stock removal's entry number at Edit, Commit and Send and reports an
 * error on mismatch. An empty or null entry number passes.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CustomsWarehouse
{
    public class StockRemovalExportEntryNumberRegexValidationRule : OnDemandValidationRuleBase<IStockRemoval>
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
            get { return "Entry number must be 6 digits followed by a letter"; }
        }

        public override bool DoValidation(IStockRemoval objectToValidate, IValidationContext context)
        {
            // The pattern is anchored and case-sensitive: 123456A fits, while 123456a, 12345A and
            // 1234567A do not.
            return string.IsNullOrEmpty(objectToValidate.EntryNumber) || RegexLibrary.TestValid("^[0-9]{6}[A-Z]$", objectToValidate.EntryNumber);
        }
    }
}
