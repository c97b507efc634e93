using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.AirWaybill
{
    /// <summary>
    /// Class that checks Value For Customs matches the required format.
    /// This rule is being validated in Edit and Commit modes.
    /// </summary>
    public class AirWaybillValueForCustomsMustNotBeLessThanOrEqualTo0AndNotGreaterThanOrEqualTo1000000000ValidationRule : OnDemandValidationRuleBase<IRouting>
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
                return Properties.Resources.AirWaybillValueForCustomsMustNotBeLessThanOrEqualTo0AndNotGreaterThanOrEqualTo1000000000ValidationRuleErrorMessage;
            }
        }

        /// <summary>
        /// Does the validation.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <param name="context">The context.</param>
        /// <returns>
        /// True - if Amount matches the required format.
        /// False - Otherwise
        /// </returns>
        public override bool DoValidation(IRouting objectToValidate, IValidationContext context)
        {
            if (objectToValidate.ValueForCustoms.HasValue == false)
            {
                return true;
            }

            if (objectToValidate.ValueForCustoms.Value > decimal.Zero)
            {
                return objectToValidate.ValueForCustoms.Value <= 999999999.99m;
            }
            return false;
        }
    }
}
