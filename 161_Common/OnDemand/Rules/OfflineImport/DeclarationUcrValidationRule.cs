/*
 * Checks the format of the declaration UCR at Error level during Edit, Commit and Send. An empty
 * UCR passes here, so a missing value is reported once, by DeclarationUcrMandatoryValidationRule,
 * and not twice.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.OfflineImport
{
    public class DeclarationUcrValidationRule : OnDemandValidationRuleBase<IOfflineImportDeclaration>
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
            get { return Properties.Resources.OliDeclarationDucrValidationRuleMessage; }
        }

        public override bool DoValidation(IOfflineImportDeclaration objectToValidate, IValidationContext context)
        {
            // Null or empty returns true and leaves presence to the mandatory rule.
            if (string.IsNullOrEmpty(objectToValidate.DeclarationUcr))
            {
                return true;
            }

            // The pattern requires a digit, two uppercase letters, then 1 to 32 characters from
            // uppercase letters, digits, '-', '(' and ')'. This gives a total length of 4 to 35.
            // For example "1AB-2" fits, while "1ab2", "AB12" and "1AB" (no tail) do not.
            return RegexLibrary.TestValid("^[0-9][A-Z][A-Z][\\-A-Z0-9\\(\\)]{1,32}$", objectToValidate.DeclarationUcr);
        }
    }
}
