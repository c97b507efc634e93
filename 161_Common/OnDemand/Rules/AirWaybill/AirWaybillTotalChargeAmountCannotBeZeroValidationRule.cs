using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    /// <summary>
    /// Class that checks <see cref="IRatingDetailLine.Total"/> is not zero.
    /// </summary>
    public class AirWaybillTotalChargeAmountCannotBeZeroValidationRule : OnDemandValidationRuleBase<IRatingDetailLine>
    {
        /// <summary>
        /// Gets the types that the rule applies to when validating
        /// </summary>
        /// <value>The validation types.</value>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Send;
            }
        }
        /// <summary>
        /// Gets the severity.
        /// </summary>
        /// <value>
        /// Gets the <see cref="CYRETIX.Sequoia.Common.Domain.Validation.ValidationLevel"></see> of the given rule.
        /// </value>
        public override ValidationLevel ValidationLevel
        {
            get
            {
                 return ValidationLevel.Error;
            }
        }
        /// <summary>
        /// Gets the error message.
        /// </summary>
        /// <value>
        /// The error message.
        /// </value>
        public override string ErrorMessage
        {
            get
            {
                return Properties.Resources.AirWaybillTotalChargeAmountCannotBeZeroValidationRuleErrorMessage;
            }
        }

        /// <summary>
        /// Does the validation.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">The context.</param>
        /// <returns>
        /// True - if Amount is missing or not zero.
        /// False - Otherwise
        /// </returns>
        public override bool DoValidation(IRatingDetailLine objectToValidate, IValidationContext context)
        {
            if (objectToValidate.Total.HasValue == false || objectToValidate.Total != 0)
            {
                return true;
            }
            return false;
        }
    }
}
