/*
 * Reports an error during Edit, Commit and Send validation when a declaration of type ICR or ECR
 * does not have exactly one item. Declarations of other types, or with no type, pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Declaration
{
    public class DeclarationC21MandatorySingleItemValidationRule : OnDemandValidationRuleBase<IGbDeclaration>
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
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return Resources.DeclarationC21MandatorySingleItemValidationRuleErrorMessage; }
        }

        public override bool DoValidation(IGbDeclaration objectToValidate, IValidationContext context)
        {
            if (objectToValidate.DeclarationType == null) return true;
            // Type codes are matched ignoring case under the current culture, so "icr" counts as
            // ICR.
            if (!new[] {"ICR", "ECR"}.Contains(objectToValidate.DeclarationType.Code,
                                               StringComparer.CurrentCultureIgnoreCase)) return true;

            // A null item collection fails just as an empty one does. For example, zero or two
            // items fail and exactly one item passes.
            return objectToValidate.Items != null && objectToValidate.Items.Count == 1;
        }

        #endregion
    }
}
