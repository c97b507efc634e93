/*
 * Raises an error at edit, commit and send when an IGbDeclarationTaxline has no tax type; the
 * message text comes from the resource strings.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Declaration
{
    public class TaxlineTaxTypeMandatoryValidationRule : OnDemandValidationRuleBase<IGbDeclarationTaxline>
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
            get { return Resources.TaxlineTaxTypeMandatoryValidationRuleErrorMessage; }
        }

        public override bool DoValidation(IGbDeclarationTaxline objectToValidate, IValidationContext context)
        {
            // Passes for any non-null tax type without inspecting its value, so only a missing one
            // is reported.
            return objectToValidate.TaxType != null;
        }
    }
}
