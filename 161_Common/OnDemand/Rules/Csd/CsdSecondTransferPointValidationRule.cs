/*
 * Checks a consignment security declaration so that a second transfer point is only set when a
 * first transfer point is also set, and reports an error at edit, commit and send.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Csd
{
    public class CsdSecondTransferPointValidationRule : OnDemandValidationRuleBase<IConsignmentSecurityDeclaration>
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
            get { return Resources.CsdSecondTransferPointValidationRuleErrorMessage; }
        }

        public override bool DoValidation(IConsignmentSecurityDeclaration objectToValidate, IValidationContext context)
        {
            // With no second transfer point there is nothing to check, so the rule passes whatever
            // the first point holds.
            if (objectToValidate.SecondTransferPoint == null)
            {
                return true;
            }

            // A second point without a first one fails, and having both set passes.
            return objectToValidate.FirstTransferPoint != null;
        }
    }
}
