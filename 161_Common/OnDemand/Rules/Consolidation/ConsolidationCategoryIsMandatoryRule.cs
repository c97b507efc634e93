/*
 * Requires every consolidation to have a category, failing at error level under Edit, Commit and
 * Send when the category reference is null.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Consolidation
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
    using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

    public class ConsolidationCategoryIsMandatoryRule : OnDemandValidationRuleBase<IConsolidation>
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
            get
            {
                return ValidationLevel.Error;
            }
        }

        public override string ErrorMessage
        {
            get
            {
                return Resources.ConsolidationCategoryIsMandatoryRuleErrorMessage;
            }
        }

        public override bool DoValidation(IConsolidation objectToValidate, IValidationContext context)
        {
            // Only nullness is tested, so any category object passes whatever its id; the two
            // compatibility rules pass a null category, which leaves this rule to report it.
            return objectToValidate.ConsolidationCategory != null;
        }
    }
}
