/*
 * Forbids a declared value for customs on a routing once its no-customs-value flag is set, and
 * reports an error during Edit and Commit validation.
 */
using System.Collections;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    public class AirWaybillWhenNcvCheckedThenDeclaredValueForCustomsShouldBeNullValidationRule : OnDemandValidationRuleBase<IRouting>
    {
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
            }
        }

        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }

        public override string ErrorMessage
        {
            get { return Resources.AirWaybillWhenNcvCheckedThenDeclaredValueForCustomsShouldBeNullValidationRuleErrorMessage; }
        }

        public override bool DoValidation(IRouting objectToValidate, IValidationContext context)
        {
            // While the flag is clear, the rule passes whatever ValueForCustoms holds.
            if (!objectToValidate.NoCustomsValue)
                return true;

            // With the flag set, any amount fails, even 0, because HasValue is true for zero. Only
            // an empty ValueForCustoms passes, so the user must clear the flag or the value.
            return !objectToValidate.ValueForCustoms.HasValue;
        }
    }
}
