/*
 * Requires a regulated agent to have a category, a non-empty country and identity, and an expiry
 * date later than DateTime.MinValue. It reports an error at edit, commit and send if any of these
 * is missing.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Csd
{
    public class RegulatedAgentMandatoryDataValidationRule : OnDemandValidationRuleBase<IRegulatedAgent>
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
            get { return Resources.RegulatedAgentMandatoryDataValidationRuleErrorMessage; }
        }

        public override bool DoValidation(IRegulatedAgent objectToValidate, IValidationContext context)
        {
            // All four conditions must hold, and the && chain stops at the first one that fails.
            // An expiry date left at the DateTime default of MinValue fails, because the
            // comparison is strictly greater than.
            return (objectToValidate.RegulatedEntityCategory != null
                && string.IsNullOrEmpty(objectToValidate.Country) == false
                && string.IsNullOrEmpty(objectToValidate.Identity) == false
                && objectToValidate.ExpiryDate > System.DateTime.MinValue);
        }
    }
}
