/*
 * Makes the warehouse operator EORI mandatory on a warehouse authorisation, failing at error level
 * during edit, commit and send.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.CustomsWarehouse
{
    public class WarehouseAuthorisationWarehouseOperatorEoriMandatoryValidationRule : OnDemandValidationRuleBase<IAuthorisation>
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
            get { return Resources.WarehouseWarehouseOperatorEoriMandatoryValidationRuleErrorMessage; }
        }

        public override bool DoValidation(IAuthorisation objectToValidate, IValidationContext context)
        {
            // Only a null or empty value fails. Any non-empty text passes, whitespace included,
            // since no format check or trimming is applied.
            return !string.IsNullOrEmpty(objectToValidate.WarehouseOperatorEori);
        }
    }
}
