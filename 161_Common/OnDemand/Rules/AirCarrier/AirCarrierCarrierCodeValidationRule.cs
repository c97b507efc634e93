/*
 * Requires an air carrier to have a carrier code, and reports an Error under the Edit, Commit and
 * Send validation types when the code is missing.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.ReferenceData;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirCarrier
{
    public class AirCarrierCarrierCodeValidationRule : OnDemandValidationRuleBase<IAirCarrier>
    {
        #region IValidationRule<T> Members
		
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
            get
            {
                return ValidationLevel.Error;
            }
        }

        public override string ErrorMessage
        {
            get
            {
                return Resources.AirCarrierCarrierCodeValidateRuleErrorMessage;
            }
        }

        public override bool DoValidation(IAirCarrier objectToValidate, IValidationContext context)
        {
            // Null and the empty string fail. Any other value passes, including whitespace such as
            // " ", because no format is checked. objectToValidate is dereferenced without a check,
            // so it must not be null.
            return !string.IsNullOrEmpty(objectToValidate.Code);
        }

        #endregion
    }
}
