/*
 * Allows the free-text OtherScreeningMethod only when the screening method lookup is missing or
 * its code is AOM. With any other code the text must be null or empty, or an error is reported at
 * edit, commit and send.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Csd
{
    public class ScreeningMethodAnyOtherMeansProhibitedValidationRule : OnDemandValidationRuleBase<IScreeningMethod>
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
            get { return Resources.ScreeningMethodAnyOtherMeansProhibitedValidationRuleErrorMessage; }
        }

        public override bool DoValidation(IScreeningMethod objectToValidate, IValidationContext context)
        {
            // The code match ignores case under the invariant culture, so "aom" also passes. A
            // null lookup passes without the text being checked.
            if (objectToValidate.ScreeningMethodLookup == null ||
                "AOM".Equals(objectToValidate.ScreeningMethodLookup.Code,
                    System.StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }
            else
            {
                // For example, a code X with the text "manual" fails, while code X with empty text
                // passes.
                return string.IsNullOrEmpty(objectToValidate.OtherScreeningMethod);
            }
        }
    }
}
