/*
 * Requires an IStockRemoval's EPU, entry number and entry date to be either all absent or all
 * given, and raises an error at edit, commit and send. Their formats are not checked here.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CustomsWarehouse
{
    public class StockRemovalExportPartialEntryDetailsNotAllowedValidationRule : OnDemandValidationRuleBase<IStockRemoval>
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
            get { return "EPU, entry number and entry date must be given together"; }
        }

        public override bool DoValidation(IStockRemoval objectToValidate, IValidationContext context)
        {
            // Each present field adds one. EPU "123" with an entry date but an empty entry number
            // gives 2, which fails. An empty string counts as absent, just as null does.
            var given = (string.IsNullOrEmpty(objectToValidate.Epu) ? 0 : 1)
                        + (string.IsNullOrEmpty(objectToValidate.EntryNumber) ? 0 : 1)
                        + (objectToValidate.EntryDate.HasValue ? 1 : 0);

            return given == 0 || given == 3;
        }
    }
}
