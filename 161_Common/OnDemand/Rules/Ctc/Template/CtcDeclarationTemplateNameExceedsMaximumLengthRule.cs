/*
 * Limits a CTC declaration template's Name to 70 characters, checked at commit and send but not on
 * edit. Failures are reported at Error level using the length message from Resources.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Ctc.Template
{
    /// <summary>
    /// Validation rule triggered when a template name is more than 70 characters.
    /// </summary>
    public class CtcDeclarationTemplateNameExceedsMaximumLengthRule : OnDemandValidationRuleBase<ICtcDeclarationTemplate>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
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
            get { return Resources.CtcDeclarationTemplateNameExceedsMaximumLengthErrorMessage; }
        }

        public override bool DoValidation(ICtcDeclarationTemplate objectToValidate, IValidationContext context)
        {
            // A null or empty name returns true, because the length limit is the only thing this
            // rule checks. Otherwise the pattern accepts 1 to 70 non-newline characters, e.g. a
            // 70-character name passes and a 71-character name fails.
            return string.IsNullOrEmpty(objectToValidate.Name) || RegexLibrary.TestValid(@"^.{1,70}$", objectToValidate.Name);
        }
    }
}
