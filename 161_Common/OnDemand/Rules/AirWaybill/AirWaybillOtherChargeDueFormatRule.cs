/*
 * Rejects an other charge whose due text contains lowercase letters, as an error during edit and
 * commit validation; blank due text is accepted.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation;


namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
	/// <summary>
	/// AirWaybill rule that validates the other charge due field
	/// </summary>
	public class AirWaybillOtherChargeDueFormatRule : OnDemandValidationRuleBase<CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill.IOtherCharge>
    {
        /// <summary>
        /// The rule takes part in edit and commit validation only, in that order.
        /// </summary>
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
            get { return CYRETIX.Sequoia.Common.Domain.Validation.Properties.Resources.AirWaybillOtherChargeDueFormatRuleMessage; }
        }

        public override bool DoValidation(CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill.IOtherCharge objectToValidate, IValidationContext context)
        {
            // A null or empty due value has nothing to check and passes.
            if (string.IsNullOrEmpty(objectToValidate.Due))
            {
                return true;
            }

            // Any character from a to z fails the match: "C" passes and "c" does not, while digits
            // and symbols are allowed.
            return RegexLibrary.TestValid("^[^a-z]*$", objectToValidate.Due);

        }
    }
}
