/*
 * Requires an Ics declaration template to have a name. The check runs only for Commit and Send, so
 * an unnamed template draws no error from this rule under Edit.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Ics.Template
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;

    public class IcsDeclarationTemplateNameIsMandatoryRule : OnDemandValidationRuleBase<IIcsDeclarationTemplate>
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
            get
            {
                return ValidationLevel.Error;
            }
        }

        public override string ErrorMessage
        {
            get
            {
                // The message is a literal string here, while the other rules read theirs from
                // Resources.
                return "Name is mandatory.";
            }
        }

        public override bool DoValidation(IIcsDeclarationTemplate objectToValidate, IValidationContext context)
        {
            // Null and empty names fail; a whitespace-only name passes, since IsNullOrEmpty does
            // not trim.
            return !string.IsNullOrEmpty(objectToValidate.Name);
        }
    }
}
