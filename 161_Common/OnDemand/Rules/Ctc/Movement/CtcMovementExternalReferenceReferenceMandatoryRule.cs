/*
 * Checks that every external reference on a CTC movement has a non-empty Reference value, at edit,
 * commit and send time. It mirrors the Code rule but tests a different property and reports its
 * own resource message at Error level.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Ctc.Movement
{
    public class CtcMovementExternalReferenceReferenceMandatoryRule : OnDemandValidationRuleBase<ICtcMovement>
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
            get { return Resources.CtcMovementExternalReferenceReferenceMandatoryRuleErrorMessage; }
        }

        public override bool DoValidation(ICtcMovement objectToValidate, IValidationContext context)
        {
            IList<ICtcMovementExternalReference> externalReferences = objectToValidate.ExternalReferences;

            // A null ExternalReferences list is treated as nothing to check and returns true.
            if (externalReferences == null)
            {
                return true;
            }

            // An empty list passes because All has no element to reject. Otherwise one entry with
            // a null or "" Reference is enough to return false for the movement.
            return externalReferences.All(x => !string.IsNullOrEmpty(x.Reference));
        }
    }
}
