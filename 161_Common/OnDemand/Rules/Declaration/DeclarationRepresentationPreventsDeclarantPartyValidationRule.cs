/*
 * Warns during Edit, Commit and Send validation when a declaration's representation value is 1 but
 * a declarant party is set. It is the counterpart of
 * DeclarantPartyMandatoryForRepresentationValidationRule, which requires the party for values 2
 * and 3.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Declaration
{
    public class DeclarationRepresentationPreventsDeclarantPartyValidationRule : OnDemandValidationRuleBase<IGbDeclaration>
    {
        #region IValidationRule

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
            get { return ValidationLevel.Warn; }
        }

        public override string ErrorMessage
        {
            get { return Resources.DeclarationRepresentationPreventsDeclarantPartyValidationRuleErrorMessage; }
        }

        public override bool DoValidation(IGbDeclaration objectToValidate, IValidationContext context)
        {
            if (objectToValidate.DeclarantRepresentation == null) return true;
            // Any value other than "1", such as "2" or "3", passes here. The comparison ignores
            // case under the current culture, and a null Value on a present representation would
            // throw at this call.
            if (!objectToValidate.DeclarantRepresentation.Value.Equals("1", StringComparison.CurrentCultureIgnoreCase)) return true;

            return objectToValidate.Declarant == null;
        }

        #endregion
    }
}
