/*
 * Raises an error at edit, commit and send when an IGbDeclaration has no declarant representation;
 * the message text comes from the resource strings.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Declaration
{
    public class DeclarationRepresentationMandatoryValidationRule : OnDemandValidationRuleBase<IGbDeclaration>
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
            get { return Resources.DeclarationRepresentationMandatoryValidationRuleErrorMessage; }
        }

        public override bool DoValidation(IGbDeclaration objectToValidate, IValidationContext context)
        {
            // Only a null reference fails: any non-null representation passes, whatever it holds.
            // A null objectToValidate would throw NullReferenceException on the property access.
            return objectToValidate.DeclarantRepresentation != null;
        }
    }
}
