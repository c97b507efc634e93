/*
 * Checks the optional last air waybill number of a batch and reports an Error under the Edit and
 * Commit validation types. A missing number passes, and a number that is present must be exactly
 * seven digits.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybillBatch
{
    public class AirWaybillBatchLastAirWaybillValidationRule : OnDemandValidationRuleBase<IAirWaybillBatch>
    {
        #region IValidationRule<T> Members
		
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
            get
            {
                return ValidationLevel.Error;
            }
        }

        public override string ErrorMessage
        {
            get
            {
                return Resources.AirWaybillBatchLastAirWaybillRuleErrorMessage;
            }
        }

        public override bool DoValidation(IAirWaybillBatch objectToValidate, IValidationContext context)
        {
            if (string.IsNullOrEmpty(objectToValidate.LastAirWaybillNumber))
            {
                // Null or empty passes here. Whether the batch must then give a count instead is
                // checked by the separate rule on the last number and the number issued.
                return true;
            }

            // This is the same seven-digit pattern as for the first number: "7654321" fits,
            // "765432" does not. Nothing compares this number with the first number, so a last
            // number lower than the first still passes.
            return RegexLibrary.TestValid("^\\d{7}$", objectToValidate.LastAirWaybillNumber);
        }

        #endregion
    }
}
