/*
 * Requires the declaration UCR to be present at Error level for Edit, Commit and Send. Its format
 * is checked separately by DeclarationUcrValidationRule, which lets an empty value through so that
 * a missing UCR is reported only here.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.OfflineImport
{
    public class DeclarationUcrMandatoryValidationRule : OnDemandValidationRuleBase<IOfflineImportDeclaration>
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
            get { return Properties.Resources.OliDeclarationMandatoryDeclarationUcrRuleMessage; }
        }

        public override bool DoValidation(IOfflineImportDeclaration objectToValidate, IValidationContext context)
        {
            // Null or "" fails. Any non-empty text passes here, whatever its format, so a
            // malformed UCR is left to the format rule.
            return !string.IsNullOrEmpty(objectToValidate.DeclarationUcr);
        }
    }
}
