/*
 * Warns during Edit, Commit and Send validation when a declaration's representation value is 2 or
 * 3 but no declarant party is set. Any other representation value, or none, passes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Declaration
{
    public class DeclarantPartyMandatoryForRepresentationValidationRule : OnDemandValidationRuleBase<IGbDeclaration>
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
            get { return Resources.DeclarantPartyMandatoryForRepresentationValidationRuleErrorMessage; }
        }

        public override bool DoValidation(IGbDeclaration objectToValidate, IValidationContext context)
        {
            // With no representation there is nothing to check, so the rule passes.
            if (objectToValidate.DeclarantRepresentation == null) return true;
            // The match ignores case under the current culture. A value such as "1" returns true
            // here; that case is checked by
            // DeclarationRepresentationPreventsDeclarantPartyValidationRule.
            if (!new[] {"2", "3"}.Contains(objectToValidate.DeclarantRepresentation.Value,
                                           StringComparer.CurrentCultureIgnoreCase)) return true;

            return objectToValidate.Declarant != null;
        }

        #endregion
    }
}
