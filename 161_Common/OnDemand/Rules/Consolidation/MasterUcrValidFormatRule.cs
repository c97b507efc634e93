/*
 * Checks the format of a consolidation's master UCR during edit, commit and send validation. An
 * empty value passes.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Consolidation
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
    using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

    public class MasterUcrValidFormatRule : OnDemandValidationRuleBase<IConsolidation>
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

        public override ValidationLevel ValidationLevel { get { return ValidationLevel.Error; } }

        public override string ErrorMessage { get { return Resources.MasterUcrValidFormatRuleErrorMessage; } }

        public override bool DoValidation(IConsolidation objectToValidate, IValidationContext context)
        {
            // A null or empty master UCR passes here.
            if (string.IsNullOrEmpty(objectToValidate.MasterUcr))
            {
                return true;
            }

            // The anchored pattern accepts three whole-value forms, all with uppercase letters.
            // The first is A: plus three letters or three digits, then eight digits. The second is
            // C: plus three letters, three letters or digits, then up to 27 letters, digits,
            // hyphens or parentheses. The third is GB/ plus 1 to 32 such characters.
            return RegexLibrary.TestValid(
                "^(A:([A-Z]{3}|[0-9]{3})[0-9]{8}|C:[A-Z]{3}([A-Z0-9]{3})([A-Z0-9\\-\\(\\)]{0,27})|(GB/[A-Z0-9\\-\\(\\)]{1,32}))$",
                objectToValidate.MasterUcr);
        }
    }
}
