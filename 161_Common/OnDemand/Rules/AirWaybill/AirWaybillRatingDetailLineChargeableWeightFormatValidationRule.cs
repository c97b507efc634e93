using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    /// <summary>
    /// Class that master checks if the <see cref="IRatingDetailLine.ChargableWeight"/> is in the correct format
    /// Format is a positive number less than 100000.
    /// </summary>
    public class AirWaybillRatingDetailLineChargeableWeightFormatValidationRule : OnDemandValidationRuleBase<IRatingDetailLine>
    {
        /// <summary>
        /// Gets the types that the rule applies to when validating
        /// </summary>
        /// <value>The validation types.</value>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
                yield return ValidationType.Commit;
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
                return Properties.Resources.AirWaybillRatingDetailLineChargeableWeightFormatValidationRuleMessage;
            }
        }

        /// <summary>
        /// Does the validation.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">The context.</param>
        /// <returns>
        /// True - if format of value passed in is valid
        /// False - Otherwise
        /// </returns>
        public override bool DoValidation(IRatingDetailLine objectToValidate, IValidationContext context)
        {
            const decimal MaxValue = 100000;

            if (objectToValidate.ChargableWeight == null)
            {
                return true;
            }

            if (objectToValidate.ChargableWeight > 0
                && objectToValidate.ChargableWeight < MaxValue)
            {
                return true;
            }

            return false;
        }
    }
}
