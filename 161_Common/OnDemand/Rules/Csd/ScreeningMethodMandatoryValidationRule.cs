/*
 * Requires a consignment security declaration to name at least one screening method unless another
 * condition exempts it, and reports an error at edit, commit and send.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Csd
{
    public class ScreeningMethodMandatoryValidationRule : OnDemandValidationRuleBase<IConsignmentSecurityDeclaration>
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
            get { return Resources.ScreeningMethodMandatoryValidationRuleErrorMessage; }
        }

        public override bool DoValidation(IConsignmentSecurityDeclaration objectToValidate, IValidationContext context)
        {
            // The exemptions are checked in order, and any one of them passes the rule: the
            // declaration is a consolidation, has an exemption code set, or has a received-from
            // regulated agent.
            if (objectToValidate.IsConsolidation)
            {
                return true;
            }
            if (objectToValidate.ExemptionCode != null)
            {
                return true;
            }
            if (objectToValidate.ReceivedFromRegulatedAgent != null)
            {
                return true;
            }
            if (objectToValidate.ScreeningMethods != null)
            {
                // At least one entry must have its lookup set. Entries with a null lookup do not
                // count, and an empty list fails.
                return objectToValidate.ScreeningMethods.Any(x => x.ScreeningMethodLookup != null);
            }

            // A null list with no exemption fails.
            return false;
        }
    }
}
