/*
 * Requires a movement reference number only on return movements, checked at edit, commit and send.
 * Movements of every other type pass regardless of that field, and failures are reported at Error
 * level with a resource message.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Ctc.Movement
{
    public class CtcMovementReferenceNumberMandatoryRule : OnDemandValidationRuleBase<ICtcMovement>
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
            get { return Resources.CtcMovementReferenceNumberMandatoryRuleErrorMessage; }
        }

        public override bool DoValidation(ICtcMovement objectToValidate, IValidationContext context)
        {
            // The first operand short-circuits, so for any type other than Return the number is
            // never read. For example, an Outgoing movement with an empty MovementReferenceNumber
            // passes, while a Return with null or "" fails.
            return objectToValidate.MovementType != CtcMovementType.Return ||
                   !string.IsNullOrEmpty(objectToValidate.MovementReferenceNumber);
        }
    }
}
