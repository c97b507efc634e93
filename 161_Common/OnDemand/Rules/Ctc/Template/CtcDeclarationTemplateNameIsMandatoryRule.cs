using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Ctc.Template
{
    /// <summary>
    /// A validation rule triggered when a template name is missing.
    /// </summary>
    public class CtcDeclarationTemplateNameIsMandatoryRule : OnDemandValidationRuleBase<ICtcDeclarationTemplate>
    {
        /// <summary>
        /// Gets the validation type.
        /// </summary>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Commit;
                yield return ValidationType.Send;
            }
        }

        /// <summary>
        /// Gets the validation level.
        /// </summary>
        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        /// <summary>
        /// Gets the error message.
        /// </summary>
        public override string ErrorMessage
        {
            get { return Resources.CtcDeclarationTemplateNameIsMandatoryErrorMessage; }
        }

        /// <summary>
        /// Validates the template name.
        /// </summary>
        /// <param name="objectToValidate">The template object.</param>
        /// <param name="context">The validation context.</param>
        /// <returns>Returns <see langword="true" /> if the test passes, <see langword="false" /> if it fails and it triggers an error.</returns>
        public override bool DoValidation(ICtcDeclarationTemplate objectToValidate, IValidationContext context)
        {
            return !string.IsNullOrEmpty(objectToValidate.Name);
        }
    }
}
